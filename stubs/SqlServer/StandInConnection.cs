// Stand-in for System.Data.SqlClient.SqlConnection: takes a SQL Server connection string
// (Data Source=host[,port];Initial Catalog=db;User ID=u;Password=p) and connects to PostgreSQL
// through Npgsql, with search path dbo. ConnectionString reads back as it was given.
using System;
using System.Data;
using System.Data.Common;
using System.Transactions;
using Npgsql;

namespace SqlServer.StandIn
{
    public sealed class StandInConnection : DbConnection
    {
        string _connectionString = "";
        string _dataSource = "";
        string _database = "";

        internal readonly NpgsqlConnection Inner = new NpgsqlConnection();
        internal string NpgsqlConnectionString { get; private set; } = "";

        public StandInConnection()
        {
            Inner.StateChange += (s, e) => OnStateChange(e);
        }

        public StandInConnection(string connectionString) : this()
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            // SqlConnection removes the password from this string after Open when Persist Security
            // Info is false; this getter never removes it, and a null set reads back as an empty
            // string.
            get => _connectionString;
            set
            {
                _connectionString = value ?? "";
                NpgsqlConnectionString = ToNpgsql(_connectionString, out _dataSource, out _database);
                Inner.ConnectionString = NpgsqlConnectionString;
            }
        }

        // SQL Server keys -> Npgsql keys; keys that mean nothing to PostgreSQL are dropped.
        internal static string ToNpgsql(string sqlServer, out string dataSource, out string database)
        {
            dataSource = "";
            database = "";
            var src = new DbConnectionStringBuilder { ConnectionString = sqlServer };
            var pg = new NpgsqlConnectionStringBuilder { SearchPath = "dbo", Enlist = true };
            // Keys not matched below are dropped silently, where SqlConnection throws
            // ArgumentException for a keyword it does not support.
            foreach (string key in src.Keys)
            {
                string value = Convert.ToString(src[key]);
                switch (key.ToLowerInvariant())
                {
                    case "data source": case "server": case "address": case "addr": case "network address":
                        dataSource = value;
                        string host = value.Trim();
                        if (host.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase)) host = host.Substring(4);
                        int comma = host.IndexOf(',');
                        if (comma >= 0)
                        {
                            pg.Port = int.Parse(host.Substring(comma + 1).Trim());
                            host = host.Substring(0, comma).Trim();
                        }
                        int slash = host.IndexOf('\\');
                        if (slash >= 0) host = host.Substring(0, slash);
                        if (host == "." || host == "" || host.StartsWith("(local", StringComparison.OrdinalIgnoreCase)) host = "localhost";
                        pg.Host = host;
                        break;
                    case "initial catalog": case "database":
                        database = value;
                        pg.Database = value;
                        break;
                    case "user id": case "uid": case "user":
                        pg.Username = value;
                        break;
                    case "password": case "pwd":
                        pg.Password = value;
                        break;
                    case "connect timeout": case "connection timeout": case "timeout":
                        pg.Timeout = int.Parse(value);
                        break;
                    case "pooling":
                        pg.Pooling = bool.Parse(value);
                        break;
                }
            }
            return pg.ConnectionString;
        }

        public override string Database => string.IsNullOrEmpty(_database) ? Inner.Database : _database;

        public override string DataSource => _dataSource;

        public override string ServerVersion => Inner.ServerVersion;

        public override int ConnectionTimeout => Inner.ConnectionTimeout;

        public override ConnectionState State => Inner.State;

        public override void Open() => Inner.Open();

        public override void Close() => Inner.Close();

        public override void ChangeDatabase(string databaseName)
        {
            Inner.ChangeDatabase(databaseName);
            _database = databaseName;
        }

        public override void EnlistTransaction(Transaction transaction) => Inner.EnlistTransaction(transaction);

        protected override DbTransaction BeginDbTransaction(System.Data.IsolationLevel isolationLevel)
            => new StandInTransaction(this, Inner.BeginTransaction(isolationLevel));

        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };

        protected override DbProviderFactory DbProviderFactory => StandInProviderFactory.Instance;

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
