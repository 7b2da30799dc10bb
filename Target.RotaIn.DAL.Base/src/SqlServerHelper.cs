/*
 * Each call opens a fresh context whose database is chosen from the static _CONTEXTO, then runs
 * raw SQL through it: a streamed reader, a single scalar, or the first row of a stored procedure.
 * Because _CONTEXTO is static, it is shared process-wide and must be set before a call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using Target.RotaIn.DAL.Base.Context;

namespace Target.RotaIn.DAL.Base
{
    /// <summary>
    /// Runs plain SQL on the database that _CONTEXTO names, outside the entity model.
    /// </summary>
    public static class SqlServerHelper
    {
        public static CONTEXTO _CONTEXTO { get; set; }

        private static BaseContext CriarContexto()
        {
            // Any value other than DataCenter or Retaguarda falls through to Target.
            TipoContexto tipo = _CONTEXTO == CONTEXTO.DataCenter ? TipoContexto.DataCenter
                              : _CONTEXTO == CONTEXTO.Retaguarda ? TipoContexto.Retaguarda : TipoContexto.Target;
            return DBContextFactory.CreateContext(tipo);
        }

        /// <summary>
        /// The reader owns the connection and closes it when it is closed.
        /// </summary>
        public static IDataReader executeReader(string sql)
        {
            // The context is not disposed here; only its connection is kept, opened and handed
            // over to the reader.
            DbConnection conexao = CriarContexto().Database.Connection;
            conexao.Open();
            DbCommand comando = conexao.CreateCommand();
            comando.CommandText = sql;
            return comando.ExecuteReader(CommandBehavior.CloseConnection);
        }

        public static T executeScalar<T>(string sql)
        {
            using (BaseContext context = CriarContexto())
            {
                // FirstOrDefault gives default(T) when the query returns no rows, for example 0
                // for int or null for string.
                return context.Database.SqlQuery<T>(sql).FirstOrDefault();
            }
        }

        public static T ExecuteStoreProcedure<T>(string spName, List<SqlParameter> parameters)
        {
            using (BaseContext context = CriarContexto())
            {
                // With spName usp_X and parameters @a and @b this builds "EXEC usp_X @a, @b"; the
                // names are bound to the values passed next, while spName goes in as written.
                string sql = "EXEC " + spName + " " + string.Join(", ", parameters.Select(p => p.ParameterName));
                return context.Database.SqlQuery<T>(sql, parameters.ToArray<object>()).FirstOrDefault();
            }
        }
    }
}
