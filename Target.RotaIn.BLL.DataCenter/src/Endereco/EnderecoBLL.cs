/*
 * Stores and reconciles address records and finds addresses that still lack coordinates. Salvar
 * looks each address up by its row ID and inserts it when no stored copy exists. Otherwise it
 * hands both copies to AtualizarCoordenadas, which may push new coordinates onto the stored record
 * and returns that record. The two ObterEnderecosSemCoordenadas overloads load the address of
 * every stop in a request and attach it to the stop. They then gather the addresses with missing
 * coordinates, plus the request's origin and destination when those lack them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.Base;
using Target.RotaIn.DAL.DataCenter.Endereco;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Montagem;

namespace Target.RotaIn.BLL.DataCenter.Endereco
{
    public class EnderecoBLL : BaseBLL<EnderecoTO>
    {
        public EnderecoBLL()
            : base(new EnderecoDAL())
        {
        }

        /// <summary>
        /// Marks the record as edited and persists it with the Novo, TransacaoCorrente.data, Salvar
        /// sequence used across these classes, where STATUS_ENTIDADE tells the save whether to
        /// insert or update. A failure is logged and then rethrown.
        /// </summary>
        public void Editar(EnderecoTO enderecoTO)
        {
            try
            {
                enderecoTO.STATUS_ENTIDADE = StatusModel.EDITADO;
                Novo();
                TransacaoCorrente.data = enderecoTO;
                Salvar();
            }
            catch (Exception excp)
            {
                LogHelper.ErroLog(excp);
                throw excp;
            }
        }

        public List<EnderecoTO> ObterEnderecosRequisicaoRota(string rowId_requisicao_rota)
        {
            return ((EnderecoDAL)IBaseDA).ObterEnderecosRequisicaoRota(rowId_requisicao_rota);
        }

        /// <summary>
        /// Builds an example holding only the row ID and asks the base class for the single match;
        /// Salvar treats a null result and one with ID 0 alike as no stored record.
        /// </summary>
        public EnderecoTO ObterEnderecoPeloRowID(string rowid)
        {
            EnderecoTO endereco = new EnderecoTO();
            endereco.ROWID_ENDERECO = rowid;
            return ObterUnicoPeloExemplo(endereco);
        }

        

        /// <summary>
        /// Returns the caller's object when it was newly inserted but the stored record when one
        /// already existed, so callers should use the returned value rather than the argument.
        /// </summary>
        public EnderecoTO Salvar(EnderecoTO endereco)
        {
            EnderecoTO endereco_banco = ObterEnderecoPeloRowID(endereco.ROWID_ENDERECO);
            if (endereco_banco == null || endereco_banco.ID == 0)
            {
                Novo();
                endereco.STATUS_ENTIDADE = StatusModel.ADICIONADO;
                TransacaoCorrente.data = endereco;
                Salvar();
            }
            else
            {
                endereco = AtualizarCoordenadas(endereco, endereco_banco);
            }
            return endereco;
        }

        /// <summary>
        /// Reconciles an incoming address with its stored copy; both branches return the stored
        /// copy.
        /// </summary>
        private EnderecoTO AtualizarCoordenadas(EnderecoTO endereco, EnderecoTO enderecoBD)
        {
            bool fazer_update = false;
            
            // With no incoming coordinates the stored record comes back unchanged and keeps
            // whatever coordinates it already has.
            if (endereco.COORDENADAS == null)
            {
                if (enderecoBD.COORDENADAS != null)
                {
                    if (enderecoBD.COORDENADAS.FONTE_COORDENADAS.Value == Fonte_Coordenadas.OpenStreetMap &&
                        enderecoBD.COORDENADAS.ORIGEM_COORDENADAS.Value == Origem_Coordenadas.OPENSTREETMAP_CONSULTA)
                    {
                        if (fazer_update)
                        {
                            enderecoBD.COORDENADAS = null;
                            Editar(enderecoBD);
                        }
                    }
                }

                endereco = enderecoBD;

            }
            else
            {
                // Only a change in latitude or longitude causes a write. For example, a stored
                // latitude of -23.55 against an incoming -23.56 copies the incoming COORDENADAS
                // onto the stored record and saves it through Editar, while identical values skip
                // the save.
                if (enderecoBD.LATITUDE != endereco.LATITUDE ||
                       enderecoBD.LONGITUDE != endereco.LONGITUDE)
                {
                    enderecoBD.COORDENADAS = endereco.COORDENADAS;
                    Editar(enderecoBD);
                }

                endereco = enderecoBD;
            }

            

            return endereco;
        }

        /// <summary>
        /// Saves each address in order, and the first failure is logged and rethrown, so later
        /// addresses are not processed. The records that Salvar returns are discarded, so the list
        /// keeps the caller's objects.
        /// </summary>
        public void SalvarListaEnderecos(List<EnderecoTO> list_end)
        {
            try
            {
                foreach(EnderecoTO enderecoTO in list_end)
                {
                    Salvar(enderecoTO);
                }
            }
            catch (Exception excp)
            {
                LogHelper.ErroLog(excp);
                throw excp;
            }
        }

        public int ObterIDEnderecoPeloRowid(string row_id)
        {
            return ((EnderecoDAL)IBaseDA).ObterIDEnderecoPeloRowid(row_id);

        }

        /// <summary>
        /// Checks the fields in a fixed order and throws on the first missing one; the state and
        /// municipality messages name the address by its description, which is validated first.
        /// </summary>
        public void ValidarEndereco(EnderecoTO endereco)
        {
            if (String.IsNullOrEmpty(endereco.DESCRICAO_ENDERECO))
                throw new Exception("Descrição do Endereço não informado");

            if (String.IsNullOrEmpty(endereco.ESTADO))
                throw new Exception(String.Format("Estado do Endereço: {0} não informado",endereco.DESCRICAO_ENDERECO));

            if (String.IsNullOrEmpty(endereco.MUNICIPIO))
                throw new Exception(String.Format("Municipio do Endereço: {0} não informado", endereco.DESCRICAO_ENDERECO));

        }

        /// <summary>
        /// Requires ENDERECO_ORIGEM, ENDERECO_DESTINO and every stop's loaded address to be
        /// non-null, because their coordinates are read without null checks.
        /// </summary>
        public List<EnderecoTO> ObterEnderecosSemCoordenadas(RequisicaoRotaTO requisicaoRota)
        {
            EnderecoBLL enderecoBLL = new EnderecoBLL();

            List<PontoParadaTO> pontosComsEndrecosSemcoordenadas = new List<PontoParadaTO>();
            EnderecoTO endereco;

            // Besides collecting stops, this loop overwrites each stop's ENDERECO with the freshly
            // loaded record.
            foreach (PontoParadaTO ponto_parada in requisicaoRota.PONTOS_PARADAS)
            {
                endereco = enderecoBLL.ObterPeloID(ponto_parada.ID_ENDERECO);
                ponto_parada.ENDERECO = endereco;

                // A coordinate counts as missing when it is null or exactly zero on either axis,
                // so latitude -23.55 with longitude 0 still qualifies.
                if (endereco.LATITUDE == null ||
                    endereco.LONGITUDE == null ||
                    endereco.LATITUDE == 0 ||
                    endereco.LONGITUDE == 0)
                {
                    pontosComsEndrecosSemcoordenadas.Add(ponto_parada);
                }
            }

            // Several stops can share one address, so the projected addresses are deduplicated
            // using EnderecoTO's equality.
            List<EnderecoTO> list_end_com_rota = (from x in pontosComsEndrecosSemcoordenadas
                                                  select x.ENDERECO).Distinct().ToList();

            if (requisicaoRota.ENDERECO_ORIGEM.LATITUDE == 0 ||
                requisicaoRota.ENDERECO_ORIGEM.LONGITUDE == 0 ||
                requisicaoRota.ENDERECO_ORIGEM.LATITUDE == null ||
                requisicaoRota.ENDERECO_ORIGEM.LONGITUDE == null)
            {
                list_end_com_rota.Add(requisicaoRota.ENDERECO_ORIGEM);
            }

            //endereco destino
            if (requisicaoRota.ENDERECO_DESTINO.LATITUDE == 0 ||
                requisicaoRota.ENDERECO_DESTINO.LONGITUDE == 0 ||
                requisicaoRota.ENDERECO_DESTINO.LATITUDE == null ||
                requisicaoRota.ENDERECO_DESTINO.LONGITUDE == null)
            {
                list_end_com_rota.Add(requisicaoRota.ENDERECO_DESTINO);
            }
            
            // Deduplicated again because the origin or destination may equal each other or an
            // address already collected.
            list_end_com_rota = list_end_com_rota.Distinct().ToList();

            return list_end_com_rota;
        }

        /// <summary>
        /// Same steps as the route overload, applied to an assembly request's stops, origin and
        /// destination.
        /// </summary>
        public List<EnderecoTO> ObterEnderecosSemCoordenadas(RequisicaoMontagemTO requisicaoMontagem)
        {
            EnderecoBLL enderecoBLL = new EnderecoBLL();

            List<PontoParadaTO> pontosComsEndrecosSemcoordenadas = new List<PontoParadaTO>();
            EnderecoTO endereco;

            foreach (PontoParadaTO ponto_parada in requisicaoMontagem.PONTOS_PARADAS)
            {
                endereco = enderecoBLL.ObterPeloID(ponto_parada.ID_ENDERECO);
                ponto_parada.ENDERECO = endereco;

                if (endereco.LATITUDE == null ||
                    endereco.LONGITUDE == null ||
                    endereco.LATITUDE == 0 ||
                    endereco.LONGITUDE == 0)
                {
                    pontosComsEndrecosSemcoordenadas.Add(ponto_parada);
                }
            }

            List<EnderecoTO> list_end_com_rota = (from x in pontosComsEndrecosSemcoordenadas
                                                  select x.ENDERECO).Distinct().ToList();


            if (requisicaoMontagem.ENDERECO_ORIGEM.LATITUDE == 0 ||
                requisicaoMontagem.ENDERECO_ORIGEM.LONGITUDE == 0 ||
                requisicaoMontagem.ENDERECO_ORIGEM.LATITUDE == null ||
                requisicaoMontagem.ENDERECO_ORIGEM.LONGITUDE == null)
            {
                list_end_com_rota.Add(requisicaoMontagem.ENDERECO_ORIGEM);
            }

            //endereco destino
            if (requisicaoMontagem.ENDERECO_DESTINO.LATITUDE == 0 ||
                requisicaoMontagem.ENDERECO_DESTINO.LONGITUDE == 0 ||
                requisicaoMontagem.ENDERECO_DESTINO.LATITUDE == null ||
                requisicaoMontagem.ENDERECO_DESTINO.LONGITUDE == null)
            {
                list_end_com_rota.Add(requisicaoMontagem.ENDERECO_DESTINO);
            }

            list_end_com_rota = list_end_com_rota.Distinct().ToList();

            return list_end_com_rota;
        }
    }
}
