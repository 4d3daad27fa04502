// Stand-in for System.Data.SqlClient.SqlCommand: runs the command on PostgreSQL (Npgsql) after
// TSqlRewriter has turned its T-SQL into PostgreSQL. Parameters of any type (SqlParameter too)
// are copied into Npgsql parameters when the command runs. Results are read in full before the
// reader is handed out, so one connection can hold several open readers, as with MARS.
// BACKUP DATABASE @p0 TO DISK=@p1 is carried out with pg_dump.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServer.StandIn
{
    public sealed class StandInCommand : DbCommand
    {
        readonly StandInParameterCollection _parameters = new StandInParameterCollection();

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection => _parameters;

        /// <summary>
        /// Gives an NpgsqlParameter, where SqlCommand gives a SqlParameter.
        /// </summary>
        protected override DbParameter CreateDbParameter() => new NpgsqlParameter();

        /// <summary>
        /// Does nothing, where SqlCommand prepares the statement on the server.
        /// </summary>
        public override void Prepare() { }

        /// <summary>
        /// Does nothing, so a running command is not stopped, unlike SqlCommand.Cancel.
        /// </summary>
        public override void Cancel() { }

        public override int ExecuteNonQuery()
        {
            // BACKUP DATABASE runs pg_dump on the client machine and writes a PostgreSQL
            // custom-format dump, not a SQL Server .bak file written by the server.
            if (TryBackup()) return -1;
            using (var cmd = Build())
            {
                int n = cmd.ExecuteNonQuery();
                CopyBack(cmd);
                return n;
            }
        }

        public override object ExecuteScalar()
        {
            using (var cmd = Build())
            {
                object v = cmd.ExecuteScalar();
                CopyBack(cmd);
                return v;
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            using (var cmd = Build())
            {
                StandInDataReader reader;
                // The Npgsql reader is disposed before the reader is returned, whereas a
                // SqlDataReader keeps fetching rows from the server while it is read.
                using (var inner = cmd.ExecuteReader())
                    reader = new StandInDataReader(inner);
                // Output parameters are set right away, where SqlCommand sets them only once its
                // reader is closed.
                CopyBack(cmd);
                // Only CloseConnection is taken from behavior; other flags such as SingleRow or
                // SequentialAccess, which SqlCommand honours, are ignored.
                if ((behavior & CommandBehavior.CloseConnection) != 0) reader.CloseOnClose = Connection;
                return reader;
            }
        }

        NpgsqlCommand Build()
        {
            var connection = Connection as StandInConnection
                ?? throw new InvalidOperationException("The command has no SqlServer.StandIn connection.");
            var cmd = new NpgsqlCommand(TSqlRewriter.Rewrite(CommandText), connection.Inner)
            {
                CommandType = CommandType,
                CommandTimeout = CommandTimeout,
                Transaction = (Transaction as StandInTransaction)?.Inner,
            };
            foreach (DbParameter p in _parameters) cmd.Parameters.Add(ToNpgsql(p));
            return cmd;
        }

        static NpgsqlParameter ToNpgsql(DbParameter p)
        {
            string name = (p.ParameterName ?? "").TrimStart('@');
            if (p is NpgsqlParameter np)
            {
                var c = np.Clone();
                c.ParameterName = name;
                if (c.Value == null) c.Value = DBNull.Value;
                return c;
            }
            // A null Value is sent as SQL NULL, where SQL Server fails the command because the
            // parameter was not supplied.
            object value = p.Value ?? DBNull.Value;
            var n = new NpgsqlParameter { ParameterName = name, Value = value, Direction = p.Direction };
            // A null SqlParameter reports String unless told otherwise; leave its type to the server.
            bool untypedNull = value is DBNull && (p.DbType == DbType.String || p.DbType == DbType.AnsiString);
            if (!untypedNull && p.DbType != DbType.Object) n.DbType = p.DbType;
            return n;
        }

        void CopyBack(NpgsqlCommand cmd)
        {
            for (int i = 0; i < _parameters.Count; i++)
            {
                var p = _parameters[i];
                if (p.Direction != ParameterDirection.Input) p.Value = cmd.Parameters[i].Value;
            }
        }

        static readonly Regex Backup = new Regex(@"^\s*BACKUP\s+DATABASE\s+(?<db>\S+)\s+TO\s+DISK\s*=\s*(?<file>.+?)\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        // BACKUP DATABASE db TO DISK=file: pg_dump (custom format) of that database into that file.
        bool TryBackup()
        {
            var m = Backup.Match(CommandText ?? "");
            if (!m.Success) return false;
            var connection = (StandInConnection)Connection;
            string db = Operand(m.Groups["db"].Value);
            string file = Operand(m.Groups["file"].Value);
            if (string.IsNullOrEmpty(db)) db = connection.Database;
            if (Path.DirectorySeparatorChar == '/') file = file.Replace('\\', '/');

            var pg = new NpgsqlConnectionStringBuilder(connection.NpgsqlConnectionString);
            var psi = new ProcessStartInfo("pg_dump",
                "-Fc -h " + Arg(pg.Host ?? "localhost") + " -p " + pg.Port + " -U " + Arg(pg.Username ?? Environment.UserName)
                + " -f " + Arg(file) + " " + Arg(db))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            };
            if (pg.Password != null) psi.EnvironmentVariables["PGPASSWORD"] = pg.Password;
            using (var proc = Process.Start(psi))
            {
                string err = proc.StandardError.ReadToEnd();
                proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                if (proc.ExitCode != 0) throw new InvalidOperationException("BACKUP DATABASE failed: " + err.Trim());
            }
            return true;
        }

        // @name, 'text', N'text' or [name]
        string Operand(string s)
        {
            s = s.Trim();
            if (s.StartsWith("@"))
            {
                int i = _parameters.IndexOf(s);
                object v = i < 0 ? null : _parameters[i].Value;
                return v == null || v is DBNull ? null : Convert.ToString(v);
            }
            if (s.StartsWith("N'", StringComparison.OrdinalIgnoreCase)) s = s.Substring(1);
            if (s.StartsWith("'") && s.EndsWith("'") && s.Length >= 2) return s.Substring(1, s.Length - 2).Replace("''", "'");
            if (s.StartsWith("[") && s.EndsWith("]")) return s.Substring(1, s.Length - 2);
            return s;
        }

        static string Arg(string s) => "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("$", "\\$").Replace("`", "\\`") + "\"";
    }

    // Holds parameters of any DbParameter type; names match with or without '@', ignoring case.
    public sealed class StandInParameterCollection : DbParameterCollection
    {
        readonly List<DbParameter> _list = new List<DbParameter>();

        static string Bare(string name) => (name ?? "").TrimStart('@');

        public override int Count => _list.Count;
        public override object SyncRoot => ((ICollection)_list).SyncRoot;

        public override int Add(object value) { _list.Add((DbParameter)value); return _list.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() => _list.Clear();
        public override bool Contains(object value) => _list.Contains((DbParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)_list).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => _list.GetEnumerator();
        public override int IndexOf(object value) => _list.IndexOf((DbParameter)value);
        public override int IndexOf(string parameterName)
            => _list.FindIndex(p => string.Equals(Bare(p.ParameterName), Bare(parameterName), StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => _list.Insert(index, (DbParameter)value);
        public override void Remove(object value) => _list.Remove((DbParameter)value);
        public override void RemoveAt(int index) => _list.RemoveAt(index);
        public override void RemoveAt(string parameterName) => _list.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => _list[index];
        protected override DbParameter GetParameter(string parameterName)
        {
            int i = IndexOf(parameterName);
            if (i < 0) throw new IndexOutOfRangeException("No parameter named " + parameterName);
            return _list[i];
        }
        protected override void SetParameter(int index, DbParameter value) => _list[index] = value;
        protected override void SetParameter(string parameterName, DbParameter value) => _list[IndexOf(parameterName)] = value;
    }
}
