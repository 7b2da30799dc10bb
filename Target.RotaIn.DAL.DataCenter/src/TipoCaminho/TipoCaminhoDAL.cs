/*
 * Serves path types through the base class in the DataCenter context, with no extra filtering.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.TipoCaminho;

namespace Target.RotaIn.DAL.DataCenter.TipoCaminho
{
    /// <summary>
    /// Path types with only the generic base operations.
    /// </summary>
    public class TipoCaminhoDAL : BaseDAL<TipoCaminhoTO>
    {
        public TipoCaminhoDAL() : base(TipoContexto.DataCenter) { }

        protected override Expression<Func<TipoCaminhoTO, bool>> getWhere(Expression<Func<TipoCaminhoTO, bool>> whereClause, TipoCaminhoTO Exemplo)
        {
            // No example field is read, so every example yields the incoming clause unchanged.
            return whereClause;
        }
    }
}
