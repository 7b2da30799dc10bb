/*
 * Drives the route request flow against a test database, with MapLinkFixture's process answering
 * geocoding and routing. Requests are built from DTOs as the web service does after login, then
 * received or stored, geocoded, routed, totalled and read back through the sync query. Cadastros
 * seeds distributor "DIST_A" and the codes every request names, so it runs first in each test.
 * Roteirizar repeats RoteirizadorBLL's routing steps from after the licence check, calling its
 * private AtualizarRequisicaoRota through reflection. The fixture is shared by the class, so its
 * process starts once for all of the tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.BLL.DataCenter.APIMapas;
using Target.RotaIn.BLL.DataCenter.ControleConsumo;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.BLL.DataCenter.TipoCaminho;
using Target.RotaIn.DataTransferObjects.CategoriaPedagio;
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.DataTransferObjects.Pedido;
using Target.RotaIn.DataTransferObjects.PontoParada;
using Target.RotaIn.DataTransferObjects.Rota;
using Target.RotaIn.DataTransferObjects.TipoVia;
using Target.RotaIn.WebService.DataTransferObjects;
using Target.RotaIn.MapperObject.MapperDTO;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.ControleConsumo;
using Target.RotaIn.Model.DataCenter.Empresa;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.TipoVia;
using Xunit;

namespace Target.RotaIn.Tests
{
    /// <summary>
    /// RotaWS's jobs past the login (behind the licence check), with the MapLink stand-in as router and geocoder.
    /// </summary>
    public class RotaTests : IClassFixture<MapLinkFixture>
    {
        /// <summary>
        /// No CODIGO_EMRPESA is set here, so the code is read after SaveChanges. Requests use it as
        /// CODIGO_EMPRESA, and the route, road and toll codes "0", "1" and "2" are the ones
        /// Requisicao names.
        /// </summary>
        private static int Cadastros(TestDatabase db)
        {
            db.Distribuidora("DIST_A");
            using (var dc = db.DataCenter("DIST_A"))
            {
                var empresa = dc.Empresa.Add(new EmpresaTO { CNPJ = "12345678000199", NOME_FANTASIA = "EMPRESA A" });
                dc.TGTROTA_CategoriaPedagio.Add(new CategoriaPedagioTO { CODIGO = "2", DESCRICAO = "Automóvel" });
                dc.TGTROTA_TipoRota.Add(new TipoRotaTO { CODIGO = "0", DESCRICAO = "Mais rápida" });
                dc.TGTROTA_TipoVia.Add(new TipoViaTO { CODIGO = "1", DESCRICAO = "Rodovia" });
                dc.SaveChanges();
                return empresa.CODIGO_EMRPESA;
            }
        }

        private static EnderecoDTO Endereco(string municipio, string uf)
        {
            return new EnderecoDTO { ROWID_ENDERECO = Guid.NewGuid().ToString(), DESCRICAO_ENDERECO = "Centro, " + municipio, LOGRADOURO = "Rua Central", NUMERO = "100", MUNICIPIO = municipio, ESTADO = uf };
        }

        /// <summary>
        /// Every order has gross weight 10, net weight 9, volume 1 and cubage 0.5, so only the
        /// values differ. Orders are numbered cliente*10 + index.
        /// </summary>
        private static PontoParadaDTO Parada(int cliente, string municipio, string uf, params decimal[] valores)
        {
            return new PontoParadaDTO
            {
                ROWID_PONTO_PARADA = Guid.NewGuid().ToString(), CODIGO_CLIENTE = cliente, RAZAO_SOCIAL_CLIENTE = "CLIENTE " + cliente, NOME_FANTASIA_CLIENTE = "CLIENTE " + cliente,
                ENDERECO = Endereco(municipio, uf),
                PEDIDOS = valores.Select((v, i) => new PedidoDTO { NUMERO_PEDIDO = cliente * 10 + i, VALOR_PEDIDO = v, PESO_BRUTO = 10, PESO_LIQUIDO = 9, VOLUME = 1, CUBAGEM = 0.5m }).ToList()
            };
        }

        // The request the back office sends: from Curitiba, through the stops, back to Curitiba, the stops' order optimised.
        private static RequisicaoRotaTO Requisicao(int empresa, params PontoParadaDTO[] paradas)
        {
            // CUSTO_KM 2.5 is the factor the routing test checks: total cost equals total distance
            // times 2.5.
            var dto = new RequisicaoRotaDTO
            {
                ROWID_REQUISICAO_ROTA = Guid.NewGuid().ToString(), DATA_HORA = DateTime.Now, USUARIO = "TESTE", CODIGO_EMPRESA = empresa, NUMERO_ROTEIRO = 77, CUSTO_KM = 2.5, OTIMIZAR = true,
                TIPO_ROTA = new TipoRotaDTO { CODIGO = "0" }, TIPO_VIA = new TipoViaDTO { CODIGO = "1" }, CATEGORIA_PEDAGIO = new CategoriaPedagioDTO { CODIGO = "2" },
                ENDERECO_ORIGEM = Endereco("Curitiba", "PR"), ENDERECO_DESTINO = Endereco("Curitiba", "PR"), PONTOS_PARADAS = paradas.ToList()
            };
            // RotaWS after the login.
            var requisicao = RequisicaoRotaMap.Converter(dto);
            // The request type is set on the model after conversion, not on the DTO.
            requisicao.TIPO_REQUISICAO = Tipo_Requisicao.RoteiroPadrao;
            return requisicao;
        }

        // What RoteirizadorBLL.Roteirizar runs on a stored request once RegistrarConsumo has answered true.
        private static RespostaRotaTO Roteirizar(RequisicaoRotaTO requisicao)
        {
            var roteirizador = new RoteirizadorBLL();
            var requisicaoBLL = new RequisicaoRotaBLL();
            requisicaoBLL.Inserir(requisicao);
            // The request is inserted and read back by its new ID, so the later steps work on the
            // stored version.
            requisicao = requisicaoBLL.ObterRequisicaoRotaPeloId(requisicao.ID);
            // Origin, destination and stops must be geocoded through the fixture's process before
            // routing.
            Assert.True(roteirizador.ObterCoordenadasRota(requisicao).OK);

            // Totals are computed only for a successful route. The answer is inserted in either
            // case, and the request is then updated from it.
            RespostaRotaTO resposta = APIMapasFactory.CreateAPIMapas(TipoAPIMapas.Roterizador_A).Roterizar(requisicao);
            var respostaBLL = new RespostaRotaBLL();
            if (resposta.SITUACAO == Situacao_Resposta.Sucesso)
                respostaBLL.CalcularTotaisRota(resposta, requisicao);
            respostaBLL.Insert(resposta);
            // AtualizarRequisicaoRota is private, so it is called by reflection. Renaming it or
            // changing its parameters breaks this helper at run time, not at compile time.
            typeof(RoteirizadorBLL).GetMethod("AtualizarRequisicaoRota", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(roteirizador, new object[] { requisicao, resposta });
            return resposta;
        }

        [Fact]
        public void EnviarRequisicaoRotaGuardaParadasEPedidosERespondeAUrl()
        {
            using (var db = new TestDatabase())
            {
                // Client 1 in Londrina has orders of 100 and 50, and client 2 in Campinas has one
                // of 30: a total of 180 over three orders.
                var requisicao = Requisicao(Cadastros(db), Parada(1, "Londrina", "PR", 100m, 50m), Parada(2, "Campinas", "SP", 30m));
                new RequisicaoRotaBLL().ReceberRequisicaoRota(requisicao);

                // Receiving stores the request and writes its relative token URL into the same
                // object.
                Assert.StartsWith("/token.ashx?", requisicao.URL);
                using (var dc = db.DataCenter("DIST_A"))
                {
                    var guardada = dc.TGTROTA_RequisicaoRota.Include("PONTOS_PARADAS.PEDIDOS").Single();
                    Assert.Equal(requisicao.URL, guardada.URL);
                    // A received request that is not yet routed reads "AGUARDANDO".
                    Assert.Equal("AGUARDANDO", guardada.SITUACAO_DESCRICAO);
                    Assert.Equal(180m, guardada.VALOR_TOTAL_PEDIDOS);
                    Assert.Equal(3, guardada.QUANTIDADE_PEDIDOS);
                    // Ordered by ORDEM, client 1 comes first with two orders, then client 2 with
                    // one, the order in which they were given.
                    Assert.Equal(new[] { 1, 2 }, guardada.PONTOS_PARADAS.OrderBy(p => p.ORDEM).Select(p => p.CODIGO_CLIENTE));
                    Assert.Equal(new[] { 2, 1 }, guardada.PONTOS_PARADAS.OrderBy(p => p.ORDEM).Select(p => p.PEDIDOS.Count));
                    // The road type named by code "1" is stored as the seeded row's ID.
                    Assert.Equal(dc.TGTROTA_TipoVia.Single().ID, guardada.ID_TIPO_VIA);
                    // Four addresses are expected: origin, destination and the two stops.
                    Assert.Equal(4, dc.TGTROTA_Endereco.Count());
                }
            }
        }

        [Fact]
        public void RoteirizarVisitaAsParadasEmOrdemEGuardaAResposta()
        {
            using (var db = new TestDatabase())
            {
                // The stops are given as São Paulo, Campinas, Londrina, so optimisation must
                // reverse them.
                var requisicao = Requisicao(Cadastros(db), Parada(1, "São Paulo", "SP", 100m), Parada(2, "Campinas", "SP", 200m), Parada(3, "Londrina", "PR", 300m));
                var resposta = Roteirizar(requisicao);

                Assert.Equal("SUCESSO", resposta.SITUACAO_DESCRICAO);
                // Nearest neighbour from Curitiba: Londrina, then Campinas, then São Paulo.
                var paradas = resposta.ITENS_RESPOSTA.Where(i => i.ID_PONTO_PARADA.HasValue).OrderBy(i => i.ORDEM).ToList();
                Assert.Equal(new[] { 1, 2, 3 }, paradas.Select(i => i.ORDEM));
                // A volta a Curitiba (o item sem parada) fica no fim.
                Assert.Null(resposta.ITENS_RESPOSTA.Last().ID_PONTO_PARADA);
                using (var dc = db.DataCenter("DIST_A"))
                {
                    var clientes = paradas.Select(i => dc.TGTROTA_PontoParada.Single(p => p.ID == i.ID_PONTO_PARADA).CODIGO_CLIENTE);
                    // Mapping the items back to their stops gives clients 3, 2, 1, the reverse of
                    // the input order.
                    Assert.Equal(new[] { 3, 2, 1 }, clientes);
                    // The item distances add up to the total, and the total cost is that distance
                    // times the request's CUSTO_KM of 2.5.
                    Assert.Equal(resposta.DISTANCIA_TOTAL, resposta.ITENS_RESPOSTA.Sum(i => i.DISTANCIA));
                    Assert.Equal(resposta.DISTANCIA_TOTAL * 2.5m, resposta.CUSTO_TOTAL);

                    var guardada = dc.TGTROTA_RespostaRota.Include("ITENS_RESPOSTA").Include("PERCURSOS").Single();
                    // Four items and four legs: three stops plus the return to Curitiba. The legs'
                    // distances must also add up to the total.
                    Assert.Equal(4, guardada.ITENS_RESPOSTA.Count);
                    Assert.Equal(4, guardada.PERCURSOS.Count);
                    Assert.Equal(guardada.DISTANCIA_TOTAL, guardada.PERCURSOS.Sum(p => p.DISTANCIA));
                    Assert.Equal(resposta.CUSTO_TOTAL, guardada.ITENS_RESPOSTA.Sum(i => i.CUSTO));
                    // Routing also marks the stored request "SUCESSO".
                    Assert.Equal("SUCESSO", dc.TGTROTA_RequisicaoRota.Single().SITUACAO_DESCRICAO);
                }

                // Um tipo de caminho ainda não gravado é gravado com o próprio código e achado de novo.
                int id_caminho = new TipoCaminhoBLL().ObterTipoCaminhoPeloCodigo("RODOVIA").ID;
                // The second lookup must give the same ID, so the code is stored only once.
                Assert.Equal(id_caminho, new TipoCaminhoBLL().ObterTipoCaminhoPeloCodigo("RODOVIA").ID);
            }
        }

        [Fact]
        public void RoteiroProntoFicaLigadoARequisicaoEAsParadas()
        {
            using (var db = new TestDatabase())
            {
                var requisicao = Requisicao(Cadastros(db), Parada(1, "Londrina", "PR", 100m), Parada(2, "Campinas", "SP", 100m));
                // A ready route: one empty leading item, then one item per stop that names its
                // stop only by row id. RoteirizarArcGIS must store the request and link each of
                // those row ids to the stored stop's ID.
                var roteiro = new RespostaRotaTO { SITUACAO = Situacao_Resposta.Sucesso, DATA_HORA = DateTime.Now, DISTANCIA_TOTAL = 90M, TEMPO_TOTAL_TIME = TimeSpan.FromHours(1.5), ITENS_RESPOSTA = new List<ItemRespostaRotaTO> { new ItemRespostaRotaTO() } };
                roteiro.ITENS_RESPOSTA.AddRange(requisicao.PONTOS_PARADAS.Select((p, i) => new ItemRespostaRotaTO { ORDEM = i + 1, ROWID_PONTO_PARADA = p.ROWID_PONTO_PARADA, DISTANCIA = 30M * (i + 1) }));
                new RoteirizadorBLL().RoteirizarArcGIS(requisicao, roteiro);
                using (var dc = db.DataCenter("DIST_A"))
                {
                    var guardada = dc.TGTROTA_RespostaRota.Include("ITENS_RESPOSTA").Single();
                    Assert.Equal(dc.TGTROTA_RequisicaoRota.Single().ID, guardada.ID_REQUISICAO_ROTA);
                    // The stop IDs linked from the items must equal all stored stop IDs, compared
                    // in sorted order.
                    Assert.Equal(dc.TGTROTA_PontoParada.Select(p => p.ID).OrderBy(id => id), guardada.ITENS_RESPOSTA.Where(i => i.ID_PONTO_PARADA.HasValue).Select(i => i.ID_PONTO_PARADA.Value).OrderBy(id => id));
                }
            }
        }

        [Fact]
        public void RespostaParaOMapaAceitaParadaSemValorEItemForaDasParadas()
        {
            using (var db = new TestDatabase())
            {
                // Londrina's only order is worth 0. Its cost share of sales is expected to come
                // out as 0 instead of failing.
                var resposta = Roteirizar(Requisicao(Cadastros(db), Parada(1, "Londrina", "PR", 0m), Parada(2, "Campinas", "SP", 100m)));
                RequisicaoRotaTO requisicao = new RequisicaoRotaBLL().ObterRequisicaoRotaPeloId(resposta.ID_REQUISICAO_ROTA);
                // A parada de Campinas já não está entre as da requisição.
                requisicao.PONTOS_PARADAS.RemoveAll(p => p.CODIGO_CLIENTE == 2);

                // The answer still has an item for the Campinas stop, which the request no longer
                // lists, and the call must accept it.
                new RespostaRotaBLL().ObterRespostaRotaParaServicoAjax(resposta, requisicao);
                var londrina = resposta.ITENS_RESPOSTA.Single(i => i.ID_PONTO_PARADA == requisicao.PONTOS_PARADAS.Single().ID);
                Assert.Equal(0M, londrina.PERCENTUAL_CUSTO_SOBRE_VENDA);
            }
        }

        [Fact]
        public void RoteirizarSemRegistroDeLicencaNaoRoteiriza()
        {
            using (var db = new TestDatabase())
            {
                var requisicao = Requisicao(Cadastros(db), Parada(1, "Londrina", "PR", 100m));
                // No DistribuidoraProdutoPainel row: the quota cannot be read and nothing is routed.
                Assert.ThrowsAny<Exception>(() => new RoteirizadorBLL().Roteirizar(requisicao));
                using (var dc = db.DataCenter("DIST_A"))
                {
                    // What runs before the quota: the request and its three addresses (found again by their ROWID,
                    // not duplicated) are stored and geocoded.
                    Assert.Equal(1, dc.TGTROTA_RequisicaoRota.Count());
                    // One stop plus origin and destination makes three addresses, each with a
                    // latitude after geocoding.
                    Assert.Equal(3, dc.TGTROTA_Endereco.Count(e => e.LATITUDE != null));
                    // When the quota read fails, no routing consumption row is written and no
                    // answer is stored.
                    Assert.Empty(dc.TGTROTA_ControleConsumo.Where(c => c.TIPO_CONSUMO_DESCRICAO == "ROTEIRIZACAO"));
                    Assert.Empty(dc.TGTROTA_RespostaRota);
                }
            }
        }

        [Fact]
        public void ConsumoDoMesSomaSoAsLinhasDesteMes()
        {
            using (var db = new TestDatabase())
            {
                Cadastros(db);
                using (var dc = db.DataCenter("DIST_A"))
                {
                    // Two rows this month, routing 1 and geocoding 0, and one routing row of 5
                    // dated a month earlier that must not count.
                    dc.TGTROTA_ControleConsumo.Add(new ControleConsumoTO { DATA_HORA = DateTime.Now, TIPO_CONSUMO = Tipo_Consumo.Roteirizacao, QUANTIDADE = 1 });
                    dc.TGTROTA_ControleConsumo.Add(new ControleConsumoTO { DATA_HORA = DateTime.Now, TIPO_CONSUMO = Tipo_Consumo.Geocodificacao, QUANTIDADE = 0 });
                    dc.TGTROTA_ControleConsumo.Add(new ControleConsumoTO { DATA_HORA = DateTime.Now.AddMonths(-1), TIPO_CONSUMO = Tipo_Consumo.Roteirizacao, QUANTIDADE = 5 });
                    dc.SaveChanges();
                }
                // The month's consumption that RegistrarConsumo takes from the product's licences.
                var bll = new ControleConsumoBLL();
                // With a null type the result is 1, so last month's 5 is left out; geocoding alone
                // gives 0.
                Assert.Equal(1m, bll.ObterQuantidadeConsumoMes(null));
                Assert.Equal(0m, bll.ObterQuantidadeConsumoMes(Tipo_Consumo.Geocodificacao));
            }
        }

        [Fact]
        public void ObterRespostaRotaRespondeAProximaDepoisDoMarcador()
        {
            using (var db = new TestDatabase())
            {
                int empresa = Cadastros(db);
                // Two requests are routed one after the other, and the first answer's row version
                // becomes the marker.
                var primeira = Roteirizar(Requisicao(empresa, Parada(1, "Londrina", "PR", 100m)));
                var segunda = Roteirizar(Requisicao(empresa, Parada(2, "Porto Alegre", "RS", 100m)));

                // RotaWS.ObterRespostaRota after the login: the marker is the 0x… text of a row version.
                var bll = new RespostaRotaBLL();
                var proxima = bll.ObterRespostaPendenteSinc(Marcador(primeira.ROW_VERSION), 1);
                Assert.Equal(segunda.ROWID_RESPOSTA_ROTA, proxima.ROWID_RESPOSTA_ROTA);
                // The request of the next answer is read by ID and must carry a token URL.
                Assert.StartsWith("/token.ashx?", new RequisicaoRotaBLL().ObterPeloID(proxima.ID_REQUISICAO_ROTA).URL);
                Assert.Equal(segunda.ROWID_RESPOSTA_ROTA.ToString(), RespostaRotaMap.Converter(proxima).ROWID_RESPOSTA_ROTA);
                // Nothing follows the last answer, so the query returns null.
                Assert.Null(bll.ObterRespostaPendenteSinc(Marcador(proxima.ROW_VERSION), 1));
            }
        }

        /// <summary>
        /// Bytes 00 00 07 D1 give BitConverter's "00-00-07-D1", which comes out as "0x000007D1".
        /// </summary>
        private static string Marcador(byte[] rowVersion)
        {
            return "0x" + BitConverter.ToString(rowVersion).Replace("-", "");
        }
    }
}
