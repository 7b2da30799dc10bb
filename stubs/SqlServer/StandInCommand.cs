// Stand-in for SQL Server: a command that takes T-SQL and the SqlParameter objects the code and
// EF build, translates the text (Traducao) and runs it on the connection's SQLite database.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    public class StandInCommand : DbCommand, ICloneable
    {
        readonly StandInParameterCollection parametros = new StandInParameterCollection();

        public override string CommandText { get; set; }
        /// <summary>
        /// The timeout starts at 0 rather than SqlCommand's 30 seconds, and it is never passed on
        /// to SQLite.
        /// </summary>
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return parametros; } }

        protected override DbParameter CreateDbParameter() { return new SqlParameter(); }
        /// <summary>
        /// Cancel and Prepare do nothing here, unlike SqlCommand, where Cancel tries to stop a
        /// running command and Prepare readies it on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        public object Clone()
        {
            // The clone gets no Connection or Transaction, unlike SqlCommand.Clone, which carries
            // both over, so it needs a connection before it runs.
            StandInCommand clone = new StandInCommand { CommandText = CommandText, CommandType = CommandType, CommandTimeout = CommandTimeout };
            foreach (ICloneable parametro in parametros) clone.Parameters.Add(parametro.Clone());
            return clone;
        }

        public override int ExecuteNonQuery() { using (SqliteCommand c = Sqlite()) return c.ExecuteNonQuery(); }
        public override object ExecuteScalar() { using (SqliteCommand c = Sqlite()) return c.ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return new StandInDataReader(Sqlite().ExecuteReader(behavior)); }

        SqliteCommand Sqlite()
        {
            HashSet<string> binarios = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            SqliteCommand comando = ((StandInConnection)Connection).Banco.CreateCommand();
            comando.CommandText = Traducao.ParaSqlite(CommandText, binarios);
            comando.Transaction = Transaction == null ? null : ((StandInTransaction)Transaction).Transacao;
            // Only values go in: output and return-value parameters are never filled back, as
            // SqlCommand fills them.
            foreach (DbParameter p in parametros)
            {
                string nome = p.ParameterName.StartsWith("@") ? p.ParameterName : "@" + p.ParameterName;
                comando.Parameters.AddWithValue(nome, Valor(p.Value, binarios.Contains(nome)));
            }
            return comando;
        }

        /// <summary>
        /// Guids are stored as lower-case text (Guid.ToString()); the schema compares them
        /// without case, as SQL Server compares uniqueidentifier with string literals. A parameter
        /// under CONVERT(BINARY(8), @p, 1) is '0x' + hex text, turned into its 8 bytes.
        /// </summary>
        static object Valor(object valor, bool binario)
        {
            if (valor == null || valor is DBNull) return DBNull.Value;
            if (binario) return Traducao.Binario((string)valor);
            if (valor is Guid) return valor.ToString();
            if (valor is Enum) return Convert.ToInt64(valor);
            return valor;
        }
    }

    public class StandInParameterCollection : DbParameterCollection
    {
        readonly List<DbParameter> lista = new List<DbParameter>();

        public override int Count { get { return lista.Count; } }
        public override object SyncRoot { get { return lista; } }
        public override int Add(object value) { lista.Add((DbParameter)value); return lista.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { lista.Clear(); }
        public override bool Contains(object value) { return lista.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)lista).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return lista.GetEnumerator(); }
        public override int IndexOf(object value) { return lista.IndexOf((DbParameter)value); }
        public override int IndexOf(string parameterName) { return lista.FindIndex(p => p.ParameterName.TrimStart('@') == parameterName.TrimStart('@')); }
        public override void Insert(int index, object value) { lista.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { lista.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { lista.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { lista.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return lista[index]; }
        protected override DbParameter GetParameter(string parameterName) { return lista[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { lista[index] = value; }
        protected override void SetParameter(string parameterName, DbParameter value) { lista[IndexOf(parameterName)] = value; }
    }
}
