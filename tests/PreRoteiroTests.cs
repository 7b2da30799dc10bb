/*
 * Covers the steps after an approved assembly answer. A route request is built from the answer and
 * passed to RoteirizadorBLL.Roteirizar together with a ready route, so no geocoding or routing
 * service is called. The route request is then found by the answer's row id, and the route answer
 * by the request's row id. MontagemAprovada reuses MontagemTests' helpers to seed a distributor,
 * store a two-stop request and approve one answer; RoteirizarResposta then routes that answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.BLL.DataCenter.Montagem;
using Target.RotaIn.BLL.DataCenter.PontoParada;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.BLL.DataCenter.TipoVeiculo;
using Target.RotaIn.DataTransferObjects.Rota;
using Target.RotaIn.MapperObject.MapperDTO;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Montagem;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;
using Xunit;

namespace Target.RotaIn.Tests
{
    public class PreRoteiroTests
    {
        /// <summary>
        /// Routes an approved assembly answer with a route given from outside (no geocoding, no
        /// licence spent): the route request is built from the answer as ProcessarMontagemBLL builds
        /// it, and RoteirizadorBLL stores it and its successful answer.
        /// </summary>
        static RequisicaoRotaTO RoteirizarResposta(string rowid_montagem, RespostaMontagemTO resposta, bool comPartida = true, decimal km = 30M)
        {
            // The stored assembly request supplies company, user, addresses and the default route
            // and road types.
            RequisicaoMontagemTO montagem = new RequisicaoMontagemBLL().ObterRequisicaoMontagemPeloRowId(rowid_montagem);
            TipoVeiculoTO veiculo = new TipoVeiculoBLL().ObterUnicoPeloExemplo(new TipoVeiculoTO { ID = 5 }, "CATEGORIA_PEGADIO");
            // Each stop is reloaded by ID with its address and orders. Its link to the assembly
            // request is then cleared, so the new route request takes the stops over.
            List<PontoParadaTO> pontos = montagem.PONTOS_PARADAS.Select(p => new PontoParadaBLL().ObterUnicoPeloExemplo(new PontoParadaTO { ID = p.ID }, "ENDERECO", "PEDIDOS")).ToList();
            pontos.ForEach(p => p.ID_REQUISICAO_MONTAGEM = null);
            // The request type is the answer type cast by its integer value, and NUMERO_ROTEIRO
            // reuses the answer's ID. The .Value reads need vehicle 5 to have VALOR_KM and a toll
            // category, and the answer to have route and road types.
            var requisicao = new RequisicaoRotaTO
            {
                TIPO_REQUISICAO = (Tipo_Requisicao)resposta.ID_TIPO_RESPOSTA, ID_RESPOSTA_MONTAGEM = resposta.ID, ROWID_REQUISICAO_ROTA = Guid.NewGuid().ToString(),
                NUMERO_ROTEIRO = resposta.ID, CODIGO_EMPRESA = montagem.CODIGO_EMPRESA, ENDERECO_ORIGEM = montagem.ENDERECO_ORIGEM, ENDERECO_DESTINO = montagem.ENDERECO_DESTINO,
                ID_ENDERECO_ORIGEM = montagem.ID_ENDERECO_ORIGEM, ID_ENDERECO_DESTINO = montagem.ID_ENDERECO_DESTINO, DATA_HORA = DateTime.Now, USUARIO = montagem.USUARIO,
                SITUACAO = Situacao_Requisicao.Sincronizar, ID_TIPO_ROTA = resposta.ID_TIPO_ROTA.Value, TIPO_ROTA = montagem.TIPO_ROTA_PADRAO, ID_TIPO_VIA = resposta.ID_TIPO_VIA.Value,
                TIPO_VIA = montagem.TIPO_VIA_PADRAO, OTIMIZAR = true, PONTOS_PARADAS = pontos, CATEGORIA_PEDAGIO = veiculo.CATEGORIA_PEGADIO, CUSTO_KM = veiculo.VALOR_KM.Value,
                ID_CATEGORIA_PEDAGIO = veiculo.CATEGORIA_PEDAGIO_ID.Value
            };
            // With km 30 the two stop items are at 30 and 60 and the total is 90, three times km.
            // With comPartida an order-0 start item at time zero comes first.
            var roteiro = new RespostaRotaTO { DISTANCIA_TOTAL = 3 * km, TEMPO_TOTAL_TIME = TimeSpan.FromHours(1.5), ITENS_RESPOSTA = new List<ItemRespostaRotaTO>() };
            if (comPartida)
                roteiro.ITENS_RESPOSTA.Add(new ItemRespostaRotaTO { ORDEM = 0, TEMPO = "00:00:00" });
            roteiro.ITENS_RESPOSTA.AddRange(pontos.Select((p, i) => new ItemRespostaRotaTO { ORDEM = i + 1, ROWID_PONTO_PARADA = p.ROWID_PONTO_PARADA, DISTANCIA = km * (i + 1), TEMPO = "00:30:00", TEMPO_SEGUNDOS = 1800 }));
            // Roteirizar receives the request and the ready route together and must report
            // success.
            RespostaRotaTO respostaRota = new RoteirizadorBLL().Roteirizar(requisicao, roteiro);
            Assert.Equal(Situacao_Resposta.Sucesso, respostaRota.SITUACAO);
            return requisicao;
        }

        /// <summary>An assembly request of two stops and one approved answer to it.</summary>
        static RespostaMontagemTO MontagemAprovada(TestDatabase db, string rowid_montagem)
        {
            db.Distribuidora("DIST_P");
            using (var dc = db.DataCenter("DIST_P")) MontagemTests.SemearCadastros(dc);
            MontagemTests.EnviarRequisicao(rowid_montagem);
            return MontagemTests.GravarResposta(rowid_montagem, Tipo_Resposta.Simular_Roteiro, true);
        }

        [Fact]
        public void LocalizaRequisicaoERespostaDeRotaDaMontagemENaoEncontraRowidDesconhecido()
        {
            using (var db = new TestDatabase())
            {
                string rowid_montagem = Guid.NewGuid().ToString();
                RespostaMontagemTO resposta = MontagemAprovada(db, rowid_montagem);
                // A second approved answer is routed first, so the lookups below must pick the
                // request tied to the right answer, not simply the only one.
                RespostaMontagemTO outra = MontagemTests.GravarResposta(rowid_montagem, Tipo_Resposta.Simular_Roteiro, true);
                RoteirizarResposta(rowid_montagem, outra);
                RequisicaoRotaTO gravada = RoteirizarResposta(rowid_montagem, resposta);
                var requisicaoBLL = new RequisicaoRotaBLL();
                var respostaBLL = new RespostaRotaBLL();

                // ObterRequisicaoRotaPeloRowIdRespostaMontagem
                RequisicaoRotaTO requisicao = requisicaoBLL.ObterRequisicaoRotaPeloRowidRespostaMontagem(resposta.ROWID_RESPOSTA_MONTAGEM.ToString());
                Assert.Equal(gravada.ROWID_REQUISICAO_ROTA, requisicao.ROWID_REQUISICAO_ROTA);
                Assert.Equal(resposta.ID, requisicao.ID_RESPOSTA_MONTAGEM);
                Assert.Equal("SUCESSO", requisicao.SITUACAO_DESCRICAO);
                // The stops come back numbered 1 and 2 in their stored order.
                Assert.Equal(new[] { 1, 2 }, requisicao.PONTOS_PARADAS.Select(p => p.ORDEM.Value));
                RequisicaoRotaDTO requisicaoDTO = RequisicaoRotaMap.Converter(requisicao);
                Assert.Equal(2, requisicaoDTO.PONTOS_PARADAS.Count);
                // The three orders of the two stops survive the conversion to DTO.
                Assert.Equal(3, requisicaoDTO.PONTOS_PARADAS.Sum(p => p.PEDIDOS.Count));
                // An unknown row id gives null here, while the route answer lookup below throws
                // instead.
                Assert.Null(requisicaoBLL.ObterRequisicaoRotaPeloRowidRespostaMontagem(Guid.NewGuid().ToString()));

                // ObterRespostaRotaPeloRowIdRequisicao
                RespostaRotaTO respostaRota = respostaBLL.ObterRespostaRotaPeloRowidRequisicao(requisicao.ROWID_REQUISICAO_ROTA);
                Assert.Equal(requisicao.ID, respostaRota.ID_REQUISICAO_ROTA);
                // Three items: the order-0 start item plus one per stop.
                Assert.Equal(3, respostaRota.ITENS_RESPOSTA.Count);
                RespostaRotaDTO respostaDTO = RespostaRotaMap.Converter(respostaRota);
                Assert.Equal(respostaRota.ROWID_RESPOSTA_ROTA.ToString(), respostaDTO.ROWID_RESPOSTA_ROTA);
                Assert.Equal("SUCESSO", respostaDTO.SITUACAO_DESCRICAO);
                // The exception message is compared word for word.
                Exception naoEncontrada = Assert.ThrowsAny<Exception>(() => respostaBLL.ObterRespostaRotaPeloRowidRequisicao(Guid.NewGuid().ToString()));
                Assert.Equal("Não Encontrado ID Resposta Rota pelo Rowid da requisição", naoEncontrada.Message);
            }
        }

        [Fact]
        public void RoteiroSemPartidaNemDistanciaGuardaOsTotais()
        {
            using (var db = new TestDatabase())
            {
                string rowid_montagem = Guid.NewGuid().ToString();
                // Only this one answer is routed, so the Single below finds its stored route
                // answer.
                RespostaMontagemTO resposta = MontagemAprovada(db, rowid_montagem);

                // Todas as paradas no próprio depósito: distância zero e nenhum item de partida.
                RoteirizarResposta(rowid_montagem, resposta, false, 0M);
                using (var dc = db.DataCenter("DIST_P"))
                {
                    // With comPartida false and km 0, every item distance is 0, so every stored
                    // item cost must be 0. The three orders are still counted.
                    RespostaRotaTO guardada = dc.TGTROTA_RespostaRota.Include("ITENS_RESPOSTA").Single();
                    Assert.Equal(3, guardada.QUANTIDADE_PEDIDOS);
                    Assert.All(guardada.ITENS_RESPOSTA, i => Assert.Equal(0M, i.CUSTO));
                }
            }
        }
    }
}
