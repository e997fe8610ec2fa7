/*
 * Maps the gateway's statistic reply onto objects through XmlSerializer and writes those objects
 * back out as XML or as semicolon-separated text. The reply is a response root with method and
 * error_mess attributes and repeated msg children. Sms.GetSmsStatistic passes the raw reply text
 * to LoadFromString, and the file and stream loaders read the same shape from disk or from a
 * caller's stream. Every attribute is kept as a string, so no number or date in the reply is
 * parsed or checked here. CSV export writes CSVCaptionString as a header, then one
 * MsgResponse.ToCSV line per message, so the two must list their columns in the same order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace SmsP_Engine
{
	[XmlRoot("msg")]
	public class MsgResponse
	{
        [XmlIgnore]
        private const string CSVDelimeter = ";";

		[XmlAttribute("id")]
		public string Id { get; set; }

		[XmlAttribute("mid")]
		public string Mid { get; set; }

		[XmlAttribute("status")]
		public string Status { get; set; }

        [XmlAttribute("countd")]
        public string Countd { get; set; }

		[XmlAttribute("count")]
		public string Count { get; set; }

        [XmlAttribute("datetime")]
        public string Datetime { get; set; }

        [XmlAttribute("sn")]
        public string Sn { get; set; }

        [XmlAttribute("number")]
        public string Number { get; set; }

        [XmlText()]
		public string Value { get; set; }

        /// <summary>
        /// Joins the eight attributes and the element text with semicolons in the same order as
        /// CSVCaptionString, writing field contents as they are, without quoting. A null attribute
        /// appends nothing and leaves an empty field. CR and LF in the text become spaces, so each
        /// message stays on one CSV line.
        /// </summary>
        public string ToCSV()
        {
            StringBuilder line = new StringBuilder();

            line.Append(Id);
            line.Append(CSVDelimeter);
            line.Append(Mid);
            line.Append(CSVDelimeter);
            line.Append(Status);
            line.Append(CSVDelimeter);
            line.Append(Countd);
            line.Append(CSVDelimeter);
            line.Append(Count);
            line.Append(CSVDelimeter);
            line.Append(Datetime);
            line.Append(CSVDelimeter);
            line.Append(Sn);
            line.Append(CSVDelimeter);
            line.Append(Number);
            line.Append(CSVDelimeter);
            // Value is null when the msg element has no text content; the field is then empty.
            line.Append((Value ?? string.Empty).Replace("\r", " ").Replace("\n", " "));

            return line.ToString();
        }
	}

	[XmlRoot("response")]
	public class StatisticResponse
	{
		[XmlIgnore()]
        private const string CSVCaptionString = "id;mid;status;countd;count;datetime;sn;number;value";

		[XmlAttribute("method")]
		public string Method { get; set; }

		[XmlAttribute("error_mess")]
		public string ErrorMess { get; set; }

		/// <summary>
		/// There is no wrapper element: each msg child directly under response becomes one entry,
		/// in document order. A reply without msg children keeps the empty list made in the
		/// constructor.
		/// </summary>
		[XmlElement("msg")]
		public List<MsgResponse> MsgList { get; set; }

		public StatisticResponse()
		{
			MsgList = new List<MsgResponse>();
		}

		/// <summary>
		/// Save object to file
		/// </summary>
		/// <param name="fileName"></param>
		public static void SaveToXmlFile(string fileName, StatisticResponse statistic)
		{
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// Mapping an empty prefix to the empty namespace stops the serializer from adding xsi
			// and xsd declarations to the root element.
			ns.Add("", "");

			// create serializer
			XmlSerializer ser = new XmlSerializer(typeof(StatisticResponse));

			// save string to file
			using (TextWriter writer = new StreamWriter(fileName))
			{
				// A StreamWriter opened on a path overwrites any existing file.
				ser.Serialize(writer, statistic, ns);
			}
		}

		/// <summary>
		/// Load object from xml file
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static StatisticResponse LoadFromXmlFile(string fileName)
		{
			StatisticResponse statistic = new StatisticResponse();

			// create deserializer
			XmlSerializer deserializer = new XmlSerializer(typeof(StatisticResponse));

			using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
			{
				// The placeholder made above is replaced by the deserialized object. This loader
				// reads straight from the FileStream, without the reader settings that
				// LoadFromStream and LoadFromString use.
				statistic = (StatisticResponse)deserializer.Deserialize(fs);
			}

			return statistic;
		}

        public static StatisticResponse LoadFromStream(Stream stream)
        {
            StatisticResponse statistic = new StatisticResponse();

            // create deserializer
            XmlSerializer deserializer = new XmlSerializer(typeof(StatisticResponse));

            // CloseInput is false, so disposing the reader leaves the caller's stream open, and
            // the caller still has to dispose it.
            using (XmlReader reader = XmlReader.Create(stream, CreateSafeReaderSettings()))
            {
                statistic = (StatisticResponse)deserializer.Deserialize(reader);
            }

            return statistic;
        }

        public static StatisticResponse LoadFromString(string xmltext)
        {
            StatisticResponse statistic = new StatisticResponse();

            // create deserializer
            XmlSerializer deserializer = new XmlSerializer(typeof(StatisticResponse));

            // This is the path Sms.GetSmsStatistic uses for the gateway reply text.
            using (XmlReader reader = XmlReader.Create(new StringReader(xmltext), CreateSafeReaderSettings()))
            {
                statistic = (StatisticResponse)deserializer.Deserialize(reader);
            }

            return statistic;
        }

        /// <summary>
        /// DTDs are skipped rather than rejected, and with no resolver no external entity or schema
        /// is fetched while reading.
        /// </summary>
        private static XmlReaderSettings CreateSafeReaderSettings()
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = null;
            settings.CloseInput = false;
            return settings;
        }

        /// <summary>
        /// Save current object to CSV file
        /// </summary>
        /// <param name="fileName">File name</param>
        public static void SaveToCSV(string fileName, StatisticResponse statisticResponse)
        {
            // The false argument overwrites an existing file. Text is encoded with code page 1251,
            // so characters outside that code page are not written as they were.
            using (System.IO.TextWriter writer = new System.IO.StreamWriter(fileName, false, System.Text.Encoding.GetEncoding(1251)))
            {
                // write caption to file
                writer.WriteLine(CSVCaptionString);

                // A response with an empty MsgList gives a file that holds only the header line.
                foreach (MsgResponse msg in statisticResponse.MsgList)
                {
                    writer.WriteLine(msg.ToCSV());
                }
            }
        }

        /// <summary>
        /// Save current object to CSV file
        /// </summary>
        /// <param name="fileName">File name</param>
        public void SaveToCSV(string fileName)
        {
            // This method and SaveToXml are instance shortcuts to the static writers, passing
            // this.
            SaveToCSV(fileName, this);
        }

        /// <summary>
        /// Save current object to Xml file
        /// </summary>
        /// <param name="fileName">File name</param>
        public void SaveToXml(string fileName)
        {
            SaveToXmlFile(fileName, this);
        }
	}
}
