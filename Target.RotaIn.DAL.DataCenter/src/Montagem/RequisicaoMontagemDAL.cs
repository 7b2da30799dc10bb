/*
 * Data access for RequisicaoMontagemTO on the DataCenter context, whose by-example filter narrows
 * only on ROWID_REQUISICAO_MONTAGEM.
 */
using System;
using System.Linq.Expressions;
using LinqKit;
using System.Data.SqlClient;

using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.DataCenter.Montagem;

namespace Target.RotaIn.DAL.DataCenter.Montagem
{
    /// <summary>
    /// Data access for montagem requests on the DataCenter context.
    /// </summary>
    public class RequisicaoMontagemDAL : BaseDAL<RequisicaoMontagemTO>
    {
        public RequisicaoMontagemDAL()
            : base(TipoContexto.DataCenter) { }

        protected override Expression<Func<RequisicaoMontagemTO, bool>> getWhere(Expression<Func<RequisicaoMontagemTO, bool>> whereClause, RequisicaoMontagemTO Exemplo)
        {
            // A null or empty ROWID_REQUISICAO_MONTAGEM adds no condition, so the predicate passes
            // through as given and is not narrowed by this field.
            if (!string.IsNullOrEmpty(Exemplo.ROWID_REQUISICAO_MONTAGEM))
                whereClause = whereClause.And(x => x.ROWID_REQUISICAO_MONTAGEM == Exemplo.ROWID_REQUISICAO_MONTAGEM);
            return whereClause;
        }
    }
}
