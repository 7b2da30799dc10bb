/*
 * Reads assembly responses from the DataCenter database and checks them. Sync reads follow a
 * RowVersion marker: a raw query finds the next row id, then ObterUnicoPeloExemplo loads that
 * response with its requisition, items and item situation, filtered through getWhere. Other
 * methods sum order totals over a response's stop points, list the unapproved, uncancelled MONTAR
 * responses of a requisition, and pass a response's fields to a stored procedure that reports
 * duplicates. Errors are logged through LogHelper and rethrown.
 */
using System.Linq.Expressions;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using Target.RotaIn.Helpers.Log;
using Target.RotaIn.DAL.Base;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Montagem;

namespace Target.RotaIn.DAL.DataCenter.Montagem
{
    public class RespostaMontagemDAL : BaseDAL<RespostaMontagemTO>
    {
        #region Construtor
        public RespostaMontagemDAL() : base(TipoContexto.DataCenter) { }
        #endregion

        public RespostaMontagemTO ObterRespostaPendenteSinc(string ultimo_row_version, Tipo_Resposta tipo)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                // The enum is formatted into the SQL text as its integer value rather than sent as
                // a parameter.
                sql.AppendFormat(@"Select top 1 a.RowIdRespostaMontagem
                                        From TGTROTA_RespostaMontagem a
                                       Where a.Aprovado = 1 
                                         And a.Situacao = 'SUCESSO'
                                         And a.TipoRespostaID = {0} ", (int)tipo);


                // With no marker, the RowVersion filter is dropped and the oldest matching row is
                // picked.
                if (!String.IsNullOrEmpty(ultimo_row_version))
                {
                    // The marker must be a hex string in CONVERT style 1 form, with the 0x prefix,
                    // like the one TipoVeiculoDAL.ObterUltimoRowVersion returns; only rows newer
                    // than it qualify.
                    sql.Append("And a.RowVersion > CONVERT(BINARY(8), @UltimoRowVersion, 1) ");
                }
                sql.Append("Order By a.RowVersion ");

                // Top 1 with ascending RowVersion yields the single next response. The parameter
                // is sent even when the filter is dropped, so a null marker becomes an empty
                // string.
                Guid? rowid_resposta_montagem = ExecutarSelectSQL<Guid?>(sql.ToString(), new SqlParameter("@UltimoRowVersion", ultimo_row_version ?? string.Empty)).FirstOrDefault();

                if(rowid_resposta_montagem.HasValue)
                {
                    RespostaMontagemTO resposta_montagem = new RespostaMontagemTO();
                    resposta_montagem.ROWID_RESPOSTA_MONTAGEM = rowid_resposta_montagem;

                    // Besides the example, the call gets field names for the requisition and the
                    // items, and a dotted path built from two field enums for each item's
                    // SITUACAO.
                    return this.ObterUnicoPeloExemplo(resposta_montagem, 
                        RespostaMontagemTO.Fields.REQUISICAO_MONTAGEM.ToString(), 
                        RespostaMontagemTO.Fields.ITENS_RESPOSTA.ToString(),
                        RespostaMontagemTO.Fields.ITENS_RESPOSTA + "." + ItemRespostaMontagemTO.Fields.SITUACAO.ToString());
                }

                return null;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw;
            }
        }

        /// <summary>
        /// Sums the orders of every stop point referenced by the response's items, joining
        /// requisition to stop point to order. ISNULL turns a sum over no matching orders into
        /// zero, and the single row is read into TotaisMontagemTO. ITENS_RESPOSTA must not be null,
        /// since ForEach is called on it.
        /// </summary>
        public TotaisMontagemTO CalcularTotaisResposta(RespostaMontagemTO respostaTO)
        {
            #region Sql
            string sql = @"  SELECT isnull(sum(c.PesoBruto),0) as PESO_BRUTO,
                                       isnull(sum(c.PesoLiquido),0) as PESO_LIQUIDO,
	                                   isnull(sum(c.Cubagem),0) as CUBAGEM,
                                       isnull(sum(c.Volume),0) as VOLUMES,
	                                   isnull(sum(c.ValorPedido),0) as VALOR_PEDIDOS
                                FROM TGTROTA_RequisicaoMontagem a
                                INNER JOIN TGTROTA_PontoParada b
                                ON a.RequisicaoMontagemID = b.RequisicaoMontagemID
                                INNER JOIN TGTROTA_Pedido c
                                ON b.PontoParadaID = c.PontoParadaID
                                WHERE b.PontoParadaID IN ( {0} )";
            #endregion

            #region Pontos Parada
            // Builds the comma-separated id list for the IN clause: items with stop points 4, 9
            // and 12 give "4, 9, 12", the first id going in without a separator because the
            // builder is still empty.
            StringBuilder whereIn = new StringBuilder();
            respostaTO.ITENS_RESPOSTA.ForEach(x =>
            {
                if (!String.IsNullOrEmpty(whereIn.ToString()))
                    whereIn.AppendFormat(", {0}", x.ID_PONTO_PARADA);
                else
                    whereIn.Append(x.ID_PONTO_PARADA);
            });
            #endregion

            var sqlTotais = String.Format(sql,whereIn.ToString());
            return this.ExecutarScalar<TotaisMontagemTO>(sqlTotais);
        }

        /// <summary>
        /// Returns the responses of one requisition still awaiting approval: not approved, not
        /// cancelled, of type MONTAR, and linked to a route request through the inner join.
        /// </summary>
        public List<RespostaMontagemTO> ObterRespostasMontagemPendentes(string rowid_requisicao_montagem)
        {
            try
            {
                string sql = @" select a.RespostaMontagemID
                                from   TGTROTA_RespostaMontagem a
                                INNER JOIN TGTROTA_RequisicaoRota b
                                ON a.RespostaMontagemID = b.RespostaMontagemID
                                where  a.RowIdRequisicaoMontagem = @RowIdRequisicaoMontagem
                                and    a.Aprovado = 0
                                and	   a.Cancelado = 0
                                and    a.TipoRespostaID = {0} ";

                var _sql = string.Format(sql, (int)Tipo_Resposta.MONTAR);

                var respostaIDs = ExecutarSelectSQL<int>(_sql, new SqlParameter("@RowIdRequisicaoMontagem", rowid_requisicao_montagem ?? string.Empty));

                var respostasMontagemTO = new List<RespostaMontagemTO>();
                // Each id is loaded with its own ObterPeloID call, so the list keeps the query's
                // order and costs one extra read per response. No ids gives an empty list.
                respostaIDs.ForEach(x =>
                {
                    RespostaMontagemTO respostaTO = ObterPeloID(x);
                    respostasMontagemTO.Add(respostaTO);
                });

                return respostasMontagemTO;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Sends the response's header data and totals to the stored procedure. A result above zero
        /// counts as a duplicate; zero or a negative value does not.
        /// </summary>
        public bool VerificarDuplicidade(RespostaMontagemTO respostaTO)
        {
            try
            {
                #region SP
                string spName = "uspRotaPlanVerificarDuplicidadeRoteiro";

                List<SqlParameter> parameter = new List<SqlParameter>();
                parameter.Add(new SqlParameter("@RequisicaoMontagemID", SqlDbType.Int) { Value = respostaTO.ID_REQUISICAO_MONTAGEM });
                parameter.Add(new SqlParameter("@RowIdRequisicaoMontagem", SqlDbType.VarChar, 120) { Value = respostaTO.ROWID_REQUISICAO_MONTAGEM });
                parameter.Add(new SqlParameter("@DataHora", SqlDbType.DateTime) { Value = respostaTO.DATA_HORA });
                parameter.Add(new SqlParameter("@TipoRespostaID", SqlDbType.Int) { Value = respostaTO.ID_TIPO_RESPOSTA });
                parameter.Add(new SqlParameter("@Situacao", SqlDbType.VarChar,60) { Value = respostaTO.SITUACAO_DESCRICAO });
                parameter.Add(new SqlParameter("@Aprovado", SqlDbType.Bit) { Value = respostaTO.APROVADO });
                parameter.Add(new SqlParameter("@Cancelado", SqlDbType.Bit) { Value = respostaTO.CANCELADO });
                parameter.Add(new SqlParameter("@TipoRotaID", SqlDbType.Int) { Value = respostaTO.ID_TIPO_ROTA });
                parameter.Add(new SqlParameter("@TipoViaID", SqlDbType.Int) { Value = respostaTO.ID_TIPO_VIA });
                parameter.Add(new SqlParameter("@OtimizarRota", SqlDbType.Bit) { Value = respostaTO.OTIMIZAR_ROTA });
                parameter.Add(new SqlParameter("@TipoVeiculoID", SqlDbType.Int) { Value = respostaTO.ID_TIPO_VEICULO });
                // PREVISAO_SAIDA_VEICULO must hold a value, since .Value is read while the
                // parameters are built, before the procedure runs.
                parameter.Add(new SqlParameter("@PrevisaoSaidaVeiculo", SqlDbType.DateTime) { Value = respostaTO.PREVISAO_SAIDA_VEICULO.Value });
                // Precision 12 with scale 5 leaves seven digits before the point, e.g.
                // 1234567.12345.
                parameter.Add(new SqlParameter("@PesoBrutoTotal", SqlDbType.Decimal) { Precision = 12, Scale = 5, Value = respostaTO.TOTAL_PESO_BRUTO });
                parameter.Add(new SqlParameter("@PesoLiquidoTotal", SqlDbType.Decimal) { Precision = 12, Scale = 5, Value = respostaTO.TOTAL_PESO_LIQUIDO });
                parameter.Add(new SqlParameter("@CubagemTotal", SqlDbType.Decimal) { Precision = 12, Scale = 5, Value = respostaTO.TOTAL_CUBAGEM });
                parameter.Add(new SqlParameter("@VolumesTotal", SqlDbType.Int) { Value = respostaTO.TOTAL_VOLUMES });
                parameter.Add(new SqlParameter("@ValorPedidosTotal", SqlDbType.Decimal) { Precision = 12, Scale = 5, Value = respostaTO.TOTAL_VALOR_PEDIDOS });
                #endregion

                // The helper's context is a static field, so it is set to DataCenter right before
                // the call; the procedure runs against whatever context is set at that moment.
                SqlServerHelper._CONTEXTO = CONTEXTO.DataCenter;
                int retorno = SqlServerHelper.ExecuteStoreProcedure<int>(spName, parameter);

                return retorno > 0;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        protected override Expression<Func<RespostaMontagemTO, bool>> getWhere(Expression<Func<RespostaMontagemTO, bool>> whereClause, RespostaMontagemTO Exemplo)
        {
            // An ID of 0 and an empty row id add no condition; with both set, both must match.
            if (Exemplo.ID != 0)
                whereClause = whereClause.And(x => x.ID == Exemplo.ID);
            if (Exemplo.ROWID_RESPOSTA_MONTAGEM.HasValue)
                whereClause = whereClause.And(x => x.ROWID_RESPOSTA_MONTAGEM == Exemplo.ROWID_RESPOSTA_MONTAGEM);
            return whereClause;
        }
    }
}
