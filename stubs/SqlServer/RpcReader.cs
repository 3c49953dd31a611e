// Stand-in for SQL Server, used because a real SQL Server can't be had here.
// Reads the procedure calls of a TDS RPC request: procedure name (or special id), option flags,
// then each parameter's name, status, TYPE_INFO and value, turned into plain .NET values
// (long, double, string, byte[] or null) that SQLite can bind.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace SqlServerStub
{
    public class RpcReader
    {
        readonly byte[] m_Buf;
        int m_Pos;

        public RpcReader(byte[] buf, int pos) { m_Buf = buf; m_Pos = pos; }

        public void ReadCall(out string proc, out List<KeyValuePair<string, object>> args, out bool last)
        {
            int nameLen = U16();
            if (nameLen == 0xFFFF)
            {
                int id = U16();
                proc = id == 10 ? "sp_executesql" : "special procedure id " + id;
            }
            else
            {
                proc = Encoding.Unicode.GetString(Bytes(nameLen * 2));
            }
            U16(); // option flags
            args = new List<KeyValuePair<string, object>>();
            while (m_Pos < m_Buf.Length)
            {
                byte next = m_Buf[m_Pos];
                if (next == 0x80 || next == 0xFF || next == 0xFE) { m_Pos++; break; } // next call in a batch of calls
                string name = Encoding.Unicode.GetString(Bytes(m_Buf[m_Pos++] * 2));
                m_Pos++; // status flags (output parameters are treated as input)
                args.Add(new KeyValuePair<string, object>(name, ReadTypedValue()));
            }
            last = m_Pos >= m_Buf.Length;
        }

        object ReadTypedValue()
        {
            byte type = m_Buf[m_Pos++];
            switch (type)
            {
                // Fixed length types.
                case 0x1F: return null;
                case 0x30: return (long)Bytes(1)[0];
                case 0x32: return (long)(Bytes(1)[0] != 0 ? 1 : 0);
                case 0x34: return (long)BitConverter.ToInt16(Bytes(2), 0);
                case 0x38: return (long)BitConverter.ToInt32(Bytes(4), 0);
                case 0x7F: return BitConverter.ToInt64(Bytes(8), 0);
                case 0x3B: return (double)BitConverter.ToSingle(Bytes(4), 0);
                case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                case 0x3C: return Money(Bytes(8));
                case 0x7A: return BitConverter.ToInt32(Bytes(4), 0) / 10000.0;
                case 0x3D: return OldDateTime(Bytes(8));
                case 0x3A: return OldDateTime(Bytes(4));

                // Types with a one byte length.
                case 0x26: // INTN
                case 0x68: // BITN
                case 0x6D: // FLTN
                case 0x6E: // MONEYN
                case 0x6F: // DATETIMN
                case 0x24: // GUID
                {
                    m_Pos++; // max length
                    int len = m_Buf[m_Pos++];
                    if (len == 0) return null;
                    byte[] b = Bytes(len);
                    if (type == 0x26) return len == 1 ? b[0] : len == 2 ? BitConverter.ToInt16(b, 0) : len == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                    if (type == 0x68) return (long)(b[0] != 0 ? 1 : 0);
                    if (type == 0x6D) return len == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                    if (type == 0x6E) return len == 4 ? BitConverter.ToInt32(b, 0) / 10000.0 : Money(b);
                    if (type == 0x6F) return OldDateTime(b);
                    return new Guid(b).ToString();
                }
                case 0x6A: // DECIMALN
                case 0x6C: // NUMERICN
                case 0x37:
                case 0x3F:
                {
                    m_Pos++;                     // max length
                    m_Pos++;                     // precision
                    int scale = m_Buf[m_Pos++];
                    int len = m_Buf[m_Pos++];
                    if (len == 0) return null;
                    byte[] b = Bytes(len);
                    byte[] mag = new byte[len - 1];
                    Buffer.BlockCopy(b, 1, mag, 0, len - 1);
                    // Decimal and numeric values become doubles, so digits beyond a double's
                    // precision are lost, while SQL Server keeps them exact.
                    double v = (double)new System.Numerics.BigInteger(mag, true) / Math.Pow(10, scale);
                    return b[0] == 1 ? v : -v;
                }
                // Date and time values are handed on as text rather than as typed dates, so SQLite
                // stores them as strings, unlike SQL Server, which keeps the parameter's declared
                // type.
                case 0x28: // DATEN
                {
                    int len = m_Buf[m_Pos++];
                    if (len == 0) return null;
                    return Date(Bytes(3), 0).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                }
                case 0x29: // TIMEN
                case 0x2A: // DATETIME2N
                case 0x2B: // DATETIMEOFFSETN
                {
                    int scale = m_Buf[m_Pos++];
                    int len = m_Buf[m_Pos++];
                    if (len == 0) return null;
                    byte[] b = Bytes(len);
                    int timeLen = type == 0x29 ? len : type == 0x2A ? len - 3 : len - 5;
                    long units = 0;
                    for (int i = timeLen - 1; i >= 0; i--) units = units * 256 + b[i];
                    for (int i = scale; i < 7; i++) units *= 10;
                    TimeSpan time = TimeSpan.FromTicks(units);
                    if (type == 0x29) return time.ToString();
                    DateTime dt = Date(b, timeLen) + time;
                    // The offset is added to the time and then dropped, so the string holds local
                    // time with no offset, unlike SQL Server, which keeps the offset with the
                    // value.
                    if (type == 0x2B) dt = dt.AddMinutes(BitConverter.ToInt16(b, timeLen + 3));
                    return dt.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);
                }
                case 0x27: case 0x2F: case 0x25: case 0x2D: // old short VARCHAR/CHAR/VARBINARY/BINARY
                {
                    m_Pos++;
                    int len = m_Buf[m_Pos++];
                    if (len == 0xFF) return null;
                    byte[] b = Bytes(len);
                    return type == 0x25 || type == 0x2D ? (object)b : Encoding.Latin1.GetString(b);
                }

                // Types with a two byte length (0xFFFF = PLP, i.e. (MAX)).
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
                {
                    int max = U16();
                    bool isChar = type != 0xA5 && type != 0xAD;
                    // The five collation bytes are skipped and single-byte text is read as Latin-1
                    // whatever the collation says, where SQL Server decodes it with the
                    // collation's code page.
                    if (isChar) m_Pos += 5; // collation
                    byte[] b;
                    if (max == 0xFFFF) b = Plp();
                    else
                    {
                        int len = U16();
                        b = len == 0xFFFF ? null : Bytes(len);
                    }
                    if (b == null) return null;
                    if (!isChar) return b;
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                }

                // Types with a four byte length.
                case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
                {
                    m_Pos += 4;
                    if (type != 0x22) m_Pos += 5;
                    int len = BitConverter.ToInt32(Bytes(4), 0);
                    if (len == -1) return null;
                    byte[] b = Bytes(len);
                    return type == 0x63 ? Encoding.Unicode.GetString(b) : type == 0x23 ? (object)Encoding.Latin1.GetString(b) : b;
                }
                case 0xF1: // XML
                {
                    if (m_Buf[m_Pos++] != 0) throw new Exception("typed XML parameters are not supported");
                    byte[] b = Plp();
                    return b == null ? null : Encoding.Unicode.GetString(b);
                }
            }
            throw new Exception("parameter type 0x" + type.ToString("X2") + " is not supported");
        }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(Bytes(8), 0);
            if (total == ulong.MaxValue) return null;
            List<byte> all = new List<byte>();
            while (true)
            {
                int chunk = BitConverter.ToInt32(Bytes(4), 0);
                if (chunk == 0) break;
                all.AddRange(Bytes(chunk));
            }
            return all.ToArray();
        }

        static double Money(byte[] b)
        {
            long v = ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4);
            return v / 10000.0;
        }

        static string OldDateTime(byte[] b)
        {
            DateTime dt = b.Length == 4
                ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(BitConverter.ToUInt32(b, 4) * 10.0 / 3.0);
            return dt.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        static DateTime Date(byte[] b, int at)
        {
            int days = b[at] | (b[at + 1] << 8) | (b[at + 2] << 16);
            return new DateTime(1, 1, 1).AddDays(days);
        }

        int U16()
        {
            int v = m_Buf[m_Pos] | (m_Buf[m_Pos + 1] << 8);
            m_Pos += 2;
            return v;
        }

        byte[] Bytes(int n)
        {
            if (n < 0 || m_Pos + n > m_Buf.Length) throw new Exception("request ends too early");
            byte[] r = new byte[n];
            Buffer.BlockCopy(m_Buf, m_Pos, r, 0, n);
            m_Pos += n;
            return r;
        }
    }
}
