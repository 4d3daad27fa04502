// Stand-in for EF6's SQL Server configuration: registers the SqlServer.StandIn provider (factory
// and EF services) and turns database initializers off. A DbContext uses it through
// [DbConfigurationType(typeof(SqlServer.StandIn.StandInConfiguration))] or App.config's
// <entityFramework codeConfigurationType="SqlServer.StandIn.StandInConfiguration, SqlServer.StandIn">.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;

namespace SqlServer.StandIn
{
    public class StandInConfiguration : DbConfiguration
    {
        public StandInConfiguration()
        {
            SetProviderFactory(StandInProviderFactory.InvariantName, StandInProviderFactory.Instance);
            SetProviderServices(StandInProviderFactory.InvariantName, StandInProviderServices.Instance);
            SetDefaultConnectionFactory(new StandInConnectionFactory());
            AddDependencyResolver(new NoInitializerResolver());
        }

        // Every context gets NullDatabaseInitializer: the schema comes from the schema script.
        sealed class NoInitializerResolver : IDbDependencyResolver
        {
            public object GetService(Type type, object key)
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IDatabaseInitializer<>))
                    return Activator.CreateInstance(typeof(NullDatabaseInitializer<>).MakeGenericType(type.GetGenericArguments()));
                return null;
            }

            public IEnumerable<object> GetServices(Type type, object key)
            {
                var service = GetService(type, key);
                return service == null ? new object[0] : new[] { service };
            }
        }
    }

    // Stand-in for EF6's SqlConnectionFactory: a database name or a connection string without a
    // provider becomes a stand-in connection.
    public sealed class StandInConnectionFactory : IDbConnectionFactory
    {
        public DbConnection CreateConnection(string nameOrConnectionString)
        {
            string cs = nameOrConnectionString.Contains("=")
                ? nameOrConnectionString
                : "Data Source=localhost;Initial Catalog=" + nameOrConnectionString;
            return new StandInConnection(cs);
        }
    }
}
