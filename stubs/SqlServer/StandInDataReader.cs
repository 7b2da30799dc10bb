// Stand-in for SQL Server: a reader over SQLite's that gives each column the CLR type of its SQL
// Server type (as declared in the schema: uniqueidentifier is Guid, datetime is DateTime, …),
// since SQLite keeps Guids and datetimes as text and EF reads store-generated values untyped.
using System;
using System.Collections;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    public class StandInDataReader : DbDataReader
    {
        readonly SqliteDataReader leitor;

        internal StandInDataReader(SqliteDataReader leitor) { this.leitor = leitor; }

        public override object GetValue(int ordinal)
        {
            if (leitor.IsDBNull(ordinal)) return DBNull.Value;
            switch (Tipo(ordinal))
            {
                case "uniqueidentifier": return leitor.GetGuid(ordinal);
                case "datetime": return leitor.GetDateTime(ordinal);
                case "bit": return leitor.GetBoolean(ordinal);
                case "decimal": return leitor.GetDecimal(ordinal);
                case "int": return leitor.GetInt32(ordinal);
                case "smallint": return leitor.GetInt16(ordinal);
                // Declared types not listed, such as tinyint, real or money, fall through to
                // SQLite's own value, a long or a double, where SqlDataReader would give a byte,
                // float or decimal.
                default: return leitor.GetValue(ordinal);
            }
        }

        public override Type GetFieldType(int ordinal)
        {
            switch (Tipo(ordinal))
            {
                case "uniqueidentifier": return typeof(Guid);
                case "datetime": return typeof(DateTime);
                case "bit": return typeof(bool);
                case "decimal": return typeof(decimal);
                case "int": return typeof(int);
                case "smallint": return typeof(short);
                // The same fall-through reports SQLite's type for those columns, so GetFieldType
                // agrees with GetValue here but not with SqlDataReader.
                default: return leitor.GetFieldType(ordinal);
            }
        }

        string Tipo(int ordinal) { return leitor.GetDataTypeName(ordinal).Split('(')[0].ToLowerInvariant(); }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return leitor.Depth; } }
        public override int FieldCount { get { return leitor.FieldCount; } }
        public override bool HasRows { get { return leitor.HasRows; } }
        public override bool IsClosed { get { return leitor.IsClosed; } }
        public override int RecordsAffected { get { return leitor.RecordsAffected; } }
        public override bool GetBoolean(int ordinal) { return leitor.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return leitor.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return leitor.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return leitor.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return leitor.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return leitor.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return leitor.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return leitor.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return leitor.GetDouble(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override float GetFloat(int ordinal) { return leitor.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return leitor.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return leitor.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return leitor.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return leitor.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return leitor.GetName(ordinal); }
        public override int GetOrdinal(string name) { return leitor.GetOrdinal(name); }
        public override string GetString(int ordinal) { return leitor.GetString(ordinal); }
        public override bool IsDBNull(int ordinal) { return leitor.IsDBNull(ordinal); }
        public override bool NextResult() { return leitor.NextResult(); }
        public override bool Read() { return leitor.Read(); }
        public override void Close() { leitor.Close(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) leitor.Dispose();
            base.Dispose(disposing);
        }
    }
}
