// Stand-in for SQL Server's ADO.NET provider (System.Data.SqlClient.SqlClientFactory): the factory
// of a provider that talks to PostgreSQL through Npgsql and rewrites T-SQL on the way.
//
// A program registers it in App.config:
//
//   <system.data>
//     <DbProviderFactories>
//       <remove invariant="SqlServer.StandIn" />
//       <add name="SQL Server stand-in" invariant="SqlServer.StandIn"
//            description="SQL Server stand-in over PostgreSQL"
//            type="SqlServer.StandIn.StandInProviderFactory, SqlServer.StandIn" />
//     </DbProviderFactories>
//   </system.data>
//   <entityFramework>
//     <providers>
//       <provider invariantName="SqlServer.StandIn"
//                 type="SqlServer.StandIn.StandInProviderServices, SqlServer.StandIn" />
//     </providers>
//   </entityFramework>
//   <connectionStrings>
//     <add name="..." providerName="SqlServer.StandIn"
//          connectionString="Data Source=localhost,5432;Initial Catalog=db;User ID=u;Password=p" />
//   </connectionStrings>
//
// Instead of the entityFramework section, a DbContext can carry
// [DbConfigurationType(typeof(SqlServer.StandIn.StandInConfiguration))].
using System.Data.Common;

namespace SqlServer.StandIn
{
    public sealed class StandInProviderFactory : DbProviderFactory
    {
        public const string InvariantName = "SqlServer.StandIn";

        public static readonly StandInProviderFactory Instance = new StandInProviderFactory();

        public override DbConnection CreateConnection() => new StandInConnection();

        public override DbCommand CreateCommand() => new StandInCommand();

        public override DbParameter CreateParameter() => new Npgsql.NpgsqlParameter();

        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new DbConnectionStringBuilder();
    }
}
