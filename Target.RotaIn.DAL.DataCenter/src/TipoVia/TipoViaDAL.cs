/*
 * Filters road-type queries made through the base class, in the DataCenter context, by ID and
 * code.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.TipoVia;

namespace Target.RotaIn.DAL.DataCenter.TipoVia
{
    /// <summary>
    /// Road types with only the generic base operations.
    /// </summary>
    public class TipoViaDAL : BaseDAL<TipoViaTO>
    {
        public TipoViaDAL() : base(TipoContexto.DataCenter) { }

        protected override Expression<Func<TipoViaTO, bool>> getWhere(Expression<Func<TipoViaTO, bool>> whereClause, TipoViaTO Exemplo)
        {
            // A zero ID and a null or empty CODIGO add no test. Each field that is set is joined
            // with And.
            if (Exemplo.ID != 0)
                whereClause = whereClause.And(x => x.ID == Exemplo.ID);
            if (!string.IsNullOrEmpty(Exemplo.CODIGO))
                whereClause = whereClause.And(x => x.CODIGO == Exemplo.CODIGO);
            return whereClause;
        }
    }
}
