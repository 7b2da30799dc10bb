/*
 * Business rules for route assembly requests. An incoming request is marked pending and inserted
 * through a fixed pipeline. Referenced entities are resolved from their codes, addresses are
 * saved, the access URL and region colours are generated, and nested objects are collapsed into
 * foreign-key IDs before the base BLL transaction persists the row. Other methods reload a request
 * with its related entities, narrow it to pending stops for the Ajax service, recompute its status
 * from the stops after a successful response, validate required fields and geocode addresses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.Helpers.Security;
using Target.RotaIn.DAL.DataCenter.Montagem;
using Target.RotaIn.Helpers.Log;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.BLL.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Empresa;
using Target.RotaIn.BLL.DataCenter.Empresa;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.BLL.DataCenter.TipoRota;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.BLL.DataCenter.Situacao;
using Target.RotaIn.BLL.DataCenter.TipoValidacao;
using Target.RotaIn.Model.DataCenter.TipoValidacao;
using Target.RotaIn.Model.DataCenter.TipoVia;
using Target.RotaIn.Model.DataCenter.Situacao;
using Target.RotaIn.Model.DataCenter.Pedido;
using Target.RotaIn.BLL.DataCenter.Pedido;

namespace Target.RotaIn.BLL.DataCenter.Montagem
{
    /// <summary>
    /// Classe com as Regras de Negócio da table RequisicaoMontagem
    /// </summary>
    public class RequisicaoMontagemBLL : BaseBLL<RequisicaoMontagemTO>
    {
        /// <summary>
        /// Construtor padrão que injeta o DAL específico como parametro
        /// </summary>
        public RequisicaoMontagemBLL() : base(new RequisicaoMontagemDAL())
        {
        }

        #region Métodos :

        /// <summary>
        /// Recebe a Requisição de Montagem
        /// </summary>
        /// <param name="requisicaoTO"></param>
        /// <returns></returns>
        public RequisicaoMontagemTO ReceberRequisicaoMontagem(RequisicaoMontagemTO requisicaoTO)
        {
            // Replication time comes from the server's local clock, and every received request
            // starts as Pendente whatever status it arrived with.
            requisicaoTO.DATA_HORA_REPLICACAO = DateTime.Now;
            requisicaoTO.SITUACAO = Situacao_Requisicao.Pendente;
            return Inserir(requisicaoTO);
        }

        public RequisicaoMontagemTO Inserir(RequisicaoMontagemTO requisicao)
        {
            try
            {
                // Order matters. The company must be resolved before GerarURL reads EMPRESA.CNPJ,
                // and addresses must be saved so they carry IDs before RemoverCadeiaObjetos copies
                // them. That flattening step runs last because it clears EMPRESA and the nested
                // objects.
                ObterFKsRequisicao(requisicao);
                SalvarEnderecos(requisicao);
                GerarURL(requisicao);
                ObterCorHtmlRegiao(requisicao);
                RemoverCadeiaObjetos(requisicao);

                // Novo, setting TransacaoCorrente.data and Salvar form the same base-class
                // sequence that Editar uses; here the entity is marked ADICIONADO. Any failure is
                // logged and rethrown, so nothing is returned on error.
                Novo();
                requisicao.STATUS_ENTIDADE = StatusModel.ADICIONADO;
                TransacaoCorrente.data = requisicao;
                Salvar();

                return requisicao;
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        private void ObterCorHtmlRegiao(RequisicaoMontagemTO requisicao)
        {
            try
            {
                // RegiaoBLL receives the whole request while its nested objects are still
                // attached; errors are logged and rethrown.
                Regiao.RegiaoBLL regiaoBLL = new Regiao.RegiaoBLL();
                regiaoBLL.ObterCoresHtmlParaRegioes(requisicao);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        private void RemoverCadeiaObjetos(RequisicaoMontagemTO requisicao)
        {
            // EMPRESA is always dropped. Every other nested object is replaced by its ID only when
            // that ID is above zero. For example, TIPO_VIA_PADRAO with ID 3 sets
            // ID_TIPO_VIA_PADRAO to 3 and clears the object, while an object with ID 0 stays
            // attached and its ID field is left untouched.
            requisicao.EMPRESA = null;

            if (requisicao.TIPO_ROTA_PADRAO != null && requisicao.TIPO_ROTA_PADRAO.ID > 0)
            {
                requisicao.ID_TIPO_ROTA_PADRAO = requisicao.TIPO_ROTA_PADRAO.ID;
                requisicao.TIPO_ROTA_PADRAO = null;
            }

            if (requisicao.TIPO_VIA_PADRAO != null && requisicao.TIPO_VIA_PADRAO.ID > 0)
            {
                requisicao.ID_TIPO_VIA_PADRAO = requisicao.TIPO_VIA_PADRAO.ID;
                requisicao.TIPO_VIA_PADRAO = null;
            }

            if (requisicao.TIPO_VALIDACAO_VEICULO != null && requisicao.TIPO_VALIDACAO_VEICULO.ID > 0)
            {
                requisicao.ID_TIPO_VALIDACAO_VEICULO = requisicao.TIPO_VALIDACAO_VEICULO.ID;
                requisicao.TIPO_VALIDACAO_VEICULO = null;
            }
            
            if (requisicao.ENDERECO_ORIGEM != null && requisicao.ENDERECO_ORIGEM.ID > 0)
            {
                requisicao.ID_ENDERECO_ORIGEM = requisicao.ENDERECO_ORIGEM.ID;
                requisicao.ENDERECO_ORIGEM = null;
            }

            if (requisicao.ENDERECO_DESTINO != null && requisicao.ENDERECO_DESTINO.ID > 0)
            {
                requisicao.ID_ENDERECO_DESTINO = requisicao.ENDERECO_DESTINO.ID;
                requisicao.ENDERECO_DESTINO = null;
            }

            // Each stop's address and situation are flattened by the same rule; a null stop list
            // is skipped.
            if (requisicao.PONTOS_PARADAS != null)
            {
                requisicao.PONTOS_PARADAS.ForEach(x =>
                {
                    if (x.ENDERECO != null && x.ENDERECO.ID > 0)
                    {
                        x.ID_ENDERECO = x.ENDERECO.ID;
                        x.ENDERECO = null;
                    }

                    if (x.SITUACAO != null && x.SITUACAO.ID > 0)
                    {
                        x.ID_SITUACAO = x.SITUACAO.ID;
                        x.SITUACAO = null;
                    }
                });
            }
        }
        
        /// <summary>
        /// Gera URL da Requisição
        /// </summary>
        /// <param name="requisicao"></param>
        private void GerarURL(RequisicaoMontagemTO requisicao)
        {
            // EMPRESA must be set, because a null company throws here and Inserir logs and
            // rethrows it. GerarUrlMontagem swallows its own errors, so URL can end up as an empty
            // string.
            string url = Geral.URLHelper.GerarUrlMontagem(requisicao.EMPRESA.CNPJ, requisicao.ROWID_REQUISICAO_MONTAGEM, requisicao.USUARIO);
            requisicao.URL = url;
        }

        private void SalvarEnderecos(RequisicaoMontagemTO requisicao)
        {
            try
            {
                EnderecoBLL enderecoBLL = new EnderecoBLL();
                // Each address is replaced by what EnderecoBLL.Salvar returns, so later steps read
                // the persisted instance with its ID; null addresses are skipped.
                if (requisicao.ENDERECO_ORIGEM != null)
                {
                    requisicao.ENDERECO_ORIGEM = enderecoBLL.Salvar(requisicao.ENDERECO_ORIGEM);
                }

                if (requisicao.ENDERECO_DESTINO != null)
                {
                    requisicao.ENDERECO_DESTINO = enderecoBLL.Salvar(requisicao.ENDERECO_DESTINO);
                }

                if (requisicao.PONTOS_PARADAS != null)
                {
                    foreach (PontoParadaTO pontoTO in requisicao.PONTOS_PARADAS)
                    {
                        if (pontoTO.ENDERECO != null)
                        {
                            pontoTO.ENDERECO = enderecoBLL.Salvar(pontoTO.ENDERECO);
                        }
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
        /// Replaces each nested reference with the database record found by query by example on its
        /// CODIGO. If no record matches, the property becomes null, and RemoverCadeiaObjetos later
        /// leaves its ID field unset.
        /// </summary>
        private void ObterFKsRequisicao(RequisicaoMontagemTO requisicao)
        {
            //Obter Empresa
            if (requisicao.EMPRESA == null)
            {
                // The company is looked up by CODIGO_EMPRESA only when the request does not
                // already carry one.
                EmpresaBLL empBLL = new EmpresaBLL();
                EmpresaTO empresa = empBLL.ObterUnicoPeloExemplo(new EmpresaTO() { CODIGO_EMRPESA = requisicao.CODIGO_EMPRESA });
                requisicao.EMPRESA = empresa;
            }
            
            //Obter FKs Nivel 1
            if (requisicao.TIPO_ROTA_PADRAO != null)
            {
                TipoRotaBLL tipoRotaBLL = new TipoRotaBLL();
                TipoRotaTO tipo_rota = tipoRotaBLL.ObterUnicoPeloExemplo(new TipoRotaTO() { CODIGO = requisicao.TIPO_ROTA_PADRAO.CODIGO });
                requisicao.TIPO_ROTA_PADRAO = tipo_rota;
            }

            if (requisicao.TIPO_VIA_PADRAO != null)
            {
                TipoVia.TipoViaBLL tipoViaBLL = new TipoVia.TipoViaBLL();
                TipoViaTO tipo_via = tipoViaBLL.ObterUnicoPeloExemplo(new TipoViaTO() { CODIGO = requisicao.TIPO_VIA_PADRAO.CODIGO });
                requisicao.TIPO_VIA_PADRAO = tipo_via;
            }

            if (requisicao.PONTOS_PARADAS != null)
            {
                SituacaoBLL _situacaoBLL = new SituacaoBLL();
                // One situation query runs per stop, matched by CODIGO.
                requisicao.PONTOS_PARADAS.ForEach(x =>
                {
                    if (x.SITUACAO != null)
                    {
                        x.SITUACAO = _situacaoBLL.ObterUnicoPeloExemplo(new SituacaoTO()
                            { CODIGO = x.SITUACAO.CODIGO });
                    }
                });
            }

            if (requisicao.TIPO_VALIDACAO_VEICULO != null)
            {
                TipoValidacaoBLL tvBLL = new TipoValidacaoBLL();
                // Validation types are matched on both CODIGO and GRUPO.
                TipoValidacaoTO tipo_validacao = tvBLL.ObterUnicoPeloExemplo(new TipoValidacaoTO { CODIGO = requisicao.TIPO_VALIDACAO_VEICULO.CODIGO, GRUPO = requisicao.TIPO_VALIDACAO_VEICULO.GRUPO});
                requisicao.TIPO_VALIDACAO_VEICULO = tipo_validacao;
            }
        }

        /// <summary>
        /// Busca uma requisicao com todos objetos FKs carregados
        /// </summary>
        /// <param name="rowId"></param>
        /// <returns></returns>
        public RequisicaoMontagemTO ObterRequisicaoMontagemPeloRowId(string rowId)
        {
            try
            {
                // The string list names the related entities to load with the row, and EMPRESA is
                // not among them. Any failure is logged and returns null instead of throwing.
                return IBaseDA.ObterUnicoPeloExemplo(new RequisicaoMontagemTO()
                                                                            { ROWID_REQUISICAO_MONTAGEM = rowId }, 
                                                                                new string[] 
                                                                                { 
                                                                                    "TIPO_ROTA_PADRAO", 
                                                                                    "TIPO_VIA_PADRAO" ,
                                                                                    "PONTOS_PARADAS",
                                                                                    "TIPO_VALIDACAO_VEICULO",
                                                                                    "ENDERECO_ORIGEM",
                                                                                    "ENDERECO_DESTINO"
                                                                                });
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                return null;
            }
        }

        public RequisicaoMontagemTO ObterRequisicaoMontagemParaServicoAjax(string rowId)
        {
            EnderecoBLL enderecoBLL = new EnderecoBLL();
            PedidoBLL pedidoBLL = new PedidoBLL();
            RequisicaoMontagemTO requisicao = ObterRequisicaoMontagemPeloRowId(rowId);
            SituacaoBLL _situacaoBLL = new SituacaoBLL();
            // Pending stops are identified by the situation record whose CODIGO is P.
            SituacaoTO sit_pendente = _situacaoBLL.ObterUnicoPeloExemplo(new SituacaoTO() 
                                                                                        { 
                                                                                            CODIGO = "P"
                                                                                        });

            // Only pending stops are kept, so a request with five stops, two of them pending,
            // returns a list of two. Each kept stop then gets its address and its orders loaded,
            // with one query each.
            List<PontoParadaTO> pontosFiltrados = requisicao.PONTOS_PARADAS.FindAll(x => x.ID_SITUACAO == sit_pendente.ID);
            requisicao.PONTOS_PARADAS = pontosFiltrados;
            foreach (PontoParadaTO ponto in requisicao.PONTOS_PARADAS)
            {
                ponto.ENDERECO = enderecoBLL.ObterPeloID(ponto.ID_ENDERECO);
                ponto.PEDIDOS = pedidoBLL.ObterPeloExemplo(new PedidoTO()
                                                                { ID_PONTO_PARADA = ponto.ID });
            }
            return requisicao;
        }

        public void Editar(RequisicaoMontagemTO requisicaoTO)
        {
            // Persists the whole request as EDITADO through the same transaction sequence as
            // Inserir; no flattening is done here.
            requisicaoTO.STATUS_ENTIDADE = StatusModel.EDITADO;
            Novo();
            TransacaoCorrente.data = requisicaoTO;
            Salvar();
        }
        
        public void AtualizarSituacaoPelaResposta(RequisicaoMontagemTO requisicaoTO, RespostaMontagemTO respostaTO)
        {
            // Only a Sucesso response changes anything: stop situations are updated first, then
            // the request status is recomputed from them. Other responses leave both untouched.
            if (respostaTO.SITUACAO == Situacao_Resposta.Sucesso)
            {
                PontoParada.PontoParadaBLL pontoBLL = new PontoParada.PontoParadaBLL();
                pontoBLL.AtualizarSituacaoPontosParada(requisicaoTO, respostaTO);

                AtualizarSituacaoRequisicao(requisicaoTO);
            }
        }

        public void AtualizarSituacaoRequisicao(RequisicaoMontagemTO requisicaoTO)
        {
            try
            {
                Situacao.SituacaoBLL _situacaoBLL = new Situacao.SituacaoBLL();
                SituacaoTO sit_pendente = _situacaoBLL.ObterUnicoPeloExemplo(new SituacaoTO()
                { 
                    CODIGO = "P"
                });
                
                //Obtem a Quantidade de Pontos com a Situação Pendente
                int qde_pontos = requisicaoTO.PONTOS_PARADAS.Count(x => x.ID_SITUACAO == sit_pendente.ID);
                // With four stops, four pending gives Pendente, none pending gives Sucesso, and
                // one to three pending gives Falhou. An empty stop list matches the first branch
                // (0 equals 0) and stays Pendente. The result is saved through Editar, and errors
                // are logged and rethrown.
                if (requisicaoTO.PONTOS_PARADAS.Count == qde_pontos)
                {
                    requisicaoTO.SITUACAO = Situacao_Requisicao.Pendente;
                }
                else if (qde_pontos == 0)
                {
                    requisicaoTO.SITUACAO = Situacao_Requisicao.Sucesso;
                }
                else
                {
                    requisicaoTO.SITUACAO = Situacao_Requisicao.Falhou;
                }
                
                Editar(requisicaoTO);
            }
            catch (Exception ex)
            {
                LogHelper.ErroLog(ex);
                throw ex;
            }
        }

        public void Validar(RequisicaoMontagemTO requisicao)
        {
            // Checks run in this order, and the first failure throws a plain Exception whose
            // message names the missing field; a CODIGO_EMPRESA of zero or below is rejected.
            if (requisicao == null)
                throw new Exception("Requisição de rota não encontrada");

            if (string.IsNullOrEmpty(requisicao.ROWID_REQUISICAO_MONTAGEM))
                throw new Exception("RowId Requisição de rota não informado");

            if (!(requisicao.CODIGO_EMPRESA > 0))
                throw new Exception("Codigo Empresa Inválido");
            
            if (requisicao.TIPO_ROTA_PADRAO == null)
                throw new Exception("Tipo Rota Padrão não informada");

            if (requisicao.TIPO_VIA_PADRAO == null)
                throw new Exception("Tipo de Via Padão não informada");

            if (string.IsNullOrEmpty(requisicao.USUARIO))
            {
                throw new Exception("Usuário da requisição não informada");
            }

            if (requisicao.TIPO_VALIDACAO_VEICULO == null)
                throw new Exception("Tipo Validação de Veiculo não informada");

            if (requisicao.PONTOS_PARADAS == null || requisicao.PONTOS_PARADAS.Count == 0)
                throw new Exception("Pontos de Paradas não informados");

            // After the request-level checks, PontoParadaBLL validates each stop, and its
            // exceptions propagate unchanged.
            PontoParada.PontoParadaBLL pontoParBLL = new PontoParada.PontoParadaBLL();
            foreach (PontoParadaTO pontoPar in requisicao.PONTOS_PARADAS)
            {
                pontoParBLL.ValidarPontoDeParada(pontoPar);
            }
        }

        public ResultadoBaseTO ObterCoordenadasMontagem(RequisicaoMontagemTO requisicao)
        {
            // The result starts as OK and is replaced by the geocoder's result. This method never
            // throws: any exception is reported as OK false with its message.
            ResultadoBaseTO resultado = new ResultadoBaseTO { OK = true };
            try
            {
                EnderecoBLL enderecoBLL = new EnderecoBLL();
                List<EnderecoTO> enderecos = enderecoBLL.ObterEnderecosSemCoordenadas(requisicao);
                GeocodificadorBLL geocBLL = new GeocodificadorBLL();
                resultado = geocBLL.ObterCoordenadas(enderecos, requisicao);
                return resultado;
            }
            catch (Exception ex)
            {
                resultado.OK = false;
                resultado.MENSAGEM = ex.Message;
                return resultado;
            }
        }
        #endregion
    }
}
