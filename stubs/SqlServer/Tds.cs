// Stand-in for SQL Server (this machine cannot run SQL Server): the TDS 7.4 wire format, as far
// as System.Data.SqlClient needs it: packets, the response tokens, and typed RPC parameters.
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads and writes TDS messages, each split into packets with an 8-byte header.</summary>
    sealed class PacketStream
    {
        /// <summary>
        /// Messages are always cut into packets of at most 4096 bytes here, whereas SQL Server uses
        /// the packet size agreed at login.
        /// </summary>
        public const int PacketSize = 4096;
        readonly Stream s;
        byte packetId;

        public PacketStream(Stream s) { this.s = s; }

        /// <summary>Reads one whole message; null when the client has gone.</summary>
        public byte[] Read(out byte type, out bool reset)
        {
            var ms = new MemoryStream();
            type = 0;
            reset = false;
            while (true)
            {
                byte[] h = ReadExact(8);
                if (h == null) return null;
                type = h[0];
                reset |= (h[1] & 0x08) != 0;
                byte[] body = ReadExact(((h[2] << 8) | h[3]) - 8);
                if (body == null) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        byte[] ReadExact(int n)
        {
            var b = new byte[n];
            for (int got = 0; got < n;)
            {
                int k = s.Read(b, got, n - got);
                if (k <= 0) return null;
                got += k;
            }
            return b;
        }

        public void Write(byte type, byte[] data)
        {
            int off = 0;
            do
            {
                int n = Math.Min(PacketSize - 8, data.Length - off);
                bool last = off + n >= data.Length;
                int len = n + 8;
                var p = new byte[len];
                p[0] = type;
                p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)(len >> 8);
                p[3] = (byte)len;
                // Every packet on every connection carries the same session id, with its high byte
                // left 0, whereas SQL Server sends the id of that session.
                p[5] = 51;                 // SPID
                p[6] = ++packetId;
                Buffer.BlockCopy(data, off, p, 8, n);
                s.Write(p, 0, len);
                off += n;
            } while (off < data.Length);
            s.Flush();
        }
    }

    /// <summary>Builds the token stream of one response.</summary>
    sealed class TokenWriter
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1 general, case-insensitive
        public const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;
        public const ushort MORE = 0x01, ERROR = 0x02, COUNT = 0x10, ATTN = 0x20;

        readonly MemoryStream ms = new MemoryStream();
        readonly BinaryWriter w;
        int lastDone = -1;

        public TokenWriter() { w = new BinaryWriter(ms); }

        /// <summary>The tokens, with DONE_MORE cleared on the last DONE.</summary>
        public byte[] ToArray()
        {
            byte[] b = ms.ToArray();
            if (lastDone >= 0) b[lastDone] &= unchecked((byte)~MORE);
            return b;
        }

        public bool Empty { get { return ms.Length == 0; } }

        static void BVarchar(BinaryWriter b, string s) { b.Write((byte)s.Length); b.Write(Encoding.Unicode.GetBytes(s)); }
        static void UsVarchar(BinaryWriter b, string s) { b.Write((ushort)s.Length); b.Write(Encoding.Unicode.GetBytes(s)); }
        static void BVarbyte(BinaryWriter b, byte[] v) { b.Write((byte)v.Length); b.Write(v); }

        /// <summary>A token with a USHORT length before its body.</summary>
        void Token(byte token, Action<BinaryWriter> body)
        {
            var t = new MemoryStream();
            body(new BinaryWriter(t));
            w.Write(token);
            w.Write((ushort)t.Length);
            w.Write(t.ToArray());
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            Token(0xE3, b => { b.Write(type); BVarchar(b, newValue); BVarchar(b, oldValue); });
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            Token(0xE3, b => { b.Write(type); BVarbyte(b, newValue); BVarbyte(b, oldValue); });
        }

        public void LoginAck()
        {
            Token(0xAD, b =>
            {
                b.Write((byte)1);                              // T-SQL
                b.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
                BVarchar(b, "SQL Server stand-in");
                // The version bytes are a fixed value here, whereas SQL Server reports its own
                // name and build.
                b.Write(new byte[] { 11, 0, 0, 0 });
            });
        }

        public void Error(int number, byte severity, string message)
        {
            Token(0xAA, b =>
            {
                b.Write(number);
                b.Write((byte)1);
                b.Write(severity);
                UsVarchar(b, message.Length > 4000 ? message.Substring(0, 4000) : message);
                BVarchar(b, "standin");
                BVarchar(b, "");
                b.Write(1);
            });
        }

        public void Done(byte token, ushort status, ushort curCmd, long count)
        {
            w.Write(token);
            lastDone = (int)ms.Position;
            w.Write(status);
            w.Write(curCmd);
            w.Write(count);
        }

        public void ReturnStatus(int value) { w.Write((byte)0x79); w.Write(value); }

        public void ColMetadata(Result r)
        {
            w.Write((byte)0x81);
            w.Write((ushort)r.Columns.Count);
            foreach (Column c in r.Columns)
            {
                // Every column is reported as nullable with user type 0. Text and binary columns
                // are reported as 8000 bytes or MAX, whatever size the source column was declared
                // with, whereas SQL Server reports each column's own nullability and length.
                w.Write(0u);            // user type
                w.Write((ushort)0x0001); // nullable
                switch (c.Kind)
                {
                    case Kind.NVarChar: w.Write((byte)0xE7); w.Write((ushort)(c.Long ? 0xFFFF : 8000)); w.Write(Collation); break;
                    case Kind.VarBinary: w.Write((byte)0xA5); w.Write((ushort)(c.Long ? 0xFFFF : 8000)); break;
                    default: w.Write(FixedType(c.Kind)); w.Write(FixedLen(c.Kind)); break;
                }
                BVarchar(w, c.Name ?? "");
            }
        }

        static byte FixedType(Kind k)
        {
            switch (k)
            {
                case Kind.Bit: return 0x68;
                case Kind.Real: case Kind.Float: return 0x6D;
                case Kind.Guid: return 0x24;
                case Kind.DateTime: return 0x6F;
                default: return 0x26;   // INTN
            }
        }

        static byte FixedLen(Kind k)
        {
            switch (k)
            {
                case Kind.BigInt: case Kind.Float: case Kind.DateTime: return 8;
                case Kind.SmallInt: return 2;
                case Kind.TinyInt: case Kind.Bit: return 1;
                case Kind.Guid: return 16;
                default: return 4;
            }
        }

        public void Row(Result r, object[] row)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < row.Length; i++)
            {
                Column c = r.Columns[i];
                object v = row[i];
                if (c.Kind == Kind.NVarChar || c.Kind == Kind.VarBinary)
                {
                    byte[] data = v is DBNull ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
                    if (!c.Long) { w.Write((ushort)(data == null ? 0xFFFF : data.Length)); if (data != null) w.Write(data); continue; }
                    if (data == null) { w.Write(ulong.MaxValue); continue; }
                    w.Write((ulong)data.Length);
                    if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
                    w.Write(0);
                    continue;
                }
                if (v is DBNull) { w.Write((byte)0); continue; }
                w.Write(FixedLen(c.Kind));
                switch (c.Kind)
                {
                    case Kind.Int: w.Write((int)v); break;
                    case Kind.BigInt: w.Write((long)v); break;
                    case Kind.SmallInt: w.Write((short)v); break;
                    case Kind.TinyInt: w.Write((byte)v); break;
                    case Kind.Bit: w.Write((bool)v ? (byte)1 : (byte)0); break;
                    case Kind.Real: w.Write((float)v); break;
                    case Kind.Float: w.Write((double)v); break;
                    case Kind.Guid: w.Write(((Guid)v).ToByteArray()); break;
                    case Kind.DateTime:
                        DateTime d = (DateTime)v;
                        int days = (int)(d.Date - Epoch1900).TotalDays;
                        uint ticks = (uint)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                        if (ticks >= 300u * 86400) { days++; ticks = 0; }
                        w.Write(days);
                        w.Write(ticks);
                        break;
                }
            }
        }

        public static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);
    }

    /// <summary>Reads the fields of a client message.</summary>
    sealed class RequestReader
    {
        readonly byte[] b;
        public int Pos;

        public RequestReader(byte[] b, int pos = 0) { this.b = b; Pos = pos; }

        public bool More { get { return Pos < b.Length; } }
        public byte Peek() { return b[Pos]; }
        public byte U8() { return b[Pos++]; }
        public ushort U16() { Pos += 2; return BitConverter.ToUInt16(b, Pos - 2); }
        public int I32() { Pos += 4; return BitConverter.ToInt32(b, Pos - 4); }
        public uint U32() { Pos += 4; return BitConverter.ToUInt32(b, Pos - 4); }
        public ulong U64() { Pos += 8; return BitConverter.ToUInt64(b, Pos - 8); }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarchar() { return Unicode(U8()); }

        /// <summary>Skips the ALL_HEADERS block that TDS 7.2+ requests start with.</summary>
        public void SkipAllHeaders()
        {
            // The headers, including any transaction descriptor, are skipped unread, whereas SQL
            // Server uses them to place the request in the client's transaction.
            if (b.Length - Pos >= 4)
            {
                int total = BitConverter.ToInt32(b, Pos);
                if (total >= 4 && total <= b.Length - Pos) Pos += total;
            }
        }

        byte[] Plp()
        {
            ulong total = U64();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (uint n; (n = U32()) != 0;) ms.Write(Bytes((int)n), 0, (int)n);
            return ms.ToArray();
        }

        static readonly Encoding Ansi = Encoding.GetEncoding(1252);

        /// <summary>Reads TYPE_INFO and value of an RPC parameter; null for NULL.</summary>
        public object TypedValue()
        {
            byte t = U8();
            switch (t)
            {
                case 0x1F: return null;
                case 0x30: return (long)U8();
                case 0x32: return U8() != 0;
                case 0x34: return (long)(short)U16();
                case 0x38: return (long)I32();
                case 0x7F: return (long)U64();
                case 0x3B: return (double)BitConverter.ToSingle(Bytes(4), 0);
                case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                case 0x3D: return DateTime8();
                case 0x26: case 0x68: case 0x6D: case 0x24: case 0x6F: case 0x6E:   // INTN BITN FLTN GUID DATETIMN MONEYN
                {
                    U8();
                    int len = U8();
                    if (len == 0) return null;
                    switch (t)
                    {
                        case 0x26: return len == 1 ? U8() : len == 2 ? (short)U16() : len == 4 ? I32() : (long)U64();
                        case 0x68: return U8() != 0;
                        case 0x6D: return len == 4 ? BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
                        case 0x24: return new Guid(Bytes(16));
                        case 0x6F: return len == 8 ? DateTime8() : Epoch().AddDays(U16()).AddMinutes(U16());
                        default: return len == 4 ? I32() / 10000.0 : (((long)I32() << 32) | U32()) / 10000.0;
                    }
                }
                case 0x6A: case 0x6C:   // DECIMALN NUMERICN
                {
                    U8(); U8();
                    int scale = U8(), len = U8();
                    if (len == 0) return null;
                    bool positive = U8() == 1;
                    var mag = new BigInteger(Bytes(len - 1).Concat0());
                    // DECIMAL and NUMERIC values, like MONEY above, become double here, so values
                    // with many digits can lose precision, whereas SQL Server keeps them exact.
                    double d = (double)mag / Math.Pow(10, scale);
                    return positive ? d : -d;
                }
                case 0x28:   // DATE
                {
                    int len = U8();
                    return len == 0 ? null : (object)DateTime.MinValue.AddDays(U24());
                }
                case 0x2A:   // DATETIME2
                {
                    int scale = U8(), len = U8();
                    if (len == 0) return null;
                    var time = new BigInteger(Bytes(len - 3).Concat0());
                    long ticks = (long)(time * BigInteger.Pow(10, 7 - scale));
                    return DateTime.MinValue.AddDays(U24()).AddTicks(ticks);
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:   // n/var/char, var/binary
                {
                    int max = U16();
                    bool text = t != 0xA5 && t != 0xAD;
                    // The collation bytes sent with text parameters are skipped, and VARCHAR and
                    // CHAR text is always decoded as code page 1252, whereas SQL Server decodes by
                    // the collation that was sent.
                    if (text) Bytes(5);
                    byte[] data;
                    if (max == 0xFFFF) data = Plp();
                    else { int len = U16(); data = len == 0xFFFF ? null : Bytes(len); }
                    if (data == null) return null;
                    if (!text) return data;
                    return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                }
                case 0x22: case 0x23: case 0x63:   // IMAGE TEXT NTEXT
                {
                    I32();
                    if (t != 0x22) Bytes(5);
                    int len = I32();
                    if (len < 0) return null;
                    byte[] data = Bytes(len);
                    return t == 0x22 ? (object)data : t == 0x63 ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                }
                default:
                    // Parameter types not handled above, such as TIME or DATETIMEOFFSET, throw
                    // here, though SQL Server accepts them.
                    throw new NotSupportedException("parameter type 0x" + t.ToString("X2", CultureInfo.InvariantCulture) + " is not supported by the stand-in");
            }
        }

        int U24() { int v = b[Pos] | (b[Pos + 1] << 8) | (b[Pos + 2] << 16); Pos += 3; return v; }
        static DateTime Epoch() { return TokenWriter.Epoch1900; }
        DateTime DateTime8()
        {
            int days = I32();
            uint ticks = U32();
            return Epoch().AddDays(days).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0)));
        }
    }

    static class ByteExtensions
    {
        /// <summary>Appends a zero byte so BigInteger reads the little-endian bytes as unsigned.</summary>
        public static byte[] Concat0(this byte[] a) { var r = new byte[a.Length + 1]; Buffer.BlockCopy(a, 0, r, 0, a.Length); return r; }
    }
}
