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
                string sql = @"  select a.PontoParadaID 
                                    from   TGTROTA_PontoParada a
                                    where  a.RequisicaoRotaID = {0}
                                    AND	   a.EnderecoID = {1} ";

                string grava_sql = string.Format(sql, id_requisicao, id_endereco);

                int id_ponto_parada = base.ExecutarScalar<int>(grava_sql);

                return id_ponto_parada;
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
                string sql = @"  select a.PontoParadaID 
                                    from   TGTROTA_PontoParada a
                                    INNER JOIN TGTROTA_Endereco b
                                    on a.EnderecoID = b.EnderecoID
                                    where  a.RequisicaoRotaID = {0}
                                    AND    b.RowIdEndereco = '{1}' ";

                string grava_sql = string.Format(sql, id_requisicao, enderecoRowId.ToString());

                int id_ponto_parada = base.ExecutarScalar<int>(grava_sql);

                return id_ponto_parada;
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
                string sql = @"  select a.RequisicaoRotaID
                                    from TGTROTA_RequisicaoRota a 
                                    inner join TGTROTA_RespostaMontagem b 
                                    on a.RespostaMontagemID = b.RespostaMontagemID
                                    where b.RowIdRespostaMontagem = '{0}' ";

                string grava_sql = string.Format(sql, (rowid_resposta_montagem ?? string.Empty).Replace("'", "''"));

                int id_ponto_parada = base.ExecutarScalar<int>(grava_sql);

                return id_ponto_parada;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

    }
}
