using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace SmsP_Engine
{
	/// <summary>
	/// A message job as saved to an XML file: recipients, text, transliteration flag and encoding
	/// name.
	/// </summary>
	public class SmsXml
	{
        [XmlArrayItem("Phone")]
		public List<string> Phones { get; set; }

		public string TextMessage { get; set; }

		[XmlIgnore]
		public Boolean Transliterate { get; set; }

		/// <summary>
		/// Parsed without regard to case. Values other than true or false leave Transliterate false
		/// and set TransliterateError. A missing element never runs this setter, so
		/// TransliterateError stays false.
		/// </summary>
		[XmlElement("Enabled")]
		public string TransliterateString
		{
			get
			{
				return Transliterate.ToString();
			}
			set
			{
				// flag to audit transliteration setting
				TransliterateError = true;

				// set default transliteration value
				Transliterate = false;

				// if true
				if (value.ToUpper().Equals(true.ToString().ToUpper()))
				{
					Transliterate = true;
					TransliterateError = false;
				}

				// if false
				if (value.ToUpper().Equals(false.ToString().ToUpper()))
				{
					TransliterateError = false;
				}
			}
		}

		[XmlIgnore]
		/// <summary>
		/// Flag to audit transliteration setting
		/// </summary>
		public Boolean TransliterateError { get; set; }

        public string Encoding { get; set; }

		/// <summary>
		/// Default constructor
		/// </summary>
		public SmsXml()
		{
			Phones = new List<string>();
			Transliterate = false;
            // "auto" is the value used when the file has no Encoding element.
            Encoding = GatewayEncoding.EncodingAuto;
		}

		/// <summary>
		/// Save object to file
		/// </summary>
		/// <param name="fileName"></param>
		/// <param name="smsXml"></param>
		public static void SaveToXmlFile(string fileName, SmsXml smsXml)
		{
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			// The empty prefix mapping stops the serializer from adding the xsi and xsd namespace
			// declarations.
			ns.Add("", "");

			StringBuilder sb = new StringBuilder();
			System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
			// The writer writes to a StringBuilder and would declare utf-16, so the declaration is
			// left out and a utf-8 one is inserted by hand.
			settings.OmitXmlDeclaration = true;
			settings.Indent = true;

			// create serializer
			XmlSerializer ser = new XmlSerializer(typeof(SmsXml));
            string declare = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine;

			// serialize to xml string
			using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(sb, settings))
			{
				ser.Serialize(writer, smsXml, ns);
			}

			string dataText = sb.Insert(0, declare).ToString();
			// Turns self-closing elements into explicit start and end pairs, for example
			// <TextMessage /> becomes <TextMessage></TextMessage>.
			dataText = System.Text.RegularExpressions.Regex.Replace(dataText, @"<(?<elem>[_:A-Za-z][-._:A-Za-z0-9]*)(?<attr>[^<]*[""'])?\s*/>", @"<${elem}${attr}></${elem}>", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

			// save string to file
			using (System.IO.TextWriter writer = new System.IO.StreamWriter(fileName))
			{
				writer.Write(dataText);
			}
		}

		/// <summary>
		/// Load object from xml file
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		public static SmsXml LoadFromXmlFile(string fileName)
		{
			SmsXml smsXml = new SmsXml();

			// create deserializer
			XmlSerializer deserializer = new XmlSerializer(typeof(SmsXml));

			// Throws FileNotFoundException if the file is missing. The new SmsXml created above is
			// discarded.
			using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open))
			{
				smsXml = (SmsXml)deserializer.Deserialize(fs);
			}

			return smsXml;
		}
	}
}
