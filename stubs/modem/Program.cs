// Stand-in for a GSM modem: answers on stdin/stdout (attached to a pty by socat) the AT commands
// SmsPCore sends, keeps an inbox fed from a folder as SMS-DELIVER PDUs and records what AT+CMGS sends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ModemStub
{
    /// <summary>
    /// A message in the modem's storage.
    /// </summary>
    class Stored
    {
        public int Stat;
        public string Pdu;
        public string File;
    }

    /// <summary>
    /// The modem: options --inbox DIR, --sent DIR, --balance, --fail FLAGFILE, --imei, --imsi,
    /// --maker, --model, --number; while --slow FLAGFILE exists it answers AT+CMGD half a second
    /// late, while --mute FLAGFILE exists it gives no answer to a message body.
    /// </summary>
    static class Program
    {
        const int Capacity = 50;
        const string Smsc = "79000000000";
        const string Ok = "\r\nOK\r\n";
        const string Error = "\r\nERROR\r\n";
        const string Gsm = "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\u001BÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?"
            + "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";
        const string Ext = "\f^{}\\[~]|€";
        static readonly byte[] ExtCode = { 0x0A, 0x14, 0x28, 0x29, 0x2F, 0x3C, 0x3D, 0x3E, 0x40, 0x65 };

        static readonly Dictionary<string, string> Opt = new Dictionary<string, string>();
        static readonly SortedDictionary<int, Stored> Store = new SortedDictionary<int, Stored>();
        static readonly HashSet<string> Taken = new HashSet<string>();
        static int Mr, ConcatRef, SentCount;

        static void Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                Opt[args[i].TrimStart('-')] = args[i + 1];
            }
            foreach (string dir in new[] { O("inbox"), O("sent") }.Where(d => d != null))
            {
                Directory.CreateDirectory(dir);
            }
            if (O("sent") != null)
            {
                SentCount = Directory.GetFiles(O("sent"), "*.txt").Length;
            }

            Stream input = Console.OpenStandardInput(), output = Console.OpenStandardOutput();
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            var line = new StringBuilder();
            int pduLength = -1;
            var buf = new byte[4096];
            int n;
            while ((n = input.Read(buf, 0, buf.Length)) > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buf[i];
                    string reply = null;
                    if (pduLength >= 0 && c == '\u001A')
                    {
                        // While the mute flag file exists the PDU body gets no reply at all,
                        // whereas a real modem ends AT+CMGS with a result code.
                        reply = File.Exists(O("mute")) ? "" : line + Send(line.ToString(), pduLength);
                        pduLength = -1;
                    }
                    else if (pduLength < 0 && (c == '\r' || c == '\n'))
                    {
                        if (line.Length > 0)
                        {
                            // Every command line is echoed and ATE0 gives ERROR below, so echo
                            // cannot be turned off as on a real modem.
                            reply = line + "\r" + Answer(line.ToString(), ref pduLength);
                        }
                    }
                    else
                    {
                        line.Append(c);
                    }

                    if (reply != null)
                    {
                        line.Clear();
                        byte[] bytes = latin1.GetBytes(reply);
                        output.Write(bytes, 0, bytes.Length);
                        output.Flush();
                    }
                }
            }
        }

        static string O(string name, string def = null)
        {
            string v;
            return Opt.TryGetValue(name, out v) ? v : def;
        }

        /// <summary>
        /// Answers one command line; sets pduLength when the PDU prompt is given.
        /// </summary>
        static string Answer(string cmd, ref int pduLength)
        {
            // While the fail flag file exists every command, even plain AT, gives ERROR.
            if (O("fail") != null && File.Exists(O("fail")))
            {
                return Error;
            }
            Scan();
            string u = cmd.Trim().ToUpperInvariant();
            string imei = O("imei", "356938035643809"), number = O("number", "+79000000001");
            int n;
            Stored s;
            if (u == "AT" || u.Length == 4 && u.StartsWith("ATI") && u[3] >= '1' && u[3] <= '4' || u == "AT+CMGF=0")
            {
                return Ok;
            }
            if (u == "ATI" || u == "ATI0")
            {
                return Reply(O("maker", "Stand-in"), O("model", "GSM modem"), "IMEI: " + imei);
            }
            switch (u)
            {
                case "AT+CGMI": return Reply(O("maker", "Stand-in"));
                case "AT+CGMM": return Reply(O("model", "GSM modem"));
                case "AT+CGSN": return Reply(imei);
                case "AT+CIMI": return Reply(O("imsi", "250990000000001"));
                case "AT+CNUM": return Reply("+CNUM: \"\",\"" + number + "\"," + (number.StartsWith("+") ? 145 : 129));
                // SM and ME name one shared storage here, and AT+CPMS? or AT+CPMS=? gives ERROR,
                // though a real modem keeps them apart and answers both.
                case "AT+CPMS=\"SM\"":
                case "AT+CPMS=\"ME\"":
                    string use = Store.Count + "," + Capacity;
                    return Reply("+CPMS: " + use + "," + use + "," + use);
                // Only the unread (0) and read (1) lists are served; AT+CMGL=4, which a real modem
                // answers with every stored message, gives ERROR here.
                case "AT+CMGL=0":
                case "AT+CMGL=1":
                    var lines = new List<string>();
                    foreach (var m in Store.Where(m => m.Value.Stat == u[8] - '0'))
                    {
                        lines.Add(string.Format("+CMGL: {0},{1},,{2}", m.Key, m.Value.Stat, m.Value.Pdu.Length / 2 - 8));
                        lines.Add(m.Value.Pdu);
                        m.Value.Stat = 1;
                    }
                    return Reply(lines.ToArray());
            }
            if (u.StartsWith("AT+CMGD=") && int.TryParse(u.Substring(8), out n) && Store.TryGetValue(n, out s))
            {
                if (File.Exists(O("slow")))
                {
                    System.Threading.Thread.Sleep(500);
                }
                Store.Remove(n);
                if (!Store.Values.Any(m => m.File == s.File))
                {
                    File.Delete(s.File);
                    Taken.Remove(s.File);
                }
                return Ok;
            }
            if (u.StartsWith("AT+CMGS=") && int.TryParse(u.Substring(8), out n) && n > 0)
            {
                pduLength = n;
                return "\r\n> ";
            }
            // Any code of digits, * and # gets the same balance text taken from --balance, whereas
            // a real network answers each USSD code on its own.
            if (u.StartsWith("AT+CUSD=1,\"") && u.EndsWith("#\",15") && u.Substring(11, u.Length - 15).All(c => "0123456789*#".IndexOf(c) >= 0))
            {
                return Reply("+CUSD: 0,\"Balance: " + O("balance", "0.00") + "\",15");
            }
            // Other commands, such as AT+CNMI, give ERROR, and no unsolicited +CMTI is ever sent;
            // inbox files only become messages when the next command runs Scan.
            return Error;
        }

        static string Reply(params string[] lines)
        {
            return lines.Length == 0 ? Ok : "\r\n" + string.Join("\r\n", lines) + "\r\n" + Ok;
        }

        /// <summary>
        /// Takes new inbox files (first line the sender, the rest the text) into the storage.
        /// </summary>
        static void Scan()
        {
            if (O("inbox") == null)
            {
                return;
            }
            var files = Directory.GetFiles(O("inbox")).OrderBy(f => f, StringComparer.Ordinal).ToList();
            Taken.IntersectWith(files);
            foreach (string f in files.Where(f => !Taken.Contains(f)))
            {
                string content;
                try
                {
                    content = File.ReadAllText(f);
                }
                catch (IOException)
                {
                    continue;
                }
                if (content.Length == 0)
                {
                    continue;
                }
                string[] parts = content.Replace("\r\n", "\n").Split(new[] { '\n' }, 2);
                List<string> pdus = Deliver(parts[0].Trim(), parts.Length > 1 ? parts[1].TrimEnd('\n') : "", File.GetLastWriteTime(f));
                if (Capacity - Store.Count < pdus.Count)
                {
                    break;
                }
                foreach (string pdu in pdus)
                {
                    int i = 1;
                    while (Store.ContainsKey(i))
                    {
                        i++;
                    }
                    Store[i] = new Stored { Pdu = pdu, File = f };
                }
                Taken.Add(f);
            }
        }

        /// <summary>
        /// SMS-DELIVER PDUs of a text: 7-bit if it is plain ASCII, else UCS2; split with a
        /// concatenation header when too long for one message.
        /// </summary>
        static List<string> Deliver(string from, string text, DateTime time)
        {
            bool gsm = text.All(c => c < 128 && Septets(c) != null);
            List<string> chunks = Split(text, gsm);
            if (chunks.Count > 1)
            {
                ConcatRef = (ConcatRef + 1) % 256;
            }
            var pdus = new List<string>();
            for (int k = 0; k < chunks.Count; k++)
            {
                byte[] udh = chunks.Count > 1 ? new byte[] { 5, 0, 3, (byte)ConcatRef, (byte)chunks.Count, (byte)(k + 1) } : new byte[0];
                byte[] ud;
                int udl;
                if (gsm)
                {
                    var septets = new List<byte>(new byte[(udh.Length * 8 + 6) / 7]);
                    septets.AddRange(chunks[k].SelectMany(Septets));
                    ud = Pack(septets);
                    udl = septets.Count;
                    udh.CopyTo(ud, 0);
                }
                else
                {
                    ud = udh.Concat(Encoding.BigEndianUnicode.GetBytes(chunks[k])).ToArray();
                    udl = ud.Length;
                }
                pdus.Add("0791" + Swap(Smsc + "F") + (udh.Length > 0 ? "44" : "04") + Address(from) + "00" + (gsm ? "00" : "08")
                    + Stamp(time) + udl.ToString("X2") + Hex(ud));
            }
            return pdus;
        }

        static List<string> Split(string text, bool gsm)
        {
            Func<string, int> size = s => gsm ? s.Sum(c => Septets(c).Length) : s.Length;
            var parts = new List<string>();
            int per = gsm ? 153 : 67, start = 0;
            if (size(text) <= (gsm ? 160 : 70))
            {
                per = int.MaxValue;
            }
            do
            {
                int end = start, used = 0;
                while (end < text.Length)
                {
                    int w = char.IsHighSurrogate(text[end]) && end + 1 < text.Length ? 2 : 1;
                    int cost = size(text.Substring(end, w));
                    if (used + cost > per)
                    {
                        break;
                    }
                    used += cost;
                    end += w;
                }
                parts.Add(text.Substring(start, end - start));
                start = end;
            }
            while (start < text.Length);
            return parts;
        }

        static string Address(string number)
        {
            string digits = number.TrimStart('+');
            if (digits.Length > 0 && digits.All(c => c >= '0' && c <= '9'))
            {
                return digits.Length.ToString("X2") + (number.StartsWith("+") ? "91" : "81") + Swap(digits.Length % 2 == 1 ? digits + "F" : digits);
            }
            var septets = number.SelectMany(c => Septets(c) ?? new byte[] { 0x3F }).ToList();
            return ((septets.Count * 7 + 3) / 4).ToString("X2") + "D0" + Hex(Pack(septets));
        }

        static string Stamp(DateTime t)
        {
            double minutes = TimeZoneInfo.Local.GetUtcOffset(t).TotalMinutes;
            int q = (int)Math.Abs(minutes) / 15;
            string s = Swap(t.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture) + q.ToString("D2"));
            return minutes < 0 ? s.Substring(0, 13) + (q / 10 + 8).ToString("X") : s;
        }

        /// <summary>
        /// Decodes and records an SMS-SUBMIT PDU sent after the prompt; answers +CMGS or ERROR.
        /// </summary>
        static string Send(string hex, int length)
        {
            try
            {
                hex = new string(hex.Where(c => !char.IsWhiteSpace(c)).ToArray());
                byte[] b = Enumerable.Range(0, hex.Length / 2 + hex.Length % 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
                int p = b[0] + 1, fo = b[p];
                if ((fo & 3) != 1 || b.Length - p != length)
                {
                    return Error;
                }
                int digits = b[p + 2];
                string number = (b[p + 3] == 0x91 ? "+" : "") + Swap(Hex(b.Skip(p + 4).Take((digits + 1) / 2).ToArray())).Substring(0, digits);
                p += 5 + (digits + 1) / 2;
                int dcs = b[p++], vpf = (fo >> 3) & 3;
                p += vpf == 0 ? 0 : vpf == 2 ? 1 : 7;
                int udl = b[p++];
                byte[] ud = b.Skip(p).ToArray();
                int udhl = (fo & 0x40) != 0 ? ud[0] + 1 : 0;
                string concat = null;
                for (int i = 1; i < udhl; i += ud[i + 1] + 2)
                {
                    if (ud[i] == 0 || ud[i] == 8)
                    {
                        int at = i + ud[i + 1];
                        concat = (ud[i] == 0 ? ud[i + 2] : ud[i + 2] * 256 + ud[i + 3]) + "," + ud[at] + "," + ud[at + 1];
                    }
                }

                string text;
                switch ((dcs >> 2) & 3)
                {
                    case 0:
                        var sb = new StringBuilder();
                        bool esc = false;
                        foreach (byte s in Unpack(ud, udl).Skip((udhl * 8 + 6) / 7))
                        {
                            int e = esc ? Array.IndexOf(ExtCode, s) : -1;
                            esc = !esc && s == 0x1B;
                            if (!esc)
                            {
                                sb.Append(e >= 0 ? Ext[e] : Gsm[s]);
                            }
                        }
                        text = sb.ToString();
                        break;
                    case 2:
                        text = Encoding.BigEndianUnicode.GetString(ud, udhl, udl - udhl);
                        break;
                    default:
                        text = Encoding.UTF8.GetString(ud, udhl, udl - udhl);
                        break;
                }

                if (O("sent") != null)
                {
                    // Written under another name and renamed, so a reader never sees half a record.
                    string record = Path.Combine(O("sent"), (++SentCount).ToString("D4") + ".txt");
                    File.WriteAllText(record + ".tmp", "Number: " + number + "\nDCS: " + dcs.ToString("X2")
                        + (concat != null ? "\nConcat: " + concat : "") + "\nPDU: " + hex + "\n\n" + text);
                    File.Move(record + ".tmp", record);
                }
                Mr = Mr % 255 + 1;
                return "\r\n+CMGS: " + Mr + "\r\n" + Ok;
            }
            catch (Exception)
            {
                return Error;
            }
        }

        static byte[] Septets(char c)
        {
            int i = Gsm.IndexOf(c);
            if (i >= 0 && i != 0x1B)
            {
                return new[] { (byte)i };
            }
            i = Ext.IndexOf(c);
            return i < 0 ? null : new byte[] { 0x1B, ExtCode[i] };
        }

        static byte[] Pack(List<byte> septets)
        {
            var o = new byte[(septets.Count * 7 + 7) / 8];
            for (int i = 0; i < septets.Count; i++)
            {
                int bit = i * 7;
                o[bit / 8] |= (byte)(septets[i] << (bit % 8));
                if (bit % 8 > 1)
                {
                    o[bit / 8 + 1] |= (byte)(septets[i] >> (8 - bit % 8));
                }
            }
            return o;
        }

        static IEnumerable<byte> Unpack(byte[] b, int count)
        {
            for (int i = 0; i < count; i++)
            {
                int bit = i * 7, v = b[bit / 8] >> (bit % 8);
                if (bit % 8 > 1)
                {
                    v |= b[bit / 8 + 1] << (8 - bit % 8);
                }
                yield return (byte)(v & 0x7F);
            }
        }

        static string Swap(string s)
        {
            var c = s.ToCharArray();
            for (int i = 0; i + 1 < c.Length; i += 2)
            {
                char t = c[i];
                c[i] = c[i + 1];
                c[i + 1] = t;
            }
            return new string(c);
        }

        static string Hex(byte[] b)
        {
            return string.Concat(b.Select(x => x.ToString("X2")));
        }
    }
}
