/*
 * Data access for CategoriaPedagioTO on the DataCenter context, which adds to BaseDAL a by-example
 * filter on CODIGO.
 */
using System;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Data.Common;
using LinqKit;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.DAL.DataCenter.CategoriaPedagio
{
    /// <summary>
    /// Data access for CategoriaPedagioTO on the DataCenter context.
    /// </summary>
    public class CategoriaPedagioDAL : BaseDAL<CategoriaPedagioTO>
    {
        public CategoriaPedagioDAL()
            : base(TipoContexto.DataCenter)
        { }

        protected override Expression<Func<CategoriaPedagioTO, bool>> getWhere(Expression<Func<CategoriaPedagioTO, bool>> whereClause, CategoriaPedagioTO Exemplo)
        {
            // A null or empty CODIGO adds no condition and the incoming predicate comes back
            // unchanged; otherwise LinqKit's And appends an exact CODIGO match.
            if (!string.IsNullOrEmpty(Exemplo.CODIGO))
                whereClause = whereClause.And(x => x.CODIGO == Exemplo.CODIGO);
            return whereClause;
        }
    }
}
