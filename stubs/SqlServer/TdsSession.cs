// Stand-in for SQL Server, used because a real SQL Server can't be had here.
// One client connection speaking TDS 7.4 without TLS: PRELOGIN, LOGIN7 (any SQL login is
// accepted), RPC requests (stored procedures, sp_executesql), SQL batches and attention.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStub
{
    public class TdsSession
    {
        const byte PktBatch = 1, PktRpc = 3, PktReply = 4, PktAttention = 6, PktLogin7 = 16, PktPrelogin = 18;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS
        static int s_NextSpid = 51;

        readonly TcpClient m_Client;
        readonly NetworkStream m_Stream;
        readonly Database m_Db;
        readonly int m_Spid;
        int m_PacketSize = 4096;
        string m_Database = "DirectoryGate";

        public TdsSession(TcpClient client, Database db)
        {
            m_Client = client;
            m_Stream = client.GetStream();
            m_Db = db;
            m_Spid = System.Threading.Interlocked.Increment(ref s_NextSpid);
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] msg = ReadMessage(out type);
                    if (msg == null) break;
                    switch (type)
                    {
                        case PktPrelogin: Send(PreloginReply()); break;
                        case PktLogin7: Send(LoginReply(msg)); break;
                        case PktRpc: Send(RpcReply(msg)); break;
                        case PktBatch: Send(BatchReply(msg)); break;
                        // Attention is only acknowledged in this stub. Each request runs to its
                        // end before the next message is read, so nothing is ever cancelled. SQL
                        // Server instead stops the request in progress and then acknowledges.
                        case PktAttention: Send(Done(0xFD, DoneAttn, 0, 0)); break;
                        default: Send(ErrorReply(0xFD, 50000, "Unsupported request type " + type + ".")); break;
                    }
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine("connection " + m_Spid + ": " + e); }
            finally { m_Client.Close(); }
        }

        // ---- packets ----

        byte[] ReadMessage(out byte type)
        {
            type = 0;
            MemoryStream ms = new MemoryStream();
            byte[] header = new byte[8];
            while (true)
            {
                if (!ReadFully(header, 8)) return null;
                type = header[0];
                int len = (header[2] << 8) | header[3];
                byte[] body = new byte[Math.Max(0, len - 8)];
                if (!ReadFully(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return ms.ToArray(); // end of message; reset flags need nothing here
            }
        }

        bool ReadFully(byte[] buf, int count)
        {
            int got = 0;
            while (got < count)
            {
                int n = m_Stream.Read(buf, got, count - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }

        void Send(byte[] payload)
        {
            int max = m_PacketSize - 8;
            int offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, payload.Length - offset);
                bool last = offset + n >= payload.Length;
                byte[] pkt = new byte[n + 8];
                pkt[0] = PktReply;
                pkt[1] = (byte)(last ? 1 : 0);
                pkt[2] = (byte)((n + 8) >> 8);
                pkt[3] = (byte)(n + 8);
                pkt[4] = (byte)(m_Spid >> 8);
                pkt[5] = (byte)m_Spid;
                pkt[6] = id++;
                Buffer.BlockCopy(payload, offset, pkt, 8, n);
                m_Stream.Write(pkt, 0, pkt.Length);
                offset += n;
            } while (offset < payload.Length);
            m_Stream.Flush();
        }

        // ---- PRELOGIN and LOGIN7 ----

        byte[] PreloginReply()
        {
            // Options: VERSION, ENCRYPTION (not supported, so no TLS), INSTOPT, THREADID, MARS.
            byte[] data = { 15, 0, 0x07, 0xD0, 0, 0, /*enc*/ 0x02, /*inst*/ 0, /*thread*/ 0, 0, 0, 0, /*mars*/ 0 };
            byte[][] opts = { new byte[] { 0, 0, 6 }, new byte[] { 1, 6, 1 }, new byte[] { 2, 7, 1 }, new byte[] { 3, 8, 4 }, new byte[] { 4, 12, 1 } };
            int start = opts.Length * 5 + 1;
            MemoryStream ms = new MemoryStream();
            foreach (byte[] o in opts)
            {
                ms.WriteByte(o[0]);
                ms.WriteByte((byte)((start + o[1]) >> 8));
                ms.WriteByte((byte)(start + o[1]));
                ms.WriteByte(0);
                ms.WriteByte(o[2]);
            }
            ms.WriteByte(0xFF);
            ms.Write(data, 0, data.Length);
            return ms.ToArray();
        }

        byte[] LoginReply(byte[] login)
        {
            int requested = BitConverter.ToInt32(login, 8);
            if (requested >= 512 && requested <= 32767) m_PacketSize = requested;
            // The requested database is taken without checking that it exists; SQL Server refuses
            // a login to a database it does not have.
            string db = LoginString(login, 68);
            if (db.Length > 0) m_Database = db;

            BinaryWriter w = new BinaryWriter(new MemoryStream());
            EnvChange(w, 1, B(m_Database), B("master"));
            EnvChange(w, 2, B("us_english"), B(""));
            EnvChange(w, 7, BVarByte(Collation), BVarByte(new byte[0]));
            EnvChange(w, 4, B(m_PacketSize.ToString()), B("4096"));
            // LOGINACK: interface, TDS 7.4, program name, version 15.0.2000.
            byte[] prog = B("Microsoft SQL Server");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + prog.Length + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write(prog);
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            WriteDone(w, 0xFD, 0, 0, 0);
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        static string LoginString(byte[] login, int at)
        {
            int off = BitConverter.ToUInt16(login, at);
            int len = BitConverter.ToUInt16(login, at + 2);
            if (len == 0 || off + len * 2 > login.Length) return "";
            return Encoding.Unicode.GetString(login, off, len * 2);
        }

        static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write(newValue);
            w.Write(oldValue);
        }

        static byte[] B(string s) // B_VARCHAR
        {
            byte[] chars = Encoding.Unicode.GetBytes(s);
            byte[] r = new byte[chars.Length + 1];
            r[0] = (byte)s.Length;
            Buffer.BlockCopy(chars, 0, r, 1, chars.Length);
            return r;
        }

        static byte[] BVarByte(byte[] data)
        {
            byte[] r = new byte[data.Length + 1];
            r[0] = (byte)data.Length;
            Buffer.BlockCopy(data, 0, r, 1, data.Length);
            return r;
        }

        // ---- requests ----

        static int SkipAllHeaders(byte[] msg)
        {
            // ALL_HEADERS starts with its total length (including these 4 bytes).
            if (msg.Length >= 4)
            {
                int total = BitConverter.ToInt32(msg, 0);
                if (total >= 4 && total <= msg.Length) return total;
            }
            return 0;
        }

        byte[] BatchReply(byte[] msg)
        {
            int pos = SkipAllHeaders(msg);
            string sql = Encoding.Unicode.GetString(msg, pos, msg.Length - pos);
            BinaryWriter w = new BinaryWriter(new MemoryStream());
            try
            {
                List<StatementResult> results = m_Db.RunBatch(sql, new List<KeyValuePair<string, object>>());
                WriteResults(w, results, 0xFD);
                WriteDone(w, 0xFD, 0, 0, 0);
            }
            catch (SqlError e)
            {
                WriteError(w, e.Number, e.Message);
                WriteDone(w, 0xFD, DoneError, 0, 0);
            }
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        byte[] RpcReply(byte[] msg)
        {
            BinaryWriter w = new BinaryWriter(new MemoryStream());
            RpcReader r = new RpcReader(msg, SkipAllHeaders(msg));
            while (true)
            {
                string proc;
                List<KeyValuePair<string, object>> args;
                bool last;
                try
                {
                    r.ReadCall(out proc, out args, out last);
                }
                catch (Exception e)
                {
                    WriteError(w, 8009, "The incoming RPC request could not be read: " + e.Message);
                    WriteDone(w, 0xFE, DoneError, 0, 0);
                    break;
                }
                ushort more = last ? (ushort)0 : DoneMore;
                try
                {
                    List<StatementResult> results;
                    if (proc == "sp_executesql")
                    {
                        string sql = args.Count > 0 ? Convert.ToString(args[0].Value) : "";
                        // The second argument, the parameter declaration, is skipped, so its types
                        // are neither applied nor checked against the values; SQL Server converts
                        // and validates each parameter by that declaration.
                        results = m_Db.RunBatch(sql, args.Count > 2 ? args.GetRange(2, args.Count - 2) : new List<KeyValuePair<string, object>>());
                    }
                    else
                    {
                        results = m_Db.RunProcedure(proc, args);
                    }
                    WriteResults(w, results, 0xFF);
                    // The return status is always 0 in this stub, whatever the procedure does; SQL
                    // Server sends the value the procedure returns.
                    w.Write((byte)0x79); // RETURNSTATUS
                    w.Write(0);
                    WriteDone(w, 0xFE, more, 0, 0);
                }
                catch (SqlError e)
                {
                    WriteError(w, e.Number, e.Message, proc);
                    WriteDone(w, 0xFE, (ushort)(DoneError | more), 0, 0);
                }
                if (last) break;
            }
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        // ---- results ----

        void WriteResults(BinaryWriter w, List<StatementResult> results, byte doneToken)
        {
            foreach (StatementResult res in results)
            {
                if (res.IsSelect)
                {
                    // Column types are guessed from the row values, falling back to the declared
                    // type name, and every column is sent as nullable; SQL Server sends each
                    // column's declared type and nullability. WriteValue also cuts strings to 4000
                    // characters and binary to 8000 bytes, where SQL Server sends the whole value
                    // of a MAX column.
                    char[] kinds = ColumnKinds(res);
                    w.Write((byte)0x81); // COLMETADATA
                    w.Write((ushort)res.Columns.Count);
                    for (int i = 0; i < kinds.Length; i++)
                    {
                        w.Write(0);              // user type
                        w.Write((ushort)0x0001); // nullable
                        switch (kinds[i])
                        {
                            case 'i': w.Write((byte)0x26); w.Write((byte)4); break;
                            case 'l': w.Write((byte)0x26); w.Write((byte)8); break;
                            case 'f': w.Write((byte)0x6D); w.Write((byte)8); break;
                            case 'b': w.Write((byte)0xA5); w.Write((ushort)8000); break;
                            default: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                        }
                        w.Write(B(res.Columns[i]));
                    }
                    foreach (object[] row in res.Rows)
                    {
                        w.Write((byte)0xD1); // ROW
                        for (int i = 0; i < kinds.Length; i++) WriteValue(w, kinds[i], row[i]);
                    }
                    WriteDone(w, doneToken, (ushort)(DoneMore | DoneCount), 0xC1, res.Count);
                }
                else
                {
                    WriteDone(w, doneToken, (ushort)(DoneMore | DoneCount), 0xC3, res.Count);
                }
            }
        }

        /// <summary>i = INT, l = BIGINT, f = FLOAT, b = VARBINARY, s = NVARCHAR(4000).</summary>
        static char[] ColumnKinds(StatementResult res)
        {
            char[] kinds = new char[res.Columns.Count];
            for (int i = 0; i < kinds.Length; i++)
            {
                string decl = res.ColumnTypes[i].ToUpperInvariant();
                char k = '?';
                foreach (object[] row in res.Rows)
                {
                    object v = row[i];
                    char vk = v is long ? ((long)v >= int.MinValue && (long)v <= int.MaxValue ? 'i' : 'l')
                            : v is double ? 'f' : v is byte[] ? 'b' : v is DBNull || v == null ? '?' : 's';
                    if (vk == '?') continue;
                    if (k == '?') k = vk;
                    else if (k != vk) k = (k == 'i' && vk == 'l') || (k == 'l' && vk == 'i') ? 'l'
                                       : (k == 'f' || vk == 'f') && k != 's' && vk != 's' && k != 'b' && vk != 'b' ? 'f' : 's';
                }
                if (k == '?') k = decl.Contains("INT") ? 'i' : decl.Contains("REAL") || decl.Contains("FLOA") ? 'f' : 's';
                if (k == 'i' && decl.Contains("BIGINT")) k = 'l';
                kinds[i] = k;
            }
            return kinds;
        }

        static void WriteValue(BinaryWriter w, char kind, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (kind)
            {
                case 'i': if (isNull) w.Write((byte)0); else { w.Write((byte)4); w.Write((int)(long)v); } break;
                case 'l': if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(v)); } break;
                case 'f': if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); } break;
                case 'b':
                    if (isNull) { w.Write((ushort)0xFFFF); break; }
                    byte[] data = (byte[])v;
                    int n = Math.Min(data.Length, 8000);
                    w.Write((ushort)n);
                    w.Write(data, 0, n);
                    break;
                default:
                    if (isNull) { w.Write((ushort)0xFFFF); break; }
                    string s = Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                    if (s.Length > 4000) s = s.Substring(0, 4000);
                    byte[] chars = Encoding.Unicode.GetBytes(s);
                    w.Write((ushort)chars.Length);
                    w.Write(chars);
                    break;
            }
        }

        static void WriteDone(BinaryWriter w, byte token, ushort status, ushort curCmd, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(curCmd);
            w.Write(count);
        }

        static byte[] Done(byte token, ushort status, ushort curCmd, long count)
        {
            BinaryWriter w = new BinaryWriter(new MemoryStream());
            WriteDone(w, token, status, curCmd, count);
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        static byte[] ErrorReply(byte doneToken, int number, string text)
        {
            BinaryWriter w = new BinaryWriter(new MemoryStream());
            WriteError(w, number, text);
            WriteDone(w, doneToken, DoneError, 0, 0);
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        static void WriteError(BinaryWriter w, int number, string text, string proc = "")
        {
            byte[] msg = Encoding.Unicode.GetBytes(text);
            // The server name, state, class and line number are the same for every error in this
            // stub; SQL Server reports its own name and the real state, severity and line.
            byte[] server = B("127.0.0.1");
            byte[] procName = B(proc ?? "");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + msg.Length + server.Length + procName.Length + 4));
            w.Write(number);
            w.Write((byte)1);  // state
            w.Write((byte)16); // class: an error the client raises as SqlException
            w.Write((ushort)text.Length);
            w.Write(msg);
            w.Write(server);
            w.Write(procName);
            w.Write(1); // line number
        }
    }
}
