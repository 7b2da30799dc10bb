/*
 * Filters validation-type queries made through the base class, in the DataCenter context, by code
 * and group.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.TipoValidacao;

namespace Target.RotaIn.DAL.DataCenter.TipoValidacao
{
    /// <summary>
    /// Validation types with only the generic base operations.
    /// </summary>
    public class TipoValidacaoDAL : BaseDAL<TipoValidacaoTO>
    {
        public TipoValidacaoDAL() : base(TipoContexto.DataCenter) { }

        protected override Expression<Func<TipoValidacaoTO, bool>> getWhere(Expression<Func<TipoValidacaoTO, bool>> whereClause, TipoValidacaoTO Exemplo)
        {
            // CODIGO and GRUPO are each tested only when non-empty. An example with just GRUPO
            // returns every type in that group.
            if (!string.IsNullOrEmpty(Exemplo.CODIGO))
                whereClause = whereClause.And(x => x.CODIGO == Exemplo.CODIGO);
            if (!string.IsNullOrEmpty(Exemplo.GRUPO))
                whereClause = whereClause.And(x => x.GRUPO == Exemplo.GRUPO);
            return whereClause;
        }
    }
}
