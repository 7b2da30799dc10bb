/*
 * Exercises the assembly flow against a test database. A request is converted from its DTO and
 * received by RequisicaoMontagemBLL; answers are generated from it, validated, inserted and
 * optionally approved through RespostaMontagemBLL. The sync query then hands out approved answers
 * one at a time after a row-version marker. The internal static helpers are shared with
 * PreRoteiroTests and must run in order: SemearCadastros seeds the codes that a request names,
 * EnviarRequisicao stores the request, and GravarResposta reads that request back by its row id.
 * Each database test opens its own TestDatabase and distributor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.BLL.DataCenter.Montagem;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.DataTransferObjects.Montagem;
using Target.RotaIn.DataTransferObjects.Pedido;
using Target.RotaIn.DataTransferObjects.PontoParada;
using Target.RotaIn.DataTransferObjects.Situacao;
using Target.RotaIn.DataTransferObjects.TipoValidacao;
using Target.RotaIn.DataTransferObjects.TipoVia;
using Target.RotaIn.MapperObject.MapperDTO;
using Target.RotaIn.Model.DataCenter.Empresa;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.Situacao;
using Target.RotaIn.Model.DataCenter.TipoValidacao;
using Target.RotaIn.Model.DataCenter.TipoVia;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.Montagem;
using Target.RotaIn.WebService.DataTransferObjects;
using Xunit;

namespace Target.RotaIn.Tests
{
    public class MontagemTests
    {
        /// <summary>The lookups a request names by code, as the data center holds them.</summary>
        internal static void SemearCadastros(DataCenterContext dc)
        {
            // Company 1, route type "1", road type "R" and situation "P" are the codes
            // EnviarRequisicao and Ponto refer to; situation "E" is the one GravarResposta puts on
            // the stops.
            dc.Empresa.Add(new EmpresaTO { CODIGO_EMRPESA = 1, CNPJ = "11222333000144", NOME_FANTASIA = "Matriz" });
            dc.TGTROTA_TipoRota.Add(new TipoRotaTO { CODIGO = "1", DESCRICAO = "Rota padrão" });
            dc.TGTROTA_TipoVia.Add(new TipoViaTO { CODIGO = "R", DESCRICAO = "Rodovia" });
            dc.TGTROTA_Situacao.Add(new SituacaoTO { CODIGO = "P", DESCRICAO = "Pendente" });
            dc.TGTROTA_Situacao.Add(new SituacaoTO { CODIGO = "E", DESCRICAO = "Entregue" });
            // Two validation types share code "1" and differ only by group. The request names
            // group B, and the first test checks that B was the one linked.
            dc.TGTROTA_TipoValidacao.Add(new TipoValidacaoTO { CODIGO = "1", GRUPO = "A", DESCRICAO = "Peso A" });
            dc.TGTROTA_TipoValidacao.Add(new TipoValidacaoTO { CODIGO = "1", GRUPO = "B", DESCRICAO = "Peso B" });
            // Vehicle type ID 5 is the one GravarResposta and PreRoteiroTests.RoteirizarResposta
            // choose. Its VALOR_KM and toll category are read when a route request is built from
            // an answer.
            dc.TGTROTA_TipoVeiculo.Add(new TipoVeiculoTO { ID = 5, DESCRICAO = "Truck", CAPACIDADE_PESO = 9000M, CAPACIDADE_CUBAGEM = 40M, VALOR_KM = 2.5M, ATIVO = true, CATEGORIA_PEGADIO = new CategoriaPedagioTO { CODIGO = "2", DESCRICAO = "Dois eixos" } });
            dc.SaveChanges();
        }

        /// <summary>
        /// Builds a stop in situation "P" with one order per value given, numbered cliente*10 +
        /// index. Ponto(7, …, 100M, 50.5M) yields orders 70 and 71, worth 100 and 50.5.
        /// </summary>
        internal static PontoParadaDTO Ponto(int cliente, string regiao, string municipio, params decimal[] pedidos)
        {
            return new PontoParadaDTO
            {
                ROWID_PONTO_PARADA = Guid.NewGuid().ToString(),
                CODIGO_CLIENTE = cliente,
                RAZAO_SOCIAL_CLIENTE = "Cliente " + cliente, NOME_FANTASIA_CLIENTE = "Loja " + cliente,
                CODIGO_REGIAO = regiao,
                SITUACAO = new SituacaoDTO { CODIGO = "P" },
                ENDERECO = new EnderecoDTO { ROWID_ENDERECO = Guid.NewGuid().ToString(), LOGRADOURO = "Rua " + cliente, MUNICIPIO = municipio, ESTADO = "SP" },
                PEDIDOS = pedidos.Select((v, i) => new PedidoDTO { CODIGO_EMPRESA = 1, NUMERO_PEDIDO = cliente * 10 + i, VALOR_PEDIDO = v }).ToList()
            };
        }

        /// <summary>Stores a request of two stops through EnviarRequisicaoMontagem's chain (after login).</summary>
        internal static RequisicaoMontagemTO EnviarRequisicao(string rowid)
        {
            // Two stops with three orders worth 100 + 50.5 + 20 = 170.5 in total, the figure later
            // asserted on the converted answer. Origin, destination and each stop get their own
            // address row id, so four addresses are stored.
            var dto = new RequisicaoMontagemDTO
            {
                ROWID_REQUISICAO_MONTAGEM = rowid,
                DATA_HORA = DateTime.Now,
                USUARIO = "OPERADOR",
                CODIGO_EMPRESA = 1,
                TIPO_ROTA_PADRAO = new TipoRotaDTO { CODIGO = "1" },
                TIPO_VIA_PADRAO = new TipoViaDTO { CODIGO = "R" },
                TIPO_VALIDACAO_VEICULO = new TipoValidacaoDTO { CODIGO = "1", GRUPO = "B" },
                ENDERECO_ORIGEM = new EnderecoDTO { ROWID_ENDERECO = Guid.NewGuid().ToString(), LOGRADOURO = "Av. CD", MUNICIPIO = "Campinas", ESTADO = "SP" },
                ENDERECO_DESTINO = new EnderecoDTO { ROWID_ENDERECO = Guid.NewGuid().ToString(), LOGRADOURO = "Av. Volta", MUNICIPIO = "Campinas", ESTADO = "SP" },
                PONTOS_PARADAS = new List<PontoParadaDTO> { Ponto(7, "SUL", "Sorocaba", 100M, 50.5M), Ponto(8, "NORTE", "Jundiai", 20M) }
            };
            // The DTO is mapped to the model before it is received. The returned object carries
            // the URL that receiving assigns, which the first test compares with the stored row.
            return new RequisicaoMontagemBLL().ReceberRequisicaoMontagem(RequisicaoMontagemMap.Converter(dto));
        }

        /// <summary>
        /// Stores an assembly answer for the request as the assembly screen does: built from the
        /// chosen parameters, validated (which marks it successful), inserted, then approved or not.
        /// </summary>
        internal static RespostaMontagemTO GravarResposta(string rowid_requisicao, Tipo_Resposta tipo, bool aprovar)
        {
            var requisicaoBLL = new RequisicaoMontagemBLL();
            var respostaBLL = new RespostaMontagemBLL();
            // The answer is built from the request as stored, so EnviarRequisicao must already
            // have run for this row id.
            RequisicaoMontagemTO requisicao = requisicaoBLL.ObterRequisicaoMontagemPeloRowId(rowid_requisicao);
            // Route and road types come from the request's defaults, and every stop is set to
            // situation "E". The generated answer's items therefore carry "E", which the sync test
            // checks.
            var param = new ParamRespostaMontagemTO
            {
                ID_TIPO_RESPOSTA = (int)tipo, ID_TIPO_VEICULO = 5, ID_TIPO_ROTA = requisicao.ID_TIPO_ROTA_PADRAO, ID_TIPO_VIA = requisicao.ID_TIPO_VIA_PADRAO,
                OTIMIZAR_ROTA = true,
                PONTOS_PARADAS = requisicao.PONTOS_PARADAS.Select(p => new PontoParadaTO { ROWID_PONTO_PARADA = p.ROWID_PONTO_PARADA, SITUACAO = new SituacaoTO { CODIGO = "E" } }).ToList()
            };
            RespostaMontagemTO resposta = respostaBLL.GerarRespostaMontagemPorParametros(param, requisicao);
            // No validation entry may be an error; warnings are allowed.
            Assert.DoesNotContain(respostaBLL.ValidarRespostaMontagem(requisicao, resposta), v => v.TIPO_VALIDACAO == Tipo_Validacao.Erro);
            respostaBLL.Insert(resposta);
            // Approval is a separate call by ID after the insert, so an answer can be stored
            // unapproved and approved later, as the sync test does.
            if (aprovar)
                respostaBLL.AprovarRespostaMontagem(resposta.ID);
            return resposta;
        }

        [Fact]
        public void EnviarRequisicaoMontagemGravaRequisicaoComParadasEPedidosERespondeUrl()
        {
            using (var db = new TestDatabase())
            {
                db.Distribuidora("DIST_M");
                // The distributor must exist before its data-center context can be opened and
                // seeded.
                using (var dc = db.DataCenter("DIST_M")) SemearCadastros(dc);
                string rowid = Guid.NewGuid().ToString();

                RequisicaoMontagemTO to = EnviarRequisicao(rowid);

                // The URL is relative, pointing to the token handler with a usr query parameter.
                Assert.StartsWith("/token.ashx?usr=", to.URL);
                using (var dc = db.DataCenter("DIST_M"))
                {
                    // Single also proves that exactly one request row was written.
                    RequisicaoMontagemTO gravada = dc.TGTROTA_RequisicaoMontagem.Include("PONTOS_PARADAS.PEDIDOS").Include("TIPO_VALIDACAO_VEICULO").Single();
                    Assert.Equal(rowid, gravada.ROWID_REQUISICAO_MONTAGEM);
                    Assert.Equal(to.URL, gravada.URL);
                    // A newly received request is stored with the situation text "PENDENTE".
                    Assert.Equal("PENDENTE", gravada.SITUACAO_DESCRICAO);
                    Assert.Equal("B", gravada.TIPO_VALIDACAO_VEICULO.GRUPO);
                    Assert.Equal(2, gravada.PONTOS_PARADAS.Count);
                    Assert.Equal(3, gravada.PONTOS_PARADAS.Sum(p => p.PEDIDOS.Count));
                    // Each region gets its own colour: ordered by client, client 7 in SUL is
                    // expected to get "blue" and client 8 in NORTE "red".
                    Assert.Equal(new[] { "blue", "red" }, gravada.PONTOS_PARADAS.OrderBy(p => p.CODIGO_CLIENTE).Select(p => p.COR_HTML_REGIAO));
                    // Four addresses are expected: origin, destination and one per stop. The
                    // situation count stays at the two seeded rows, so stops naming "P" reuse the
                    // seeded row instead of adding one.
                    Assert.Equal(4, dc.TGTROTA_Endereco.Count());
                    Assert.Equal(2, dc.TGTROTA_Situacao.Count());
                }
            }
        }

        [Fact]
        public void ValidacaoSemTipoDeVeiculoDaErro()
        {
            var resposta = new RespostaMontagemTO { ID_TIPO_ROTA = 1, ID_TIPO_VIA = 1, ITENS_RESPOSTA = new List<ItemRespostaMontagemTO> { new ItemRespostaMontagemTO() } };
            // No database is opened. An answer with route and road types and one item, but no
            // vehicle type, checked against an empty request must give exactly one error.
            List<ValidacaoBaseTO> validacoes = new ValidarMontagemBLL().ValidarRespostaMontagem(resposta, new RequisicaoMontagemTO());
            ValidacaoBaseTO erro = Assert.Single(validacoes, v => v.TIPO_VALIDACAO == Tipo_Validacao.Erro);
            Assert.Equal("Tipo de Veiculo não foi informado", erro.MENSAGEM);
        }

        [Fact]
        public void ObterRespostaMontagemDaAprovadaSeguinteAoMarcadorEPulaNaoAprovada()
        {
            using (var db = new TestDatabase())
            {
                db.Distribuidora("DIST_M");
                using (var dc = db.DataCenter("DIST_M")) SemearCadastros(dc);
                string rowid = Guid.NewGuid().ToString();
                // An unrelated request is stored first, so the table holds more than the request
                // under test; every answer below belongs to the second request.
                EnviarRequisicao(Guid.NewGuid().ToString());
                EnviarRequisicao(rowid);
                // Three answers in insert order: the first and third are approved, the second is
                // not.
                RespostaMontagemTO primeira = GravarResposta(rowid, Tipo_Resposta.Simular_Roteiro, true);
                RespostaMontagemTO segunda = GravarResposta(rowid, Tipo_Resposta.Simular_Roteiro, false);
                RespostaMontagemTO terceira = GravarResposta(rowid, Tipo_Resposta.Simular_Roteiro, true);
                var bll = new RespostaMontagemBLL();

                // A null marker asks for the first approved answer of the type. It comes back with
                // its request and items loaded.
                RespostaMontagemTO achada = bll.ObterRespostaPendenteSinc(null, Tipo_Resposta.Simular_Roteiro);
                Assert.Equal(primeira.ID, achada.ID);
                Assert.Equal(rowid, achada.REQUISICAO_MONTAGEM.ROWID_REQUISICAO_MONTAGEM);
                // Two items, one per stop, each in the situation "E" that GravarResposta set.
                Assert.Equal(2, achada.ITENS_RESPOSTA.Count);
                Assert.All(achada.ITENS_RESPOSTA, i => Assert.Equal("E", i.SITUACAO.CODIGO));

                // Next above the first one's row version: the unapproved second is skipped.
                string marcador = "0x" + BitConverter.ToString(achada.ROW_VERSION).Replace("-", "");
                // The marker is "0x" followed by the row version's hex pairs, with BitConverter's
                // dashes removed.
                achada = bll.ObterRespostaPendenteSinc(marcador, Tipo_Resposta.Simular_Roteiro);
                Assert.Equal(terceira.ID, achada.ID);

                // As the operation answers it.
                achada.REQUISICAO_MONTAGEM = null;
                // Clearing the request and each item's stop leaves the converter only the answer's
                // own data.
                achada.ITENS_RESPOSTA.ForEach(i => i.PONTO_PARADA = null);
                RespostaMontagemDTO dto = RespostaMontagemMap.Converter(achada);
                Assert.Equal(achada.ROWID_RESPOSTA_MONTAGEM.Value, dto.ROWID_RESPOSTA_MONTAGEM);
                Assert.Equal("SUCESSO", dto.SITUACAO_DESCRICAO);
                // 170.5 is the sum of the three order values, 100 + 50.5 + 20.
                Assert.Equal(170.5M, dto.TOTAL_VALOR_PEDIDOS);

                marcador = "0x" + BitConverter.ToString(achada.ROW_VERSION).Replace("-", "");
                // Nothing approved lies past the third answer, and no answer of the pre-route type
                // exists at all, so both queries return null instead of throwing.
                Assert.Null(bll.ObterRespostaPendenteSinc(marcador, Tipo_Resposta.Simular_Roteiro));
                Assert.Null(bll.ObterRespostaPendenteSinc(null, Tipo_Resposta.Pre_Roteiro));

                // Aprovadas na ordem inversa da gravação: vem primeiro a que foi aprovada primeiro.
                RespostaMontagemTO quarta = GravarResposta(rowid, Tipo_Resposta.Simular_Roteiro, false);
                // The fourth answer, inserted last, is approved before the second. The query after
                // the third answer's marker must return the fourth.
                bll.AprovarRespostaMontagem(quarta.ID);
                bll.AprovarRespostaMontagem(segunda.ID);
                Assert.Equal(quarta.ID, bll.ObterRespostaPendenteSinc(marcador, Tipo_Resposta.Simular_Roteiro).ID);
            }
        }
    }
}
