/*
 * Data access for RequisicaoCoordenadaTO on the DataCenter context, with a by-example filter that
 * adds no conditions.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.Endereco;

namespace Target.RotaIn.DAL.DataCenter.Endereco
{
    /// <summary>
    /// Data access for coordinate requests on the DataCenter context.
    /// </summary>
    public class RequisicaoCoordenadaDAL : BaseDAL<RequisicaoCoordenadaTO>
    {
        #region Construtor
        public RequisicaoCoordenadaDAL() : base(TipoContexto.DataCenter) { }
        #endregion

        protected override Expression<Func<RequisicaoCoordenadaTO, bool>> getWhere(Expression<Func<RequisicaoCoordenadaTO, bool>> whereClause, RequisicaoCoordenadaTO Exemplo)
        {
            // No field of the example narrows the query, so any example matches whatever the
            // incoming predicate already matches.
            return whereClause;
        }
    }
}
