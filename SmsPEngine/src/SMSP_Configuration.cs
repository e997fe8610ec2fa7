namespace SmsP_Engine
{
    #region Using directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;
    using System.Xml.Serialization;
    using SmsP_Processor;

    #endregion

    /// <summary>
    /// Class for SMSPerformer configuration.
    /// </summary>
    /// <remarks>
    /// SMSP configurator works with XML file, placed in the same folder
    /// as the main app. The file is open on the start of SMSP and saved
    /// when the program terminates. SMSPerformer then works only with local
    /// variables.
    /// </remarks>
    public class SMSPerformerConfig
    {
        #region Public properties

        #region Serialized

        /// <summary>
        /// Number of COM port to connect (COMxx).
        /// </summary>
        [XmlIgnore]
        public byte COMPortNo { get; set; }

        /// <summary>
        /// Number of COM port to connect (COMxx), as string.
        /// </summary>
        [XmlElement("COMPortNo")]
        public string COMPortNoString
        {
            // On save the number is written back as plain text; on load a bad value sets
            // COMPortNoError instead of throwing.
            get { return COMPortNo.ToString(); }
            set
            {
                // The error flag is reset on every assignment, so it always reflects the last
                // value loaded.
                COMPortNoError = false;
                byte number = 0;
                // Empty text, text that is not a number, or a number above 255 is flagged as an
                // error, and the port number becomes 0.
                if (string.IsNullOrEmpty(value) ||
                    !byte.TryParse(value, out number))
                {
                    COMPortNoError = true;
                }
                COMPortNo = number;
            }
        }

        /// <summary>
        /// Gets or sets the COM port number error.
        /// </summary>
        /// <value>
        /// The COM port number error.
        /// </value>
        [XmlIgnore]
        public bool COMPortNoError { get; set; }

        /// <summary>
        /// The speed of the COM port.
        /// </summary>
        /// <remarks>
        /// Zero value means no port connection. Refer to the 
        /// documentation on different speeds supported.
        /// At least 19200 is needed for SMS-TPDU mode.
        /// </remarks>
        [XmlIgnore]
        public int COMPortSpeed { get; set; }

        /// <summary>
        /// The speed of the COM port, as string.
        /// </summary>
        /// <remarks>
        /// Zero value means no port connection. Refer to the 
        /// documentation on different speeds supported.
        /// At least 19200 is needed for SMS-TPDU mode.
        /// </remarks>
        [XmlElement("COMPortSpeed")]
        public string COMPortSpeedString
        {
            // On save the speed is written as text; on load text that does not parse gives 0 and
            // sets the error flag.
            get { return COMPortSpeed.ToString(); }
            set
            {
                COMPortSpeedError = false;
                int number = 0;
                if (string.IsNullOrEmpty(value) ||
                    !int.TryParse(value, out number))
                {
                    COMPortSpeedError = true;
                }
                COMPortSpeed = number;
            }
        }

        /// <summary>
        /// Gets or sets the COM port speed error.
        /// </summary>
        /// <value>
        /// The COM port speed error.
        /// </value>
        [XmlIgnore]
        public bool COMPortSpeedError { get; set; }

        /// <summary>
        /// Connect to the mode at the start of SMSPerformer.
        /// </summary>
        [XmlIgnore]
        public bool ConnectOnStart { get; set; }

        /// <summary>
        /// Connect to the mode at the start of SMSPerformer, as string.
        /// </summary>
        [XmlElement("ConnectOnStart")]
        public string ConnectOnStartString
        {
            // bool.ToString gives "True" or "False", which the setter reads back.
            get { return ConnectOnStart.ToString(); }
            set
            {
                // Anything other than true or false in any letter case is flagged as an error and
                // read as false. A missing value reaches the setter as null, and ToUpper then
                // throws.
                ConnectOnStartError = true;
                ConnectOnStart = false;

                // The comparison ignores case: "TRUE", "true" and "True" all match.
                if (value.ToUpper().Equals(true.ToString().ToUpper()))
                {
                    ConnectOnStart = true;
                    ConnectOnStartError = false;
                }
                if (value.ToUpper().Equals(false.ToString().ToUpper()))
                {
                    ConnectOnStartError = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the connect on start error.
        /// </summary>
        /// <value>
        /// The connect on start error.
        /// </value>
        [XmlIgnore]
        public bool ConnectOnStartError { get; set; }

        /// <summary>
        /// Debug mode of work.
        /// </summary>
        [XmlIgnore]
        public bool Debug { get; set; }

        /// <summary>
        /// Debug mode of work, as string.
        /// </summary>
        [XmlElement("Debug")]
        public string DebugString
        {
            get { return Debug.ToString(); }
            set
            {
                // Same rule as ConnectOnStartString: only true or false in any case are accepted;
                // anything else gives false and sets the error flag.
                DebugError = true;
                Debug = false;

                if (value.ToUpper().Equals(true.ToString().ToUpper()))
                {
                    Debug = true;
                    DebugError = false;
                }
                if (value.ToUpper().Equals(false.ToString().ToUpper()))
                {
                    DebugError = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the debug error.
        /// </summary>
        /// <value>
        /// The debug error.
        /// </value>
        [XmlIgnore]
        public bool DebugError { get; set; }

        /// <summary>
        /// Language of the application.
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// Key, detected in the incoming message, to exit from SMSPerformer.
        /// </summary>
        public string ActivationKey { get; set; }

        /// <summary>
        /// External program to execute.
        /// </summary>
        public string AlarmCmd { get; set; }

        /// <summary>
        /// Options for receiving SMS messages.
        /// </summary>
        public ReceiveSmsOptions ReceiveSMS { get; set; }

        /// <summary>
        /// Options for logging SMSP.
        /// </summary>
        public LogFileOptions LogToFile { get; set; }

        /// <summary>
        /// Options for sending SMS messages.
        /// </summary>
        public SendSmsOptions SendSMS { get; set; }

        /// <summary>
        /// Options for messages to send (OutBox).
        /// </summary>
        [XmlElement("OutBox")]
        public OutBox OutBoxOptions { get; set; }

        /// <summary>
        /// Gets or sets the notifications list.
        /// </summary>
        /// <value>
        /// The notifications.
        /// </value>
        public List<Notify> Notifications { get; set; }

        /// <summary>
        /// List of plugins to load.
        /// </summary>
        public PluginInfoCollection Plugins { get; set; }

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Default initialization.
        /// </summary>
        public SMSPerformerConfig()
        {
            // Nested options are created here, so a file missing these elements still leaves them
            // non-null after loading.
            ReceiveSMS = new ReceiveSmsOptions();

            LogToFile = new LogFileOptions();

            SendSMS = new SendSmsOptions();

            Plugins = new PluginInfoCollection();

            Language = string.Empty;
            ActivationKey = string.Empty;

            AlarmCmd = string.Empty;

            OutBoxOptions = new OutBox();

            Notifications = new List<Notify>();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Save current config to the specified XML file.
        /// </summary>
        /// <param name="fileName">
        /// File to save in.
        /// </param>
        /// <param name="config">Configuration to save.</param>
        public static void SaveToXmlFile(string fileName,
                                         SMSPerformerConfig config)
        {
            XmlSerializerNamespaces ns
                = new XmlSerializerNamespaces();
            // An empty prefix and namespace keep the xsi and xsd declarations off the root
            // element.
            ns.Add("", "");

            StringBuilder resBuilder = new StringBuilder();
            XmlWriterSettings xws = new XmlWriterSettings();
            // The declaration is left out by the writer and added by hand below, because writing
            // to a StringBuilder would declare utf-16.
            xws.OmitXmlDeclaration = true;
            xws.Indent = true;

            XmlSerializer serializer
                = new XmlSerializer(typeof (SMSPerformerConfig));

            string header = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                            + Environment.NewLine;

            using (XmlWriter writer = XmlWriter.Create(resBuilder, xws))
            {
                serializer.Serialize(writer, config, ns);
            }

            // The header is added at the front after serialization so that it names utf-8.
            string res = resBuilder.Insert(0, header).ToString();

            // Self-closing elements such as <Language /> are expanded to <Language></Language>,
            // with any attributes kept.
            res = Regex.Replace(res,
                                @"<(?<elem>[_:A-Za-z][-._:A-Za-z0-9]*)(?<attr>[^<]*[""'])?\s*/>",
                                @"<${elem}${attr}></${elem}>",
                                RegexOptions.IgnoreCase);

            // StreamWriter writes UTF-8 by default, which matches the header, and it overwrites
            // any existing file.
            using (TextWriter tw = new StreamWriter(fileName))
            {
                tw.Write(res);
            }
        }

        /// <summary>
        /// Load configuration from xml file.
        /// </summary>
        /// <param name="fileName">
        /// The file name to load from.
        /// </param>
        /// <returns>
        /// SMSP configuration.
        /// </returns>
        public static SMSPerformerConfig LoadFromXmlFile(string fileName)
        {
            // Store XML in the object
            SMSPerformerConfig config = new SMSPerformerConfig();

            // Create the XmlSerializer
            XmlSerializer ser = new XmlSerializer(typeof (SMSPerformerConfig));

            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // DTDs are refused and no external resolver is used, so the file cannot pull in
            // external entities.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;

            // Open file stream.
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (XmlReader reader = XmlReader.Create(fs, readerSettings))
            {
                config = (SMSPerformerConfig) ser.Deserialize(reader);
            }
            return config;
        }

        #endregion
    }

    /// <summary>
    /// Class for plugin configuration.
    /// </summary>
    [Serializable]
    public class PluginInfo
    {
        #region Public properties

        /// <summary>
        /// Name of the plugin.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Path to the plugin file.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Defines if the plugin is default.
        /// </summary>
        [XmlIgnore]
        public bool IsDefault { get; set; }

        /// <summary>
        /// Defines if the plugin is default, as string.
        /// </summary>
        [XmlElement("IsDefault")]
        public string IsDefaultString
        {
            get { return IsDefault.ToString(); }
            set
            {
                // Only true or false in any case are accepted; anything else gives false and sets
                // IsDefaultError.
                IsDefaultError = true;
                IsDefault = false;

                if (value.ToUpper().Equals(true.ToString().ToUpper()))
                {
                    IsDefault = true;
                    IsDefaultError = false;
                }
                if (value.ToUpper().Equals(false.ToString().ToUpper()))
                {
                    IsDefaultError = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the plugin default error.
        /// </summary>
        /// <value>
        /// The plugin default error.
        /// </value>
        [XmlIgnore]
        public bool IsDefaultError { get; set; }

        #endregion
    }

    /// <summary>
    /// Collection of plugins configurations.
    /// </summary>
    public class PluginInfoCollection : CollectionBase
    {
        #region Indexer

        /// <summary>
        /// Gets or sets the plugin configuration at the specified index.
        /// </summary>
        /// <value></value>
        public PluginInfo this[int item]
        {
            get { return (GetItem(item)); }
            // Setting goes through CollectionBase.List, so an index out of range throws
            // ArgumentOutOfRangeException.
            set { List[item] = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Add a plugin configuration to the collection.
        /// </summary>
        /// <param name="dataItem">
        /// The configuration to add to the collection.
        /// </param>
        public void Add(PluginInfo dataItem)
        {
            List.Add(dataItem);
        }

        /// <summary>
        /// Remove the plugin with the specified index.
        /// </summary>
        /// <param name="index">
        /// Index of the plugin configuration.
        /// </param>
        /// <returns>
        /// True if remove operation was successfull.
        /// </returns>
        public bool Remove(int index)
        {
            // An index out of range returns false instead of throwing.
            if ((index > Count - 1) || (index < 0))
                return false;
            List.RemoveAt(index);

            return true;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Get plugin configuration from the specified index
        /// </summary>
        /// <param name="index">
        /// Configuration index
        /// </param>
        /// <returns></returns>
        private PluginInfo GetItem(int index)
        {
            return (PluginInfo) List[index];
        }

        #endregion
    }

    /// <summary>
    /// Options for receiving messages.
    /// </summary>
    public class ReceiveSmsOptions
    {
        #region Public properties

        #region Serialization

        /// <summary>
        /// Defines if we'have to receive SMS messages or not.
        /// </summary>
        [XmlIgnore]
        public bool Enabled { get; set; }

        /// <summary>
        /// Defines if we'have to receive SMS messages or not, as string.
        /// </summary>
        [XmlElement("Enabled")]
        public string EnabledString
        {
            get { return Enabled.ToString(); }
            set
            {
                // Only true or false in any case are accepted; anything else gives false and sets
                // EnabledError.
                EnabledError = true;
                Enabled = false;

                if (value.ToUpper().Equals(true.ToString().ToUpper()))
                {
                    Enabled = true;
                    EnabledError = false;
                }
                if (value.ToUpper().Equals(false.ToString().ToUpper()))
                {
                    EnabledError = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the enabled error.
        /// </summary>
        /// <value>
        /// The enabled error.
        /// </value>
        [XmlIgnore]
        public bool EnabledError { get; set; }

        /// <summary>
        /// Storage for SMS messages.
        /// </summary>
        /// <remarks>
        /// Valid values:
        /// SIM
        /// ME
        /// In
        /// All (gateway only)
        /// </remarks>
        public string Storage { get; set; }

        /// <summary>
        /// Scan interval for SMSes.
        /// </summary>
        [XmlIgnore]
        public int ScanInterval { get; set; }

        /// <summary>
        /// Scan interval for SMSes, as string.
        /// </summary>
        [XmlElement("ScanInterval")]
        public string ScanIntervalString
        {
            get { return ScanInterval.ToString(); }
            set
            {
                ScanIntervalError = false;
                int number = 0;
                // Empty text or text that does not parse gives 0 and sets ScanIntervalError.
                if (string.IsNullOrEmpty(value) ||
                    !int.TryParse(value, out number))
                {
                    ScanIntervalError = true;
                }
                ScanInterval = number;
            }
        }

        /// <summary>
        /// Gets or sets the scan interval error.
        /// </summary>
        /// <value>
        /// The scan interval error.
        /// </value>
        [XmlIgnore]
        public bool ScanIntervalError { get; set; }

        /// <summary>
        /// Protocol type.
        /// </summary>
        /// <remarks>
        /// Valid values:
        /// 1006 - "AT COMMAND SET FOR GSM PHONES REVISION 7.4"
        /// 1520 - "INFORMATION MODE PROTOCOL, NPS0.1"
        /// 1521 - "SMS_TPDU_PROTOCOL, NPS E.4/1.1"
        /// </remarks>
        public string ProtocolType { get; set; } 

        #endregion

        #endregion
    }

    /// <summary>
    /// Options for logging SMSP.
    /// </summary>
    public class LogFileOptions
    {
        #region Public properties

        /// <summary>
        /// Defines if logging is enabled.
        /// </summary>
        [XmlIgnore]
        public bool Enabled { get; set; }

        /// <summary>
        /// Defines if logging is enabled, as string.
        /// </summary>
        [XmlElement("Enabled")]
        public string EnabledString
        {
            get { return Enabled.ToString(); }
            set
            {
                // Same true or false rule as the other text-backed flags; an invalid value
                // disables logging.
                EnabledError = true;
                Enabled = false;

                if (value.ToUpper().Equals(true.ToString().ToUpper()))
                {
                    Enabled = true;
                    EnabledError = false;
                }
                if (value.ToUpper().Equals(false.ToString().ToUpper()))
                {
                    EnabledError = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the enabled error.
        /// </summary>
        /// <value>
        /// The enabled error.
        /// </value>
        [XmlIgnore]
        public bool EnabledError { get; set; }

        /// <summary>
        /// Process log file name.
        /// </summary>
        public string ProcessLog { get; set; }
        
        /// <summary>
        /// Message log file name.
        /// </summary>
        public string MessageLog { get; set; }
        
        /// <summary>
        /// Log path.
        /// </summary>
        public string LogPath { get; set; }

        /// <summary>
        /// Defines if we have to log to process log.
        /// </summary>
        [XmlIgnore]
        public bool EnabledProcessLog { get; set; }

        /// <summary>
        /// Defines if we have to log to process log, as string.
        /// </summary>
        [XmlElement("EnabledProcessLog")]
        public string EnabledProcessLogString
        {
            get { return EnabledProcessLog.ToString(); }
            set
            {
                // An invalid value disables the process log and sets EnabledProcessLogError.
                EnabledProcessLogError = true;
                EnabledProcessLog = false;

                if (value.ToUpper().Equals(true.ToString().ToUpper()))
                {
                    EnabledProcessLog = true;
                    EnabledProcessLogError = false;
                }
                if (value.ToUpper().Equals(false.ToString().ToUpper()))
                {
                    EnabledProcessLogError = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the process log error.
        /// </summary>
        /// <value>
        /// The process log error.
        /// </value>
        [XmlIgnore]
        public bool EnabledProcessLogError { get; set; }

        /// <summary>
        /// Defines if we have to log to message log.
        /// </summary>
        [XmlIgnore]
        public bool EnabledMessageLog { get; set; }

        /// <summary>
        /// Defines if we have to log to message log, as string.
        /// </summary>
        [XmlElement("EnabledMessageLog")]
        public string EnabledMessageLogString
        {
            get { return EnabledMessageLog.ToString(); }
            set
            {
                // An invalid value disables the message log and sets EnabledMessageLogError.
                EnabledMessageLogError = true;
                EnabledMessageLog = false;

                if (value.ToUpper().Equals(true.ToString().ToUpper()))
                {
                    EnabledMessageLog = true;
                    EnabledMessageLogError = false;
                }
                if (value.ToUpper().Equals(false.ToString().ToUpper()))
                {
                    EnabledMessageLogError = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the message log error.
        /// </summary>
        /// <value>
        /// The message log error.
        /// </value>
        [XmlIgnore]
        public bool EnabledMessageLogError { get; set; }

        /// <summary>
        /// Defines if we have to log statistic.
        /// </summary>
        /// <remarks>
        /// Statistic only works if SMSPerformer is used with another Pocket PC application
        /// or database.
        /// </remarks>
        [XmlIgnore]
        public bool EnabledStatisticLog { get; set; }

        /// <summary>
        /// Defines if we have to log statistic, as string.
        /// </summary>
        /// <remarks>
        /// Statistic only works if SMSPerformer is used with another Pocket PC application
        /// or database.
        /// </remarks>
        [XmlElement("EnabledStatisticLog")]
        public string EnabledStatisticLogString
        {
            get { return EnabledStatisticLog.ToString(); }
            set
            {
                // An invalid value disables the statistic log and sets EnabledStatisticLogError.
                EnabledStatisticLogError = true;
                EnabledStatisticLog = false;

                if (value.ToUpper().Equals(true.ToString().ToUpper()))
                {
                    EnabledStatisticLog = true;
                    EnabledStatisticLogError = false;
                }
                if (value.ToUpper().Equals(false.ToString().ToUpper()))
                {
                    EnabledStatisticLogError = false;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the statistic log error.
        /// </summary>
        /// <value>
        /// The statistic log error.
        /// </value>
        [XmlIgnore]
        public bool EnabledStatisticLogError { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Default initialization.
        /// </summary>
        public LogFileOptions()
        {
            // LogPath starts empty, so a file without it still gives a non-null path.
            LogPath = string.Empty;
        }

        #endregion
    }

    /// <summary>
    /// Options for sending SMS messages.
    /// </summary>
    public class SendSmsOptions
    {
        #region Public properties

        #region Serialization

        /// <summary>
        /// Mode of SMSes sending.
        /// </summary>
        /// <remarks>
        /// Valid values:
        /// Modem
        /// Gateway
        /// </remarks>
        public string SendMode { get; set; }

        /// <summary>
        /// Send via Modem if connection to gateway was lost.
        /// </summary>
        [XmlIgnore]
        public bool SendViaModemIfGatewayError { get; set; }

        /// <summary>
        /// Send via Modem if connection to gateway was lost, as string.
        /// </summary>
        [XmlElement("SendViaModemIfGatewayError")]
        public string SendViaModemIfGatewayErrorString
        {
            get { return SendViaModemIfGatewayError.ToString(); }
            set
            {
                // The result of parsing this flag is stored in SendViaModemIfGatewayErrorKeyError.
                SendViaModemIfGatewayErrorKeyError = true;
                SendViaModemIfGatewayError = false;

                if (value.ToUpper().Equals(true.ToString().ToUpper()))
                {
                    SendViaModemIfGatewayError = true;
                    SendViaModemIfGatewayErrorKeyError = false;
                }
                if (value.ToUpper().Equals(false.ToString().ToUpper()))
                {
                    SendViaModemIfGatewayErrorKeyError = false;
                }
            }
        }

        /// <summary>
        /// Gets or sets the send via modem if gateway error error.
        /// </summary>
        /// <value>
        /// The send via modem if gateway error error.
        /// </value>
        [XmlIgnore]
        public bool SendViaModemIfGatewayErrorKeyError { get; set; }

        /// <summary>
        /// Options for gateway sending (MM gateway).
        /// </summary>
        public GatewayOptions GatewayOptions { get; set; }

        /// <summary>
        /// Count of SMS send tries.
        /// </summary>
        [XmlIgnore]
        public int TryCount { get; set; }

        /// <summary>
        /// Count of SMS send tries, as string.
        /// </summary>
        [XmlElement("TryCount")]
        public string TryCountString
        {
            get { return TryCount.ToString(); }
            set
            {
                // Empty text or text that does not parse gives 0 tries and sets TryCountError.
                TryCountError = false;
                int number = 0;
                if (string.IsNullOrEmpty(value) ||
                    !int.TryParse(value, out number))
                {
                    TryCountError = true;
                }
                TryCount = number;
            }
        }

        /// <summary>
        /// Gets or sets the try count error.
        /// </summary>
        /// <value>
        /// The try count error.
        /// </value>
        [XmlIgnore]
        public bool TryCountError { get; set; }

        /// <summary>
        /// USSD command for sending possible balance of phone's card.
        /// </summary>
        public string USSDCommand_Balance { get; set; }

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SendSmsOptions"/> class.
        /// </summary>
        public SendSmsOptions()
        {
            // GatewayOptions is created up front so a missing element does not leave it null after
            // loading.
            GatewayOptions = new GatewayOptions();
        }

        #endregion
    }
}
