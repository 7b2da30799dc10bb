/*
 * Filters route-type queries made through the base class, in the DataCenter context, by ID and
 * code.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.DAL.DataCenter.TipoRota
{
    /// <summary>
    /// Route types with only the generic base operations.
    /// </summary>
    public class TipoRotaDAL : BaseDAL<TipoRotaTO>
    {
        public TipoRotaDAL() : base(TipoContexto.DataCenter) { }

        protected override Expression<Func<TipoRotaTO, bool>> getWhere(Expression<Func<TipoRotaTO, bool>> whereClause, TipoRotaTO Exemplo)
        {
            // An ID of 0 and a blank CODIGO count as unset. When both are set, a row must match
            // both.
            if (Exemplo.ID != 0)
                whereClause = whereClause.And(x => x.ID == Exemplo.ID);
            if (!string.IsNullOrEmpty(Exemplo.CODIGO))
                whereClause = whereClause.And(x => x.CODIGO == Exemplo.CODIGO);
            return whereClause;
        }
    }
}
