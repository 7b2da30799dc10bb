/*
 * Geocodes addresses and records every attempt. The single-request ObterCoordenadas saves or loads
 * the address, stores a coordinate request and registers usage through ControleConsumoBLL. It then
 * asks the Google Maps API when that is enabled, falls back to the Cargas API, persists a response
 * and copies its outcome back onto the request. The two list overloads build one coordinate
 * request per address from a route or a montagem request and run each through that method. They
 * write any found coordinates into the address and sum up the failures in a ResultadoBaseTO.
 */
using System;
using System.Collections.Generic;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.BLL.DataCenter.Endereco;
using Target.RotaIn.BLL.DataCenter.ControleConsumo;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Configuracao.DataCenter;
using Target.RotaIn.BLL.DataCenter.APIMapas;
using Target.RotaIn.BLL.Base;
using Model = Target.RotaIn.Model;

using Target.RotaIn.BLL.DataCenter.Geral;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Montagem;

namespace Target.RotaIn.BLL.DataCenter.Endereco
{
    public class GeocodificadorBLL
    {
        /// <summary>
        /// Errors inside the try do not escape: they become a Falhou response carrying the
        /// exception text. filtro defaults to the stored address, so a caller can geocode with a
        /// different address than the one saved.
        /// </summary>
        public Model.DataCenter.Endereco.RespostaCoordenadaTO ObterCoordenadas(Model.DataCenter.Endereco.RequisicaoCoordenadaTO requisicao, EnderecoTO filtro = null)
        {
            RequisicaoCoordenadaBLL requisicaoCoordenadaBLL = new RequisicaoCoordenadaBLL();
            Model.DataCenter.Endereco.RespostaCoordenadaTO respostaCoordenadaTO = new Model.DataCenter.Endereco.RespostaCoordenadaTO();
            try
            {
                EnderecoBLL enderecoBLL = new EnderecoBLL();
                Target.RotaIn.Model.DataCenter.Endereco.EnderecoTO enderecoTO = null;

                #region Salvando Informações
                // A request that carries a full address has it saved first; otherwise the address
                // is loaded by ID_ENDERECO.
                if(requisicao.ENDERECO != null)
                {
                    enderecoTO = enderecoBLL.Salvar(requisicao.ENDERECO);
                }
                else
                {
                    enderecoTO = enderecoBLL.ObterPeloID(requisicao.ID_ENDERECO);
                }

                if (filtro == null)
                {
                    filtro = enderecoTO;
                }

                //salva a requisição de coordenada caso ela não exista
                if (requisicao.ID == 0)
                {
                    // A new request (ID 0) is stamped and linked to the stored address before
                    // insertion; Inserir then detaches the nested address when it already has an
                    // ID.
                    requisicao.DATA_HORA_REPLICACAO = System.DateTime.Now;
                    requisicao.ENDERECO = enderecoTO;
                    requisicao = requisicaoCoordenadaBLL.Inserir(requisicao);
                }
                #endregion

                // A request whose insert left the ID at 0 is rejected here. The catch turns this
                // into a Falhou response, and the check after the catch then throws because the ID
                // is still 0.
                if (requisicao.ID == 0)
                    throw new Exception("Requisicao de Coordenada não salva");

                #region Verificando Consumo

                // Registrar o Consumo
                ControleConsumoBLL consumoBLL = new ControleConsumoBLL();
                // Usage is registered before any API call, so a request counts against the
                // licences even when no coordinates are found. A refusal aborts with a Falhou
                // response.
                if (!consumoBLL.RegistrarConsumo(requisicao))
                {
                    throw new Exception("Não exitem licenças de uso suficientes para está operação");
                }

                #endregion

                #region Acessando as APIs de Coordenadas

                CoordenadasTO resultadoCoordenada = null;
                bool habilitarGeocodeGoogle = true;
                // TryParse writes false to the flag when the setting is missing or not a valid
                // boolean, so Google is queried only when the setting parses as true.
                bool.TryParse(ConfigHelper.getAppConfig("Habilitar_Geocode_Google"), out habilitarGeocodeGoogle);

                //Busca coordenada API Google
                if (habilitarGeocodeGoogle)
                {
                    BaseAPIMapas APIMapasInterface =
                    APIMapasFactory.CreateAPIMapas(TipoAPIMapas.GoogleMaps);

                    //buscar coordenadas do cliente na api
                    resultadoCoordenada = APIMapasInterface.ObterCoordenadas(filtro);
                }
              
                //busca coordenada API Cargas
                if (resultadoCoordenada == null)
                {
                    // The Cargas API is tried whenever Google was skipped or returned null. For
                    // example, with Google disabled there is one Cargas call, and when Google
                    // returns coordinates there is none.
                    BaseAPIMapas APIMapas = APIMapasFactory.CreateAPIMapas(TipoAPIMapas.Cargas);

                    //buscar coordenadas do cliente na api
                    resultadoCoordenada = APIMapas.ObterCoordenadas(filtro);
                }

                #endregion

                #region Gerando Resposta

                // Both branches carry the request ID and ROWID so the stored response links to its
                // request; only success sets COORDENADAS.
                if (resultadoCoordenada != null)
                {
                    respostaCoordenadaTO.COORDENADAS = resultadoCoordenada;
                    respostaCoordenadaTO.DATA_HORA = DateTime.Now;
                    respostaCoordenadaTO.ID_REQUISICAO_COORDENADA = requisicao.ID;
                    respostaCoordenadaTO.ROWID_REQUISICAO_COORDENADA = requisicao.ROWID_REQUISICAO_COORDENADA;
                    respostaCoordenadaTO.MENSAGEM = "COORDENADAS OBTIDAS COM SUCESSO";
                    respostaCoordenadaTO.SITUACAO = Situacao_Resposta.Sucesso;
                }
                else
                {
                    respostaCoordenadaTO.DATA_HORA = DateTime.Now;
                    respostaCoordenadaTO.ID_REQUISICAO_COORDENADA = requisicao.ID;
                    respostaCoordenadaTO.ROWID_REQUISICAO_COORDENADA = requisicao.ROWID_REQUISICAO_COORDENADA;
                    respostaCoordenadaTO.MENSAGEM = "O Rota Plan não encontrou as coordenadas do endereço informado. Verifique se o endereço está correto ou insira as coordenadas manualmente.";
                    respostaCoordenadaTO.SITUACAO = Situacao_Resposta.Falhou;
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Failures are logged and reported in the response rather than thrown;
                // ROWID_REQUISICAO_COORDENADA is not copied in this path.
                LogHelper.ErroLog(ex);
                respostaCoordenadaTO.SITUACAO = Situacao_Resposta.Falhou;
                respostaCoordenadaTO.MENSAGEM = ex.Message;
                respostaCoordenadaTO.DATA_HORA = DateTime.Now;
                respostaCoordenadaTO.ID_REQUISICAO_COORDENADA = requisicao.ID;
                respostaCoordenadaTO.COORDENADAS = null;
            }

            // A response is only persisted against a stored request, so a zero request ID (for
            // example when the request insert failed) ends in an exception instead of a response.
            if(respostaCoordenadaTO.ID_REQUISICAO_COORDENADA == 0)
                throw new Exception("Requisicao Coordenada não informada");

            RespostaCoordenadaBLL respostaBLL = new RespostaCoordenadaBLL();
            respostaCoordenadaTO = respostaBLL.Inserir(respostaCoordenadaTO);

            // The response's SITUACAO_DESCRICAO, as held by the object returned from the insert,
            // must name a Situacao_Requisicao member (case ignored) or Enum.Parse throws. The
            // request then records the same outcome as its response.
            requisicao.SITUACAO = (Situacao_Requisicao) Enum.Parse(typeof(Situacao_Requisicao), respostaCoordenadaTO.SITUACAO_DESCRICAO,true);
            // Editar clears requisicao.ENDERECO before saving, so after this call the caller's
            // request object no longer holds its address.
            requisicaoCoordenadaBLL.Editar(requisicao);

            return respostaCoordenadaTO;
        }

        /// <summary>
        /// Geocodes each address of a route request; an empty list returns OK true with no message.
        /// Each request starts with ID 0 and a null ROWID, so the single-request overload inserts a
        /// fresh request per address, linked through ID_REQUISICAO_ROTA and NUMERO_ROTEIRO.
        /// </summary>
        public ResultadoBaseTO ObterCoordenadas(List<EnderecoTO> enderecos, RequisicaoRotaTO requisicaoROTA)
        {
            ResultadoBaseTO resultado = new ResultadoBaseTO() { OK = true };
            EnderecoBLL enderecoBLL = new EnderecoBLL();

            string endereco_nao_localizado = string.Empty;
            int contagem_endereco_nao_localizado = 0;

            foreach (EnderecoTO endereco in enderecos)
            {
                Model.DataCenter.Endereco.RequisicaoCoordenadaTO req_coordenadas = new Model.DataCenter.Endereco.RequisicaoCoordenadaTO();
                req_coordenadas.CODIGO_EMPRESA = requisicaoROTA.CODIGO_EMPRESA;
                req_coordenadas.DATA_HORA = DateTime.Now;
                req_coordenadas.DATA_HORA_REPLICACAO = DateTime.Now;
                req_coordenadas.ENDERECO = endereco;
                req_coordenadas.ESTACAO_TRABALHO = requisicaoROTA.ESTACAO_TRABALHO;
                req_coordenadas.ID_ENDERECO = endereco.ID;
                req_coordenadas.ROWID_ENDERECO = endereco.ROWID_ENDERECO;
                req_coordenadas.USUARIO = requisicaoROTA.USUARIO;
                req_coordenadas.SITUACAO = Situacao_Requisicao.Sincronizar;
                req_coordenadas.NUMERO_ROTEIRO = requisicaoROTA.NUMERO_ROTEIRO;
                req_coordenadas.ID_REQUISICAO_ROTA = requisicaoROTA.ID;
                req_coordenadas.ROWID_REQUISICAO_COORDENADA = null; // gerar internamente o ROWID do objeto

                Model.DataCenter.Endereco.RespostaCoordenadaTO resposta = ObterCoordenadas(req_coordenadas);
                // On success the coordinates are written into the address and saved. A failed
                // address is only counted, so one failure does not stop the remaining addresses.
                if (resposta.SITUACAO == Situacao_Resposta.Sucesso)
                {
                    endereco.COORDENADAS = resposta.COORDENADAS;
                    enderecoBLL.Editar(endereco);
                }
                else
                {
                    // Only the last failed description is kept, which is all the single-failure
                    // message needs.
                    endereco_nao_localizado = endereco.DESCRICAO_ENDERECO;
                    contagem_endereco_nao_localizado++;
                }
            }

            if (contagem_endereco_nao_localizado > 0)
            {
                resultado.OK = false;
                string mensagem = string.Empty;
                // The message depends on the count: exactly 1 failure names that address, while 3
                // failures give "...para 3 endereços".
                if (contagem_endereco_nao_localizado == 1)
                    mensagem = string.Format("Não foi possível encontrar coordenadas para o endereço: {0}", endereco_nao_localizado);
                else 
                    mensagem = string.Format("Não foi possível encontrar coordenadas para {0} endereços", contagem_endereco_nao_localizado);

                resultado.MENSAGEM = mensagem;

            }

            return resultado;
        }

        /// <summary>
        /// Same flow as the route overload, but each request is tied to the montagem request
        /// through ID_REQUISICAO_MONTAGEM and has a null NUMERO_ROTEIRO.
        /// </summary>
        public ResultadoBaseTO ObterCoordenadas(List<EnderecoTO> enderecos, RequisicaoMontagemTO requisicaoMontagem)
        {
            ResultadoBaseTO resultado = new ResultadoBaseTO() { OK = true };
            EnderecoBLL enderecoBLL = new EnderecoBLL();

            string endereco_nao_localizado = string.Empty;
            int contagem_endereco_nao_localizado = 0;

            foreach (EnderecoTO endereco in enderecos)
            {
                Model.DataCenter.Endereco.RequisicaoCoordenadaTO req_coordenadas = new Model.DataCenter.Endereco.RequisicaoCoordenadaTO();
                req_coordenadas.CODIGO_EMPRESA = requisicaoMontagem.CODIGO_EMPRESA;
                req_coordenadas.DATA_HORA = DateTime.Now;
                req_coordenadas.DATA_HORA_REPLICACAO = DateTime.Now;
                req_coordenadas.ENDERECO = endereco;
                req_coordenadas.ESTACAO_TRABALHO = requisicaoMontagem.ESTACAO_TRABALHO;
                req_coordenadas.ID_ENDERECO = endereco.ID;
                req_coordenadas.ROWID_ENDERECO = endereco.ROWID_ENDERECO;
                req_coordenadas.USUARIO = requisicaoMontagem.USUARIO;
                req_coordenadas.SITUACAO = Situacao_Requisicao.Sincronizar;
                req_coordenadas.NUMERO_ROTEIRO = null;
                req_coordenadas.ID_REQUISICAO_MONTAGEM = requisicaoMontagem.ID;
                req_coordenadas.ROWID_REQUISICAO_COORDENADA = null; // gerar internamente o ROWID do objeto

                Model.DataCenter.Endereco.RespostaCoordenadaTO resposta = ObterCoordenadas(req_coordenadas);
                if (resposta.SITUACAO == Situacao_Resposta.Sucesso)
                {
                    endereco.COORDENADAS = resposta.COORDENADAS;
                    enderecoBLL.Editar(endereco);
                }
                else
                {
                    endereco_nao_localizado = endereco.DESCRICAO_ENDERECO;
                    contagem_endereco_nao_localizado++;
                }
            }
            // The failure summary follows the same one-versus-many rule as the route overload.
            if (contagem_endereco_nao_localizado > 0)
            {
                resultado.OK = false;
                string mensagem = string.Empty;
                if (contagem_endereco_nao_localizado == 1)
                    mensagem = string.Format("Não foi possível encontrar coordenadas para o endereço: {0}", endereco_nao_localizado);
                else
                    mensagem = string.Format("Não foi possível encontrar coordenadas para {0} endereços", contagem_endereco_nao_localizado);

                resultado.MENSAGEM = mensagem;

            }

            return resultado;
        }


    }
}
