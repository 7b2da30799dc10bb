/*
 * Persists and validates route stops and updates their situation. Editar first flattens a stop's
 * nested situation, assembly request, address and route request into their ID fields, then saves
 * the stop as edited. AtualizarSituacaoPontosParada applies per-stop situations from an assembly
 * response by matching row IDs and calls Editar for each change. The cancellation path hands a
 * bulk update for one response to the data layer.
 */
using System;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.BLL.DataCenter.Situacao;
using Target.RotaIn.DAL.DataCenter.PontoParada;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Situacao;
using Target.RotaIn.Model.DataCenter.Rota;

namespace Target.RotaIn.BLL.DataCenter.PontoParada
{
    public class PontoParadaBLL : BaseBLL<PontoParadaTO>
    {
        public PontoParadaBLL() : base(new PontoParadaDAL())
        {
            
        }

        public PontoParadaTO ObterPontoParadaPeloRowId(string rowid)
        {
            PontoParadaTO ponto_parada = new PontoParadaTO();
            ponto_parada.ROWID_PONTO_PARADA = rowid;
            return ObterUnicoPeloExemplo(ponto_parada);
        }

        public void Editar(PontoParadaTO ponto_parada)
        {
            ponto_parada.STATUS_ENTIDADE = StatusModel.EDITADO;
            RemoverCadeiaObjetos(ponto_parada);
            Novo();
            TransacaoCorrente.data = ponto_parada;
            Salvar();
        }

        /// <summary>
        /// Each nested object is swapped for its ID only when that ID is positive; a nested object
        /// with ID 0 stays attached, and its ID field is left as it was. For example, a SITUACAO
        /// with ID 4 sets ID_SITUACAO to 4 and clears SITUACAO.
        /// </summary>
        private void RemoverCadeiaObjetos(PontoParadaTO ponto_parada)
        {
            if (ponto_parada.SITUACAO != null && ponto_parada.SITUACAO.ID > 0)
            {
                ponto_parada.ID_SITUACAO = ponto_parada.SITUACAO.ID;
                ponto_parada.SITUACAO = null;
            }

            if (ponto_parada.REQUISICAO_MONTAGEM != null && ponto_parada.REQUISICAO_MONTAGEM.ID > 0)
            {
                ponto_parada.ID_REQUISICAO_MONTAGEM = ponto_parada.REQUISICAO_MONTAGEM.ID;
                ponto_parada.REQUISICAO_MONTAGEM = null;
            }

            if (ponto_parada.ENDERECO != null && ponto_parada.ENDERECO.ID > 0)
            {
                ponto_parada.ID_ENDERECO = ponto_parada.ENDERECO.ID;
                ponto_parada.ENDERECO = null;
            }

            if (ponto_parada.REQUISICAO_ROTA != null && ponto_parada.REQUISICAO_ROTA.ID > 0)
            {
                ponto_parada.ID_REQUISICAO_ROTA = ponto_parada.REQUISICAO_ROTA.ID;
                ponto_parada.REQUISICAO_ROTA = null;
            }
        }

        /// <summary>
        /// Stops are matched to response items by ROWID_PONTO_PARADA. Every item with a positive
        /// ID_SITUACAO must match a stop in the request, since the found stop is used without a
        /// null check. Items whose ID_SITUACAO is zero or less leave their stop unchanged.
        /// </summary>
        public void AtualizarSituacaoPontosParada(RequisicaoMontagemTO requisicaoTO, RespostaMontagemTO respostaTO)
        {
            try
            {
                respostaTO.ITENS_RESPOSTA.ForEach(x =>
                {

                    PontoParadaTO item = requisicaoTO.PONTOS_PARADAS.Find(y => y.ROWID_PONTO_PARADA == x.ROWID_PONTO_PARADA);

                    if (x.ID_SITUACAO > 0)
                    {
                        item.ID_SITUACAO = x.ID_SITUACAO;
                        // Cleared so that RemoverCadeiaObjetos does not overwrite the newly set ID
                        // with the ID of a stale nested situation.
                        item.SITUACAO = null;
                        Editar(item);
                    }
                    
                });
            }
            catch (Exception excp)
            {

                LogHelper.ErroLog(excp);
                throw excp;
            }

        }

        /// <summary>
        /// Looks up the situation whose CODIGO is "P" and passes its ID, with the response ID, to
        /// the data layer to update that response's stops. That situation must exist, because its
        /// ID is read without a null check.
        /// </summary>
        public void AtualizarSituacaoPontosParadaPreRoteitoCancelado(int id_resposta_montagem)
        {
            try
            {
                SituacaoBLL situacaoBLL = new SituacaoBLL();
                SituacaoTO situacao = situacaoBLL.ObterUnicoPeloExemplo(new SituacaoTO() { CODIGO = "P" });
                ((PontoParadaDAL)IBaseDA).AtualizarSituacaoPontosParadaPelaRespostaMontagem(id_resposta_montagem, situacao.ID);
            }
            catch (Exception excp)
            {
                LogHelper.ErroLog(excp);
                throw excp;
            }
        }

        /// <summary>
        /// Throws on the first broken rule: a positive client code, non-empty legal and trade
        /// names, and an address given either as an object or as a positive ID.
        /// </summary>
        public void ValidarPontoDeParada(PontoParadaTO ponto_parada)
        {
            if (!(ponto_parada.CODIGO_CLIENTE > 0))
                throw new Exception("Codigo Cliente inválido");

            if (String.IsNullOrEmpty(ponto_parada.RAZAO_SOCIAL_CLIENTE))
                throw new Exception("Razao Social Cliente não informada");

            if (String.IsNullOrEmpty(ponto_parada.NOME_FANTASIA_CLIENTE))
                throw new Exception("Nome Fantasia Cliente não informada");

            if (ponto_parada.ENDERECO == null && ponto_parada.ID_ENDERECO <= 0)
                throw new Exception("Endereço não informado");

        }
    }
}
