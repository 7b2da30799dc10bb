/*
 * Runs the region, vehicle-type and receiving-hour upserts the way the web service does. Each
 * Enviar* helper converts DTOs to TOs with ConvertClass and hands the list to the matching BLL's
 * AtualizarCadastros. Enviar then wraps the returned count into a (success, message, count) tuple,
 * turning any exception into a failure. Each test seeds one row into a fresh DIST_A data-center
 * database and sends one changed and one new record. It then reopens the context to check the
 * stored rows and asks the BLL for the highest row version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Target.RotaIn.BLL.DataCenter.CategoriaPedagio;
using Target.RotaIn.BLL.DataCenter.HorarioRecebimento;
using Target.RotaIn.BLL.DataCenter.Regiao;
using Target.RotaIn.BLL.DataCenter.TipoVeiculo;
using Target.RotaIn.DataTransferObjects.CategoriaPedagio;
using Target.RotaIn.DataTransferObjects.HorarioRecebimento;
using Target.RotaIn.DataTransferObjects.Regiao;
using Target.RotaIn.DataTransferObjects.TipoVeiculo;
using Target.RotaIn.Helpers.Conversions;
using Target.RotaIn.Model.DataCenter.HorarioRecebimento;
using Target.RotaIn.Model.DataCenter.Regiao;
using Target.RotaIn.Model.DataCenter.Rota;
using Target.RotaIn.Model.DataCenter.TipoVeiculo;
using Xunit;

namespace Target.RotaIn.Tests
{
    /// <summary>
    /// RegiaoWS, TipoVeiculoWS and HorarioRecebimentoWS behind the licence check: what each
    /// operation runs after LoginHelper.LoginWebService.
    /// </summary>
    public class SincronizacaoCadastrosTests
    {
        /// <summary>
        /// Builds an 8-byte big-endian row version. BitConverter writes the long in machine byte
        /// order, little-endian on common hosts, and Reverse flips it. So Versao(0x20) gives 00 00
        /// 00 00 00 00 00 20, which ObterUltimoRowVersion reports as 0x0000000000000020.
        /// </summary>
        static byte[] Versao(int n)
        {
            return BitConverter.GetBytes((long)n).Reverse().ToArray();
        }

        /// <summary>The answer EnviarCadastro* builds: RESULTADO, MENSAGEM, QUANTIDADE_REGISTROS_ATULIZADOS.</summary>
        static Tuple<bool, string, int> Enviar(Func<int> operacao)
        {
            try
            {
                int qtd = operacao();
                // A zero count is still a success, with the "Nenhum cadastro atualizado" text. Any
                // other count is formatted into the message, e.g. 2 gives "2 registros atualizados
                // com Sucesso".
                return Tuple.Create(true, qtd == 0 ? "Nenhum cadastro atualizado" : String.Format("{0} registros atualizados com Sucesso", qtd), qtd);
            }
            catch (Exception ex)
            {
                // Every exception becomes a failed answer carrying the exception's message and a
                // zero count, so tests check Item1 instead of catching. This includes the
                // NullReferenceException from calling ForEach on a null list.
                return Tuple.Create(false, ex.Message, 0);
            }
        }

        static int EnviarRegioes(List<RegiaoDTO> dtos)
        {
            List<RegiaoTO> lista = new List<RegiaoTO>();
            // Records are converted one by one and sent as a single list. A null dtos throws here,
            // before the BLL is reached.
            dtos.ForEach(x => lista.Add(ConvertClass.Executar<RegiaoTO>(x)));
            return new RegiaoBLL().AtualizarCadastros(lista);
        }

        static int EnviarTiposVeiculos(List<TipoVeiculoDTO> dtos)
        {
            List<TipoVeiculoTO> lista = new List<TipoVeiculoTO>();
            var categoriaBLL = new CategoriaPedagioBLL();
            dtos.ForEach(x =>
            {
                var to = ConvertClass.Executar<TipoVeiculoTO>(x);
                // The stored category ID is found by looking up the DTO category's CODIGO in the
                // data-center table, so "3E" becomes ID 2 in the test below. A DTO without a
                // category keeps whatever the conversion set. Lookups run inside ForEach, ahead of
                // AtualizarCadastros.
                if (x.CATEGORIA_PEGADIO != null)
                    to.CATEGORIA_PEDAGIO_ID = categoriaBLL.ObterUnicoPeloExemplo(new CategoriaPedagioTO { CODIGO = x.CATEGORIA_PEGADIO.CODIGO }).ID;
                lista.Add(to);
            });
            return new TipoVeiculoBLL().AtualizarCadastros(lista);
        }

        static int EnviarHorarios(List<HorarioRecebimentoDTO> dtos)
        {
            List<HorarioRecebimentoTO> lista = new List<HorarioRecebimentoTO>();
            // Same shape as EnviarRegioes, with no extra lookups.
            dtos.ForEach(x => lista.Add(ConvertClass.Executar<HorarioRecebimentoTO>(x)));
            return new HorarioRecebimentoBLL().AtualizarCadastros(lista);
        }

        [Fact]
        public void RegiaoNovaEAlteradaPeloCodigo()
        {
            using (var db = new TestDatabase())
            {
                // Registers DIST_A in TARGET and makes it the logged distributor before any BLL is
                // created in this test.
                db.Distribuidora("DIST_A");
                // With no rows yet, the last row version comes back null.
                Assert.Null(new RegiaoBLL().ObterUltimoRowVersion());
                using (var dc = db.DataCenter("DIST_A"))
                {
                    dc.TGTROTA_Regiao.Add(new RegiaoTO { CODIGO = "N", DESCRICAO = "Norte", ROW_VERSION = Versao(1) });
                    dc.SaveChanges();
                }

                // N matches the seeded row by CODIGO and is updated, while S has no match and is
                // inserted. Both count toward the total of 2.
                var resposta = Enviar(() => EnviarRegioes(new List<RegiaoDTO>
                {
                    new RegiaoDTO { CODIGO = "N", DESCRICAO = "Norte II", PERCENTUAL_CUSTO_IDEAL = 12.5M, ROW_VERSION = Versao(0x7D5) },
                    new RegiaoDTO { CODIGO = "S", DESCRICAO = "Sul", ROW_VERSION = Versao(0x7D1) }
                }));

                Assert.Equal(Tuple.Create(true, "2 registros atualizados com Sucesso", 2), resposta);
                using (var dc = db.DataCenter("DIST_A"))
                {
                    var regioes = dc.TGTROTA_Regiao.OrderBy(x => x.ID).ToList();
                    Assert.Equal(new[] { "N", "S" }, regioes.Select(x => x.CODIGO));
                    Assert.Equal(new[] { "Norte II", "Sul" }, regioes.Select(x => x.DESCRICAO));
                    Assert.Equal(12.5M, regioes[0].PERCENTUAL_CUSTO_IDEAL);
                }
                // The reported version is the highest in the table, not the last one sent. 0x7D5
                // beats 0x7D1 and the seeded 1 even though it is first in the list.
                Assert.Equal("0x00000000000007D5", new RegiaoBLL().ObterUltimoRowVersion());

                // An empty list reaches the BLL and yields a successful 0. Null fails inside
                // ForEach instead.
                Assert.Equal(Tuple.Create(true, "Nenhum cadastro atualizado", 0), Enviar(() => EnviarRegioes(new List<RegiaoDTO>())));
                Assert.False(Enviar(() => EnviarRegioes(null)).Item1);
            }
        }

        [Fact]
        public void TipoVeiculoNovoEAlteradoPeloIDComCategoriaPeloCodigo()
        {
            using (var db = new TestDatabase())
            {
                db.Distribuidora("DIST_A");
                Assert.Null(new TipoVeiculoBLL().ObterUltimoRowVersion());
                using (var dc = db.DataCenter("DIST_A"))
                {
                    // Categories get fixed IDs so the code-to-ID lookup can be checked: 2E is 1,
                    // 3E is 2.
                    dc.TGTROTA_CategoriaPedagio.Add(new CategoriaPedagioTO { ID = 1, CODIGO = "2E", DESCRICAO = "Dois eixos" });
                    dc.TGTROTA_CategoriaPedagio.Add(new CategoriaPedagioTO { ID = 2, CODIGO = "3E", DESCRICAO = "Tres eixos" });
                    dc.TGTROTA_TipoVeiculo.Add(new TipoVeiculoTO { ID = 10, DESCRICAO = "Toco", CATEGORIA_PEDAGIO_ID = 1, ATIVO = true, ROW_VERSION = Versao(1) });
                    dc.SaveChanges();
                }

                // Type 10 already exists and is changed; type 11 is new.
                var resposta = Enviar(() => EnviarTiposVeiculos(new List<TipoVeiculoDTO>
                {
                    new TipoVeiculoDTO { ID = 10, DESCRICAO = "Truck", CATEGORIA_PEGADIO = new CategoriaPedagioDTO { CODIGO = "3E" }, CAPACIDADE_PESO = 14000.5M, ATIVO = false, ROW_VERSION = Versao(0x20) },
                    new TipoVeiculoDTO { ID = 11, DESCRICAO = "VUC", CATEGORIA_PEGADIO = new CategoriaPedagioDTO { CODIGO = "2E" }, CAPACIDADE_PALETE = 4, ATIVO = true, ROW_VERSION = Versao(0x1F) }
                }));

                Assert.Equal(Tuple.Create(true, "2 registros atualizados com Sucesso", 2), resposta);
                using (var dc = db.DataCenter("DIST_A"))
                {
                    var tipos = dc.TGTROTA_TipoVeiculo.OrderBy(x => x.ID).ToList();
                    Assert.Equal(new[] { 10, 11 }, tipos.Select(x => x.ID));
                    Assert.Equal(new[] { "Truck", "VUC" }, tipos.Select(x => x.DESCRICAO));
                    // Type 10 moved from category 1 to 2 through code 3E, and new type 11 got 1
                    // through 2E.
                    Assert.Equal(new int?[] { 2, 1 }, tipos.Select(x => x.CATEGORIA_PEDAGIO_ID));
                    Assert.Equal(14000.5M, tipos[0].CAPACIDADE_PESO);
                    Assert.False(tipos[0].ATIVO);
                    Assert.Equal(4, tipos[1].CAPACIDADE_PALETE);
                    // The lookup only reads categories; none are added.
                    Assert.Equal(2, dc.TGTROTA_CategoriaPedagio.Count());
                }
                // 0x20 outranks the new row's 0x1F although both were sent in the same call.
                Assert.Equal("0x0000000000000020", new TipoVeiculoBLL().ObterUltimoRowVersion());

                // An unknown toll-category code fails the whole call before anything is saved.
                resposta = Enviar(() => EnviarTiposVeiculos(new List<TipoVeiculoDTO>
                {
                    new TipoVeiculoDTO { ID = 12, DESCRICAO = "Carreta", ROW_VERSION = Versao(0x30) },
                    new TipoVeiculoDTO { ID = 13, DESCRICAO = "Bitrem", CATEGORIA_PEGADIO = new CategoriaPedagioDTO { CODIGO = "9E" } }
                }));
                // The second record's code 9E has no category row, so the lookup fails and Enviar
                // returns false.
                Assert.False(resposta.Item1);
                using (var dc = db.DataCenter("DIST_A"))
                    Assert.Equal(2, dc.TGTROTA_TipoVeiculo.Count());
                Assert.Equal(Tuple.Create(true, "Nenhum cadastro atualizado", 0), Enviar(() => EnviarTiposVeiculos(new List<TipoVeiculoDTO>())));
            }
        }

        [Fact]
        public void HorarioRecebimentoNovoEAlteradoPeloClienteESequencia()
        {
            using (var db = new TestDatabase())
            {
                db.Distribuidora("DIST_A");
                Assert.Null(new HorarioRecebimentoBLL().ObterUltimoRowVersion());
                // A fixed day keeps the stored times exactly comparable after the round trip.
                DateTime dia = new DateTime(2020, 1, 6);
                using (var dc = db.DataCenter("DIST_A"))
                {
                    dc.TGTROTA_HorarioRecebimento.Add(new HorarioRecebimentoTO { CODIGO_CLIENTE = 100, SEQ_RECEBIMENTO = 1, DIA_SEMANA = "SEGUNDA", HORARIO_INICIO = dia.AddHours(8), HORARIO_TERMINO = dia.AddHours(12), RECEBIMENTO = true, ROW_VERSION = Versao(1) });
                    dc.SaveChanges();
                }

                // Client 100 with sequence 1 matches the seeded row and replaces its times and
                // flag. Sequence 2 is inserted.
                var resposta = Enviar(() => EnviarHorarios(new List<HorarioRecebimentoDTO>
                {
                    new HorarioRecebimentoDTO { CODIGO_CLIENTE = 100, SEQ_RECEBIMENTO = 1, DIA_SEMANA = "SEGUNDA", HORARIO_INICIO = dia.AddHours(7), HORARIO_TERMINO = dia.AddHours(11), RECEBIMENTO = false, ROW_VERSION = Versao(0x102) },
                    new HorarioRecebimentoDTO { CODIGO_CLIENTE = 100, SEQ_RECEBIMENTO = 2, DIA_SEMANA = "TERCA", HORARIO_INICIO = dia.AddHours(13), HORARIO_TERMINO = dia.AddHours(18), RECEBIMENTO = true, ROW_VERSION = Versao(0x101) }
                }));

                Assert.Equal(Tuple.Create(true, "2 registros atualizados com Sucesso", 2), resposta);
                using (var dc = db.DataCenter("DIST_A"))
                {
                    var horarios = dc.TGTROTA_HorarioRecebimento.OrderBy(x => x.ID).ToList();
                    // short[] and bool?[] match the property types, so Assert.Equal compares the
                    // sequences element by element.
                    Assert.Equal(new short[] { 1, 2 }, horarios.Select(x => x.SEQ_RECEBIMENTO));
                    Assert.Equal(new[] { "SEGUNDA", "TERCA" }, horarios.Select(x => x.DIA_SEMANA));
                    Assert.Equal(new[] { dia.AddHours(7), dia.AddHours(13) }, horarios.Select(x => x.HORARIO_INICIO));
                    Assert.Equal(new bool?[] { false, true }, horarios.Select(x => x.RECEBIMENTO));
                }
                // 0x102 is highest, above the new row's 0x101 and the seeded 1.
                Assert.Equal("0x0000000000000102", new HorarioRecebimentoBLL().ObterUltimoRowVersion());

                Assert.Equal(Tuple.Create(true, "Nenhum cadastro atualizado", 0), Enviar(() => EnviarHorarios(new List<HorarioRecebimentoDTO>())));
                // As with regions, a null list fails before the BLL runs.
                Assert.False(Enviar(() => EnviarHorarios(null)).Item1);
            }
        }
    }
}
