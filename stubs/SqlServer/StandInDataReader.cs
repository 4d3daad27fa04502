// Stand-in for System.Data.SqlClient.SqlDataReader: every result set of a PostgreSQL command, read
// in full. Typed getters convert as SQL Server's types would have come back (PostgreSQL's count and
// sum give bigint or numeric where SQL Server gives int or float). Names match ignoring case, since
// PostgreSQL lowers unquoted aliases.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;

namespace SqlServer.StandIn
{
    /// <summary>
    /// Unlike SqlDataReader, which streams rows, the constructor copies every result set that has
    /// columns, rows included, before any caller reads. When there are no such sets, it adds one
    /// empty placeholder set so that FieldCount and Read still work. _set and _row index this copy,
    /// and NextResult and the getters work only on it. Close only sets a flag and closes
    /// CloseOnClose, so Read keeps working after Close, where SqlDataReader throws.
    /// </summary>
    public sealed class StandInDataReader : DbDataReader
    {
        sealed class ResultSet
        {
            public string[] Names;
            public Type[] Types;
            public string[] TypeNames;
            public readonly List<object[]> Rows = new List<object[]>();
        }

        readonly List<ResultSet> _sets = new List<ResultSet>();
        readonly int _recordsAffected;
        int _set;
        int _row = -1;
        bool _closed;
        internal DbConnection CloseOnClose;

        internal StandInDataReader(DbDataReader inner)
        {
            do
            {
                if (inner.FieldCount == 0) continue;
                var rs = new ResultSet
                {
                    Names = new string[inner.FieldCount],
                    Types = new Type[inner.FieldCount],
                    TypeNames = new string[inner.FieldCount],
                };
                for (int i = 0; i < inner.FieldCount; i++)
                {
                    rs.Names[i] = inner.GetName(i);
                    rs.Types[i] = inner.GetFieldType(i);
                    rs.TypeNames[i] = inner.GetDataTypeName(i);
                }
                while (inner.Read())
                {
                    var values = new object[inner.FieldCount];
                    inner.GetValues(values);
                    rs.Rows.Add(values);
                }
                _sets.Add(rs);
            } while (inner.NextResult());
            _recordsAffected = inner.RecordsAffected;
            if (_sets.Count == 0) _sets.Add(new ResultSet { Names = new string[0], Types = new Type[0], TypeNames = new string[0] });
        }

        ResultSet Set => _sets[_set];

        object[] Row
        {
            get
            {
                if (_row < 0 || _row >= Set.Rows.Count) throw new InvalidOperationException("No current row.");
                return Set.Rows[_row];
            }
        }

        public override int FieldCount => Set.Names.Length;
        public override bool HasRows => Set.Rows.Count > 0;
        public override bool IsClosed => _closed;
        public override int RecordsAffected => _recordsAffected;
        public override int Depth => 0;

        public override bool Read() => ++_row < Set.Rows.Count;

        /// <summary>Column names, positions and types, as DataTable.Load reads them.</summary>
        public override System.Data.DataTable GetSchemaTable()
        {
            // Has far fewer columns than SqlDataReader's schema table, and every row reports
            // ColumnSize -1, AllowDBNull true and the column name as BaseColumnName.
            var table = new System.Data.DataTable("SchemaTable");
            table.Columns.Add("ColumnName", typeof(string));
            table.Columns.Add("ColumnOrdinal", typeof(int));
            table.Columns.Add("ColumnSize", typeof(int));
            table.Columns.Add("DataType", typeof(Type));
            foreach (string flag in new[] { "AllowDBNull", "IsKey", "IsUnique", "IsAutoIncrement", "IsReadOnly", "IsRowVersion", "IsLong", "IsHidden", "IsExpression", "IsAliased", "IsIdentity" })
                table.Columns.Add(flag, typeof(bool));
            foreach (string name in new[] { "BaseColumnName", "BaseTableName", "BaseSchemaName", "BaseCatalogName", "BaseServerName" })
                table.Columns.Add(name, typeof(string));
            for (int i = 0; i < FieldCount; i++)
                table.Rows.Add(GetName(i), i, -1, GetFieldType(i), true, false, false, false, false, false, false, false, false, false, false, GetName(i));
            return table;
        }

        public override bool NextResult()
        {
            if (_set + 1 >= _sets.Count) return false;
            _set++;
            _row = -1;
            return true;
        }

        public override void Close()
        {
            _closed = true;
            CloseOnClose?.Close();
        }

        public override string GetName(int ordinal) => Set.Names[ordinal];
        public override Type GetFieldType(int ordinal) => Set.Types[ordinal];
        public override string GetDataTypeName(int ordinal) => Set.TypeNames[ordinal];

        public override int GetOrdinal(string name)
        {
            int i = Array.IndexOf(Set.Names, name);
            if (i >= 0) return i;
            for (i = 0; i < Set.Names.Length; i++)
                if (string.Equals(Set.Names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public override object GetValue(int ordinal) => Row[ordinal];

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            Array.Copy(Row, values, n);
            return n;
        }

        public override bool IsDBNull(int ordinal) => Row[ordinal] is DBNull;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));

        static readonly IFormatProvider Inv = CultureInfo.InvariantCulture;

        /// <summary>
        /// These go through Convert, so reading a bigint column with GetInt32 works here, where
        /// SqlDataReader throws InvalidCastException when the stored type differs from the
        /// getter's.
        /// </summary>
        public override bool GetBoolean(int ordinal) => Convert.ToBoolean(Row[ordinal], Inv);
        public override byte GetByte(int ordinal) => Convert.ToByte(Row[ordinal], Inv);
        public override char GetChar(int ordinal) => Convert.ToChar(Row[ordinal], Inv);
        public override short GetInt16(int ordinal) => Convert.ToInt16(Row[ordinal], Inv);
        public override int GetInt32(int ordinal) => Convert.ToInt32(Row[ordinal], Inv);
        public override long GetInt64(int ordinal) => Convert.ToInt64(Row[ordinal], Inv);
        public override float GetFloat(int ordinal) => Convert.ToSingle(Row[ordinal], Inv);
        public override double GetDouble(int ordinal) => Convert.ToDouble(Row[ordinal], Inv);
        public override decimal GetDecimal(int ordinal) => Convert.ToDecimal(Row[ordinal], Inv);
        public override string GetString(int ordinal) => Row[ordinal] as string ?? Convert.ToString(Row[ordinal], Inv);

        public override DateTime GetDateTime(int ordinal)
        {
            object v = Row[ordinal];
            return v is DateTimeOffset o ? o.DateTime : Convert.ToDateTime(v, Inv);
        }

        public override Guid GetGuid(int ordinal)
        {
            object v = Row[ordinal];
            return v is Guid g ? g : Guid.Parse(Convert.ToString(v, Inv));
        }

        public override T GetFieldValue<T>(int ordinal)
        {
            object v = Row[ordinal];
            if (v is T t) return t;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            // A DBNull gives default(T) here, where SqlDataReader throws SqlNullValueException for
            // a value type.
            if (v is DBNull) return default(T);
            return (T)Convert.ChangeType(v, type, Inv);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var data = (byte[])Row[ordinal];
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string data = GetString(ordinal);
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
    }
}
