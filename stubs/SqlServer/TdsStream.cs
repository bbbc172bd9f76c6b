// Stand-in for SQL Server, wire side: the TDS 7.4 packets, tokens and value encodings that Mono's
// System.Data.SqlClient exchanges with a server (reading requests, writing responses).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    /// <summary>The column and parameter types this server sends; strings and binaries go as MAX types.</summary>
    public enum Kind { TinyInt, SmallInt, Int, BigInt, Bit, Real, Float, Money, DateTime, Guid, NVarChar, VarBinary }

    public sealed class Column
    {
        public string Name;
        public Kind Kind;
    }

    /// <summary>One message: the packets of a request joined, or a response split into packets.</summary>
    internal static class Packets
    {
        public const int Size = 4096;

        /// <summary>Reads packets up to the end of message; null when the client has gone.</summary>
        public static byte[] Read(NetworkStream s, out byte type, out byte status)
        {
            var body = new MemoryStream();
            type = 0; status = 0;
            byte first = 0;
            while (true)
            {
                byte[] header = Exactly(s, 8);
                if (header == null) return null;
                if (body.Length == 0) first = header[1];
                type = header[0];
                status = header[1];
                int length = header[2] << 8 | header[3];
                byte[] data = Exactly(s, length - 8);
                if (data == null) return null;
                body.Write(data, 0, data.Length);
                if ((status & 1) != 0) break;
            }
            status = first;
            return body.ToArray();
        }

        private static byte[] Exactly(NetworkStream s, int n)
        {
            var b = new byte[n];
            for (int read = 0; read < n;)
            {
                int k;
                try { k = s.Read(b, read, n - read); }
                catch (IOException) { return null; }
                if (k <= 0) return null;
                read += k;
            }
            return b;
        }

        public static void Write(NetworkStream s, byte type, byte[] message)
        {
            int offset = 0, id = 1;
            do
            {
                int n = Math.Min(Size - 8, message.Length - offset);
                bool last = offset + n >= message.Length;
                var p = new byte[n + 8];
                p[0] = type;
                p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8);
                p[3] = (byte)(n + 8);
                // The SPID bytes of the header stay zero, whereas SQL Server puts the session's
                // process ID there.
                p[6] = (byte)id++;
                Buffer.BlockCopy(message, offset, p, 8, n);
                s.Write(p, 0, p.Length);
                offset += n;
            } while (offset < message.Length);
        }
    }

    /// <summary>Reads the fields of a request, little-endian as TDS sends them.</summary>
    internal sealed class TdsReader
    {
        private readonly byte[] _b;
        public int Position;

        public TdsReader(byte[] b) { _b = b; }
        public bool AtEnd { get { return Position >= _b.Length; } }
        public byte Byte() { return _b[Position++]; }
        public ushort UShort() { Position += 2; return BitConverter.ToUInt16(_b, Position - 2); }
        public uint UInt() { Position += 4; return BitConverter.ToUInt32(_b, Position - 4); }
        public ulong ULong() { Position += 8; return BitConverter.ToUInt64(_b, Position - 8); }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(_b, Position, r, 0, n); Position += n; return r; }
        public string Chars(int n) { Position += 2 * n; return Encoding.Unicode.GetString(_b, Position - 2 * n, 2 * n); }
        public string BVarChar() { return Chars(Byte()); }

        /// <summary>Skips ALL_HEADERS at the start of a batch, RPC or transaction request.</summary>
        public void SkipHeaders() { int at = Position; Position = at + (int)UInt(); }

        /// <summary>A parameter's TYPE_INFO and value, as a CLR value and the kind it is returned as.</summary>
        public object Value(out Kind kind)
        {
            byte type = Byte();
            switch (type)
            {
                case 0x26: { byte len = Byte(); kind = len == 1 ? Kind.TinyInt : len == 2 ? Kind.SmallInt : len == 4 ? Kind.Int : Kind.BigInt; return Fixed(Byte(), kind); }
                case 0x30: kind = Kind.TinyInt; return Fixed(1, kind);
                case 0x34: kind = Kind.SmallInt; return Fixed(2, kind);
                case 0x38: kind = Kind.Int; return Fixed(4, kind);
                case 0x7F: kind = Kind.BigInt; return Fixed(8, kind);
                case 0x32: kind = Kind.Bit; return Fixed(1, kind);
                case 0x68: Byte(); kind = Kind.Bit; return Fixed(Byte(), kind);
                case 0x3B: kind = Kind.Real; return Fixed(4, kind);
                case 0x3E: kind = Kind.Float; return Fixed(8, kind);
                case 0x6D: { Byte(); int len = Byte(); kind = len == 4 ? Kind.Real : Kind.Float; return Fixed(len, kind); }
                case 0x3C: kind = Kind.Money; return Fixed(8, kind);
                case 0x7A: kind = Kind.Money; return Fixed(4, kind);
                case 0x6E: Byte(); kind = Kind.Money; return Fixed(Byte(), kind);
                case 0x3D: kind = Kind.DateTime; return Fixed(8, kind);
                case 0x3A: kind = Kind.DateTime; return Fixed(4, kind);
                case 0x6F: Byte(); kind = Kind.DateTime; return Fixed(Byte(), kind);
                case 0x24: Byte(); kind = Kind.Guid; return Fixed(Byte(), kind);
                // Decimal and numeric parameters are taken as Kind.Money, so an output one goes
                // back as money with four decimal places, not with its declared precision and
                // scale as SQL Server returns it.
                case 0x6A: case 0x6C:
                    {
                        Byte(); Byte(); byte scale = Byte();
                        kind = Kind.Money;
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        bool positive = Byte() == 1;
                        var m = new byte[16];
                        Buffer.BlockCopy(Bytes(len - 1), 0, m, 0, len - 1);
                        return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !positive, scale);
                    }
                // Date, time, datetime2 and datetimeoffset parameters all count as Kind.DateTime,
                // so as output parameters they come back as datetime rounded to 1/300 second, not
                // as their declared type as on SQL Server.
                case 0x28: { kind = Kind.DateTime; int len = Byte(); return len == 0 ? (object)DBNull.Value : Days3(); }
                case 0x2A: case 0x29: case 0x2B:
                    {
                        byte scale = Byte();
                        kind = Kind.DateTime;
                        int len = Byte();
                        if (len == 0) return DBNull.Value;
                        int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        ulong units = 0;
                        for (int i = 0; i < timeLen; i++) units |= (ulong)Byte() << (8 * i);
                        var time = TimeSpan.FromTicks((long)(units * (ulong)Math.Pow(10, 7 - scale)));
                        DateTime date = type == 0x29 ? new DateTime(1900, 1, 1) : Days3();
                        if (type == 0x2B) UShort(); // offset: kept as the UTC value
                        return date + time;
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                    {
                        ushort max = UShort();
                        Bytes(5); // collation
                        kind = Kind.NVarChar;
                        byte[] raw = max == 0xFFFF ? Plp() : Short();
                        if (raw == null) return DBNull.Value;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(raw) : Encoding.GetEncoding(1252).GetString(raw);
                    }
                case 0xA5: case 0xAD:
                    {
                        ushort max = UShort();
                        kind = Kind.VarBinary;
                        return (object)(max == 0xFFFF ? Plp() : Short()) ?? DBNull.Value;
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        UInt();
                        if (type != 0x22) Bytes(5);
                        kind = type == 0x22 ? Kind.VarBinary : Kind.NVarChar;
                        uint len = UInt();
                        if (len == 0xFFFFFFFF) return DBNull.Value;
                        byte[] raw = Bytes((int)len);
                        return type == 0x22 ? raw : type == 0x63 ? Encoding.Unicode.GetString(raw) : (object)Encoding.GetEncoding(1252).GetString(raw);
                    }
                default:
                    // Types such as xml, sql_variant, user-defined types and table-valued
                    // parameters end here, though SQL Server accepts them.
                    throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported.");
            }
        }

        private object Fixed(int len, Kind kind)
        {
            if (len == 0) return DBNull.Value;
            switch (kind)
            {
                case Kind.TinyInt: return Byte();
                case Kind.SmallInt: return (short)UShort();
                case Kind.Int: return (int)UInt();
                case Kind.BigInt: return (long)ULong();
                case Kind.Bit: return Byte() != 0;
                case Kind.Real: return BitConverter.ToSingle(Bytes(4), 0);
                case Kind.Float: return BitConverter.ToDouble(Bytes(8), 0);
                case Kind.Money:
                    if (len == 4) return (int)UInt() / 10000m;
                    long high = (int)UInt();
                    return ((high << 32) | UInt()) / 10000m;
                case Kind.DateTime:
                    if (len == 4) return new DateTime(1900, 1, 1).AddDays(UShort()).AddMinutes(UShort());
                    int days = (int)UInt();
                    return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(UInt() / 0.3));
                default: return new Guid(Bytes(16));
            }
        }

        private DateTime Days3() { int d = Byte() | Byte() << 8 | Byte() << 16; return new DateTime(1, 1, 1).AddDays(d); }

        private byte[] Short()
        {
            ushort len = UShort();
            return len == 0xFFFF ? null : Bytes(len);
        }

        private byte[] Plp()
        {
            ulong total = ULong();
            if (total == ulong.MaxValue) return null;
            var m = new MemoryStream();
            for (uint chunk; (chunk = UInt()) != 0;) m.Write(Bytes((int)chunk), 0, (int)chunk);
            return m.ToArray();
        }
    }

    /// <summary>Builds a response message token by token.</summary>
    internal sealed class TdsWriter
    {
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS
        private readonly MemoryStream _m = new MemoryStream();

        public byte[] ToArray() { return _m.ToArray(); }
        public void Byte(byte b) { _m.WriteByte(b); }
        public void Bytes(byte[] b) { _m.Write(b, 0, b.Length); }
        public void UShort(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
        public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
        public void Long(long v) { Bytes(BitConverter.GetBytes(v)); }
        public void BVarChar(string s) { s = s ?? ""; Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s = s ?? ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>A token whose body starts with its USHORT length.</summary>
        public void Sized(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            byte[] b = inner.ToArray();
            Byte(token);
            UShort(b.Length);
            Bytes(b);
        }

        public void EnvChange(byte type, string now, string before)
        {
            Sized(0xE3, w => { w.Byte(type); w.BVarChar(now); w.BVarChar(before); });
        }

        public void EnvChangeBytes(byte type, byte[] now, byte[] before)
        {
            Sized(0xE3, w => { w.Byte(type); w.Byte((byte)now.Length); w.Bytes(now); w.Byte((byte)before.Length); w.Bytes(before); });
        }

        public void Collation7() { EnvChangeBytes(7, Collation, new byte[0]); }

        public void Message(byte token, int number, byte state, byte severity, string text, string server)
        {
            // The procedure name is always empty and the line number always 1, where SQL Server
            // reports the procedure and line the message came from.
            Sized(token, w => { w.Int(number); w.Byte(state); w.Byte(severity); w.UsVarChar(text); w.BVarChar(server); w.BVarChar(""); w.Int(1); });
        }

        public void Done(byte token, int status, int command, long count)
        {
            Byte(token);
            UShort(status);
            UShort(command);
            Long(count);
        }

        public void TypeInfo(Kind k)
        {
            switch (k)
            {
                case Kind.TinyInt: Byte(0x26); Byte(1); break;
                case Kind.SmallInt: Byte(0x26); Byte(2); break;
                case Kind.Int: Byte(0x26); Byte(4); break;
                case Kind.BigInt: Byte(0x26); Byte(8); break;
                case Kind.Bit: Byte(0x68); Byte(1); break;
                case Kind.Real: Byte(0x6D); Byte(4); break;
                case Kind.Float: Byte(0x6D); Byte(8); break;
                case Kind.Money: Byte(0x6E); Byte(8); break;
                case Kind.DateTime: Byte(0x6F); Byte(8); break;
                case Kind.Guid: Byte(0x24); Byte(16); break;
                // Every string column and parameter carries this same fixed collation, where SQL
                // Server sends each column's own.
                case Kind.NVarChar: Byte(0xE7); UShort(0xFFFF); Bytes(Collation); break;
                default: Byte(0xA5); UShort(0xFFFF); break;
            }
        }

        public void ColumnMetadata(IList<Column> columns)
        {
            Byte(0x81);
            UShort(columns.Count);
            foreach (Column c in columns)
            {
                Int(0);
                // The same user type and flags go with every column here, where SQL Server sets
                // them per column, for example clearing nullable on a NOT NULL column.
                UShort(0x09); // nullable, updatable unknown
                TypeInfo(c.Kind);
                BVarChar(c.Name);
            }
        }

        public void Row(IList<Column> columns, object[] values)
        {
            Byte(0xD1);
            for (int i = 0; i < columns.Count; i++) Value(columns[i].Kind, values[i]);
        }

        public void Value(Kind k, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (k == Kind.NVarChar || k == Kind.VarBinary)
            {
                if (isNull) { Long(-1); return; }
                byte[] b = k == Kind.NVarChar ? Encoding.Unicode.GetBytes((string)v) : (byte[])v;
                Long(b.Length);
                if (b.Length > 0) { Int(b.Length); Bytes(b); }
                Int(0);
                return;
            }
            if (isNull) { Byte(0); return; }
            switch (k)
            {
                case Kind.TinyInt: Byte(1); Byte(Convert.ToByte(v)); break;
                case Kind.SmallInt: Byte(2); UShort(Convert.ToInt16(v)); break;
                case Kind.Int: Byte(4); Int(Convert.ToInt32(v)); break;
                case Kind.BigInt: Byte(8); Long(Convert.ToInt64(v)); break;
                case Kind.Bit: Byte(1); Byte((byte)(Convert.ToBoolean(v) ? 1 : 0)); break;
                case Kind.Real: Byte(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); break;
                case Kind.Float: Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); break;
                case Kind.Money:
                    long m = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                    Byte(8); Int((int)(m >> 32)); Int((int)m);
                    break;
                case Kind.DateTime:
                    var d = (DateTime)v;
                    long ticks = (long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
                    int days = (d.Date - new DateTime(1900, 1, 1)).Days;
                    if (ticks >= 300L * 86400) { ticks = 0; days++; }
                    Byte(8); Int(days); Int((int)ticks);
                    break;
                default: Byte(16); Bytes(((Guid)v).ToByteArray()); break;
            }
        }
    }
}
