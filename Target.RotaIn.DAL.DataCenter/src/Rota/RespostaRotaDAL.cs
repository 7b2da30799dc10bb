/*
 * Finds route responses in the DataCenter context. ObterRespostaPendenteSinc steps through
 * responses one at a time by ascending row version, so passing the row version last handled yields
 * the next one. That response comes loaded with the REQUISICAO_ROTA, ITENS_RESPOSTA and PERCURSOS
 * paths. The other queries map a request row id, a RespostaMontagemID, or a response-and-address
 * pair to numeric IDs, and getWhere turns a filled example object into a filter.
 */
using System.Linq.Expressions;
using LinqKit;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.DAL.DataCenter.Rota
{
    public class RespostaRotaDAL : BaseDAL<RespostaRotaTO>
    {
        public RespostaRotaDAL() : base(TipoContexto.DataCenter) { }

        public RespostaRotaTO ObterRespostaPendenteSinc(string ultimo_row_version
                                                      , int tipo_requisicao)
        {
            try
            {
                StringBuilder sql = new StringBuilder();

                // Only request types 1 and 2 are considered, and of them the one asked for. The
                // oldest newer row comes back first.
                sql.AppendFormat(@"  Select top 1  a.RowIdRespostaRota
		                                From   TGTROTA_RespostaRota a
		                                Inner  join TGTROTA_RequisicaoRota b
		                                On     a.RequisicaoRotaID = b.RequisicaoRotaID
										Where b.TipoRequisicaoID in (1,2)
										And   b.TipoRequisicaoID = @TipoRequisicao ");

                if (!string.IsNullOrEmpty(ultimo_row_version))
                {
                    // The value is written into the SQL unquoted. Anything other than hex digits,
                    // with an optional 0x prefix, is refused before the query is built.
                    if (!Regex.IsMatch(ultimo_row_version, "^(0[xX])?[0-9A-Fa-f]+$"))
                        throw new ArgumentException("Row version inválido.", "ultimo_row_version");

                    // An empty or null row version skips this filter, so the first call of a sync
                    // starts from the oldest row.
                    sql.AppendFormat(" And  a.RowVersion > {0} ", ultimo_row_version);
                }
                // Ordering by RowVersion makes top 1 the earliest change past the given version.
                sql.Append(" Order By a.RowVersion ");

                // The request type goes in as a SQL parameter. A result without a value is taken
                // to mean nothing is pending.
                Guid? row_id_resposta = base.ExecutarScalar<Guid?>(sql.ToString(), new SqlParameter("@TipoRequisicao", tipo_requisicao));

                if (row_id_resposta.HasValue)
                {
                    // The example carries only the row id, so getWhere filters on
                    // ROWID_RESPOSTA_ROTA alone. The three paths name what is loaded along with
                    // it.
                    RespostaRotaTO Exemplo = new RespostaRotaTO
                    {
                        ROWID_RESPOSTA_ROTA = row_id_resposta
                    };

                    return ObterUnicoPeloExemplo(Exemplo
                                               , "REQUISICAO_ROTA"
                                               , "ITENS_RESPOSTA"
                                               , "PERCURSOS");
                }

                // Returning null tells the caller that no matching response of that type lies past
                // the given row version.
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                // Rethrows with the original stack trace after logging.
                throw;
            }
        }

        public int ObterIdItemRespostaPeloEndereco(int id_resposta
                                                 , int id_endereco)
        {
            try
            {
                // Both ids are ints, so they are formatted straight into the SQL. The join reaches
                // the address through the stop point that each response item refers to.
                string sql = @"  SELECT a.ItemRespostaRotaID
                                    FROM   TGTROTA_ItemRespostaRota a
                                    INNER  JOIN TGTROTA_PontoParada b ON a.PontoParadaID = b.PontoParadaID
                                    WHERE  a.RespostaRotaID = {0}
                                    AND    b.EnderecoID = {1} ";

                string grava_sql = string.Format(sql, id_resposta, id_endereco);

                return base.ExecutarScalar<int>(grava_sql);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public int ObterIDRespostaRotaPeloRowidRequisicao(string rowid_requisicao_rota)
        {
            try
            {
                // Only successful responses count. MAX picks the highest ID when a request has
                // several, and gives NULL when it has none.
                string sql = @"  select max(a.RespostaRotaID)
                                    from   TGTROTA_RespostaRota a
                                    where  a.Situacao = 'SUCESSO'
                                    and    a.RowIdRequisicaoRota = '{0}' ";

                string grava_sql = string.Format(sql, (rowid_requisicao_rota ?? string.Empty).Replace("'", "''"));

                // Reading the result as int? lets that NULL become 0.
                return base.ExecutarScalar<int?>(grava_sql) ?? 0;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }


        public int ObterIDRespostaRotaPeloIDRespostaMontagem(int id_resposta_montagem)
        {
            try
            {
                // Applies the same success rule, but finds the request by its RespostaMontagemID
                // through the join.
                string sql = @"  SELECT MAX(a.RespostaRotaID)
                                    from   TGTROTA_RespostaRota a
                                    INNER JOIN dbo.TGTROTA_RequisicaoRota b
                                    ON a.RequisicaoRotaID = b.RequisicaoRotaID
                                    where  a.Situacao = 'SUCESSO'
                                    AND b.RespostaMontagemID = {0} ";

                string grava_sql = string.Format(sql, id_resposta_montagem);

                return base.ExecutarScalar<int>(grava_sql);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        protected override Expression<Func<RespostaRotaTO, bool>> getWhere(Expression<Func<RespostaRotaTO, bool>> whereClause, RespostaRotaTO Exemplo)
        {
            // An ID or ID_REQUISICAO_ROTA of 0, or a ROWID_RESPOSTA_ROTA without a value, means
            // unset. Each field that is set adds an AND condition.
            if (Exemplo.ID != 0)
                whereClause = whereClause.And(x => x.ID == Exemplo.ID);
            if (Exemplo.ROWID_RESPOSTA_ROTA.HasValue)
                whereClause = whereClause.And(x => x.ROWID_RESPOSTA_ROTA == Exemplo.ROWID_RESPOSTA_ROTA);
            if (Exemplo.ID_REQUISICAO_ROTA != 0)
                whereClause = whereClause.And(x => x.ID_REQUISICAO_ROTA == Exemplo.ID_REQUISICAO_ROTA);
            return whereClause;
        }
    }
}
