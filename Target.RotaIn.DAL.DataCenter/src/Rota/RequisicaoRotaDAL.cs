/*
 * Handles route requests in the DataCenter context. getWhere filters the base class's example
 * queries, and three raw SQL scalar lookups map related keys to IDs. Two overloads find a
 * request's stop by address: one uses the numeric address ID, the other joins the address table on
 * its row ID. A third lookup maps an assembly response row ID to its request. Each lookup passes
 * any failure to LogHelper.ErroLog and rethrows it.
 */
using System.Linq.Expressions;
using LinqKit;
using System;
using System.Linq;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.DAL.DataCenter.Rota
{
    /// <summary>
    /// Route requests and lookups of their stops.
    /// </summary>
    public class RequisicaoRotaDAL : BaseDAL<RequisicaoRotaTO>
    {
        public RequisicaoRotaDAL() : base(TipoContexto.DataCenter) { }

        /// <summary>
        /// Finds the stop for this address ID within the request.
        /// </summary>
        public int ObterIdPontoParadaPeloEndereco(int id_requisicao
                                                , int id_endereco)
        {
            try
            {
                // Only stops of this request count, so the same address used in another request is
                // not picked up.
                string sql = @"  select a.PontoParadaID 
                                    from   TGTROTA_PontoParada a
                                    where  a.RequisicaoRotaID = {0}
                                    AND	   a.EnderecoID = {1} ";

                // Both parameters are ints formatted as plain numbers. For example, request 10 and
                // address 55 give RequisicaoRotaID = 10 AND EnderecoID = 55.
                string grava_sql = string.Format(sql, id_requisicao, id_endereco);

                return base.ExecutarScalar<int>(grava_sql);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same lookup keyed by the address row ID; a Guid's text holds no quote, so it needs no
        /// escaping.
        /// </summary>
        public int ObterIdPontoParadaPeloEndereco(int id_requisicao
                                                , Guid enderecoRowId)
        {
            try
            {
                // The join to TGTROTA_Endereco lets the address row ID stand in for the numeric
                // address ID.
                string sql = @"  select a.PontoParadaID 
                                    from   TGTROTA_PontoParada a
                                    INNER JOIN TGTROTA_Endereco b
                                    on a.EnderecoID = b.EnderecoID
                                    where  a.RequisicaoRotaID = {0}
                                    AND    b.RowIdEndereco = '{1}' ";

                string grava_sql = string.Format(sql, id_requisicao, enderecoRowId.ToString());

                return base.ExecutarScalar<int>(grava_sql);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Maps an assembly response row ID to the route request built from it.
        /// </summary>
        public int ObterIDRequisicaoPeloRowIdRespostaMontagem(string rowid_resposta_montagem)
        {
            try
            {
                // The inner join drops requests with no assembly response, so only a request
                // linked to that response can come back.
                string sql = @"  select a.RequisicaoRotaID
                                    from TGTROTA_RequisicaoRota a 
                                    inner join TGTROTA_RespostaMontagem b 
                                    on a.RespostaMontagemID = b.RespostaMontagemID
                                    where b.RowIdRespostaMontagem = '{0}' ";

                // A null row ID becomes an empty string, and each quote is doubled to keep the
                // value inside its literal. For example, ab'c becomes ab''c.
                string grava_sql = string.Format(sql, (rowid_resposta_montagem ?? string.Empty).Replace("'", "''"));

                return base.ExecutarScalar<int>(grava_sql);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        protected override Expression<Func<RequisicaoRotaTO, bool>> getWhere(Expression<Func<RequisicaoRotaTO, bool>> whereClause, RequisicaoRotaTO Exemplo)
        {
            // Each set field adds one equality test. Zero IDs, a blank row ID and a null
            // ID_RESPOSTA_MONTAGEM count as unset.
            if (Exemplo.ID != 0)
                whereClause = whereClause.And(x => x.ID == Exemplo.ID);
            if (!string.IsNullOrEmpty(Exemplo.ROWID_REQUISICAO_ROTA))
                whereClause = whereClause.And(x => x.ROWID_REQUISICAO_ROTA == Exemplo.ROWID_REQUISICAO_ROTA);
            if (Exemplo.ID_TIPO_REQUISICAO != 0)
                whereClause = whereClause.And(x => x.ID_TIPO_REQUISICAO == Exemplo.ID_TIPO_REQUISICAO);
            if (Exemplo.ID_RESPOSTA_MONTAGEM.HasValue)
                whereClause = whereClause.And(x => x.ID_RESPOSTA_MONTAGEM == Exemplo.ID_RESPOSTA_MONTAGEM);
            return whereClause;
        }
    }
}
