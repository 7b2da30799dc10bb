/*
 * Filters status lookups made through the base class, in the DataCenter context, by status code.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Situacao;

namespace Target.RotaIn.DAL.DataCenter.Situacao
{
    /// <summary>
    /// Status lookup table with only the generic base operations.
    /// </summary>
    public class SituacaoDAL : BaseDAL<SituacaoTO>
    {
        public SituacaoDAL() : base(TipoContexto.DataCenter) { }

        protected override Expression<Func<SituacaoTO, bool>> getWhere(Expression<Func<SituacaoTO, bool>> whereClause, SituacaoTO Exemplo)
        {
            // A null or empty CODIGO adds no filter, so the query keeps whatever the incoming
            // clause allows.
            if (!string.IsNullOrEmpty(Exemplo.CODIGO))
                whereClause = whereClause.And(x => x.CODIGO == Exemplo.CODIGO);
            return whereClause;
        }
    }
}
