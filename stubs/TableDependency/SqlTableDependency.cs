// Stand-in for SqlTableDependency<T> (TableDependency.SqlClient), which reports row changes in a
// SQL Server table. SQL Server's change notifications can't be had here, so this polls the table
// that T names through the SQL Server stand-in's ADO.NET provider (invariant name
// "SqlServer.StandIn", registered in App.config) about once a second, compares each row with the
// previous snapshot by its ID column and raises OnChanged with Insert (new ID) or Update (changed
// values), the entity filled from the row. Deleted rows are not reported.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using TableDependency.SqlClient.Base.Enums;
using TableDependency.SqlClient.Base.EventArgs;

namespace TableDependency.SqlClient
{
    public class SqlTableDependency<T> : IDisposable where T : class, new()
    {
        private const string ProviderName = "SqlServer.StandIn";
        private const int PollMilliseconds = 1000;

        private readonly string connectionString;
        private readonly string tableName;
        private readonly ManualResetEvent stopSignal = new ManualResetEvent(false);
        private Thread poller;
        private int commandTimeout;
        private Dictionary<object, object[]> snapshot;

        public event EventHandler<RecordChangedEventArgs<T>> OnChanged;

        public SqlTableDependency(string connectionString)
        {
            this.connectionString = connectionString;
            tableName = TableName();
        }

        /// <summary>
        /// Takes the first snapshot (no events), then polls on a background thread until Stop.
        /// timeOut becomes the command timeout in seconds; watchDogTimeOut has no use when polling.
        /// </summary>
        public void Start(int timeOut = 120, int watchDogTimeOut = 180)
        {
            if (poller != null)
                throw new InvalidOperationException("Already started.");
            commandTimeout = timeOut;
            snapshot = ReadTable(out _);
            stopSignal.Reset();
            poller = new Thread(Poll) { IsBackground = true, Name = "SqlTableDependency " + typeof(T).Name };
            poller.Start();
        }

        public void Stop()
        {
            var thread = poller;
            if (thread == null)
                return;
            stopSignal.Set();
            if (thread != Thread.CurrentThread)
                thread.Join();
            poller = null;
        }

        public void Dispose()
        {
            Stop();
        }

        private void Poll()
        {
            while (!stopSignal.WaitOne(PollMilliseconds))
            {
                try
                {
                    string[] columns;
                    var current = ReadTable(out columns);
                    var previous = snapshot;
                    snapshot = current;
                    foreach (var row in current)
                    {
                        object[] old;
                        ChangeType change;
                        if (!previous.TryGetValue(row.Key, out old))
                            change = ChangeType.Insert;
                        else if (!SameValues(old, row.Value))
                            change = ChangeType.Update;
                        else
                            continue;
                        OnChanged?.Invoke(this, new RecordChangedEventArgs<T>(change, ToEntity(columns, row.Value)));
                    }
                }
                catch (Exception)
                {
                    // A failed poll (database unreachable, or a handler that throws) is dropped;
                    // the next poll compares against the last snapshot that was read.
                }
            }
        }

        /// <summary>T's [Table] name (with its schema, when given) or else T's class name, bracketed.</summary>
        private static string TableName()
        {
            string name = typeof(T).Name, schema = null;
            foreach (var attribute in typeof(T).GetCustomAttributes(true))
            {
                if (attribute.GetType().Name != "TableAttribute")
                    continue;
                name = attribute.GetType().GetProperty("Name")?.GetValue(attribute) as string ?? name;
                schema = attribute.GetType().GetProperty("Schema")?.GetValue(attribute) as string;
            }
            return (string.IsNullOrEmpty(schema) ? "" : "[" + schema + "].") + "[" + name + "]";
        }

        /// <summary>Reads every row of the table, keyed by its ID column.</summary>
        private Dictionary<object, object[]> ReadTable(out string[] columns)
        {
            var factory = DbProviderFactories.GetFactory(ProviderName);
            using (var connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT * FROM " + tableName;
                    command.CommandTimeout = commandTimeout;
                    using (var reader = command.ExecuteReader())
                    {
                        columns = new string[reader.FieldCount];
                        int key = -1;
                        for (int i = 0; i < columns.Length; i++)
                        {
                            columns[i] = reader.GetName(i);
                            if (string.Equals(columns[i], "ID", StringComparison.OrdinalIgnoreCase))
                                key = i;
                        }
                        if (key < 0)
                            throw new InvalidOperationException("Table " + tableName + " has no ID column.");

                        var rows = new Dictionary<object, object[]>();
                        while (reader.Read())
                        {
                            var values = new object[columns.Length];
                            reader.GetValues(values);
                            rows[values[key]] = values;
                        }
                        return rows;
                    }
                }
            }
        }

        private static bool SameValues(object[] a, object[] b)
        {
            if (a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
                if (!StructuralComparisons.StructuralEqualityComparer.Equals(a[i], b[i]))
                    return false;
            return true;
        }

        /// <summary>
        /// A new T with each public settable scalar property taken from the column of the same
        /// name (any case); DBNull becomes null. Navigation properties are left as T sets them.
        /// </summary>
        private static T ToEntity(string[] columns, object[] values)
        {
            var entity = new T();
            var properties = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0 && IsScalar(p.PropertyType));
            foreach (var property in properties)
            {
                int i = Array.FindIndex(columns, c => string.Equals(c, property.Name, StringComparison.OrdinalIgnoreCase));
                if (i < 0)
                    continue;
                property.SetValue(entity, Convert(values[i], property.PropertyType));
            }
            return entity;
        }

        private static bool IsScalar(Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]);
        }

        private static object Convert(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return Enum.ToObject(target, value);
            if (target == typeof(Guid))
                return new Guid(value.ToString());
            return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
