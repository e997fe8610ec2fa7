// Stand-in for SQL Server: a small TDS 7.4 server (MS-TDS) on 127.0.0.1 for System.Data.SqlClient.
// It logs any user in without encryption, answers sp_procedure_params_rowset and runs sp_DbTest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStub
{
    /// <summary>
    /// Serves each client connection on its own thread, one request message and one reply at a time.
    /// </summary>
    public static class Program
    {
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private static readonly string[] Columns =
        {
            "PARAMETER_NAME", "PARAMETER_TYPE", "CHARACTER_MAXIMUM_LENGTH", "NUMERIC_PRECISION", "NUMERIC_SCALE", "TYPE_NAME"
        };

        /// <summary>
        /// Byte size of each column: 0 for nvarchar, else of a nullable integer.
        /// </summary>
        private static readonly byte[] Sizes = { 0, 2, 4, 2, 2, 0 };

        /// <summary>
        /// The parameter rows of sp_DbTest; PARAMETER_TYPE is the OLE DB direction (1 in, 2 in/out, 4 return).
        /// </summary>
        private static readonly object[][] DbTest =
        {
            new object[] { "@RETURN_VALUE", (short)4, null, (short)10, (short)0, "int" },
            new object[] { "@PhoneNumber", (short)1, 32, null, null, "nvarchar" },
            new object[] { "@SentTime", (short)1, null, null, null, "datetime" },
            new object[] { "@IncomeMessage", (short)1, 4000, null, null, "nvarchar" },
            new object[] { "@OutMessage", (short)2, 4000, null, null, "nvarchar" },
            new object[] { "@CommandName", (short)2, 50, null, null, "nvarchar" },
            new object[] { "@ResultCode", (short)2, null, (short)3, (short)0, "tinyint" },
        };

        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SqlServerStub listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream s = client.GetStream();
                    byte type;
                    byte[] msg;
                    while ((msg = Receive(s, out type)) != null)
                    {
                        MemoryStream reply = new MemoryStream();
                        BinaryWriter w = new BinaryWriter(reply);
                        if (type == 0x12)
                        {
                            // PRELOGIN: VERSION 11.0, ENCRYPTION NOT_SUP, INSTOPT ok, MARS off.
                            w.Write(new byte[]
                            {
                                0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
                                11, 0, 0x0C, 0x38, 0, 0, 2, 0, 0
                            });
                        }
                        else if (type == 0x10)
                        {
                            Login(w, msg);
                        }
                        else if (type == 0x03)
                        {
                            Rpc(w, msg);
                        }
                        else
                        {
                            Error(w, 0xFD, "Only stored procedure calls are supported.");
                        }
                        Send(s, reply.ToArray());
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Reads the packets of one message; returns null when the client has closed the connection.
        /// </summary>
        private static byte[] Receive(Stream s, out byte type)
        {
            MemoryStream msg = new MemoryStream();
            byte[] head = new byte[8];
            do
            {
                if (!Fill(s, head))
                {
                    type = 0;
                    return null;
                }
                byte[] body = new byte[((head[2] << 8) | head[3]) - 8];
                Fill(s, body);
                msg.Write(body, 0, body.Length);
            }
            while ((head[1] & 1) == 0);
            type = head[0];
            return msg.ToArray();
        }

        private static bool Fill(Stream s, byte[] buf)
        {
            for (int got = 0, n; got < buf.Length; got += n)
            {
                if ((n = s.Read(buf, got, buf.Length - got)) == 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Sends a reply as tabular result packets of at most 4096 bytes.
        /// </summary>
        private static void Send(Stream s, byte[] data)
        {
            int pos = 0;
            do
            {
                int n = Math.Min(4088, data.Length - pos);
                bool last = pos + n == data.Length;
                s.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, 1, 0 }, 0, 8);
                s.Write(data, pos, n);
                pos += n;
            }
            while (pos < data.Length);
        }

        /// <summary>
        /// Answers LOGIN7 with the database, collation and packet size changes, LOGINACK and DONE.
        /// </summary>
        private static void Login(BinaryWriter w, byte[] msg)
        {
            string db = Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, 68), BitConverter.ToUInt16(msg, 70) * 2);
            string size = BitConverter.ToInt32(msg, 8).ToString();
            Token(w, 0xE3, b => { b.Write((byte)1); Name(b, db); Name(b, ""); });
            Token(w, 0xE3, b => { b.Write((byte)7); b.Write((byte)5); b.Write(Collation); b.Write((byte)0); });
            Token(w, 0xE3, b => { b.Write((byte)4); Name(b, size); Name(b, size); });
            Token(w, 0xAD, b =>
            {
                b.Write(new byte[] { 1, 0x74, 0, 0, 4 });
                Name(b, "SqlServerStub");
                b.Write(new byte[] { 11, 0, 0x0C, 0x38 });
            });
            Done(w, 0xFD, 0);
        }

        /// <summary>
        /// Reads one RPC request (name and parameters) and answers it.
        /// </summary>
        private static void Rpc(BinaryWriter w, byte[] msg)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(msg));
            r.ReadBytes(r.ReadInt32() - 4);
            int len = r.ReadUInt16();
            string proc = len == 0xFFFF ? "#" + r.ReadUInt16() : Encoding.Unicode.GetString(r.ReadBytes(len * 2));
            r.ReadUInt16();
            Dictionary<string, string> p = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            while (r.BaseStream.Position < msg.Length)
            {
                string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
                r.ReadByte();
                p[name] = Value(r);
            }

            // The procedure lives in the schema dbo, so "[dbo].[sp_DbTest]" names it too.
            string procName = proc.Replace("[", "").Replace("]", "");
            if (proc.Equals("sp_procedure_params_rowset", StringComparison.OrdinalIgnoreCase))
            {
                ParamsRowset(w, "sp_DbTest".Equals(Get(p, "@procedure_name"), StringComparison.OrdinalIgnoreCase)
                    && (Get(p, "@procedure_schema") == "" || Get(p, "@procedure_schema").Equals("dbo", StringComparison.OrdinalIgnoreCase)));
            }
            else if (procName.Equals("sp_DbTest", StringComparison.OrdinalIgnoreCase) || procName.Equals("dbo.sp_DbTest", StringComparison.OrdinalIgnoreCase))
            {
                RunDbTest(w, p);
            }
            else
            {
                Error(w, 0xFE, "Could not find stored procedure '" + proc + "'.");
            }
        }

        /// <summary>
        /// Reads a parameter value: nvarchar as text, other (fixed-size nullable) types skipped.
        /// </summary>
        private static string Value(BinaryReader r)
        {
            if (r.ReadByte() == 0xE7)
            {
                r.ReadBytes(7);
                int n = r.ReadUInt16();
                return n == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(n));
            }
            r.ReadByte();
            r.ReadBytes(r.ReadByte());
            return null;
        }

        private static string Get(Dictionary<string, string> p, string name)
        {
            string v;
            return p.TryGetValue(name, out v) && v != null ? v : "";
        }

        /// <summary>
        /// The result set of sp_procedure_params_rowset: the rows of sp_DbTest, or none.
        /// </summary>
        private static void ParamsRowset(BinaryWriter w, bool found)
        {
            w.Write((byte)0x81);
            w.Write((ushort)Columns.Length);
            for (int i = 0; i < Columns.Length; i++)
            {
                w.Write(0);
                w.Write((ushort)1);
                if (Sizes[i] == 0)
                {
                    w.Write((byte)0xE7);
                    w.Write((ushort)256);
                    w.Write(Collation);
                }
                else
                {
                    w.Write((byte)0x26);
                    w.Write(Sizes[i]);
                }
                Name(w, Columns[i]);
            }
            for (int row = 0; found && row < DbTest.Length; row++)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < Columns.Length; i++)
                {
                    object v = DbTest[row][i];
                    if (v is string)
                    {
                        byte[] b = Encoding.Unicode.GetBytes((string)v);
                        w.Write((ushort)b.Length);
                        w.Write(b);
                    }
                    else if (v == null)
                    {
                        w.Write(Sizes[i] == 0 ? new byte[] { 0xFF, 0xFF } : new byte[] { 0 });
                    }
                    else
                    {
                        w.Write(Sizes[i]);
                        w.Write(Sizes[i] == 2 ? BitConverter.GetBytes((short)v) : BitConverter.GetBytes((int)v));
                    }
                }
            }
            Done(w, 0xFF, 0);
            w.Write((byte)0x79);
            w.Write(0);
            Done(w, 0xFE, 0);
        }

        /// <summary>
        /// sp_DbTest: the command is the first word of @IncomeMessage upper-cased, the answer names
        /// the command, the phone and the rest of the text, and @ResultCode is 2 (processed).
        /// </summary>
        private static void RunDbTest(BinaryWriter w, Dictionary<string, string> p)
        {
            string text = Get(p, "@IncomeMessage").Trim();
            int space = text.IndexOf(' ');
            string command = (space < 0 ? text : text.Substring(0, space)).ToUpperInvariant();
            string rest = space < 0 ? "" : text.Substring(space + 1).Trim();
            string answer = command + " answer for " + Get(p, "@PhoneNumber") + ": " + rest;
            w.Write((byte)0x79);
            w.Write(0);
            ReturnValue(w, 4, answer);
            ReturnValue(w, 5, command);
            ReturnValue(w, 6, (byte)2);
            Done(w, 0xFE, 0);
        }

        /// <summary>
        /// A RETURNVALUE token for output parameter i of sp_DbTest: a string as nvarchar, a byte as tinyint.
        /// </summary>
        private static void ReturnValue(BinaryWriter w, int i, object value)
        {
            w.Write((byte)0xAC);
            w.Write((ushort)i);
            Name(w, (string)DbTest[i][0]);
            w.Write((byte)1);
            w.Write(0);
            w.Write((ushort)1);
            if (value is byte)
            {
                w.Write(new byte[] { 0x26, 1, 1, (byte)value });
                return;
            }
            string text = (string)value;
            int max = (int)DbTest[i][2];
            byte[] b = Encoding.Unicode.GetBytes(text.Length > max ? text.Substring(0, max) : text);
            w.Write((byte)0xE7);
            w.Write((ushort)(max * 2));
            w.Write(Collation);
            w.Write((ushort)b.Length);
            w.Write(b);
        }

        /// <summary>
        /// An ERROR token (class 16) followed by a DONE-type token with the error flag.
        /// </summary>
        private static void Error(BinaryWriter w, byte done, string text)
        {
            Token(w, 0xAA, b =>
            {
                b.Write(2812);
                b.Write((byte)62);
                b.Write((byte)16);
                b.Write((ushort)text.Length);
                b.Write(Encoding.Unicode.GetBytes(text));
                Name(b, "SqlServerStub");
                Name(b, "");
                b.Write(1);
            });
            Done(w, done, 2);
        }

        /// <summary>
        /// DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF) with no row count.
        /// </summary>
        private static void Done(BinaryWriter w, byte token, ushort status)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0);
            w.Write(0L);
        }

        /// <summary>
        /// Writes a token with a 16-bit length before its body.
        /// </summary>
        private static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
        {
            MemoryStream m = new MemoryStream();
            body(new BinaryWriter(m));
            w.Write(token);
            w.Write((ushort)m.Length);
            w.Write(m.ToArray());
        }

        /// <summary>
        /// A B_VARCHAR: length in characters as a byte, then UTF-16 text.
        /// </summary>
        private static void Name(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length);
            w.Write(Encoding.Unicode.GetBytes(s));
        }
    }
}
