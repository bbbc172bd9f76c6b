// Stand-in for SQL Server, one client connection: pre-login (no encryption), login with SQL
// authentication, SQL batches, RPC calls (sp_executesql with parameters, other procedures by name),
// transaction requests and attention, answered with the tokens SqlClient reads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    internal sealed class TdsConnection
    {
        private readonly SqlServerStandIn _server;
        private readonly TcpClient _client;
        private NetworkStream _stream;
        private SqlSession _session;
        private long _transactionId;

        public TdsConnection(SqlServerStandIn server, TcpClient client)
        {
            _server = server;
            _client = client;
        }

        public void Close()
        {
            _client.Close();
        }

        public void Run()
        {
            try
            {
                _stream = _client.GetStream();
                while (true)
                {
                    byte type, status;
                    byte[] message = Packets.Read(_stream, out type, out status);
                    if (message == null) break;
                    if ((status & 0x18) != 0 && _session != null) _session.Reset(); // a pooled connection reused
                    var w = new TdsWriter();
                    try
                    {
                        switch (type)
                        {
                            case 0x12: PreLogin(w); break;
                            case 0x10: if (!Login(message, w)) { Packets.Write(_stream, 4, w.ToArray()); return; } break;
                            case 0x01: Batch(message, w); break;
                            case 0x03: Rpc(message, w); break;
                            case 0x0E: Transaction(message, w); break;
                            case 0x06: w.Done(0xFD, 0x20, 0, 0); break;
                            default: return;
                        }
                    }
                    catch (Exception ex) when (_session != null && !(ex is System.IO.IOException))
                    {
                        // A request this server cannot read is answered with its error, not by hanging up.
                        w = new TdsWriter();
                        Error(w, new SqlError(50000, 16, ex.Message), 0xFD);
                    }
                    Packets.Write(_stream, 4, w.ToArray());
                }
            }
            catch (Exception) { } // the client has gone or sent what is not TDS: the connection ends
            finally
            {
                if (_session != null) _session.Dispose();
                _client.Close();
            }
        }

        /// <summary>Version, no encryption (ENCRYPT_NOT_SUP), no instance, no MARS.</summary>
        private static void PreLogin(TdsWriter w)
        {
            var options = new[] { new byte[] { 0, 14, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            var data = new List<byte>();
            for (int i = 0; i < options.Length; i++)
            {
                w.Byte((byte)i);
                w.Byte((byte)((offset + data.Count) >> 8));
                w.Byte((byte)(offset + data.Count));
                w.Byte(0);
                w.Byte((byte)options[i].Length);
                data.AddRange(options[i]);
            }
            w.Byte(0xFF);
            w.Bytes(data.ToArray());
        }

        /// <summary>LOGIN7: user name, password (each byte XOR 0xA5 with its nibbles swapped) and database.</summary>
        private bool Login(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            Func<int, string> field = at =>
            {
                r.Position = at;
                ushort offset = r.UShort(), length = r.UShort();
                r.Position = offset;
                return r.Chars(length);
            };
            string user = field(40), database = field(68);
            r.Position = 44;
            ushort passwordAt = r.UShort(), passwordLength = r.UShort();
            var password = new byte[passwordLength * 2];
            for (int i = 0; i < password.Length; i++)
            {
                int b = m[passwordAt + i] ^ 0xA5;
                password[i] = (byte)((b << 4 | b >> 4) & 0xFF);
            }
            bool integrated = (m[25] & 0x80) != 0;
            try
            {
                // Windows authentication always fails here with error 18452, while SQL Server can
                // accept it when the login is set up for it.
                if (integrated) throw new SqlError(18452, 14, "Login failed. The login is from an untrusted domain and cannot be used with Windows authentication.");
                _session = new SqlSession(_server, user, Encoding.Unicode.GetString(password), database);
            }
            catch (SqlError e)
            {
                Error(w, e, 0xFD);
                return false;
            }
            w.EnvChange(1, _session.Database, "master");
            w.Collation7();
            w.EnvChange(2, "us_english", "");
            // The packet size is always 4096 here and the size the client asks for in LOGIN7 is
            // never read, whereas SQL Server can agree to another size.
            w.EnvChange(4, Packets.Size.ToString(), Packets.Size.ToString());
            w.Sized(0xAD, a =>
            {
                a.Byte(1);
                // These version bytes are fixed whatever the client sends, unlike SQL Server,
                // which answers with the version it agreed to for the session.
                a.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                a.BVarChar("Microsoft SQL Server");
                a.Bytes(new byte[] { 11, 0, 0, 0 });
            });
            w.Done(0xFD, 0, 0, 0);
            return true;
        }

        private void Batch(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipHeaders();
            string sql = r.Chars((m.Length - r.Position) / 2);
            var results = new List<StatementResult>();
            SqlError error = Execute(sql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), results);
            Results(w, results, 0xFD, error == null);
            if (error != null) Error(w, error, 0xFD);
        }

        /// <summary>
        /// sp_executesql (procedure 10, or by name): its statement with the parameters after the
        /// declaration as variables; output parameters go back as return values. Any other procedure
        /// runs as EXEC with its parameters.
        /// </summary>
        private void Rpc(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipHeaders();
            ushort nameLength = r.UShort();
            // Procedure IDs other than 10 all become "?" here, while SQL Server also runs the
            // other system procedures sent by ID, such as sp_prepare and sp_execute.
            string procedure = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Chars(nameLength);
            r.UShort(); // option flags
            var names = new List<string>();
            var kinds = new List<Kind>();
            var outputs = new List<bool>();
            var values = new List<object>();
            while (!r.AtEnd && m[r.Position] != 0x80 && m[r.Position] != 0xFF)
            {
                names.Add(r.BVarChar());
                outputs.Add((r.Byte() & 1) != 0);
                Kind kind;
                values.Add(r.Value(out kind));
                kinds.Add(kind);
            }
            bool executesql = procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || procedure.EndsWith(".sp_executesql", StringComparison.OrdinalIgnoreCase);
            int first = executesql ? 2 : 0;
            var variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = first; i < names.Count; i++) variables[Named(names[i])] = values[i];
            string sql = executesql ? Convert.ToString(values[0])
                : "EXEC " + procedure + " " + string.Join(", ", Enumerable.Range(0, names.Count).Select(i => Named(names[i]) + " = " + Named(names[i])));
            var results = new List<StatementResult>();
            SqlError error = Execute(sql, variables, results);
            Results(w, results, 0xFF, true);
            if (error != null) Error(w, error, 0xFF);
            w.Byte(0x79);
            w.Int(error == null ? 0 : -6);
            for (int i = first; i < names.Count; i++)
            {
                if (!outputs[i]) continue;
                w.Byte(0xAC);
                w.UShort(i);
                w.BVarChar(Named(names[i]));
                w.Byte(1);
                w.Int(0);
                w.UShort(0x09);
                w.TypeInfo(kinds[i]);
                w.Value(kinds[i], Cast(variables[Named(names[i])], kinds[i]));
            }
            w.Done(0xFE, error == null ? 0 : 0x02, 0, 0);
        }

        private static string Named(string name) { return name.StartsWith("@", StringComparison.Ordinal) ? name : "@" + name; }

        /// <summary>An output variable as its parameter's kind (SQLite gives whole numbers as Int64).</summary>
        private static object Cast(object v, Kind kind)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            switch (kind)
            {
                case Kind.NVarChar: return Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                case Kind.Guid: return v is Guid ? v : new Guid(v.ToString());
                case Kind.DateTime: return v is DateTime ? v : DateTime.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                case Kind.VarBinary: return v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString());
                default: return v;
            }
        }

        /// <summary>TM_BEGIN_XACT (5), TM_COMMIT_XACT (7), TM_ROLLBACK_XACT (8) with their ENVCHANGE.</summary>
        private void Transaction(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipHeaders();
            // The isolation level and transaction name that follow the request type are never
            // read, so they have no effect here, unlike on SQL Server.
            ushort request = r.UShort();
            byte[] descriptor = BitConverter.GetBytes(_transactionId);
            try
            {
                if (request == 5)
                {
                    _session.Begin();
                    descriptor = BitConverter.GetBytes(++_transactionId);
                    w.EnvChangeBytes(8, descriptor, new byte[0]);
                }
                else if (request == 7 || request == 8)
                {
                    if (request == 7) _session.Commit(); else _session.Rollback();
                    w.EnvChangeBytes((byte)(request == 7 ? 9 : 10), new byte[0], descriptor);
                }
                else throw new SqlError(50000, 16, "Transaction request " + request + " is not supported.");
                w.Done(0xFD, 0, 0, 0);
            }
            catch (SqlError e)
            {
                Error(w, e, 0xFD);
            }
        }

        /// <summary>Runs a batch; its error, if any, with the database change told either way.</summary>
        private SqlError Execute(string sql, Dictionary<string, object> variables, List<StatementResult> results)
        {
            string database = _session.Database;
            try
            {
                _session.Execute(sql, variables, results);
                return null;
            }
            catch (SqlError e)
            {
                return e;
            }
            catch (Exception e)
            {
                return new SqlError(50000, 16, e.Message);
            }
            finally
            {
                if (_session.Database != database) _pendingDatabase = database;
            }
        }

        private string _pendingDatabase;

        private void Results(TdsWriter w, List<StatementResult> results, byte done, bool last)
        {
            if (_pendingDatabase != null)
            {
                w.EnvChange(1, _session.Database, _pendingDatabase);
                _pendingDatabase = null;
            }
            for (int i = 0; i < results.Count; i++)
            {
                StatementResult s = results[i];
                if (s.Columns != null)
                {
                    w.ColumnMetadata(s.Columns);
                    foreach (object[] row in s.Rows) w.Row(s.Columns, row);
                }
                int status = (s.Count >= 0 ? 0x10 : 0) | (i < results.Count - 1 || !last || done == 0xFF ? 0x01 : 0);
                w.Done(done, status, s.Command, Math.Max(0, s.Count));
            }
            if (results.Count == 0 && last && done == 0xFD) w.Done(0xFD, 0, 0, 0);
        }

        private static void Error(TdsWriter w, SqlError e, byte done)
        {
            // The state is always 1 here, where SQL Server sends the state the error was raised
            // with.
            w.Message(0xAA, e.Number, 1, e.Severity, e.Message, SqlServerStandIn.ServerName);
            w.Done(done, 0x02, 0, 0);
        }
    }
}
