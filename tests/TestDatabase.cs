using System;
using System.Data.Entity;
using System.IO;
using Stubs.SqlServer;
using Target.RotaIn.Configuracao.DataCenter;
using Target.RotaIn.DAL.Base.Context;
using Target.RotaIn.Helpers.Security;
using Target.RotaIn.Model.TorneLin.Distribuidora;
using Target.RotaIn.Model.TorneLin.Servidor;
using Xunit;

// The data directory and the logged-in distributor are process-wide, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Target.RotaIn.Tests
{
    /// <summary>
    /// Fresh databases for one test: points AppDomain "DataDirectory" (the |DataDirectory| of the
    /// TARGET and DATACENTER connection strings) at a new temporary folder, where the SQL Server
    /// stand-in (stubs/SqlServer) creates each database from the shipped schema on first use.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        public string Pasta { get; } = Path.Combine(Path.GetTempPath(), "rotain-" + Guid.NewGuid().ToString("N"));

        static TestDatabase()
        {
            // App.config registers the stand-in, but under Mono the test's config sections vanish
            // once System.Web's HttpRuntime is touched (ConfigHelper does): set it in code too.
            DbConfiguration.SetConfiguration(new StandInConfiguration());
        }

        public TestDatabase()
        {
            Directory.CreateDirectory(Pasta);
            AppDomain.CurrentDomain.SetData("DataDirectory", Pasta);
        }

        /// <summary>The central database (TARGET.db).</summary>
        public TargetContext Target()
        {
            return new TargetContext(string.Format(ConfigHelper.getStringConnection("TARGET"), "", ConfigHelper.getAppConfig("Banco_Dados_DataCenter")));
        }

        /// <summary>
        /// A distributor whose data-center database is the fresh file banco.db: it and its server
        /// are saved in TARGET, and it becomes SessionHelper.DISTRIBUIDORA_LOGADA.
        /// </summary>
        public DistribuidoraTO Distribuidora(string banco)
        {
            DistribuidoraTO distribuidora = new DistribuidoraTO { NOME = banco, DB_NAME = banco, SERVIDOR = new ServidorTO { IP = "127.0.0.1" } };
            using (TargetContext target = Target())
            {
                target.Distribuidora.Add(distribuidora);
                target.SaveChanges();
            }
            SessionHelper.DISTRIBUIDORA_LOGADA = distribuidora;
            return distribuidora;
        }

        /// <summary>The data-center database banco.db (e.g. to seed rows).</summary>
        public DataCenterContext DataCenter(string banco)
        {
            return DBContextFactory.ObterDataCenterContext("127.0.0.1", banco);
        }

        public void Dispose()
        {
            SessionHelper.DISTRIBUIDORA_LOGADA = null;
            Directory.Delete(Pasta, true);
        }
    }
}
