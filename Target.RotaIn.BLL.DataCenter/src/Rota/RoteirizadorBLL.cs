using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.DAL.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.BLL.DataCenter.ControleConsumo;

namespace Target.RotaIn.BLL.DataCenter.Rota
{
    /// <summary>
    /// Classe responsavel por tratar a roterizacao em todo o seu processo.
    /// Responsabilidades: (Manter a documentação atualizada)
    /// - Chamar operacoes que atualizam a requisicao de rota - realizada no metodo AtualizarRequisicaoRota
    /// - Executa operacoes envolvidas de geração de coordenadas - acontece no metodo ObterCoordenadasRota
    /// - Chama operações que registra o consumo - acontece no metodo RegistrarConsumo
    /// - Grava a resposta gerada pela roterização - executa as operações de gravação da resposta
    /// - Deve retornar a resposta da Roterização com cada um dos pontos de rota
    /// </summary>
    public class RoteirizadorBLL
    {
        private RequisicaoRotaBLL _requisicaoRotaBLL;
        private BLL.DataCenter.Endereco.EnderecoBLL _enderecoBLL;
        private RespostaRotaBLL _respostaBLL;

        public RoteirizadorBLL()
        {
            _requisicaoRotaBLL = new RequisicaoRotaBLL();
            _enderecoBLL = new BLL.DataCenter.Endereco.EnderecoBLL();
            _respostaBLL = new RespostaRotaBLL();
        }

        /// <summary>
        /// Roteiriza Rota utilizando Api ArcGIS
        /// </summary>
        /// <param name="requisicao"></param>
        /// <param name="resposta"></param>
        /// <returns></returns>
        public RespostaRotaTO RoteirizarArcGIS(RequisicaoRotaTO requisicao, RespostaRotaTO resposta)
        {
            try
            {
                //Validar Objeto de Requisicao
                _requisicaoRotaBLL.Validar(requisicao);
                
                // Addresses are saved before the request is inserted so the request and its stops
                // can refer to stored addresses.
                GravaEndereco(requisicao);

                // Replaces toll category, route type, road type and addresses with their stored
                // records before the request is inserted.
                ObterForenKeysPropriedades(requisicao); // Incluir - Categoria pedágio - Tipo de via

                //Grava Requisicao
                _requisicaoRotaBLL.Inserir(requisicao);

                //Requisicao redameonte foi gravada na base com o seu ID
                requisicao = _requisicaoRotaBLL.ObterRequisicaoRotaPeloId(requisicao.ID);

                //Se existe necessidade de geração de coordenadas para realizar roterização retorna mensagem padrão
                ResultadoBaseTO result_cood = ObterCoordenadasRota(requisicao);

                //Se o resultado de obter coordenadas for OK, objeto result sera inicializado e não irá mudar de estado (0) e tentará roterizar
                if (!result_cood.OK)
                {
                    // The supplied answer is marked as failed and linked to the request, but it is
                    // still stored and still closes the request below.
                    GerarRespostaFalhaGeocode(requisicao, resposta, result_cood);
                }
                else
                {
                    resposta.ID_REQUISICAO_ROTA = requisicao.ID;
                    resposta.ROWID_REQUISICAO_ROTA = requisicao.ROWID_REQUISICAO_ROTA;
                    // Items are matched to the stops and totals calculated only for an answer
                    // already marked Ok; any other answer is stored as received.
                    if (resposta.SITUACAO == Situacao_Resposta.Sucesso)
                    {
                        MapearItensResposta(requisicao, resposta);
                        _respostaBLL.CalcularTotaisRota(resposta, requisicao);
                    }
                }

                _respostaBLL.Insert(resposta);
                
                //Atualizar requisicao para encerrada
                AtualizarRequisicaoRota(requisicao, resposta);


                return resposta;
            }
            catch (Exception Ex)
            {
                LogHelper.ErroLog(Ex);
                // Rethrowing with throw Ex resets the stack trace; the log written just above
                // keeps the original one.
                throw Ex;
            }
        }


        /// <summary>
        /// Roteiriza a requisição sem resposta externa
        /// </summary>
        /// <param name="requisicao">requisicao a ser roteirizada</param>
        /// <returns>resposta da roteirização</returns>
        public RespostaRotaTO Roteirizar(RequisicaoRotaTO requisicao)
        {
            // A null answer means this service geocodes, checks licences and routes by itself.
            return Roteirizar(requisicao, null);
        }

        /// <summary>
        /// Método para roteirizar tendo como resposta externa para cenários em que explicitamente alguém requisitou uma resposta roteirizada
        /// </summary>
        /// <param name="requisicao">requisicao que pode estar a ser gravada no sistema</param>
        /// <param name="roteiro">resposta roteirizada por uma entidade externa - exemplo segurança</param>
        /// <returns></returns>
        public RespostaRotaTO Roteirizar(RequisicaoRotaTO requisicao, RespostaRotaTO roteiro)
        {
            try
            {
                RespostaRotaTO result = new RespostaRotaTO();
                
                //Validar Objeto de Requisicao
                _requisicaoRotaBLL.Validar(requisicao);

                //Grava o endereço que ainda não foi gravado na base
                GravaEndereco(requisicao);
                
                ObterForenKeysPropriedades(requisicao);

                //Grava Requisicao
                _requisicaoRotaBLL.Inserir(requisicao);

                //Requisicao redameonte foi gravada na base com o seu ID
                requisicao =  _requisicaoRotaBLL.ObterRequisicaoRotaPeloId(requisicao.ID);

                if (roteiro != null)
                {
                    // An answer supplied from outside skips geocoding and licence usage and is
                    // always marked Ok.
                    result = ConverterInfoRespostaRota(roteiro, requisicao);
                    _respostaBLL.CalcularTotaisRota(result, requisicao);
                }
                else
                {
                    //Se existe necessidade de geração de coordenadas para realizar roterização retorna mensagem padrão
                    ResultadoBaseTO result_cood = ObterCoordenadasRota(requisicao);

                    //Se o resultado de obter coordenadas for OK, objeto result sera inicializado e não irá mudar de estado (0) e tentará roterizar
                    if (!result_cood.OK)
                    {
                        GerarRespostaFalhaGeocode(requisicao, result, result_cood);
                    }
                    else
                    {
                        //Controle de consumo de roterização, a mudança de interface irá gerar diversas mudanças em todo o projeto caso seja necessário esta no API Gateway como RestFull
                        //O consumo da roterização é registrado dentro do próprio bll de consumo - apos inserir o log ele chama a operação de overt / undert
                        ControleConsumoBLL consumoBLL = new ControleConsumoBLL();

                        // Licence usage is recorded before routing, so it is counted even when
                        // routing then fails.
                        if (consumoBLL.RegistrarConsumo(requisicao, false))
                        {
                            //Obter Roterizador A*
                            DataCenter.APIMapas.BaseAPIMapas api_roterizador_astar = DataCenter.APIMapas.APIMapasFactory.CreateAPIMapas(Base.TipoAPIMapas.Roterizador_A);

                            //Roterizar utilizando A*
                            result = api_roterizador_astar.Roterizar(requisicao);

                            //Se conseguiu roterizar sem problemas, grava por fim o resultado da roterização caso contrario ele faz a operação de gravação do resultado de falha 
                            if (result.SITUACAO == Situacao_Resposta.Sucesso)
                            {
                                _respostaBLL.CalcularTotaisRota(result, requisicao);
                            }

                        }
                        else
                        {
                            // Without enough licences no routing is attempted and a failed answer
                            // is stored in its place.
                            GerarRespostaFaltaLicencasUso(requisicao, result);
                        }
                    }
                }
                // Every path reaching here stores an answer and closes the request, whether it
                // succeeded or failed.
                _respostaBLL.Insert(result);

                //Atualizar requisicao para encerrada
                AtualizarRequisicaoRota(requisicao, result);


                return result;
            }
            catch (Exception Ex)
            {
                LogHelper.ErroLog(Ex);
                throw Ex;
            }
        }

        private RespostaRotaTO ConverterInfoRespostaRota(RespostaRotaTO result, RequisicaoRotaTO requisicao)
        {
            result.DATA_HORA = DateTime.Now;
            result.ID_REQUISICAO_ROTA = requisicao.ID;
            result.ROWID_REQUISICAO_ROTA = requisicao.ROWID_REQUISICAO_ROTA;

            //Mapeia Roteo Criado Para Itens de Resposta
            MapearItensResposta(requisicao, result);

            result.SITUACAO = Situacao_Resposta.Sucesso;

            result.MENSAGEM = "REQUISIÇÃO ROTEIRIZADA COM SUCESSO";
            return result;
        }

        private static void MapearItensResposta(RequisicaoRotaTO requisicao, RespostaRotaTO respostaRota)
        {
            try
            {
                foreach (Model.DataCenter.PontoParada.PontoParadaTO pp in requisicao.PONTOS_PARADAS)
                {
                    // Answer items are matched to stops by ROWID_PONTO_PARADA; a stop without a
                    // matching item is skipped and only the first match is filled in.
                    ItemRespostaRotaTO ir = respostaRota.ITENS_RESPOSTA.Where(r => r.ROWID_PONTO_PARADA == pp.ROWID_PONTO_PARADA).FirstOrDefault();
                    if (ir != null)
                    {
                        ir.RESPOSTA_ROTA = respostaRota;
                        ir.ID_RESPOSTA_ROTA = respostaRota.ID;
                        ir.ID_PONTO_PARADA = pp.ID;
                        ir.ROWID_PONTO_PARADA = pp.ROWID_PONTO_PARADA;
                        // Assumes each matched stop has its address loaded; a null ENDERECO throws
                        // here.
                        ir.LATITUDE = pp.ENDERECO.LATITUDE;
                        ir.LONGITUDE = pp.ENDERECO.LONGITUDE;
                        ir.ORIGEM_COORDENADAS = pp.ENDERECO.ORIGEM_COORDENADAS;
                        ir.FONTE_COORDENADAS = pp.ENDERECO.FONTE_COORDENADAS;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Método sera responsavel por atualizar os status da requisição de rota
        /// </summary>
        /// <param name="requisicao"></param>
        /// <param name="resposta"></param>
        private void AtualizarRequisicaoRota(RequisicaoRotaTO requisicao, RespostaRotaTO resposta)
        {
            // The request's situation is parsed by name from the answer's situation description,
            // ignoring case; a description with no matching name makes Enum.Parse throw.
            Situacao_Requisicao sit_requisicao = (Situacao_Requisicao)Enum.Parse(typeof(Situacao_Requisicao), resposta.SITUACAO_DESCRICAO, true);
            RequisicaoRotaTO req_rota_completo = _requisicaoRotaBLL.ObterPeloID(requisicao.ID);
            req_rota_completo.SITUACAO = sit_requisicao;
            req_rota_completo.DATA_HORA_REPLICACAO = DateTime.Now;
            // The answer's row version is copied onto the request before it is saved.
            req_rota_completo.ROW_VERSION = resposta.ROW_VERSION;
            _requisicaoRotaBLL.Editar(req_rota_completo);
        }

        private static void GerarRespostaFalhaGeocode(RequisicaoRotaTO requisicao, RespostaRotaTO resposta, ResultadoBaseTO result_cood)
        {
            resposta.SITUACAO = Situacao_Resposta.Falhou;
            resposta.MENSAGEM = result_cood.MENSAGEM;

            resposta.DATA_HORA = DateTime.Now;
            resposta.ROWID_REQUISICAO_ROTA = requisicao.ROWID_REQUISICAO_ROTA;
            resposta.ID_REQUISICAO_ROTA = requisicao.ID;
        }

        private static void GerarRespostaFaltaLicencasUso(RequisicaoRotaTO requisicao, RespostaRotaTO resposta)
        {
            resposta.SITUACAO = Situacao_Resposta.Falhou;
            resposta.MENSAGEM = "Não existem licenças de uso suficientes para realizar está operação";

            resposta.DATA_HORA = DateTime.Now;
            resposta.ROWID_REQUISICAO_ROTA = requisicao.ROWID_REQUISICAO_ROTA;
            resposta.ID_REQUISICAO_ROTA = requisicao.ID;
        }

        
        private void GravaEndereco(RequisicaoRotaTO requisicao)
        {
            try
            {
                //Grava Endereco
                List<Target.RotaIn.Model.DataCenter.Endereco.EnderecoTO> list_end = new List<Model.DataCenter.Endereco.EnderecoTO>();
                list_end.Add(requisicao.ENDERECO_ORIGEM);
                list_end.Add(requisicao.ENDERECO_DESTINO);
                // Origin, destination and every stop address are saved together in one call; any
                // of them may be null.
                requisicao.PONTOS_PARADAS.ForEach(x => list_end.Add(x.ENDERECO));
                _enderecoBLL.SalvarListaEnderecos(list_end);
            }
            catch (Exception Ex)
            {
                LogHelper.ErroLog(Ex);
                throw Ex;
            }
        }

        /// <summary>
        /// Metodo responsavel por obter coordenadas dos endereços utilizando uma API de Geração de coordenadas
        /// </summary>
        /// <param name="requisicao">Endereco e id da requisicao</param>
        public ResultadoBaseTO ObterCoordenadasRota(RequisicaoRotaTO requisicao)
        {
            // OK starts as true, so when no exception occurs the geocoder's own result is what the
            // caller sees.
            ResultadoBaseTO result = new ResultadoBaseTO
            {
                OK = true
            };
            try
            {
                 BLL.DataCenter.Endereco.EnderecoBLL endBLL = new BLL.DataCenter.Endereco.EnderecoBLL();

                //Recupera os enderecos que não exista coordenadas
                List<EnderecoTO> endSemCoordenadas = endBLL.ObterEnderecosSemCoordenadas(requisicao);

                //Instancia um geocodificador para o tipo selecionado na requisicao
                var _geocod = new BLL.DataCenter.Endereco.GeocodificadorBLL();
                
                //Obtem as coordenadas e retorna a lista de endereço completas
                result = _geocod.ObterCoordenadas(endSemCoordenadas, requisicao);

                return result;
            }
            catch (Exception Ex)
            {
                // Exceptions are not rethrown here but turned into a failed result carrying the
                // exception message, so callers must check OK.
                result.OK = false;
                result.MENSAGEM = Ex.Message;
                return result;
            }
        }


        private void ObterForenKeysPropriedades(RequisicaoRotaTO requisicao)
        {
            try
            
            {
                //Categoria Pedagio
                Target.RotaIn.BLL.DataCenter.CategoriaPedagio.CategoriaPedagioBLL cpBLL = new DataCenter.CategoriaPedagio.CategoriaPedagioBLL();
                if (requisicao.CATEGORIA_PEDAGIO != null && !String.IsNullOrEmpty(requisicao.CATEGORIA_PEDAGIO.CODIGO))
                {
                    // A lookup is made only when a code is present; without one the object sent by
                    // the caller is kept as given.
                    requisicao.CATEGORIA_PEDAGIO = cpBLL.ObterUnicoPeloExemplo(requisicao.CATEGORIA_PEDAGIO);
                }

                //TB_DTE_TIPO_ROTA;
                Target.RotaIn.BLL.DataCenter.TipoRota.TipoRotaBLL tipoRotaBLL = new DataCenter.TipoRota.TipoRotaBLL();
                if (requisicao.TIPO_ROTA != null && !String.IsNullOrEmpty(requisicao.TIPO_ROTA.CODIGO))
                {
                    requisicao.TIPO_ROTA = tipoRotaBLL.ObterUnicoPeloExemplo(requisicao.TIPO_ROTA);
                }

                //TB_DTE_TIPO_VIA
                DataCenter.TipoVia.TipoViaBLL tipoViaBLL = new DataCenter.TipoVia.TipoViaBLL();
                if (requisicao.TIPO_VIA != null)
                {
                    // Unlike the other lookups, the road type is looked up whenever it is
                    // non-null, even when it has no code.
                    requisicao.TIPO_VIA = tipoViaBLL.ObterUnicoPeloExemplo(requisicao.TIPO_VIA);
                }

                BLL.DataCenter.Endereco.EnderecoBLL _enderecoBLL = new BLL.DataCenter.Endereco.EnderecoBLL();
                //TB_DTE_ENDERECO
                if (requisicao.ENDERECO_ORIGEM != null && !string.IsNullOrEmpty(requisicao.ENDERECO_ORIGEM.ROWID_ENDERECO))
                {
                    EnderecoTO endOrigemTemConsulta = _enderecoBLL.ObterUnicoPeloExemplo(requisicao.ENDERECO_ORIGEM);
                    // An address found by row id replaces the sent one; when none is found the
                    // sent address is kept so it can still be used.
                    requisicao.ENDERECO_ORIGEM = endOrigemTemConsulta == null ? requisicao.ENDERECO_ORIGEM : endOrigemTemConsulta;
                }

                if (requisicao.ENDERECO_DESTINO != null && !string.IsNullOrEmpty(requisicao.ENDERECO_DESTINO.ROWID_ENDERECO))
                {
                    EnderecoTO endDestinoTemConsulta = _enderecoBLL.ObterUnicoPeloExemplo(requisicao.ENDERECO_DESTINO);
                    requisicao.ENDERECO_DESTINO = endDestinoTemConsulta == null ? requisicao.ENDERECO_DESTINO : endDestinoTemConsulta;
                }

                //TB_DTE_PONTO_PARADA
                requisicao.PONTOS_PARADAS.ForEach(x => 
                {
                    if (x.ENDERECO != null && !string.IsNullOrEmpty(x.ENDERECO.ROWID_ENDERECO))
                    {
                        EnderecoTO endTemConsulta = _enderecoBLL.ObterUnicoPeloExemplo(x.ENDERECO);
                        x.ENDERECO = endTemConsulta == null ? x.ENDERECO : endTemConsulta;
                    }
                });

            }
            catch (Exception Ex)
            {
                LogHelper.ErroLog(Ex);
                throw Ex;
            }
        }
       

    }
}
