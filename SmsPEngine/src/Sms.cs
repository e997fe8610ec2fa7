using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using SmsP_Processor;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Security;
namespace SmsP_Engine
{
	/// <summary>
	/// Wraps one text message for the web gateway: sends it as an XML post, polls its delivery
	/// status by MID, and fetches statistics. Each call opens a new request; proxy settings are
	/// read from CurrentGatewayOptions on every call.
	/// </summary>
	public class Sms : SMSBase
	{
		// XML Request format
		private const string SmsXmlFormat = @"<?xml version=""1.0"" encoding=""utf-8""?>
<request method=""send-sms"" login=""{0}"" passw=""{1}"">
<msg id=""10"" phone=""{2}"" sn=""{3}"" encoding=""{4}"" >{5}</msg></request>";

        // XML Request format
        private const string SmsStatusFormat = @"<?xml version=""1.0"" encoding=""utf-8""?>
<statrequest method=""status-request"" login=""{0}"" passw=""{1}"">
<msg id=""10"" mid=""{2}"" ></msg></statrequest>";

        // XML Request format
        private const string SmsStatisticFormat = @"<?xml version=""1.0"" encoding=""utf-8""?>
<statisticrequest method=""statistic-request"" login=""{0}"" passw=""{1}"">
<msg id=""10"" date=""{2}"" ></msg></statisticrequest>";

        // Uri to send sms
        private const string SendURL = "http://sms.zalvevo.example/websend/";

        // regex for parsing xml param id
        private const string RegexIds = @" id=""(?<id>(\d*))""";

        // regex for parsing xml param mid
        private const string RegexMids = @"mid=""(?<mid>(\d*))""";

        // regex for parsing xml param res
        private const string RegexRes = @"res=""(?<res>(.{1,2}))""";

        // regex for parsing xml param count
        private const string RegexCount = @"count=""(?<count>(\d*))""";

        // regex for parsing xml param status
        private const string RegexStatus = @"status=""(?<status>(\w*))""";

        // regex for parsing xml param error_mess
        private const string RegexError = @"error_mess=""(?<error_mess>([\w \.]*))""";

        // HTTP Method
        private const string regMethod = "POST";
        
        /// <summary>
        /// Text that can be appended to outgoing messages; nothing in this class appends it.
        /// </summary>
        private const string addToSms = " Demo";

        /// <summary>
        /// Sms identifier
        /// </summary>
        public int SmsId { get; set; }

        /// <summary>
        /// Sms parent identifier
        /// </summary>
        private int SmsParentId { get; set; }

        /// <summary>
        /// Sms time to send
        /// </summary>
        private DateTime TimeToSend { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// Sms Encoding
        /// </summary>
        public SMSEncoding SmsEncoding { get; set; }

        public int RefererNumber { get; set; }

        public int SmsCountOfParts { get; set; }

        public int SmsNumberOfPart { get; set; }

        public List<int> IndexList { get; set; }

        public bool IsAllPartFound { get; set; }

        /// <summary>
        /// Xml Request String
        /// </summary>
        public string RequestString { get; set; }

        /// <summary>
        /// Xml Response String
        /// </summary>
        public string ResponseString { get; set; }

        /// <summary>
        /// Message Id
        /// </summary>
        public int MID { get; set; }
        
        /// <summary>
        /// Sms Type
        /// </summary>
        public SmsType SmsStatusType { get; set; }

        /// <summary>
        /// Mode that was selected for sms
        /// </summary>
        public SendMode SelectedSendMode { get; set; }

        /// <summary>
        /// Creation type
        /// </summary>
        public CreationType CreatedBy { get; set; }

        /// <summary>
        /// Unified message identifier
        /// </summary>
        public CAItemID UID { get; set; }

        /// <summary>
        /// Nokia notification bit
        /// </summary>
        public bool IsNokiaSms { get; set; }

        /// <summary>
        /// Defaults describe a single-part message (part 1 of 1, all parts found) encoded as UCS2,
        /// with no gateway MID yet.
        /// </summary>
        public Sms() : base()
        {
            SmsId = 0;
            SmsEncoding = SMSEncoding.UCS2;
            IndexList = new List<int>();
            RefererNumber = 0;
            SmsCountOfParts = 1;
            SmsNumberOfPart = 1;
            IsAllPartFound = true;
            MID = 0;
            SmsStatusType = SmsType.None;
            SelectedSendMode = SendMode.None;
            CreatedBy = CreationType.None;
        }

        /// <summary>
        /// TimeToSend starts at TimeTools.BeginDateTime and SmsParentId at 0, so a new message has
        /// no parent and no scheduled time of its own.
        /// </summary>
        public Sms(string SmsPhoneNumber, DateTime smsDate, string smsMessage) : this()
		{
			this.SmsPhoneNumber = SmsPhoneNumber;
			this.CreateDate = smsDate;
			this.InMessage = smsMessage;
			this.SmsParentId = 0;
			this.TimeToSend = TimeTools.BeginDateTime;
		}

        /// <summary>
        /// Only the encoding differs from the three-argument constructor; it decides whether the
        /// request says "cyrillic" or "latin".
        /// </summary>
        public Sms(string SmsPhoneNumber, DateTime smsDate, string smsMessage, SMSEncoding smsEncoding)
            : this(SmsPhoneNumber, smsDate, smsMessage)
        {
            SmsEncoding = smsEncoding;
        }

		/// <summary>
		/// Parse DataRow to get new object
		/// </summary>
		/// <param name="dr"></param>
		private void ParseRow(DataRow dr)
		{
			// Throws if any column is missing or DBNull; sms_status must hold a boxed value that
			// unboxes straight to SmsStatus.
			SmsId = Convert.ToInt32(dr["sms_id"]);
			SmsPhoneNumber = dr["sms_from"].ToString();
			CreateDate = Convert.ToDateTime(dr["sms_Date"]);
			InMessage = dr["sms_Message"].ToString();
            ProcessStatus = (SmsStatus)dr["sms_status"];
			SmsParentId = Convert.ToInt32(dr["sms_parent_id"]);
			LastStatusChange = Convert.ToDateTime(dr["LastStatusChange"]);
			TimeToSend = Convert.ToDateTime(dr["TimeToSend"]);
		}

		/// <summary>
		/// Send sms with specified phone number and message
		/// </summary>
		/// <param name="phone">Phone number</param>
		/// <param name="smsMessage">Message to send</param>
		/// <returns></returns>
		private bool SendSMS(string phone, string smsMessage)
		{
			// Throws WebException on network failure or a non-success HTTP status; nothing here
			// catches it, so the caller sees the exception and MID and ResponseString keep their
			// old values.
			HttpWebRequest request = null;

			// create proxy for web request
			WebProxy proxy = null;

			// flag to audit if web proxy is set
			bool isProxyEnabled = false;

			// if we use http proxy server
			if (CurrentGatewayOptions.HttpProxy != null && CurrentGatewayOptions.HttpProxy.Enabled &&
				!string.IsNullOrEmpty(CurrentGatewayOptions.HttpProxy.Host) && CurrentGatewayOptions.HttpProxy.Port > 0)
			{
				// The proxy is used only when it is enabled and has both a host and a port above
				// zero; otherwise the request keeps its default proxy.
				proxy = new WebProxy(CurrentGatewayOptions.HttpProxy.Host, CurrentGatewayOptions.HttpProxy.Port);

				isProxyEnabled = true;

				// Credentials are attached only when a user name is set; an empty password is then
				// sent as is.
				if (!string.IsNullOrEmpty(CurrentGatewayOptions.HttpProxy.UserName))
				{
					proxy.Credentials = new NetworkCredential(
							CurrentGatewayOptions.HttpProxy.UserName,
							CurrentGatewayOptions.HttpProxy.Password
						);
				}
			}

			// get request for smsgateway
            request = getHttpRequest(CurrentGatewayOptions.URL);

			if (isProxyEnabled)
			{
				request.Proxy = proxy;
			}

			// set http method
			request.Method = regMethod;

			// The gateway number format has no leading plus, so "+380501234567" is sent as
			// "380501234567".
			phone = phone.Replace("+", "");

			// UCS2 maps to "cyrillic"; every other encoding, including any value added to
			// SMSEncoding later, maps to "latin".
			string validEncoding = SmsPCoreConst.GateWayEncodingCyrillic;

			// make valid xml request
			switch (SmsEncoding)
			{
				case SMSEncoding.UCS2:
					validEncoding = SmsPCoreConst.GateWayEncodingCyrillic;
					break;

				default:
					validEncoding = SmsPCoreConst.GateWayEncodingLatin;
					break;
			}

			// get xml request
			string str = string.Format(
				SmsXmlFormat, 
				SecurityElement.Escape(CurrentGatewayOptions.UserName), 
				SecurityElement.Escape(CurrentGatewayOptions.Password), 
				SecurityElement.Escape(phone), 
				SecurityElement.Escape(CurrentGatewayOptions.AlphaName), 
				validEncoding, 
				SecurityElement.Escape(smsMessage)
			);

			// The request is stored with the password in it, since the escaped password is part of
			// the formatted XML.
			RequestString = str;

			// convert to utf-8
			byte[] reqSmsBuff = System.Text.Encoding.UTF8.GetBytes(str);

			// write xml request to http stream
			using (Stream xmlRequestStream = request.GetRequestStream())
			{
				// write to request from memory
				xmlRequestStream.Write(reqSmsBuff, 0, reqSmsBuff.Length);
				// The body must be fully written and the stream closed before GetResponse is
				// called, or the request is not complete.
				xmlRequestStream.Flush();
				xmlRequestStream.Close();
			}

			// get http response
			HttpWebResponse httpResponse = null;
			// Setting KeepAlive here has no effect, because the request stream has already been
			// opened and getHttpRequest has already set it to false.
			request.KeepAlive = false;
			httpResponse = request.GetResponse() as HttpWebResponse;

			// xml response
			string xmlResponse = string.Empty;

			// get response from stream
			using (Stream httpResponseStream = httpResponse.GetResponseStream())
			{
				using (StreamReader sr = new StreamReader(httpResponseStream))
				{
					xmlResponse = sr.ReadToEnd();
				}
			}

			// save parsed response
			ResponseString = xmlResponse;

			// regex for parsing
			Regex regId = new Regex(RegexIds);
			// The matches are paired by position: result i takes the i-th id, mid, res and
			// error_mess. A response that lacks mid or res for an id makes the indexer throw.
			Regex regMid = new Regex(RegexMids);
			Regex regRes = new Regex(RegexRes);
			Regex regError = new Regex(RegexError);

			// parsing
			MatchCollection mcId = regId.Matches(xmlResponse);
			MatchCollection mcMid = regMid.Matches(xmlResponse);
			MatchCollection mcRes = regRes.Matches(xmlResponse);
			MatchCollection mcError = regError.Matches(xmlResponse);

			// create collection
			SmsResult[] listOfResults = new SmsResult[mcId.Count];
			// The count follows the " id=" matches; the leading space in that pattern keeps it
			// from matching the "mid=" attribute.
			for (int i = 0; i < mcId.Count; i++)
			{
				listOfResults[i] = new SmsResult();

				// get id
				listOfResults[i].Id = Convert.ToInt32(mcId[i].Groups["id"].Value);

				// set mid result
				string strmid = mcMid[i].Groups["mid"].Value;
				// An empty mid leaves Mid at its default, so MID becomes 0 for a rejected message.
				if (strmid != string.Empty)
				{
					// Throws OverflowException for a mid with more digits than fit in Int32.
					listOfResults[i].Mid = Convert.ToInt32(strmid);
				}

				// set res
				listOfResults[i].Res = Convert.ToInt32(mcRes[i].Groups["res"].Value);
				
				// set error
				if (mcError.Count > i)
				{
					// error_mess is optional, so a result without it keeps a null ErrorMessage.
					listOfResults[i].ErrorMessage = mcError[i].Groups["error_mess"].Value;
				}
			}

			// mid
			this.MID = listOfResults[0].Mid;

			this.ErrorMessage = listOfResults[0].ErrorMessage;

			if (!string.IsNullOrEmpty(ErrorMessage))
			{
				ProcessStatus = SmsStatus.DeliveryError;
			}

			// Only the first result counts. A response with no id attribute leaves the array
			// empty, and listOfResults[0] throws IndexOutOfRangeException.
			return listOfResults[0].IsSent;
		}

		/// <summary>
		/// Send Sms
		/// </summary>
		/// <returns></returns>
		public bool Send()
		{
			// Sends OutMessage, not InMessage, so the outgoing text must be set before this call.
			return SendSMS(SmsPhoneNumber, OutMessage);
		}

        /// <summary>
        /// return http request
        /// </summary>
        /// <param name="Url">uri</param>
        /// <returns></returns>
        private static HttpWebRequest getHttpRequest(string Url)
        {
            // Shared setup for every gateway call; the caller still sets the method and proxy.
            HttpWebRequest request = null;

            // get request for smsgateway
            request =  WebRequest.Create(Url) as HttpWebRequest;

            request.ContentType = "text/xml";

            request.KeepAlive = false;

            request.UserAgent = "Zalvevo SMS Software/1.3.x";

            request.Accept = "text/html,text/xml,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";

            // This is a process-wide setting that turns off Expect: 100-continue for every later
            // HttpWebRequest in the application, not only this one.
            ServicePointManager.Expect100Continue = false;

            return request;
        }

		/// <summary>
		/// Get sms status
		/// </summary>
		public void GetSmsStatus()
		{
			// Needs MID from an earlier Send; with MID 0 the gateway is asked about mid "0".
			HttpWebRequest request = null;

			// create proxy for web request
			WebProxy proxy = null;

			// flag to audit if web proxy is set
			bool isProxyEnabled = false;

			// if we use http proxy server
			if (CurrentGatewayOptions.HttpProxy != null && CurrentGatewayOptions.HttpProxy.Enabled &&
				!string.IsNullOrEmpty(CurrentGatewayOptions.HttpProxy.Host) && CurrentGatewayOptions.HttpProxy.Port > 0)
			{
				proxy = new WebProxy(CurrentGatewayOptions.HttpProxy.Host, CurrentGatewayOptions.HttpProxy.Port);

				isProxyEnabled = true;

				if (!string.IsNullOrEmpty(CurrentGatewayOptions.HttpProxy.UserName))
				{
					proxy.Credentials = new NetworkCredential(
							CurrentGatewayOptions.HttpProxy.UserName,
							CurrentGatewayOptions.HttpProxy.Password
						);
				}
			}

			// get request for smsgateway
            request = getHttpRequest(CurrentGatewayOptions.URL);

			if (isProxyEnabled)
			{
				request.Proxy = proxy;
			}

			// set http method
			request.Method = regMethod;

			// make valid xml request
			string str = string.Format(SmsStatusFormat, SecurityElement.Escape(CurrentGatewayOptions.UserName), SecurityElement.Escape(CurrentGatewayOptions.Password), MID);

			RequestString = str;

			// convert to utf-8
			byte[] reqSmsBuff = System.Text.Encoding.UTF8.GetBytes(str);

			// write to request from memory
			using (Stream xmlRequestStream = request.GetRequestStream())
			{
				xmlRequestStream.Write(reqSmsBuff, 0, reqSmsBuff.Length);
				xmlRequestStream.Flush();
				xmlRequestStream.Close();
			}

			// get http response
			HttpWebResponse httpResponse = null;
			// The request has no Timeout set here, so the default of 100 seconds applies.
			httpResponse = request.GetResponse() as HttpWebResponse;

			// xml response
			string xmlResponse = string.Empty;

			// get response from stream
			using (Stream httpResponseStream = httpResponse.GetResponseStream())
			{
				using (StreamReader sr = new StreamReader(httpResponseStream))
				{
					xmlResponse = sr.ReadToEnd();
				}
			}

			// save parsed response
			ResponseString = xmlResponse;

			// regex for parsing 
			Regex regId = new Regex(RegexIds);
			Regex regMid = new Regex(RegexMids);
			Regex regCount = new Regex(RegexCount);
			Regex regStatus = new Regex(RegexStatus);
			Regex regError = new Regex(RegexError);

			// parsing
			MatchCollection mcId = regId.Matches(xmlResponse);
			MatchCollection mcMid = regMid.Matches(xmlResponse);
			MatchCollection mcCount = regCount.Matches(xmlResponse);
			MatchCollection mcStatus = regStatus.Matches(xmlResponse);
			MatchCollection mcError = regError.Matches(xmlResponse);

			// set mid result
			int count = 0;
			// A count that does not parse gives 0, but a response with no count attribute at all
			// throws on mcCount[0].
			int.TryParse(mcCount[0].Groups["count"].Value, out count);
			SmsCountOfParts = count;

			// status
			string smsStatusString = mcStatus[0].Groups["status"].Value.ToUpper();

			// The same applies to status: if the attribute is missing, mcStatus[0] throws. An
			// attribute that is present but empty marks the message DeliveryError.
			if (string.IsNullOrEmpty(smsStatusString))
			{
				ProcessStatus = SmsStatus.DeliveryError;
			}
			else
			{
                // Codes are compared in upper case; any other code leaves ProcessStatus unchanged.
                if (smsStatusString.Equals(GetWaySmsStatus.Delivered)) ProcessStatus = SmsStatus.Delivered;
                if (smsStatusString.Equals(GetWaySmsStatus.Processing)) ProcessStatus = SmsStatus.Processed;
                if (smsStatusString.Equals(GetWaySmsStatus.Sent)) ProcessStatus = SmsStatus.Sent;
                if (smsStatusString.Equals(GetWaySmsStatus.DeliveringFailed)) ProcessStatus = SmsStatus.DeliveryError;
			}

			// A non-empty error_mess takes priority and overrides any status code set above.
			if (mcError.Count > 0)
			{
				ErrorMessage = mcError[0].Groups["error_mess"].Value;

				if (!string.IsNullOrEmpty(ErrorMessage))
				{
					ProcessStatus = SmsStatus.DeliveryError;
				}
			}
		}

		/// <summary>
		/// Get sms statictic
		/// </summary>
        public static StatisticResponse GetSmsStatistic(GatewayOptions currentGatewayOptions, string date, out string requestString, out string responseString)
		{
			HttpWebRequest request = null;

			// create proxy for web request
			WebProxy proxy = null;

			// flag to audit if web proxy is set
			bool isProxyEnabled = false;

			// if we use http proxy server
			if (currentGatewayOptions.HttpProxy != null && currentGatewayOptions.HttpProxy.Enabled &&
				!string.IsNullOrEmpty(currentGatewayOptions.HttpProxy.Host) && currentGatewayOptions.HttpProxy.Port > 0)
			{
				proxy = new WebProxy(currentGatewayOptions.HttpProxy.Host, currentGatewayOptions.HttpProxy.Port);

				isProxyEnabled = true;

				if (!string.IsNullOrEmpty(currentGatewayOptions.HttpProxy.UserName))
				{
					proxy.Credentials = new NetworkCredential(
							currentGatewayOptions.HttpProxy.UserName,
							currentGatewayOptions.HttpProxy.Password
						);
				}
			}

			// get request for smsgateway
            request = getHttpRequest(currentGatewayOptions.URL);

			if (isProxyEnabled)
			{
				request.Proxy = proxy;
			}

            // 300000 ms is five minutes, since a statistics download can be much slower than a
            // single send.
            request.Timeout = 300000;

			// set http method
			request.Method = regMethod;

			// make valid xml request
			string str = string.Format(SmsStatisticFormat, SecurityElement.Escape(currentGatewayOptions.UserName), SecurityElement.Escape(currentGatewayOptions.Password), SecurityElement.Escape(date));

			// write xml request to http stream
			using (Stream xmlRequestStream = request.GetRequestStream())
			{
				requestString = str;

				// convert to utf-8
				byte[] reqSmsBuff = System.Text.Encoding.UTF8.GetBytes(str);

				// write to request from memory
				xmlRequestStream.Write(reqSmsBuff, 0, reqSmsBuff.Length);
				xmlRequestStream.Flush();
			}

			// get http response
			HttpWebResponse httpResponse = null;
			// KeepAlive is already false from getHttpRequest, so this line has no effect.
			request.KeepAlive = false;
			httpResponse = request.GetResponse() as HttpWebResponse;

			// xml response
			string xmlResponse = string.Empty;

			// get response from stream
			using (Stream httpResponseStream = httpResponse.GetResponseStream())
			{
				using (StreamReader sr = new StreamReader(httpResponseStream))
				{
					xmlResponse = sr.ReadToEnd();
				}
			}

			// save parsed response
			responseString = xmlResponse;

			// Throws InvalidOperationException if the response is not a valid <response> document;
			// requestString and responseString are assigned before that point.
			return StatisticResponse.LoadFromString(xmlResponse);
		}

        /// <summary>
        /// Get Pdu Message
        /// </summary>
        public List<PduMessage> GetPduMessage()
        {
            PduSms pdu = new PduSms(SmsPhoneNumber, OutMessage, SmsEncoding);
            return pdu.GeneratePduMessages();
        }
	}
}
