// Stand-in for SQL Server: no SQL Server can be had here, so this EF6 provider lets EF's own SQL
// Server provider (SqlProviderServices, manifest "2008") write the T-SQL and runs it on SQLite
// files (see StandInCommand and Traducao). Registered from the process configuration:
// <entityFramework codeConfigurationType="Stubs.SqlServer.StandInConfiguration, SqlServerStandIn" />
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;

namespace Stubs.SqlServer
{
    public class StandInConfiguration : DbConfiguration
    {
        public const string Provedor = "Stubs.SqlServer";

        public StandInConfiguration()
        {
            SetProviderServices(Provedor, StandInProviderServices.Instance);
            SetProviderFactory(Provedor, StandInFactory.Instance);
            SetDefaultConnectionFactory(new StandInConnectionFactory());
            // The databases come from the schema files: no context creates or checks one.
            AddDependencyResolver(new SemInicializador());
        }
    }

    /// <summary>Answers a NullDatabaseInitializer for every context.</summary>
    class SemInicializador : IDbDependencyResolver
    {
        public object GetService(Type type, object key)
        {
            if (!type.IsGenericType || type.GetGenericTypeDefinition() != typeof(IDatabaseInitializer<>)) return null;
            return Activator.CreateInstance(typeof(NullDatabaseInitializer<>).MakeGenericType(type.GetGenericArguments()));
        }

        public IEnumerable<object> GetServices(Type type, object key)
        {
            object servico = GetService(type, key);
            return servico == null ? new object[0] : new[] { servico };
        }
    }

    class StandInConnectionFactory : IDbConnectionFactory
    {
        public DbConnection CreateConnection(string nameOrConnectionString)
        {
            return new StandInConnection(nameOrConnectionString);
        }
    }
}
