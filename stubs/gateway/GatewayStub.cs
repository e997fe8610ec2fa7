// Stand-in for the HTTP XML SMS gateway (a server of another company) that Sms.cs posts to:
// answers send-sms, status-request and statistic-request from the messages it received.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace GatewayStub
{
    /// <summary>
    /// One message accepted by send-sms.
    /// </summary>
    class StoredSms
    {
        public int Mid;
        public string Id;
        public string Phone;
        public string Sender;
        public string Encoding;
        public string Text;
        public DateTime Date;
        public string Status = "P";

        /// <summary>
        /// Parts: latin 160 chars in one part or 153 per part, otherwise 70 or 67.
        /// </summary>
        public int Count
        {
            get
            {
                bool latin = Encoding == "latin";
                int single = latin ? 160 : 70;
                int multi = latin ? 153 : 67;
                int len = Text.Length;
                return len <= single ? 1 : (len + multi - 1) / multi;
            }
        }

        /// <summary>
        /// Each status query moves P to S to D; a phone that is not 10-15 digits goes from P to F.
        /// </summary>
        public void Advance()
        {
            bool goodPhone = Phone.Length >= 10 && Phone.Length <= 15;
            foreach (char c in Phone)
            {
                goodPhone &= c >= '0' && c <= '9';
            }
            if (Status == "P")
            {
                Status = goodPhone ? "S" : "F";
            }
            else if (Status == "S")
            {
                Status = "D";
            }
        }
    }

    /// <summary>
    /// Usage: GatewayStub.exe port login password senderName. Runs until killed.
    /// </summary>
    static class Program
    {
        const string DateFormat = "dd.MM.yyyy HH:mm:ss";
        static readonly string[] RequestDateFormats = { "dd.MM.yyyy", "yyyy-MM-dd" };

        static string login, password, sender;
        static readonly List<StoredSms> messages = new List<StoredSms>();

        static void Main(string[] args)
        {
            login = args[1];
            password = args[2];
            sender = args[3];
            string prefix = "http://127.0.0.1:" + int.Parse(args[0]) + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("listening on " + prefix);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                string body;
                using (StreamReader sr = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    body = sr.ReadToEnd();
                }
                byte[] answer = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" + Answer(body));
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = answer.Length;
                ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>
        /// Builds the response document for one request body.
        /// </summary>
        static string Answer(string body)
        {
            XmlElement root, msg;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.PreserveWhitespace = true;
                doc.LoadXml(body);
                root = doc.DocumentElement;
                msg = (XmlElement)root.SelectSingleNode("msg");
            }
            catch (XmlException)
            {
                return "<response error_mess=\"Bad Request\"></response>";
            }
            string method = root.GetAttribute("method");
            string head = "<response method=\"" + Esc(method) + "\"";
            bool loggedIn = root.GetAttribute("login") == login && root.GetAttribute("passw") == password;
            if (msg == null || (method != "send-sms" && method != "status-request" && method != "statistic-request"))
            {
                return head + " error_mess=\"Unknown Method\"></response>";
            }
            string id = Esc(msg.GetAttribute("id"));
            if (method == "send-sms")
            {
                string error = !loggedIn ? "Wrong Login Or Password"
                    : msg.GetAttribute("sn") != sender ? "Wrong Sender Name" : null;
                if (error != null)
                {
                    return head + "><msg id=\"" + id + "\" mid=\"\" res=\"1\" error_mess=\"" + error + "\"></msg></response>";
                }
                StoredSms sms = new StoredSms();
                sms.Mid = messages.Count + 1;
                sms.Id = msg.GetAttribute("id");
                sms.Phone = msg.GetAttribute("phone");
                sms.Sender = msg.GetAttribute("sn");
                sms.Encoding = msg.GetAttribute("encoding");
                sms.Text = msg.InnerText;
                sms.Date = DateTime.Now;
                messages.Add(sms);
                return head + "><msg id=\"" + id + "\" mid=\"" + sms.Mid + "\" res=\"0\"></msg></response>";
            }
            if (method == "status-request")
            {
                int mid;
                int.TryParse(msg.GetAttribute("mid"), out mid);
                string error = !loggedIn ? "Wrong Login Or Password"
                    : mid < 1 || mid > messages.Count ? "Unknown Mid" : null;
                if (error != null)
                {
                    return head + "><msg id=\"" + id + "\" mid=\"" + mid + "\" count=\"0\" status=\"\" error_mess=\"" + error + "\"></msg></response>";
                }
                StoredSms sms = messages[mid - 1];
                string answer = head + "><msg id=\"" + id + "\" mid=\"" + mid + "\" count=\"" + sms.Count + "\" status=\"" + sms.Status + "\"></msg></response>";
                sms.Advance();
                return answer;
            }
            DateTime date;
            if (!loggedIn)
            {
                return head + " error_mess=\"Wrong Login Or Password\"></response>";
            }
            if (!DateTime.TryParseExact(msg.GetAttribute("date"), RequestDateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                return head + " error_mess=\"Wrong Date\"></response>";
            }
            StringBuilder sb = new StringBuilder(head + ">");
            foreach (StoredSms sms in messages)
            {
                if (sms.Date.Date == date)
                {
                    sb.AppendFormat("<msg id=\"{0}\" mid=\"{1}\" status=\"{2}\" countd=\"{3}\" count=\"{4}\" datetime=\"{5}\" sn=\"{6}\" number=\"{7}\">{8}</msg>",
                        Esc(sms.Id), sms.Mid, sms.Status, sms.Status == "D" ? sms.Count : 0, sms.Count,
                        sms.Date.ToString(DateFormat, CultureInfo.InvariantCulture), Esc(sms.Sender), Esc(sms.Phone), Esc(sms.Text));
                }
            }
            return sb.Append("</response>").ToString();
        }

        static string Esc(string s)
        {
            return SecurityElement.Escape(s);
        }
    }
}
