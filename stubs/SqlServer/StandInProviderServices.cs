// Stand-in for EF6's System.Data.Entity.SqlServer.SqlProviderServices: EF6's own SQL Server SQL
// generation and provider manifest (token "2008"), with the commands handed to the SqlServer.StandIn
// provider, which rewrites them for PostgreSQL when they run.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Linq;

namespace SqlServer.StandIn
{
    public sealed class StandInProviderServices : DbProviderServices
    {
        public const string ManifestToken = "2008";

        public static readonly StandInProviderServices Instance = new StandInProviderServices();

        static DbProviderServices Sql => SqlProviderServices.Instance;

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
            => new StandInCommandDefinition(Sql.CreateCommandDefinition(providerManifest, commandTree));

        protected override string GetDbProviderManifestToken(DbConnection connection) => ManifestToken;

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => Sql.GetProviderManifest(ManifestToken);
    }

    // Builds the stand-in command from the SqlCommand that EF's SQL Server generation made.
    public sealed class StandInCommandDefinition : DbCommandDefinition
    {
        readonly DbCommandDefinition _sql;

        public StandInCommandDefinition(DbCommandDefinition sql)
        {
            _sql = sql;
        }

        public override DbCommand CreateCommand()
        {
            var prototype = _sql.CreateCommand();
            var parameters = prototype.Parameters.Cast<DbParameter>().ToArray();
            prototype.Parameters.Clear();
            var cmd = new StandInCommand { CommandText = prototype.CommandText, CommandType = prototype.CommandType };
            cmd.Parameters.AddRange(parameters);
            return cmd;
        }
    }
}
