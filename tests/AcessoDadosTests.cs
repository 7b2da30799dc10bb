/*
 * Integration tests run against a TestDatabase. One drives ServidorBLL through insert, update and
 * delete within its current transaction. The other checks that
 * RespostaRotaDAL.ObterRespostaPendenteSinc hands out pending route responses one at a time,
 * ordered by row version and limited by request type. Helpers save requests and responses and turn
 * a stored ROW_VERSION into the hex literal that method takes as its cursor.
 */
using System;
using System.Linq;
using Target.RotaIn.BLL.Base;
using Target.RotaIn.BLL.DataCenter.Rota;
using Target.RotaIn.BLL.TorneLin.Servidor;
using Target.RotaIn.DAL.DataCenter.Rota;
using Target.RotaIn.Model.Base;
using Target.RotaIn.Model.DataCenter.Empresa;
using Target.RotaIn.Model.DataCenter.Endereco;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.TipoVia;
using Target.RotaIn.Model.TorneLin.Servidor;
using Xunit;

namespace Target.RotaIn.Tests
{
    public class AcessoDadosTests
    {
        [Fact]
        public void TransacaoDaBLLInsereAlteraERemove()
        {
            using (var db = new TestDatabase())
            {
                db.Distribuidora("DIST_A");   // um servidor já gravado antes
                var bll = new ServidorBLL();
                var servidor = new ServidorTO { IP = "127.0.0.1", DB_DEFAULT_LOCATION = "dados", STATUS_ENTIDADE = StatusModel.ADICIONADO };
                bll.Novo();
                bll.TransacaoCorrente.data = servidor;
                bll.Salvar();
                // Reading through a fresh ServidorBLL checks the row as saved, not the object just
                // passed in.
                Assert.Equal("dados", new ServidorBLL().ObterPeloID(servidor.ID).DB_DEFAULT_LOCATION);

                // Depois de salvo fica EDITADO: o próximo Salvar altera a mesma linha.
                servidor.DB_DEFAULT_LOCATION = "outro";
                bll.Salvar();
                Assert.Equal("outro", new ServidorBLL().ObterPeloID(servidor.ID).DB_DEFAULT_LOCATION);
                // Two rows: the one the Distribuidora setup left plus the one inserted, showing
                // that the update added none.
                using (var target = db.Target())
                    Assert.Equal(2, target.Server.Count());

                servidor.STATUS_ENTIDADE = StatusModel.DELETADO;
                bll.Salvar();
                // After a DELETADO save, ObterPeloID gives null for the removed ID.
                Assert.Null(new ServidorBLL().ObterPeloID(servidor.ID));

                // Fora de uma requisição web, um nome que não está guardado dá null, como no Session.
                Assert.Null(TransactionManager.getTransaction<ServidorTO>("ServidorTO-nenhum"));
            }
        }

        [Fact]
        public void SincronizacaoDaRespostaRotaTrazSoAsAcimaDoRowVersion()
        {
            using (var db = new TestDatabase())
            {
                db.Distribuidora("DIST_A");
                RequisicaoRotaTO requisicao = Requisicao(Tipo_Requisicao.RoteiroPadrao);
                RespostaRotaTO primeira = Resposta(requisicao), segunda = Resposta(requisicao);
                RespostaRotaTO terceira = Resposta(Requisicao(Tipo_Requisicao.PreRoteiro));
                var dal = new RespostaRotaDAL();

                // A null cursor starts from the beginning; in these asserts 1 returns the
                // RoteiroPadrao responses and 2 the PreRoteiro one.
                Assert.Equal(primeira.ID, dal.ObterRespostaPendenteSinc(null, 1).ID);
                // Passing the first response's row version as the cursor skips it and everything
                // at or below it, which leaves the second.
                Assert.Equal(segunda.ID, dal.ObterRespostaPendenteSinc(RowVersion(dal, primeira), 1).ID);
                // Só as do tipo pedido: depois da segunda não há mais roteiro padrão, só o pré-roteiro.
                Assert.Null(dal.ObterRespostaPendenteSinc(RowVersion(dal, segunda), 1));
                // The same cursor with 2 reaches terceira, saved after segunda and so holding a
                // higher row version.
                Assert.Equal(terceira.ID, dal.ObterRespostaPendenteSinc(RowVersion(dal, segunda), 2).ID);

                // Uma resposta alterada depois passa para o fim da fila: a mais antiga pendente vem primeiro.
                using (var dc = db.DataCenter("DIST_A"))
                    dc.Database.ExecuteSqlCommand("UPDATE TGTROTA_RespostaRota SET Mensagem = 'REVISTA' WHERE RespostaRotaID = @p0", primeira.ID);
                // Any UPDATE gives the row a new row version above all others, so segunda is now
                // the lowest pending response.
                Assert.Equal(segunda.ID, dal.ObterRespostaPendenteSinc(null, 1).ID);
            }
        }

        private static RequisicaoRotaTO Requisicao(Tipo_Requisicao tipo)
        {
            // One EnderecoTO serves as both origin and destination, and the related TOs are empty
            // new instances.
            var endereco = new EnderecoTO();
            // A new Guid per call keeps ROWID_REQUISICAO_ROTA distinct between requests.
            var requisicao = new RequisicaoRotaTO
            {
                ROWID_REQUISICAO_ROTA = Guid.NewGuid().ToString(), TIPO_REQUISICAO = tipo, STATUS_ENTIDADE = StatusModel.ADICIONADO,
                EMPRESA = new EmpresaTO(), TIPO_ROTA = new TipoRotaTO(), TIPO_VIA = new TipoViaTO(), CATEGORIA_PEDAGIO = new CategoriaPedagioTO(),
                ENDERECO_ORIGEM = endereco, ENDERECO_DESTINO = endereco
            };
            // Saved straight through RequisicaoRotaDAL in a new TransactionBase; Resposta then
            // reads requisicao.ID.
            new RequisicaoRotaDAL().Salvar(new TransactionBase<RequisicaoRotaTO> { data = requisicao });
            return requisicao;
        }

        private static RespostaRotaTO Resposta(RequisicaoRotaTO requisicao)
        {
            // Each response copies both the ID and the ROWID of its request.
            var resposta = new RespostaRotaTO { ID_REQUISICAO_ROTA = requisicao.ID, ROWID_REQUISICAO_ROTA = requisicao.ROWID_REQUISICAO_ROTA, DATA_HORA = DateTime.Now, SITUACAO = Situacao_Resposta.Sucesso };
            new RespostaRotaBLL().Insert(resposta);
            return resposta;
        }

        private static string RowVersion(RespostaRotaDAL dal, RespostaRotaTO resposta)
        {
            // Reloads the row to get the ROW_VERSION the database assigned. BitConverter gives
            // dash-separated uppercase hex, so the bytes 00 00 00 00 00 00 07 D1 become
            // 0x00000000000007D1.
            return "0x" + BitConverter.ToString(dal.ObterPeloID(resposta.ID).ROW_VERSION).Replace("-", "");
        }
    }
}
