/*
 * Drives the geocoding business layer as the coordinates web service does after its login, each
 * test on its own TestDatabase with MapLinkFixture shared by the class. Every test first runs
 * Cadastros to create distributor DIST_A and one company, builds requests for that company with
 * Requisicao, then checks both the DTO answered and the rows left in DIST_A's data-center
 * database. An unknown town gives a stored failure, not an exception, and the last test reads the
 * sync queue in row-version order.
 */
using System;
using System.Linq;
using Target.RotaIn.BLL.DataCenter.Endereco;
using Target.RotaIn.DataTransferObjects.Endereco;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.MapperObject.MapperDTO;
using Target.RotaIn.Model.DataCenter.Empresa;
using Target.RotaIn.Model.DataCenter.Endereco;
using Xunit;

namespace Target.RotaIn.Tests
{
    /// <summary>
    /// CoordenadaWS's jobs past the login (behind the licence check), with the MapLink stand-in as geocoder.
    /// </summary>
    public class GeocodificacaoTests : IClassFixture<MapLinkFixture>
    {
        /// <summary>
        /// Each call makes new Guids for the request and for its address (the latter as text), so
        /// requests in one test never collide; the client code is always 10.
        /// </summary>
        private static RequisicaoCoordenadaDTO Requisicao(int empresa, string municipio, string uf)
        {
            return new RequisicaoCoordenadaDTO
            {
                ROWID_REQUISICAO_COORDENADA = Guid.NewGuid(), DATA_HORA = DateTime.Now, USUARIO = "TESTE", CODIGO_EMPRESA = empresa, CODIGO_CLIENTE = 10,
                ENDERECO = new EnderecoDTO { ROWID_ENDERECO = Guid.NewGuid().ToString(), DESCRICAO_ENDERECO = "Rua A, 1", LOGRADOURO = "Rua A", NUMERO = "1", MUNICIPIO = municipio, ESTADO = uf }
            };
        }

        /// <summary>
        /// Returns the company code that SaveChanges filled in; requests carry it as
        /// CODIGO_EMPRESA.
        /// </summary>
        private static int Cadastros(TestDatabase db)
        {
            db.Distribuidora("DIST_A");
            using (var dc = db.DataCenter("DIST_A"))
            {
                var empresa = dc.Empresa.Add(new EmpresaTO { CNPJ = "12345678000199", NOME_FANTASIA = "EMPRESA A" });
                dc.SaveChanges();
                return empresa.CODIGO_EMRPESA;
            }
        }

        // CoordenadaWS.ObterCoordenadas after the login.
        private static RespostaCoordenadaDTO ObterCoordenadas(RequisicaoCoordenadaDTO dto)
        {
            // Converts the DTO into its TO form, geocodes it and converts the resulting TO back,
            // as the service would answer.
            return CoordenadasMap.Converter(new GeocodificadorBLL().ObterCoordenadas(CoordenadasMap.Converter(dto), null));
        }

        [Fact]
        public void ObterCoordenadasGeocodificaGuardaEResponde()
        {
            using (var db = new TestDatabase())
            {
                var dto = Requisicao(Cadastros(db), "Curitiba", "PR");
                var resposta = ObterCoordenadas(dto);

                Assert.Equal("SUCESSO", resposta.SITUACAO_DESCRICAO);
                // The answer carries the geocoder's coordinates for Curitiba, and the stored
                // response below must hold the same latitude.
                Assert.Equal(-25.4284m, resposta.LATITUDE);
                Assert.Equal(-49.2733m, resposta.LONGITUDE);
                using (var dc = db.DataCenter("DIST_A"))
                {
                    var requisicao = dc.TGTROTA_RequisicaoCoordenada.Single();
                    // The database keeps the request's Guid as text, so it is compared with the
                    // DTO Guid's ToString.
                    Assert.Equal(dto.ROWID_REQUISICAO_COORDENADA.ToString(), requisicao.ROWID_REQUISICAO_COORDENADA);
                    Assert.Equal("SUCESSO", requisicao.SITUACAO_DESCRICAO);
                    Assert.StartsWith("/token.ashx?", requisicao.URL);
                    Assert.Equal(dto.ENDERECO.ROWID_ENDERECO, dc.TGTROTA_Endereco.Single(e => e.ID == requisicao.ID_ENDERECO).ROWID_ENDERECO);
                    // Exactly one consumption-control row belongs to the request, with QUANTIDADE
                    // 0.
                    Assert.Equal(0, dc.TGTROTA_ControleConsumo.Single(c => c.ID_REQUISICAO_COORDENADA == requisicao.ID).QUANTIDADE);
                    Assert.Equal(-25.4284m, dc.TGTROTA_RespostaCoordenada.Single(r => r.ID_REQUISICAO_COORDENADA == requisicao.ID).LATITUDE);
                }
            }
        }

        [Fact]
        public void ObterCoordenadasDeMunicipioDesconhecidoGuardaAFalha()
        {
            using (var db = new TestDatabase())
            {
                // An unknown town and state make the call fail without throwing: the answer has
                // FALHOU, a message and no latitude, and both stored rows say FALHOU.
                var resposta = ObterCoordenadas(Requisicao(Cadastros(db), "Cidade Inexistente", "XX"));

                Assert.Equal("FALHOU", resposta.SITUACAO_DESCRICAO);
                Assert.StartsWith("O Rota Plan não encontrou as coordenadas", resposta.MENSAGEM);
                Assert.Null(resposta.LATITUDE);
                using (var dc = db.DataCenter("DIST_A"))
                {
                    Assert.Equal("FALHOU", dc.TGTROTA_RequisicaoCoordenada.Single().SITUACAO_DESCRICAO);
                    Assert.Equal("FALHOU", dc.TGTROTA_RespostaCoordenada.Single().SITUACAO_DESCRICAO);
                }
            }
        }

        [Fact]
        public void EnviarRequisicaoCoordenadaGuardaARequisicaoERespondeAUrl()
        {
            using (var db = new TestDatabase())
            {
                var dto = Requisicao(Cadastros(db), "Recife", "PE");
                // CoordenadaWS.EnviarRequisicaoCoordenada after the login.
                var requisicao = ConvertClass.Executar<RequisicaoCoordenadaTO>(dto);
                // The BLL writes URL into the TO it is given, so the test keeps that object to
                // read it; it stores the request and address but no response.
                new RequisicaoCoordenadaBLL().ReceberRequisicaoCoordenada(requisicao);

                Assert.StartsWith("/token.ashx?", requisicao.URL);
                using (var dc = db.DataCenter("DIST_A"))
                {
                    var guardada = dc.TGTROTA_RequisicaoCoordenada.Single();
                    Assert.Equal(requisicao.URL, guardada.URL);
                    Assert.Equal(dto.ROWID_REQUISICAO_COORDENADA.ToString(), guardada.ROWID_REQUISICAO_COORDENADA);
                    Assert.Equal("Recife", dc.TGTROTA_Endereco.Single(e => e.ID == guardada.ID_ENDERECO).MUNICIPIO);
                    Assert.Empty(dc.TGTROTA_RespostaCoordenada);
                }
            }
        }

        [Fact]
        public void ObterRespostaCoordenadaRespondeAProximaDepoisDoMarcador()
        {
            using (var db = new TestDatabase())
            {
                int empresa = Cadastros(db);
                var primeira = ObterCoordenadas(Requisicao(empresa, "Curitiba", "PR"));
                var segunda = ObterCoordenadas(Requisicao(empresa, "São Paulo", "SP"));

                // CoordenadaWS.ObterRespostaCoordenada after the login: the marker is the 0x… text of a row version.
                var bll = new RespostaCoordenadaBLL();
                // The marker is the row version of the last response seen: after the first comes
                // the second, and after the second nothing, so null.
                var proxima = CoordenadasMap.Converter(bll.ObterRespostaPendenteSinc(Marcador(primeira.ROW_VERSION)));
                Assert.Equal(segunda.ROWID_RESPOSTA_COORDENADA, proxima.ROWID_RESPOSTA_COORDENADA);
                Assert.Equal(-23.5505m, proxima.LATITUDE);
                Assert.Null(bll.ObterRespostaPendenteSinc(Marcador(proxima.ROW_VERSION)));

                // Uma resposta alterada depois passa para o fim da fila: a mais antiga pendente vem primeiro.
                using (var dc = db.DataCenter("DIST_A"))
                    dc.Database.ExecuteSqlCommand("UPDATE TGTROTA_RespostaCoordenada SET Mensagem = 'REVISTA' WHERE RowIdRespostaCoordenada = @p0", primeira.ROWID_RESPOSTA_COORDENADA);
                // A null marker means no response has been seen yet, so the query returns the
                // oldest pending one, now the second.
                Assert.Equal(segunda.ROWID_RESPOSTA_COORDENADA, CoordenadasMap.Converter(bll.ObterRespostaPendenteSinc(null)).ROWID_RESPOSTA_COORDENADA);
            }
        }

        /// <summary>
        /// BitConverter gives uppercase hex pairs joined by hyphens; dropping them turns {0x00,
        /// 0x01, 0xAF} into "0x0001AF".
        /// </summary>
        private static string Marcador(byte[] rowVersion)
        {
            return "0x" + BitConverter.ToString(rowVersion).Replace("-", "");
        }
    }
}
