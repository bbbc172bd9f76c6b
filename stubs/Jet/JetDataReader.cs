// Stand-in for the Jet OLE DB provider's data reader (OleDbDataReader): rows of Mono.Data.Sqlite's reader,
// each column given the CLR type of its declared Jet type and the name it was declared with.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Mono.Data.Sqlite;

namespace Jet
{
    public sealed class JetDataReader : DbDataReader
    {
        private readonly SqliteDataReader _reader;
        private readonly SqliteCommand _command;
        private readonly JetConnection _connection;
        private string[] _names;
        private Type[] _declared; // null for an expression column
        private Type[] _types;
        private bool _pending, _onRow; // the first row is read ahead to type expression columns
        private int _result;
        private static readonly ConcurrentDictionary<string, string[]> Origins = new ConcurrentDictionary<string, string[]>(); // declared names by query

        internal JetDataReader(SqliteDataReader reader, SqliteCommand command, JetConnection connection)
        {
            _reader = reader;
            _command = command;
            _connection = connection;
            connection.Readers.Add(this);
            Describe();
        }

        /// <summary>
        /// Column names as declared in their table. A column of a declared type gets its CLR type; an
        /// expression column the type of its first value, whole numbers as Int32 and date text as DateTime.
        /// </summary>
        private void Describe()
        {
            int n = _reader.VisibleFieldCount;
            _names = new string[n];
            _declared = new Type[n];
            _types = new Type[n];
            string key = _command.Connection.DataSource + "\n" + _command.CommandText + "\n" + _result++;
            string[] origins;
            if (!Origins.TryGetValue(key, out origins) || origins.Length != n)
                Origins[key] = origins = n == 0 ? new string[0] : _reader.GetSchemaTable().Rows.Cast<DataRow>().Take(n).Select(r => r["BaseColumnName"] as string).ToArray();
            for (int i = 0; i < n; i++)
            {
                _names[i] = _reader.GetName(i);
                _declared[i] = JetSql.ClrType(_reader.GetDataTypeName(i));
                if (_declared[i] != null && string.Equals(origins[i], _names[i], StringComparison.OrdinalIgnoreCase)) _names[i] = origins[i];
            }
            _pending = _onRow = n > 0 && _reader.Read();
            for (int i = 0; i < n; i++)
            {
                object v = _onRow ? GetValue(i) : DBNull.Value;
                _types[i] = _declared[i] ?? (v is DBNull ? _reader.GetFieldType(i) : v.GetType());
                if (_types[i] == typeof(long)) _types[i] = typeof(int);
            }
            _onRow = false;
        }

        public override object GetValue(int ordinal)
        {
            if (!_onRow) throw new InvalidOperationException("No data exists for the row/column.");
            object v = _reader.GetValue(ordinal);
            Type t = _declared[ordinal];
            if (t == null)
                return v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue ? (int)(long)v : JetSql.IsDate(v) ? (object)DateTime.Parse((string)v, CultureInfo.InvariantCulture) : v;
            if (v is DBNull || t.IsInstanceOfType(v)) return v;
            if (t == typeof(Guid)) return v is byte[] ? new Guid((byte[])v) : new Guid(v.ToString());
            if (t == typeof(byte[]) && v is string) return System.Text.Encoding.UTF8.GetBytes((string)v);
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }

        public override bool Read()
        {
            _onRow = _pending || _reader.Read();
            _pending = false;
            return _onRow;
        }

        public override bool NextResult()
        {
            bool more = _reader.NextResult();
            if (more) Describe();
            return more;
        }

        public override void Close()
        {
            _reader.Close();
            _command.Dispose();
            _connection.Readers.Remove(this);
        }

        /// <summary>A schema without keys, so DataTable.Load adds no constraints.</summary>
        public override DataTable GetSchemaTable()
        {
            var t = new DataTable("SchemaTable");
            foreach (string c in new[] { "ColumnName", "BaseColumnName", "BaseTableName" }) t.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "ColumnOrdinal", "ColumnSize" }) t.Columns.Add(c, typeof(int));
            t.Columns.Add("DataType", typeof(Type));
            foreach (string c in new[] { "AllowDBNull", "IsKey", "IsUnique", "IsAutoIncrement", "IsReadOnly", "IsRowVersion", "IsLong" }) t.Columns.Add(c, typeof(bool));
            for (int i = 0; i < _names.Length; i++)
                t.Rows.Add(_names[i], _names[i], "", i, -1, _types[i], true, false, false, false, false, false, false);
            return t;
        }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < _names.Length; i++)
                if (string.Equals(_names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int FieldCount { get { return _names.Length; } }
        public override int Depth { get { return 0; } }
        public override bool HasRows { get { return _pending || _onRow || _reader.HasRows; } }
        public override bool IsClosed { get { return _reader.IsClosed; } }
        public override int RecordsAffected { get { return _reader.RecordsAffected; } }
        public override string GetName(int ordinal) { return _names[ordinal]; }
        public override Type GetFieldType(int ordinal) { return _types[ordinal]; }
        /// <summary>
        /// Gives the CLR type's name, such as Int32 or String, whereas OleDbDataReader gives the
        /// OLE DB type name, such as DBTYPE_I4.
        /// </summary>
        public override string GetDataTypeName(int ordinal) { return _types[ordinal].Name; }
        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
        public override byte GetByte(int ordinal) { return (byte)GetValue(ordinal); }
        public override char GetChar(int ordinal) { return ((string)GetValue(ordinal))[0]; }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
        public override decimal GetDecimal(int ordinal) { return (decimal)GetValue(ordinal); }
        public override double GetDouble(int ordinal) { return (double)GetValue(ordinal); }
        public override float GetFloat(int ordinal) { return (float)GetValue(ordinal); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return (short)GetValue(ordinal); }
        public override int GetInt32(int ordinal) { return (int)GetValue(ordinal); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])GetValue(ordinal);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string s = (string)GetValue(ordinal);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }
    }
}
