/*
 * Covers looking up a distributor by a company's CNPJ, through the DAL and through the BLL the
 * login uses, and the ways the login refuses. Empresa links each CNPJ to a distributor with a row
 * in the target database; an unknown CNPJ throws, a distributor without the Painel product is
 * refused, and RegiaoWS answers such refusals with RESULTADO false and the message instead of
 * throwing.
 */
using System;
using Target.RotaIn.BLL.TorneLin.Distribuidora;
using Target.RotaIn.DAL.TorneLin;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using Target.RotaIn.RequestObject;
using Target.RotaIn.ResponseObject.Regiao;
using Target.RotaIn.WebService.Regiao;
using Xunit;

namespace Target.RotaIn.Tests
{
    public class LoginTests
    {
        [Fact]
        public void ObtemDistribuidoraPeloCnpjDaEmpresa()
        {
            using (var db = new TestDatabase())
            {
                // Two distributors, so the lookup must pick the one linked to the CNPJ rather than
                // any.
                DistribuidoraTO a = db.Distribuidora("DIST_A"), b = db.Distribuidora("DIST_B");
                Empresa(db, "11111111000111", a);
                Empresa(db, "22222222000122", b);

                DistribuidoraTO achada = new DistribuidoraDAL().ObterDistribuidoraPeloCNPJEmpresa("22222222000122");
                Assert.Equal(b.ID, achada.ID);
                var ex = Assert.Throws<Exception>(() => new DistribuidoraDAL().ObterDistribuidoraPeloCNPJEmpresa("99999999000199"));
                Assert.Equal("Não encontrado distribuidora com o CNPJ: 99999999000199", ex.Message);

                // The BLL result also carries the server (SERVIDOR, matching ID_SERVER) and the
                // connection fields DB_NAME and DB_SERVER.
                DistribuidoraTO logada = new DistribuidoraBLL().ObterDistribuidoraPeloCNPJEmpresa("11111111000111");
                Assert.Equal("DIST_A", logada.DB_NAME);
                Assert.Equal(a.ID_SERVER, logada.SERVIDOR.ID);
                Assert.Equal("127.0.0.1", logada.DB_SERVER);
            }
        }

        [Fact]
        public void SemProdutoPainelOuCnpjOLoginRecusa()
        {
            using (var db = new TestDatabase())
            {
                DistribuidoraTO d = db.Distribuidora("DIST_A");
                Empresa(db, "12345678000199", d);

                // No Painel product was registered for d, so the check throws and names the
                // distributor's ID.
                var ex = Assert.Throws<Exception>(() => new DistribuidoraBLL().ObterDistrbuidoraProdutoPainel(d));
                Assert.Equal("Produto Painel não encontrado na distribuidora ID: " + d.ID, ex.Message);

                ObterRowVersionRegiaoResponse resposta = new RegiaoWS().ObterRowVersionRegiao(new ObterRowVersionRegiaoRequest
                {
                    CNPJ_DISTRIBUIDORA = "12345678000199", HOSTNAME = "RETAGUARDA01", CHAVE_RETAGUARDA = "CHAVE-01"
                });
                Assert.False(resposta.RESULTADO);
                Assert.Equal(ex.Message, resposta.MENSAGEM);

                // An empty CNPJ gets its own message.
                resposta = new RegiaoWS().ObterRowVersionRegiao(new ObterRowVersionRegiaoRequest { CNPJ_DISTRIBUIDORA = "" });
                Assert.False(resposta.RESULTADO);
                Assert.Equal("Cnpj Distribuidora não informado!", resposta.MENSAGEM);
            }
        }

        /// <summary>
        /// Adds and saves one link row per call, so the lookups that follow find it.
        /// </summary>
        private static void Empresa(TestDatabase db, string cnpj, DistribuidoraTO distribuidora)
        {
            using (var target = db.Target())
            {
                target.DistribuidoraEmpresa.Add(new DistribuidoraEmpresaTO { CNPJ = cnpj, ID_DISTRIBUIDORA = distribuidora.ID });
                target.SaveChanges();
            }
        }
    }
}
