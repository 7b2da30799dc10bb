// Stand-in for SQL Server: a connection to the SQLite file named by "Data Source=|DataDirectory|NAME.db".
// A missing file is created from the schema shipped in schema/ beside this assembly: target.sql for
// TARGET.db (the central database), datacenter.sql for any other name (a distributor's database).
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    public class StandInConnection : DbConnection
    {
        readonly SqliteConnection banco = new SqliteConnection();
        string connectionString;
        string arquivo;

        public StandInConnection()
        {
            // EF refuses a wrapping connection that does not raise StateChange.
            banco.StateChange += (s, e) => OnStateChange(e);
        }

        public StandInConnection(string connectionString) : this()
        {
            ConnectionString = connectionString;
        }

        internal SqliteConnection Banco { get { return banco; } }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = value };
                string dados = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                arquivo = Path.GetFullPath(((string)builder["Data Source"]).Replace("|DataDirectory|", dados + Path.DirectorySeparatorChar));
                // Only Data Source is taken from the connection string; keys that SqlConnection
                // honours, such as Initial Catalog or credentials, have no effect here.
                banco.ConnectionString = new SqliteConnectionStringBuilder { DataSource = arquivo, ForeignKeys = true }.ToString();
            }
        }

        public override void Open()
        {
            if (!File.Exists(arquivo))
            {
                string nome = Path.GetFileNameWithoutExtension(arquivo).Equals("TARGET", StringComparison.OrdinalIgnoreCase) ? "target.sql" : "datacenter.sql";
                string pasta = Path.GetDirectoryName(new Uri(typeof(StandInConnection).Assembly.CodeBase).LocalPath);
                string schema = File.ReadAllText(Path.Combine(pasta, "schema", nome));
                banco.Open();
                using (SqliteCommand comando = new SqliteCommand(schema, banco)) comando.ExecuteNonQuery();
                return;
            }
            banco.Open();
        }

        public override void Close() { banco.Close(); }
        public override string Database { get { return Path.GetFileNameWithoutExtension(arquivo); } }
        public override string DataSource { get { return arquivo; } }
        /// <summary>
        /// Reports the SQLite library's version, not a SQL Server version number as SqlConnection
        /// does.
        /// </summary>
        public override string ServerVersion { get { return banco.ServerVersion; } }
        public override ConnectionState State { get { return banco.State; } }
        /// <summary>
        /// Always throws here, whereas SqlConnection.ChangeDatabase switches the open connection to
        /// another database.
        /// </summary>
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        protected override DbProviderFactory DbProviderFactory { get { return StandInFactory.Instance; } }
        protected override DbCommand CreateDbCommand() { return new StandInCommand { Connection = this }; }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new StandInTransaction(this, banco.BeginTransaction(isolationLevel));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) banco.Dispose();
            base.Dispose(disposing);
        }
    }

    public class StandInTransaction : DbTransaction
    {
        readonly StandInConnection conexao;

        internal StandInTransaction(StandInConnection conexao, SqliteTransaction transacao)
        {
            this.conexao = conexao;
            Transacao = transacao;
        }

        internal SqliteTransaction Transacao { get; private set; }
        protected override DbConnection DbConnection { get { return conexao; } }
        public override IsolationLevel IsolationLevel { get { return Transacao.IsolationLevel; } }
        public override void Commit() { Transacao.Commit(); }
        public override void Rollback() { Transacao.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Transacao.Dispose();
            base.Dispose(disposing);
        }
    }
}
