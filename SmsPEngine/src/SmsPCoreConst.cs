namespace SmsP_Engine
{
    public static class SmsPCoreConst
    {
        #region public const        

        public const string WordCom = "COM";

        public const string Sim = "SIM";

        public const string Modem = "MODEM";

        public const string Both = "BOTH";

        public const string Web = "GATEWAY";

        /// <summary>
        /// Built by concatenation, so the value is "[NONE]", still a compile-time constant.
        /// </summary>
        public const string WordNone = "[" + "NONE" + "]";

        public const string GateWayEncodingLatin = "latin";

        public const string GateWayEncodingCyrillic = "cyrillic";

        public const string NewLine = "\r\n";

        public const string SlashN = "\n";

        public const string SlashR = "\r";

        /// <summary>
        /// Appended after a number with its position, for example ", #2".
        /// </summary>
        public const string MidNumberAdd = ", #{0}";

        public const string LeftParag = "  ";

        /// <summary>
        /// Receive log line: "#" then five semicolon-separated fields, for example "#1;a;b;c;d".
        /// </summary>
        public const string ReceiveStringFormat = "#{0};{1};{2};{3};{4}";

        /// <summary>
        /// Appended to a receive-format line for sent messages, adding two more semicolon-separated
        /// fields.
        /// </summary>
        public const string SentFormatAdd = ";{0};{1}";

        public const string PointComma = ";";

        public const string PluginNameAndCommandFormat = "{0} [{1}]";

        public const string OneSpace = " ";

        public const string ThreePoints = "...";

        //Template for get resources file name
        public const string TemplateForResourses = "SMSPerformer.Lang.{0}";

        public const string TemplateProcessFileName = "Process_{0}.log";

        public const string TemplateMessageFileName = "Message_{0}.log";

        public const string TemplateStatisticFileName = "Statistic_{0}.log";

        public const string StrDateTimeFormat = "dd.MM.yyyy HH:mm:ss";

        /// <summary>
        /// Date part of the log file names, for example Process_2024-01-31.log.
        /// </summary>
        public const string FileNameDateTimeFormat = "yyyy-MM-dd";

        public const string GroupColumnName = "GroupName";

        public const string XmlColumnName = "Name";

        public const string ContactsFileName = "Contacts.xml";

        public const string ContactColumnSelected = "Selected";

        public const string ContactColumnName = "ContactName";

        public const string ContactXmlName = "Name";

        public const string ContactColumnSurName = "SurName";

        public const string ContactColumnMiddleName = "MiddleName";

        public const string ContactColumnPhone = "Phone";

        public const string DefualtGroupName = "default";

        /// <summary>
        /// Length of the phone number with the international code
        /// </summary>
        public const int MinNumberLength = 12;

        /// <summary>
        /// Upper bound paired with MinNumberLength for phone number length checks.
        /// </summary>
        public const int MaxNumberLength = 15;

        /// <summary>
        /// Maximum length of the message SMS
        /// </summary>
        public const int MaxSms = 10;

        public const string IexploreProcessName = "IExplore.exe";

        /// <summary>
        /// SIM Card Memory
        /// </summary>
        public const string AtSimMemory = "SM";

        /// <summary>
        /// Phone Memory
        /// </summary>
        public const string AtPhoneMemory = "ME";

        /// <summary>
        /// The implementation of the command result is OK
        /// </summary>
        public const string AtResultOkEnds = "\r\nOK\r\n";

        /// <summary>
        /// Bare word, without the CR LF framing that AtResultOkEnds includes.
        /// </summary>
        public const string AtResultOk = "OK";

        /// <summary>
        /// Full framed error reply, matched like AtResultOkEnds; AtResultError is the bare word.
        /// </summary>
        public const string AtResultErrorEnds = "\r\nERROR\r\n";

        public const string AtResultError = "ERROR";

        /// <summary>
        /// The beginning of the answer about sending the messages in PDU mode.
        /// </summary>
        public const string AtCommandSentPduMessage = "+CMGS:";

        /// <summary>
        /// When you request in PDU mode unread messages: the beginning of the answer about the message.
        /// </summary>
        public const string AtBeginSms = "+CMGL:";

        /// <summary>
        /// Command to check the health of the modem
        /// </summary>
        public const string AtCommandCheckModem = "AT";

        /// <summary>
        /// Command to put the modem in its original state
        /// </summary>
        public const string AtCommandResetModemOptions = "ATZ";

        /// <summary>
        /// Command to turn the model in PDU mode
        /// </summary>
        public const string AtCommandSetPduMode = "AT+CMGF=0";

        /// <summary>
        /// Command to view unread messages
        /// </summary>
        public const string AtCommandGetUnReadSms = "AT+CMGL=0";

        /// <summary>
        /// Command to view read messages
        /// </summary>
        public const string AtCommandGetReadSms = "AT+CMGL=1";

        /// <summary>
        /// Takes a memory code such as AtSimMemory or AtPhoneMemory, giving AT+CPMS="SM".
        /// </summary>
        public const string AtCommandSetMemoryStorage = "AT+CPMS=\"{0}\"";

        /// <summary>
        /// The message index is appended after the equals sign.
        /// </summary>
        public const string AtCommandDeleteSms = "AT+CMGD=";

        /// <summary>
        /// The USSD string goes in quotes between the mode and the coding scheme values.
        /// </summary>
        public const string AtCommandSendUssdRequest = "AT+CUSD=1,\"{0}\",15";

        /// <summary>
        /// The PDU length is appended after the equals sign.
        /// </summary>
        public const string AtCommandSendPduMessage = "AT+CMGS=";

        #endregion

        public static string ExctractPath(string path)
        {
            int index = path.LastIndexOf('\\');
            // Keeps the trailing backslash, so "C:\\a\\b.txt" gives "C:\\a\\". With no backslash,
            // index is -1 and the result is an empty string; a null path throws.
            return path.Substring(0, index + 1);
        }
    }
}
