/*
 * Checks the two static converters with no database. RequisicaoRotaMap.Converter turns an incoming
 * route request DTO into the model object, nested stops and orders included.
 * RespostaRotaMap.Converter turns a route answer back into a DTO, dropping the item's reference to
 * its answer and writing receiving hours as text.
 */
using System;
using System.Collections.Generic;
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.DataTransferObjects.Pedido;
using Target.RotaIn.DataTransferObjects.PontoParada;
using Target.RotaIn.DataTransferObjects.Rota;
using Target.RotaIn.MapperObject.MapperDTO;
using Target.RotaIn.Model.DataCenter.HorarioRecebimento;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Rota;
using Xunit;

namespace Target.RotaIn.Tests
{
    public class MapperTests
    {
        [Fact]
        public void RequisicaoRotaRecebidaViraToComParadasEPedidos()
        {
            // A fresh GUID text; the first assertion expects exactly this text back on the model
            // object.
            string rowid = Guid.NewGuid().ToString();
            RequisicaoRotaTO to = RequisicaoRotaMap.Converter(new RequisicaoRotaDTO
            {
                ROWID_REQUISICAO_ROTA = rowid,
                NUMERO_ROTEIRO = 7,
                CUSTO_KM = 1.5,
                ENDERECO_ORIGEM = new EnderecoDTO { MUNICIPIO = "Campinas" },
                PONTOS_PARADAS = new List<PontoParadaDTO>
                {
                    new PontoParadaDTO
                    {
                        // Each of the two orders sets a different field, so the checks below show
                        // that both orders arrive and that each field is copied on its own.
                        CODIGO_CLIENTE = 10,
                        ENDERECO = new EnderecoDTO { LOGRADOURO = "Rua A", LATITUDE = -22.9M },
                        PEDIDOS = new List<PedidoDTO> { new PedidoDTO { NUMERO_PEDIDO = 1, VALOR_PEDIDO = 100M }, new PedidoDTO { NUMERO_PEDIDO = 2, PESO_BRUTO = 3.5M } }
                    }
                }
            });

            Assert.Equal(rowid, to.ROWID_REQUISICAO_ROTA);
            Assert.Equal(7, to.NUMERO_ROTEIRO);
            // CUSTO_KM goes in as the double 1.5 and is compared with the decimal 1.5M, so the
            // converter changes its numeric type on the way.
            Assert.Equal(1.5M, to.CUSTO_KM);
            Assert.Equal("Campinas", to.ENDERECO_ORIGEM.MUNICIPIO);
            // Assert.Single fails unless exactly one stop came through, and returns that stop for
            // the checks that follow.
            PontoParadaTO parada = Assert.Single(to.PONTOS_PARADAS);
            Assert.Equal(10, parada.CODIGO_CLIENTE);
            Assert.Equal(-22.9M, parada.ENDERECO.LATITUDE);
            Assert.Equal(2, parada.PEDIDOS.Count);
            // Index 0 must carry VALOR_PEDIDO and index 1 PESO_BRUTO, so the orders keep their
            // list order through the conversion.
            Assert.Equal(100M, parada.PEDIDOS[0].VALOR_PEDIDO);
            Assert.Equal(3.5M, parada.PEDIDOS[1].PESO_BRUTO);
        }

        [Fact]
        public void RespostaRotaViraDtoComItensEHorarios()
        {
            var to = new RespostaRotaTO { DISTANCIA_TOTAL = 42.5M, SITUACAO_DESCRICAO = "SUCESSO", ITENS_RESPOSTA = new List<ItemRespostaRotaTO>() };
            to.ITENS_RESPOSTA.Add(new ItemRespostaRotaTO
            {
                ORDEM = 1,
                DISTANCIA = 12.3M,
                RESPOSTA_ROTA = to,   // ciclo item -> resposta, que o mapper desfaz
                HORARIOS_RECEBIMENTO = new List<HorarioRecebimentoTO>
                {
                    new HorarioRecebimentoTO { HORARIO_INICIO = new DateTime(1900, 1, 1, 8, 0, 0), HORARIO_TERMINO = new DateTime(1900, 1, 1, 17, 30, 0) }
                }
            });

            RespostaRotaDTO dto = RespostaRotaMap.Converter(to);

            Assert.Equal(42.5M, dto.DISTANCIA_TOTAL);
            Assert.Equal("SUCESSO", dto.SITUACAO_DESCRICAO);
            ItemRespostaRotaDTO item = Assert.Single(dto.ITENS_RESPOSTA);
            Assert.Equal(1, item.ORDEM);
            Assert.Equal(12.3M, item.DISTANCIA);
            // The item's back reference comes out null, so the DTO holds no cycle even though the
            // model did.
            Assert.Null(item.RESPOSTA_ROTA);
            // The dates are 1 Jan 1900 with times 08:00 and 17:30, and only the time comes back as
            // "HH:mm" text. 17:30 shows that afternoon hours keep the 24-hour form.
            Assert.Equal("08:00", item.HORARIOS_RECEBIMENTO[0].HORARIO_INICIO_DESCRICAO);
            Assert.Equal("17:30", item.HORARIOS_RECEBIMENTO[0].HORARIO_TERMINO_DESCRICAO);
        }
    }
}
