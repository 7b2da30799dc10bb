/*
 * Pins down what ConvertClass.Executar must do when copying between a TO and its DTO counterpart,
 * property by property and into nested objects and lists. A Guid travels as its text wherever the
 * other type holds a string, empty text comes back as null and non-Guid text throws
 * FormatException. A null decimal? becomes 0, a double becomes a decimal, a null object or list
 * stays null, and a reference back to the parent comes out null.
 */
using System;
using System.Collections.Generic;
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.DataTransferObjects.Rota;
using Target.RotaIn.DataTransferObjects.TipoVeiculo;
using Target.RotaIn.DataTransferObjects.CategoriaPedagio;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.HorarioRecebimento;
using Target.RotaIn.Model.DataCenter.PontoParada;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;
using Xunit;

namespace Target.RotaIn.Tests
{
    public class ConvertClassTests
    {
        [Fact]
        public void ConverteRespostaRotaComListasAninhadasGuidEAnulaveis()
        {
            Guid rowid = Guid.NewGuid();
            var to = new RespostaRotaTO
            {
                ROWID_RESPOSTA_ROTA = rowid,
                PESO_BRUTO_TOTAL = 12.5M,
                ITENS_RESPOSTA = new List<ItemRespostaRotaTO>
                {
                    new ItemRespostaRotaTO
                    {
                        ORDEM = 1,
                        LATITUDE = -23.5M,
                        HORARIOS_RECEBIMENTO = new List<HorarioRecebimentoTO> { new HorarioRecebimentoTO { DIA_SEMANA = "SEG" } }
                    }
                }
            };

            // The nested list is converted item by item, down to HORARIOS_RECEBIMENTO two levels
            // below the root.
            RespostaRotaDTO dto = ConvertClass.Executar<RespostaRotaDTO>(to);

            // The DTO holds Guid's default text, the hyphenated form of rowid.
            Assert.Equal(rowid.ToString(), dto.ROWID_RESPOSTA_ROTA);
            Assert.Equal(12.5M, dto.PESO_BRUTO_TOTAL);
            Assert.Equal(0M, dto.VOLUME_TOTAL);          // decimal? nulo -> 0
            Assert.Null(dto.REQUISICAO_ROTA);             // objeto nulo continua nulo
            // A null list stays null as well; it is not replaced by an empty one.
            Assert.Null(dto.PERCURSOS);
            ItemRespostaRotaDTO item = Assert.Single(dto.ITENS_RESPOSTA);
            Assert.Equal(1, item.ORDEM);
            Assert.Equal(-23.5M, item.LATITUDE);
            Assert.Equal("SEG", Assert.Single(item.HORARIOS_RECEBIMENTO).DIA_SEMANA);

            // On the way back the text parses to the same Guid, but VOLUME_TOTAL stays 0: the null
            // lost on the first pass does not return.
            RespostaRotaTO volta = ConvertClass.Executar<RespostaRotaTO>(dto);
            Assert.Equal(rowid, volta.ROWID_RESPOSTA_ROTA);
            Assert.Equal(0M, volta.VOLUME_TOTAL);
            Assert.Equal(-23.5M, Assert.Single(volta.ITENS_RESPOSTA).LATITUDE);
            // Empty text yields null rather than Guid.Empty, while "x" is no Guid and throws.
            Assert.Null(ConvertClass.Executar<RespostaRotaTO>(new RespostaRotaDTO { ROWID_RESPOSTA_ROTA = "" }).ROWID_RESPOSTA_ROTA);
            Assert.Throws<FormatException>(() => ConvertClass.Executar<RespostaRotaTO>(new RespostaRotaDTO { ROWID_RESPOSTA_ROTA = "x" }));
        }

        [Fact]
        public void ConverteDtosRecebidosEmTos()
        {
            Guid rowid = Guid.NewGuid();
            // Here the direction is reversed: the DTO holds the Guid and the TO its text.
            RequisicaoCoordenadaTO coord = ConvertClass.Executar<RequisicaoCoordenadaTO>(new RequisicaoCoordenadaDTO
            {
                ROWID_REQUISICAO_COORDENADA = rowid,
                ENDERECO = new EnderecoDTO { LOGRADOURO = "Rua A", LATITUDE = -22.9M }
            });
            Assert.Equal(rowid.ToString(), coord.ROWID_REQUISICAO_COORDENADA);
            Assert.Equal("Rua A", coord.ENDERECO.LOGRADOURO);
            Assert.Equal(-22.9M, coord.ENDERECO.LATITUDE);
            Assert.Null(ConvertClass.Executar<RequisicaoCoordenadaTO>(new RequisicaoCoordenadaDTO()).ROWID_REQUISICAO_COORDENADA);

            TipoVeiculoTO veiculo = ConvertClass.Executar<TipoVeiculoTO>(new TipoVeiculoDTO
            {
                CAPACIDADE_PESO = 1500M,
                CAPACIDADE_PALETE = 8,
                CATEGORIA_PEGADIO = new CategoriaPedagioDTO { CODIGO = "2" }
            });
            Assert.Equal(1500M, veiculo.CAPACIDADE_PESO);
            Assert.Equal(8, veiculo.CAPACIDADE_PALETE);
            Assert.Equal("2", veiculo.CATEGORIA_PEGADIO.CODIGO);

            // CUSTO_KM goes from the DTO's double 1.25 to the TO's decimal 1.25M.
            Assert.Equal(1.25M, ConvertClass.Executar<RequisicaoRotaTO>(new RequisicaoRotaDTO { CUSTO_KM = 1.25 }).CUSTO_KM);
        }

        [Fact]
        public void ReferenciaDeVoltaNoGrafoFicaNula()
        {
            var requisicao = new RequisicaoRotaTO { NUMERO_ROTEIRO = 7, PONTOS_PARADAS = new List<PontoParadaTO>() };
            // The stop points back at its request, so the graph loops: request, PONTOS_PARADAS,
            // stop, request.
            requisicao.PONTOS_PARADAS.Add(new PontoParadaTO { CODIGO_CLIENTE = 10, REQUISICAO_ROTA = requisicao });

            RequisicaoRotaDTO dto = ConvertClass.Executar<RequisicaoRotaDTO>(requisicao);

            Assert.Equal(7, dto.NUMERO_ROTEIRO);
            Assert.Equal(10, Assert.Single(dto.PONTOS_PARADAS).CODIGO_CLIENTE);
            // The back-reference comes out null instead of a copy of the request, so the result
            // has no loop.
            Assert.Null(dto.PONTOS_PARADAS[0].REQUISICAO_ROTA);
        }
    }
}
