/*
 * Filters order queries made through the base class, in the DataCenter context, by stop ID alone.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Pedido;

namespace Target.RotaIn.DAL.DataCenter.Pedido
{
    /// <summary>
    /// Orders with only the generic base operations.
    /// </summary>
    public class PedidoDAL : BaseDAL<PedidoTO>
    {
        public PedidoDAL() : base(TipoContexto.DataCenter) { }

        protected override Expression<Func<PedidoTO, bool>> getWhere(Expression<Func<PedidoTO, bool>> whereClause, PedidoTO Exemplo)
        {
            // A stop ID of 0 counts as unset and leaves the clause unchanged. Otherwise only
            // orders of that stop match.
            if (Exemplo.ID_PONTO_PARADA != 0)
                whereClause = whereClause.And(x => x.ID_PONTO_PARADA == Exemplo.ID_PONTO_PARADA);
            return whereClause;
        }
    }
}
