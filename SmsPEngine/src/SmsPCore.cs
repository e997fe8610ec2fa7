/*
 * Drives a GSM modem over a serial port with AT commands in PDU mode. It reads stored SMS, joins
 * multipart messages, checks each sender's number and the black list, hands the text to optional
 * plugins, and sends replies by modem or by a gateway, with optional fallback to the modem.
 * Connect opens the port and starts a polling thread; PortDataReceived and that thread set
 * ReceiveNow, which ReadResponse and ReadResponseNew wait on while ExecCommand and SendAtCommand
 * write commands and collect replies. The receive, queue and USSD paths take turns through the
 * IsBusy flag set under LockerBusy, and they open the port themselves when it is closed and close
 * it again only if they opened it. Logging, black list, plugins, resources and notifications are
 * optional collaborators set by the SetOn/SetOff and Enable/Disable methods; when a field is null
 * the related step is skipped, and ResGetString then yields empty strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Security.Policy;
using System.IO;

namespace SmsP_Engine
{
    /// <summary>
    /// Represent the working core of application
    /// <para>Allow compose and send simple and full SMS messages(auto and mannual)</para>
    /// <para>Allow recive SMS messages and process it by plugins-with and without answer messages</para>
    /// <para>Allow send SMS by modem and by gateway-with failover support</para>
    /// <para>Contain black list functionality for rejecteing processing messages from some phones</para>
    /// <para>Log to plain TEXT- current log, messages log and statistics in MS Excel compatible format (CSV can be used too)</para>
    /// </summary>
    public class SmsPCore
    {
        #region Private Fields

        /// <summary>
        /// Timeouts in milliseconds for ReadResponse and ReadResponseNew. Each one limits the wait
        /// for the next chunk of modem output, not the whole reply, because every received chunk
        /// starts a new WaitOne.
        /// </summary>
        private const int AtCommandTimeOut = 3000;
        private const int AtReadSmsTimeOut = 10000;
        private const int AtReadUssdRequestTimeOut = 5000;
        /// <summary>
        /// Per-chunk timeout used only for the second SendAtCommand in SendPduSms, which writes the
        /// PDU body and waits for the modem's reply to the submit.
        /// </summary>
        private const int AtCommandSendSms = 5000;
        /// <summary>
        /// Port defaults: the constructor assigns the name and speed, and Connect uses the data
        /// bits, timeouts and encoding with one stop bit and no parity, giving COM1 at 9600 baud
        /// 8N1 unless changed.
        /// </summary>
        private const string DefComPortName = "COM1";
        private const int DefBaudRate = 9600;
        private const int DefDataBits = 8;
        private const int DefReadTimeout = 3000;
        private const int DefWriteTimeout = 3000;
        /// <summary>
        /// ISO-8859-1 maps each byte 0 to 255 to exactly one character, so Write and ReadExisting
        /// pass bytes through one for one and no byte is replaced during decoding.
        /// </summary>
        private const string DefPortEncodingName = "iso-8859-1";
        /// <summary>
        /// Default for MaxTryToSendSms, which counts attempts per PDU part in SendSmsByModem, not
        /// per message.
        /// </summary>
        private const int DefMaxTryToSendSms = 5;
        /// <summary>
        /// Debug log line for an outgoing part: its length as given to AT+CMGS, then the encoded
        /// PDU text.
        /// </summary>
        private const string DebugModePdu = "PDU: {0} : {1}";
        /// <summary>
        /// Prompt that ReadResponseNew accepts as the end of a reply, so SendPduSms can write the
        /// PDU body after the length command.
        /// </summary>
        private const string AtStartSendPdu = ">";
        /// <summary>
        /// Used to flatten modem replies into one debug log line: CRLF pairs become ", " first,
        /// then any lone CR or LF becomes a space.
        /// </summary>
        private const string NewLine = "\r\n";
        private const string Delimeter = ", ";
        private const string Part1NewLine = "\r";
        private const string Part2NewLine = "\n";
        private const string DelimeterSpace = " ";

        private string PortNamePrivate;
        private int PortSpeedPrivate;
        private string SendSmsByPrivate;
        private string SmsStoragePrivate;
        /// <summary>
        /// Chooses which memory the next "Both" read uses; GetAndProccessAllSms() and
        /// GetAllSms(bool) both flip it after each read, so the two share one alternation.
        /// </summary>
        private bool IsSimMemory;

        /// <summary>
        /// Volatile so each pass of the spin loops re-reads the flag set by another thread rather
        /// than a cached value.
        /// </summary>
        private volatile bool IsBusy;
        private readonly object LockerBusy = new object();
        /// <summary>
        /// Auto-reset, so each WaitOne consumes one signal; several Set calls made before a wait
        /// still release only one wait.
        /// </summary>
        private AutoResetEvent ReceiveNow;

        private SerialPort Port;
        /// <summary>
        /// Scratch value for the message being handled in ProcessAndRemoveMessages; it is reset to
        /// false for every message before the black list check.
        /// </summary>
        private bool PhoneInBlackList;

        /// <summary>
        /// Outgoing queue filled by AddSmsToQueue and drained by SendingManySms.
        /// </summary>
        private readonly SmsCollection ListSmsToSend;

        /// <summary>
        /// Static, so the message counter is shared by every SmsPCore instance in the process, and
        /// each constructor resets it to zero.
        /// </summary>
        private static int SmsIdPrivate;

        //Plugins
        private SmsOperations Operations;

        //BlackList
        private BlackList PhonesBlackList;

        //Loggers
        private Logging CurrentLog;
        private Logging MessagesLog;
        private Logging StatisticLog;
        private ResourceTextValue ResourceStorage;


        private bool IsConnectedPrivate;
        private bool DebugPrivate;
        /// <summary>
        /// Gate for GetAndProccessAllSms() and GetAllSms(bool): while false, both return an empty
        /// collection without touching the modem.
        /// </summary>
        private bool _enableReceivingSmsFromMemory = false;

        /// <summary>
        /// Filled by GetModemInfo; a query that fails leaves its field as it was.
        /// </summary>
        private GSMInfo _GSMInformation;

        /// <summary>
        /// Notify entries whose GW_Error events are raised through SendNotify when a gateway send
        /// fails; null turns that off.
        /// </summary>
        private System.Collections.Generic.List<Notify> _notifications = null;
        /// <summary>
        /// Lets gateway error notifications fire. SendSms clears it after each gateway failure and
        /// sets it again after any gateway success, so a run of failures, such as three in a row,
        /// notifies only on the first.
        /// </summary>
        private bool _allowNotifySMS = true;
        /// <summary>
        /// When true, GetAndProccessAllSms reads and deletes through the Nokia reader instead of
        /// the serial modem.
        /// </summary>
        private bool _isNokia = false;
        private NokiaReadSms.Classes.NokiaSMS nokia;

        public object LockerQueueSms = new object();
        #endregion

        #region Public Properties

        /// <summary>
        /// Name of port which use to command modem
        /// <remarks>If old port was opened AND connected, </remarks>Current port will be closed and connected to new port. For forced change port see Force Disconnect.
        /// </summary>
        public string PortName
        {
            get { return PortNamePrivate; }
            set
            {
                // Spins until no receive, queue or USSD operation holds the port, then closes it;
                // the new name is used by the next Connect.
                do { } while (this.IsBusy);
                this.Disconnect();
                PortNamePrivate = value;
            }
        }

        /// <summary>
        /// Speed ​​port:
        /// 300, 1200, 1800, 2400, 4800, 9600, 14400, 19200, 28800, 38400, 57600, 115200
        /// </summary>
        public int PortSpeed
        {
            get
            {
                return PortSpeedPrivate;
            }
            set
            {
                // Same wait and disconnect as PortName; the new speed applies at the next Connect.
                do { } while (this.IsBusy);
                this.Disconnect();
                PortSpeedPrivate = value;
            }
        }

        /// <summary>
        /// Use gateway options which you define
        /// </summary>
        public SmsP_Processor.GatewayOptions DefualtGateWayOptions
        {
            // Assigned to every received message before plugins run, and used by SendSms for any
            // message sent with no options of its own.
            get;
            set;
        }

        /// <summary>
        /// Sms send mode by modem or gateway
        /// </summary>
        public string SendSmsBy
        {
            get
            {
                // Compared case-insensitively with SmsPCoreConst.Modem; any other value sends by
                // gateway in SendSms and leaves SendingManySms without the busy flag.
                return SendSmsByPrivate;
            }
            set
            {
                do { } while (this.IsBusy);
                this.Disconnect();
                SendSmsByPrivate = value;
            }
        }

        /// <summary>
        /// Search in SIM card or Modem Memory
        /// </summary>
        public string SmsStorage
        {
            get
            {
                // Matched case-insensitively against the Both, Sim and Modem constants by the
                // parameterless read methods; any other value reads nothing.
                return SmsStoragePrivate;
            }
            set
            {
                do { } while (this.IsBusy);
                this.Disconnect();
                SmsStoragePrivate = value;
            }
        }

        /// <summary>
        /// Port State
        /// </summary>
        public bool IsConnected
        {
            get { return IsConnectedPrivate; }
        }

        /// <summary>
        /// Counter of unique messages in process. Contain ID of last processed messages in current session.
        /// </summary>
        public int SmsId
        {
            get
            {
                return SmsIdPrivate;
            }
            set
            {
                // Writes the static counter, so every instance sees the new value;
                // ProcessAndRemoveMessages and SendNotifySms advance it through this setter.
                SmsIdPrivate = value;
                if (!Verify.Check())
                {
                    CheckCountProcessedSms();
                }
            }
        }

        /// <summary>
        /// Send sms via gateway if possible or via modem
        /// </summary>
        public bool SendSmsByGatewayAndModem
        {
            // When true, a failed gateway send in SendSms is retried once more through
            // SendSmsByModem.
            get;
            set;
        }

        /// <summary>
        /// Delete from memory or SIM-card sms after processing
        /// </summary>
        public bool EnableDeleteAfterReceiving
        {
            // Besides deleting each stored part after it is logged, this changes GetAllSms: when
            // false, only messages with a part that was unread before the poll are returned.
            get;
            set;
        }

        /// <summary>
        /// Debug mode - In current log was display AT answer from modem
        /// </summary>
        public bool IsDebugMode
        {
            // Separate from DebugPrivate: this switch logs parsed listing lines, PDUs, plugin
            // results and raw send replies, while EnableDebug controls AT traffic and modem
            // identity probes.
            get;
            set;
        }

        /// <summary>
        /// Process also short-numbers 3-5 digits 
        /// </summary>
        public bool IsProcessedShortNumbers
        {
            // When true, the sender length check against MinNumberLength and MaxNumberLength is
            // skipped in ProcessAndRemoveMessages.
            get;
            set;
        }

        /// <summary>
        /// Max attempts to send sms
        /// </summary>
        public int MaxTryToSendSms
        {
            // Attempts per PDU part. The send loop is do-while, so a value of zero or less still
            // gives one attempt.
            get;
            set;
        }
        #endregion

        #region Events

        public delegate void NotifyHandler(NotifyInfoEventArg notifyInfoEventArg);
        public event NotifyHandler SendNotify;
        protected void OnSendNotify(NotifyInfoEventArg notifyInfoEventArg)
        {
            // Raises the event only when a handler is attached; the gateway failure path in
            // SendSms raises SendNotify directly after checking that _notifications is set.
            if (this.SendNotify != null)
            {
                SendNotify(notifyInfoEventArg);
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SmsPCore()
        {
            // SIM memory is read first when storage is "Both".
            IsSimMemory = true;
            IsBusy = false;

            // Assigning through the properties runs their wait and disconnect; at construction
            // IsBusy is false and the port is not open, so both are no-ops.
            PortName = DefComPortName;
            PortSpeed = DefBaudRate;

            // The backing fields are set directly, skipping the setters' wait and disconnect.
            SendSmsByPrivate = SmsPCoreConst.Modem;
            SmsStoragePrivate = "ME";
            // Goes through the setter, so it resets the static counter shared with any other
            // instance.
            SmsId = 0;
            MaxTryToSendSms = DefMaxTryToSendSms;

            DefualtGateWayOptions = new SmsP_Processor.GatewayOptions();

            ListSmsToSend = new SmsCollection();
            _GSMInformation = new GSMInfo();
        }

        #endregion

        #region Methods - SmsP - Logging On/Off

        /// <summary>
        /// Start save processed smses to log files
        /// </summary>
        /// <param name="currentLog">Current Log file</param>
        /// <param name="messageLog">Message Log file</param>
        public void SetOnLogging(Logging currentLog, Logging messageLog)
        {
            // CurrentLog feeds WriteToCurrentLog and MessagesLog feeds WriteSmsToLog. The Nokia
            // reader gets the loggers present when EnableNokiaApiReading runs, so later calls here
            // do not reach it.
            this.CurrentLog = currentLog;
            this.MessagesLog = messageLog;
        }

        /// <summary>
        /// Disable logging
        /// </summary>
        public void SetOffLogging()
        {
            this.CurrentLog = null;
            this.MessagesLog = null;
        }

        /// <summary>
        /// Start save processed smses to csv/excel file
        /// </summary>
        /// <param name="staticticLog">File to statistic</param>
        public void EnableSmsStatistic(Logging staticticLog)
        {
            // Each successful send writes one line built by StatisticToString to this log.
            this.StatisticLog = staticticLog;
        }

        /// <summary>
        /// Stop log statistic
        /// </summary>
        public void DisableStatistic()
        {
            this.StatisticLog = null;
        }

        #endregion

        #region Methods - SmsP - BlackList

        /// <summary>
        /// Enable black list fuction
        /// </summary>
        /// <param name="phonesBlackList"></param>
        public void SetOnBlackList(BlackList phonesBlackList)
        {
            // With no list set, every sender passes the black list step in
            // ProcessAndRemoveMessages.
            this.PhonesBlackList = phonesBlackList;
        }

        /// <summary>
        /// Disable black list functionality, all sms will be processed by plugins
        /// </summary>
        public void SetOffBlackList()
        {
            this.PhonesBlackList = null;
        }

        #endregion

        #region Methods - SmsP - Plugin Processor

        /// <summary>
        /// Enable processing SMS message wirh plugins
        /// </summary>
        /// <param name="smsOperations"></param>
        public void SetOnProcessSmsByPlugins(SmsOperations smsOperations)
        {
            // Without plugins, received messages are still logged and end as
            // ProcessedWithoutAnswer, so no reply is sent.
            this.Operations = smsOperations;
        }

        /// <summary>
        /// Disable process sms message with plugins.
        /// </summary>
        public void SetOffProcessSmsByPlugins()
        {
            this.Operations = null;
        }

        #endregion

        #region Methods - SmsP - Using Resources
        /// <summary>
        /// Facility for use loaded from file resources
        /// </summary>
        /// <param name="resourceStorage"></param>
        public void SetOnUsingResources(ResourceTextValue resourceStorage)
        {
            // Every log and error text comes from this storage through ResGetString; without it
            // those texts are empty strings.
            this.ResourceStorage = resourceStorage;
        }

        /// <summary>
        /// Facility for use loaded from file resources
        /// </summary>
        public void SetOffUsingResources()
        {
            this.ResourceStorage = null;
        }
        #endregion

        #region Methods - SmsP - Debug

        /// <summary>
        /// Enable show debug strings in current log
        /// </summary>
        public void EnableDebug()
        {
            this.DebugPrivate = true;
        }

        /// <summary>
        /// Disable show debug strings in current log
        /// </summary>
        public void DisableDebug()
        {
            this.DebugPrivate = false;
        }

        #endregion

        #region Methods - SmsP - Recv SMS

        /// <summary>
        /// Enable forever recieving sms messages and process its and send answers (if any) by modem or by gateway
        /// </summary>
        /// <param name="smsStorage">Sms Storage</param>
        public void EnableRecievingSms(string smsStorage)
        {
            // Goes through the SmsStorage setter, so this waits for the busy flag and closes the
            // port.
            this.SmsStorage = smsStorage;
            this._enableReceivingSmsFromMemory = true;
        }

        /// <summary>
        /// Disable recieving(forewer loop) sms messages
        /// </summary>
        public void DisableRecievingSms()
        {
            this._enableReceivingSmsFromMemory = false;
        }
        #endregion

        #region Methods - SmsP - Nokia+PDU
        /// <summary>
        /// Enable read sms from DBUS in linux only
        /// </summary>
        public void EnableNokiaApiReading()
        {
            this._isNokia = true;
            // A new reader is created and initialised on each call; it receives the current
            // loggers at this moment.
            this.nokia = new NokiaReadSms.Classes.NokiaSMS();
            this.nokia.Init();
            this.nokia.EnableLogging(this.CurrentLog, this.MessagesLog);
        }

        /// <summary>
        /// Dsiable compononent functionality and enable serial port
        /// </summary>
        public void DisableNokiaApiReading()
        {
            // The reader object is kept, but reading and deleting go back to the serial modem.
            this._isNokia = false;
        }
        #endregion

        #region Methods - SmsP - Notify

        /// <summary>
        /// Enable notification from gateway events
        /// </summary>
        /// <param name="notifications"></param>
        public void EnableNotify(List<Notify> notifications)
        {
            // The list is read later by SendSms; SendNotifySms turns each raised entry into an SMS
            // sent by modem.
            this._notifications = notifications;
            // The handler is removed first, so calling EnableNotify again does not attach it twice.
            this.SendNotify -= new NotifyHandler(SendNotifySms);
            this.SendNotify += new NotifyHandler(SendNotifySms);
        }

        /// <summary>
        /// Disable sms messaging about gateway envet
        /// </summary>
        public void DisableNotify()
        {
            // The handler stays attached, but SendSms raises the event only while _notifications
            // is not null.
            this._notifications = null;
        }


        #endregion

        #region Methods - SmsP - COMPort

        /// <summary>
        /// Connect to port
        /// </summary>
        public void Connect()
        {
            // Calling Connect on an open port does nothing, so callers can invoke it without
            // checking.
            if (!IsConnected)
            {
                // A new event per connection, the previous one being closed. PortDataReceived sets
                // it, and ReadResponse waits on it for each chunk of modem output.
                if (ReceiveNow != null)
                {
                    ReceiveNow.Close();
                }
                ReceiveNow = new AutoResetEvent(false);

                // Each connection builds a new SerialPort with the fixed settings below and the
                // current PortName and PortSpeed.
                Port = new SerialPort();

                Port.PortName = PortName;
                Port.BaudRate = PortSpeed;
                Port.DataBits = DefDataBits;

                Port.StopBits = StopBits.One;
                Port.Parity = Parity.None;
                // RTS/CTS handshaking, with RTS and DTR raised, is what many GSM modems need
                // before they accept AT commands. RtsEnable is set before Handshake, because the
                // port refuses it once Handshake is RequestToSend, which then drives RTS itself.
                Port.RtsEnable = true;
                Port.Handshake = Handshake.RequestToSend;

                Port.DtrEnable = true;

                Port.ReadTimeout = DefReadTimeout;
                Port.WriteTimeout = DefWriteTimeout;

                Port.Encoding = Encoding.GetEncoding(DefPortEncodingName);

                // PortDataReceived signals ReceiveNow when characters arrive; Disconnect detaches
                // it again.
                Port.DataReceived += new SerialDataReceivedEventHandler(PortDataReceived);

                Port.Open();
                IsConnectedPrivate = true;
                // Mono's SerialPort never raises DataReceived, so the port is also polled until
                // Disconnect closes it.
                SerialPort port = Port;
                AutoResetEvent receiveNow = ReceiveNow;
                // The thread holds its own port and event, so after Disconnect and a new Connect
                // the old thread ends when its port closes and never signals the new event.
                new Thread(() => PollPort(port, receiveNow)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Checks every 10 ms and sets the event while bytes wait unread; repeated sets before a
        /// read collapse into one signal because the event is auto-reset.
        /// </summary>
        private static void PollPort(SerialPort port, AutoResetEvent receiveNow)
        {
            try
            {
                while (port.IsOpen)
                {
                    if (port.BytesToRead > 0)
                    {
                        receiveNow.Set();
                    }
                    Thread.Sleep(10);
                }
            }
            catch (Exception)
            {
                // The port was closed between the check and the read.
            }
        }

        /// <summary>
        /// Connect to port with few attempts
        /// </summary>
        /// <param name="maxTryNum">Attempts number</param>
        public void ConnectFewTimes(int maxTryNum)
        {
            // Runs maxTryNum + 1 times, so 10 gives up to 11 tries with a one-second pause after
            // each failure. Only the final failure is logged, nothing is rethrown, and the method
            // returns normally even when the port stayed closed.
            for (int i = 0; i <= maxTryNum; i++)
            {
                try
                {
                    Connect();
                }
                catch (Exception eex)
                {
                    if (i == maxTryNum)
                    {
                        WriteToCurrentLog(string.Format(ResGetString("AnyError"), eex.Message));
                        WriteToCurrentLog(ResGetString("TryConnectCompleteFailed"));
                    }
                    Thread.Sleep(1000);
                    continue;
                }

                // Leaves the loop on the first Connect that does not throw.
                break;
            }
        }

        /// <summary>
        /// Disconnect to port
        /// </summary>
        public void Disconnect()
        {
            // Closing the port also ends the PollPort loop. ReceiveNow is left open until the next
            // Connect replaces it.
            if (IsConnected)
            {
                Port.Close();
                Port.DataReceived -= new SerialDataReceivedEventHandler(PortDataReceived);
                IsConnectedPrivate = false;
            }
        }

        /// <summary>
        /// Read manufacturer, model, IMEI, IMSI and phone number of modem and write them to current log
        /// </summary>
        public void GetModemInfo()
        {
            // The ATI probes run only with EnableDebug on; their replies appear only through
            // ReadResponse's debug log line and are otherwise discarded.
            if (DebugPrivate)
            {
                try
                {
                    ExecCommand(ATCommands.ATI, AtCommandTimeOut, string.Format(ResGetString("NotSupportedCommand"), ATCommands.ATI));
                    ExecCommand(ATCommands.ATI1, AtCommandTimeOut, string.Format(ResGetString("NotSupportedCommand"), ATCommands.ATI1));
                    ExecCommand(ATCommands.ATI2, AtCommandTimeOut, string.Format(ResGetString("NotSupportedCommand"), ATCommands.ATI2));
                    ExecCommand(ATCommands.ATI3, AtCommandTimeOut, string.Format(ResGetString("NotSupportedCommand"), ATCommands.ATI3));
                    ExecCommand(ATCommands.ATI4, AtCommandTimeOut, string.Format(ResGetString("NotSupportedCommand"), ATCommands.ATI4));
                }
                catch (Exception exInfo)
                {
                    WriteToCurrentLog(exInfo.Message);
                }
            }

            try
            {
                // Each identity query removes the OK ending, line breaks and the echoed command
                // from the reply, leaving only the value. A failure is logged, and the next query
                // still runs.
                _GSMInformation.Manufacturer = ExecCommand(ATCommands.Manufacturer, AtCommandTimeOut, string.Format(ResGetString("NotSupportedCommand"), ATCommands.Manufacturer)).Replace(SmsPCoreConst.AtResultOkEnds, string.Empty).Replace(Environment.NewLine, string.Empty).Replace(ATCommands.Manufacturer, string.Empty).Replace(Part1NewLine, string.Empty);
            }
            catch (Exception exManufacturer)
            {
                WriteToCurrentLog(exManufacturer.Message);
            }

            try
            {
                _GSMInformation.Model = ExecCommand(ATCommands.Model, AtCommandTimeOut, string.Format(ResGetString("NotSupportedCommand"), ATCommands.Model)).Replace(SmsPCoreConst.AtResultOkEnds, string.Empty).Replace(Environment.NewLine, string.Empty).Replace(ATCommands.Model, string.Empty).Replace(Part1NewLine, string.Empty);
            }
            catch (Exception exModel)
            {
                WriteToCurrentLog(exModel.Message);
            }

            try
            {
                _GSMInformation.IMEI = ExecCommand(ATCommands.IMEI, AtCommandTimeOut, string.Format(ResGetString("NotSupportedCommand"), ATCommands.IMEI)).Replace(SmsPCoreConst.AtResultOkEnds, string.Empty).Replace(Environment.NewLine, string.Empty).Replace(ATCommands.IMEI, string.Empty).Replace(Part1NewLine, string.Empty);
            }
            catch (Exception exImei)
            {
                WriteToCurrentLog(exImei.Message);
            }

            try
            {
                _GSMInformation.IMSI = ExecCommand(ATCommands.IMSI, AtCommandTimeOut, string.Format(ResGetString("NotSupportedCommand"), ATCommands.IMSI)).Replace(SmsPCoreConst.AtResultOkEnds, string.Empty).Replace(Environment.NewLine, string.Empty).Replace(ATCommands.IMSI, string.Empty).Replace(Part1NewLine, string.Empty);
            }
            catch (Exception exImsi)
            {
                WriteToCurrentLog(exImsi.Message);
            }

            try
            {
                // Here CR and LF are removed one by one rather than as Environment.NewLine, so the
                // result does not depend on the platform's newline.
                _GSMInformation.PhoneNumber = ExecCommand(ATCommands.PhoneNumber, AtCommandTimeOut, string.Format(ResGetString("NotSupportedCommand"), ATCommands.PhoneNumber)).Replace(SmsPCoreConst.AtResultOkEnds, string.Empty).Replace(Part2NewLine, string.Empty).Replace(Part1NewLine, string.Empty).Replace(ATCommands.PhoneNumber, string.Empty).Replace(Part1NewLine, string.Empty);
            }
            catch (Exception exNumber)
            {
                WriteToCurrentLog(exNumber.Message);
            }

            // Fields still null or empty are written as the unknown string, so the info line
            // always has all five values.
            string infoFormat = ResGetString("GSMInfoString");
            string unknown = ResGetString("unknownString");
            string info = string.Format(infoFormat,
                string.IsNullOrEmpty(_GSMInformation.Manufacturer) ? unknown : _GSMInformation.Manufacturer,
                string.IsNullOrEmpty(_GSMInformation.Model) ? unknown : _GSMInformation.Model,
                string.IsNullOrEmpty(_GSMInformation.IMEI) ? unknown : _GSMInformation.IMEI,
                string.IsNullOrEmpty(_GSMInformation.IMSI) ? unknown : _GSMInformation.IMSI,
                string.IsNullOrEmpty(_GSMInformation.PhoneNumber) ? unknown : _GSMInformation.PhoneNumber);
            WriteToCurrentLog(info);
        }
        #endregion

        #region Methods - SmsP - COMPort Private Block
        private void PortDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only character arrivals wake a reader; end-of-file events are ignored.
            if (e.EventType == SerialData.Chars)
            {
                ReceiveNow.Set();
            }
        }

        /// <summary>
        /// Collects chunks until the buffer ends with the OK or error ending or contains the error
        /// text. Each chunk restarts the wait, so a reply arriving in three chunks one second apart
        /// completes with a 3000 ms timeout. A timeout throws, with a different message when part
        /// of a reply had already arrived.
        /// </summary>
        private string ReadResponse(int timeout)
        {
            string buffer = String.Empty;

            do
            {
                if (ReceiveNow.WaitOne(timeout, false))
                {
                    buffer += Port.ReadExisting();
                }
                else
                {
                    if (buffer.Length > 0)
                    {
                        throw new ApplicationException(ResGetString("ErrorResponseReceivedIsIncomplete"));
                    }

                    throw new ApplicationException(ResGetString("ErrorNoDataReceivedFromPhone"));
                }
            }
            while (!buffer.EndsWith(SmsPCoreConst.AtResultOkEnds) && !buffer.EndsWith(SmsPCoreConst.AtResultErrorEnds) && !buffer.Contains(SmsPCoreConst.AtResultError));

            if (DebugPrivate)
            {
                WriteToCurrentLog(string.Format(ResGetString("ReceivingATAnswer"), buffer.Trim().Replace(NewLine, Delimeter).Replace(Part1NewLine, DelimeterSpace).Replace(Part2NewLine, DelimeterSpace)));
            }

            return buffer;
        }

        /// <summary>
        /// Unlike ReadResponse, this reads until "OK", "+CMGS:", "ERROR" or the "&gt;" prompt
        /// appears, and throws when no more data comes within the timeout. The "&gt;" check lets
        /// the caller go on and write the PDU body after AT+CMGS.
        /// </summary>
        private string ReadResponseNew(int timeout)
        {
            string buffer = String.Empty;

            do
            {
                if (ReceiveNow.WaitOne(timeout, false))
                {
                    buffer += Port.ReadExisting();
                }
                else
                {
                    // Partial data and no data give different messages, as in ReadResponse, but
                    // here either case ends the read with an exception.
                    throw new ApplicationException(ResGetString(buffer.Length > 0 ? "ErrorResponseReceivedIsIncomplete" : "ErrorNoDataReceivedFromPhone"));
                }
            }
            while (!buffer.Contains(SmsPCoreConst.AtResultOk) && !buffer.Contains(SmsPCoreConst.AtCommandSentPduMessage) && !buffer.Contains(SmsPCoreConst.AtResultError) && !buffer.Contains(AtStartSendPdu));

            if (DebugPrivate)
            {
                WriteToCurrentLog(string.Format(ResGetString("ReceivingATAnswer"), buffer.Trim().Replace(NewLine, Delimeter).Replace(Part1NewLine, DelimeterSpace).Replace(Part2NewLine, DelimeterSpace)));
            }

            return buffer;
        }

        /// <summary>
        /// Discards stale input and output and resets the event, so leftover data or an old signal
        /// cannot end this read early. The command ends with CR, and any reply not ending in OK is
        /// an error. Every failure is rethrown as errorMessage followed by the inner message in
        /// brackets, such as "X (Y)".
        /// </summary>
        private string ExecCommand(string command, int responseTimeout, string errorMessage)
        {
            string result = string.Empty;
            try
            {
                Port.DiscardOutBuffer();
                Port.DiscardInBuffer();
                ReceiveNow.Reset();
                Port.Write(command + "\r");
                if (DebugPrivate)
                {
                    WriteToCurrentLog(string.Format(ResGetString("SendingATCommand"), command));
                }

                result = ReadResponse(responseTimeout);
                if (result.Length == 0 || !result.EndsWith(SmsPCoreConst.AtResultOkEnds))
                {
                    throw new ApplicationException(ResGetString("ErrorNoMessageWasReceived"));
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException(errorMessage + " (" + ex.Message + ")", ex);
            }

            return result;
        }

        /// <summary>
        /// Unlike ExecCommand it keeps the port buffers, ends the command with LF, and builds the
        /// result inside the try, but it requires the same OK ending.
        /// </summary>
        private string ExecCommandN(string command, int responseTimeout, string errorMessage)
        {
            try
            {
                ReceiveNow.Reset();
                Port.Write(command + "\n");
                if (DebugPrivate)
                {
                    WriteToCurrentLog(string.Format(ResGetString("SendingATCommand"), command));
                }

                string result = ReadResponse(responseTimeout);
                if (result.Length == 0 || !result.EndsWith(SmsPCoreConst.AtResultOkEnds))
                {
                    throw new ApplicationException(ResGetString("ErrorNoMessageWasReceived"));
                }

                return result;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(errorMessage + " (" + ex.Message + ")", ex);
            }
        }

        /// <summary>
        /// Returns the raw reply without checking it, so callers decide what counts as success; it
        /// is used for the AT+CMGS prompt, the PDU body and USSD replies.
        /// </summary>
        public string SendAtCommand(string command, int responseTimeout, string errorMessage)
        {
            try
            {
                if (DebugPrivate)
                {
                    WriteToCurrentLog(string.Format(ResGetString("SendingATCommand"), command));
                }

                Port.DiscardOutBuffer();
                Port.DiscardInBuffer();
                ReceiveNow.Reset();
                Port.Write(command + "\r");
                return ReadResponseNew(responseTimeout);
            }
            catch (Exception ex)
            {
                throw new ApplicationException(errorMessage + " (" + ex.Message + ")", ex);
            }
        }
        #endregion

        #region Methods - SmsP - Work SMS
        /// <summary>
        /// Get sms messages from modem memory and process its.
        /// </summary>
        public SmsCollection GetAndProccessAllSms()
        {
            SmsCollection smsCollection = new SmsCollection();
            if (_enableReceivingSmsFromMemory)
            {
                // The three storage checks are separate ifs, not else-ifs, so the result comes
                // from whichever constant matches SmsStorage. With "Both", calls alternate: SIM,
                // then phone memory, then SIM again.
                if (SmsStorage.ToUpper() == SmsPCoreConst.Both.ToUpper())
                {
                    if (IsSimMemory)
                    {
                        smsCollection = GetAndProccessAllSms(SmsPCoreConst.AtSimMemory);
                    }
                    else
                    {
                        smsCollection = GetAndProccessAllSms(SmsPCoreConst.AtPhoneMemory);
                    }

                    IsSimMemory = !IsSimMemory;
                }

                if (SmsStorage.ToUpper() == SmsPCoreConst.Sim.ToUpper())
                {
                    smsCollection = GetAndProccessAllSms(SmsPCoreConst.AtSimMemory);
                }

                if (SmsStorage.ToUpper() == SmsPCoreConst.Modem.ToUpper())
                {
                    smsCollection = GetAndProccessAllSms(SmsPCoreConst.AtPhoneMemory);
                }
            }

            return smsCollection;
        }

        /// <summary>
        /// Reading happens first, and GetAllSms takes and clears the busy flag itself; only then is
        /// the flag taken again for deleting, plugin work and replies, so another operation may run
        /// between the two steps.
        /// </summary>
        public SmsCollection GetAndProccessAllSms(string smsStorage)
        {
            bool isConnectedByMyself = false;
            SmsCollection smsWithoutConcat = new SmsCollection();
            try
            {
                if (_isNokia)
                {
                    // The Nokia path reads from device 0 through the Nokia reader and does not use
                    // smsStorage or the serial port for reading.
                    this.nokia.ActivateDevice(0);
                    smsWithoutConcat = this.nokia.GetSMSMessages();
                }
                else
                {
                    smsWithoutConcat = GetAllSms(smsStorage, true);
                }

                lock (LockerBusy)
                {
                    do { } while (this.IsBusy);
                    IsBusy = true;
                }
                // The modem path closes any port GetAllSms opened for itself, so the port is
                // opened again here for deletes and modem replies.
                if (!IsConnected)
                {
                    ConnectFewTimes(10);
                    isConnectedByMyself = true;
                    TryConnectToModem();
                }

                // Runs while this thread holds IsBusy; SendSms does not take the flag, so replies
                // are sent inside the same busy section.
                ProcessAndRemoveMessages(smsWithoutConcat);
            }
            catch (Exception eee)
            {
                WriteToCurrentLog(eee.Message);
                throw;
            }
            finally
            {
                if (isConnectedByMyself)
                {
                    Disconnect();
                }

                IsBusy = false;
            }

            return smsWithoutConcat;
        }

        /// <summary>
        /// Get sms messages from modem memory or SIM-card
        /// </summary>
        /// <param name="concatMessages">Concat long messages?</param>
        /// <returns></returns>
        public SmsCollection GetAllSms(bool concatMessages)
        {
            SmsCollection smsCollection = new SmsCollection();

            if (_enableReceivingSmsFromMemory)
            {
                // Same storage selection and SIM/phone alternation as GetAndProccessAllSms(),
                // sharing the IsSimMemory flag with it.
                if (SmsStorage.ToUpper() == SmsPCoreConst.Both.ToUpper())
                {
                    if (IsSimMemory)
                    {
                        smsCollection = GetAllSms(SmsPCoreConst.AtSimMemory, concatMessages);
                    }
                    else
                    {
                        smsCollection = GetAllSms(SmsPCoreConst.AtPhoneMemory, concatMessages);
                    }

                    IsSimMemory = !IsSimMemory;
                }

                if (SmsStorage.ToUpper() == SmsPCoreConst.Sim.ToUpper())
                {
                    smsCollection = GetAllSms(SmsPCoreConst.AtSimMemory, concatMessages);
                }

                if (SmsStorage.ToUpper() == SmsPCoreConst.Modem.ToUpper())
                {
                    smsCollection = GetAllSms(SmsPCoreConst.AtPhoneMemory, concatMessages);
                }
            }

            return smsCollection;

        }

        /// <summary>
        /// Order matters: PDU mode, then storage selection, then the unread and read listings from
        /// that storage. Unlike the other entry points, TryConnectToModem runs on every call, even
        /// when the port was already open.
        /// </summary>
        public SmsCollection GetAllSms(string smsStorage, bool concatMessages)
        {
            SmsCollection smsCollection = new SmsCollection();
            bool isConnectedByMyself = false;

            try
            {
                // A busy-wait spin used as a crude lock shared by the receive, send-queue and USSD
                // paths. The check and the set are made under LockerBusy, so one thread passes at a
                // time. While waiting, it takes a full CPU core.
                lock (LockerBusy)
                {
                    do { } while (this.IsBusy);
                    IsBusy = true;
                }
                if (!IsConnected)
                {
                    ConnectFewTimes(10);
                    isConnectedByMyself = true;
                }
                TryConnectToModem();
                ExecCommand(SmsPCoreConst.AtCommandSetPduMode, AtCommandTimeOut, ResGetString("ErrorFailedSetMessageFormat"));
                ExecCommand(string.Format(SmsPCoreConst.AtCommandSetMemoryStorage, smsStorage), AtCommandTimeOut, string.Format(ResGetString("ErrorFailedSelectMessageStorage"), smsStorage));
                // Status 0 lists the unread messages, which the modem then marks read. Status 1
                // lists every read message, so parts received by an earlier poll can be joined.
                string newSmses = ExecCommand(SmsPCoreConst.AtCommandGetUnReadSms, AtReadSmsTimeOut, ResGetString("ErrorFailedReadMessages"));
                string readSmses = ExecCommand(SmsPCoreConst.AtCommandGetReadSms, AtReadSmsTimeOut, ResGetString("ErrorFailedReadMessages"));

                // Only the read listing is parsed; it already holds the messages just listed as
                // unread, along with earlier parts needed for joining.
                smsCollection = ParsePduMessages(readSmses);

                if (concatMessages)
                {
                    smsCollection = Concatenate(smsCollection);
                }

                if (!EnableDeleteAfterReceiving)
                {
                    // Kept messages stay in the status 1 listing, so only those with a part that
                    // was unread before this poll are taken.
                    List<int> newIndexes = new List<int>();
                    foreach (Sms newSms in ParsePduMessages(newSmses))
                    {
                        newIndexes.Add(newSms.Index);
                    }
                    // Walks backwards so Remove(k) shifts only items already checked.
                    for (int k = smsCollection.Count - 1; k >= 0; k--)
                    {
                        // A joined message stays when its own index or any of its part indexes was
                        // unread. Parts stored at 4 and 7 with only 7 new keep the message; if
                        // both were read earlier, it is removed.
                        if (!newIndexes.Contains(smsCollection[k].Index) && !smsCollection[k].IndexList.Exists(newIndexes.Contains))
                        {
                            smsCollection.Remove(k);
                        }
                    }
                }

            }
            catch (Exception exxx)
            {
                WriteToCurrentLog(exxx.Message);
                throw;
            }
            finally
            {
                if (isConnectedByMyself)
                {
                    Disconnect();
                }
                IsBusy = false;
            }

            return smsCollection;
        }

        /// <summary>
        /// Joins multipart messages by reference number. Each part 1 gathers parts 2..N from anywhere
        /// in the collection, so the storage order of the parts does not matter. Part 1 keeps its
        /// own text, and each part 2..N is appended in order. Messages missing any part are dropped
        /// from the result entirely, not returned in pieces. Single-part items pass through
        /// unchanged.
        /// </summary>
        public static SmsCollection Concatenate(SmsCollection smsCollection)
        {
            SmsCollection temp = new SmsCollection();
            var processedIndex = new List<int>();
            for (int i = 0; i < smsCollection.Count; i++)
            {
                // Parts 2..N are left for their part 1 to take.
                if (processedIndex.IndexOf(i).Equals(-1) && (smsCollection[i].SmsCountOfParts <= 1 || smsCollection[i].SmsNumberOfPart == 1))
                {
                    processedIndex.Add(i);
                    Sms smsAndOwnPart1 = smsCollection[i];

                    if (smsAndOwnPart1.SmsCountOfParts <= 1)
                    {
                        temp.Add(smsAndOwnPart1);
                    }
                    else
                    {                        
                        // Sms is a reference type here, so appending text and indexes changes the
                        // part 1 object held in the input collection too.
                        Sms smsPart1 = smsAndOwnPart1;
                        // The part 1 index goes first in IndexList, so deleting after receipt
                        // removes every stored part of a joined message.
                        smsPart1.IndexList.Add(smsAndOwnPart1.Index);
                        bool stateFoundAllParts = true;
                        // For a 3-part message, parts 2 and 3 are searched. If part 3 is missing,
                        // part 2 is still marked processed, IsAllPartFound becomes false, and
                        // neither part is returned.
                        for (int j = 2; j <= smsAndOwnPart1.SmsCountOfParts; j++)
                        {
                            int cindex = -1;
                            // For a given part number, only the first unprocessed item with the
                            // same reference number is taken. A duplicate part stays unprocessed
                            // and is dropped.
                            for (int i1 = 0; i1 < smsCollection.Count; i1++)
                            {
                                if (processedIndex.IndexOf(i1).Equals(-1))
                                { 
                                    Sms smsAndOwnPart2 = smsCollection[i1];
                                    if (smsAndOwnPart2.SmsNumberOfPart.Equals(j))
                                    {
                                        if(smsAndOwnPart1.RefererNumber.Equals(smsAndOwnPart2.RefererNumber))
                                        {
                                            cindex = i1;
                                            break;
                                        }
                                    }
                                }
                            }

                            if (!cindex.Equals(-1))
                            {
                                // Parts are appended in part-number order, whatever their order in
                                // storage.
                                smsPart1.InMessage += smsCollection[cindex].InMessage;
                                processedIndex.Add(cindex);
                                smsPart1.IndexList.Add(smsCollection[cindex].Index);
                            }
                            else
                            {
                                stateFoundAllParts = false;
                            }
                        }

                        smsPart1.IsAllPartFound = stateFoundAllParts;
                        if (smsPart1.IsAllPartFound)
                        {
                            temp.Add(smsPart1);
                        }
                    }                    
                }
            }

            return temp;
        }

        /// <summary>
        /// For each message: give it the next id, log it, optionally delete it, check the sender,
        /// run plugins and send any reply. With the counter at 10, the message gets 11; a generated
        /// reply takes 12 on the same object, while currentSmsId keeps 11 for the start and end log
        /// lines.
        /// </summary>
        private void ProcessAndRemoveMessages(SmsCollection smsCollection)
        {
            foreach (Sms smsItem in smsCollection)
            {
                SmsId += 1;
                smsItem.SmsId = SmsId;
                WriteSmsToLog(smsItem, WriteSmsType.Recieved);
                WriteToCurrentLog(string.Format(ResGetString("ReceiveMessage"), smsItem.SmsId.ToString(), smsItem.SmsPhoneNumber, smsItem.CreateDate), StatisticType.Received);

                // Deletion happens before plugin processing, so a message is removed from storage
                // even if its processing later fails.
                if (EnableDeleteAfterReceiving)
                {
                    if (_isNokia)
                    {
                        this.nokia.DeleteMsg(smsItem.UID);
                    }
                    else
                    {
                        // Single-part messages have an empty IndexList, so their own storage index
                        // is deleted instead.
                        if (smsItem.IndexList.Count > 0)
                        {
                            foreach (int ind in smsItem.IndexList)
                            {
                                DeleteSmsFromModem(ind);
                            }
                        }
                        else
                        {
                            DeleteSmsFromModem(smsItem.Index);
                        }
                    }
                    WriteToCurrentLog(string.Format(ResGetString("DeletedFromModem"), SmsId.ToString()));
                }

                int currentSmsId = SmsId;
                WriteToCurrentLog(string.Format(ResGetString("StartProcessSms"), currentSmsId.ToString()));
                // Senders with a length outside MinNumberLength to MaxNumberLength are ignored
                // unless IsProcessedShortNumbers is set.
                if (IsProcessedShortNumbers || (smsItem.SmsPhoneNumber.Length >= SmsPCoreConst.MinNumberLength && smsItem.SmsPhoneNumber.Length <= SmsPCoreConst.MaxNumberLength))
                {
                    // A sender number containing Latin letters is ignored and counted under the
                    // black-listed statistic.
                    if (!EncodingChecks.IsLatinSimbolPresent(smsItem.SmsPhoneNumber))
                    {
                        //Check if phone in BlackList
                        PhoneInBlackList = false;
                        if (this.PhonesBlackList != null)
                        {
                            PhoneInBlackList = PhonesBlackList.IsExistsInBlackList(smsItem.SmsPhoneNumber);
                        }

                        if (!PhoneInBlackList)
                        {
                            try
                            {
                                // Surrounding whitespace is trimmed before plugins see the text.
                                smsItem.InMessage = smsItem.InMessage.Trim();
                                if (Operations != null)
                                {
                                    // The default gateway options replace any options already on
                                    // the message before the plugin runs.
                                    smsItem.CurrentGatewayOptions = DefualtGateWayOptions;
                                    Operations.AnswerMessageFull(smsItem);
                                    if (Operations.IsErrorAccrue)
                                    {
                                        WriteToCurrentLog(string.Format(ResGetString("AnyError"), Operations.ErrorMessage));
                                    }
                                }

                                if (IsDebugMode)
                                {
                                    WriteToCurrentLog(smsItem.InMessageCommand);
                                    WriteToCurrentLog(smsItem.PluginName);
                                    WriteToCurrentLog(smsItem.OutMessage);
                                    WriteToCurrentLog(((byte)smsItem.ProcessStatus).ToString());
                                    WriteToCurrentLog(smsItem.ErrorMessage);
                                }

                                // If no plugin changed the status, Waiting becomes ProcessedWithoutAnswer, so the
                                // message is logged as handled without a reply.
                                smsItem.ProcessStatus = smsItem.ProcessStatus == SmsP_Processor.SmsStatus.Waiting ? SmsP_Processor.SmsStatus.ProcessedWithoutAnswer : smsItem.ProcessStatus;

                                if (smsItem.ProcessStatus == SmsP_Processor.SmsStatus.ProcessedWithoutAnswer)
                                {
                                    WriteToCurrentLog(string.Format(ResGetString("ProcessedWithoutAnswer"), smsItem.PluginName, smsItem.InMessageCommand));
                                }
                                if (smsItem.ProcessStatus == SmsP_Processor.SmsStatus.Error)
                                {
                                    WriteToCurrentLog(string.Format(ResGetString("ErrorPluginGenerateSms"), smsItem.ErrorMessage));
                                }
                                // Error is handled like Processed: the reply text's encoding is
                                // worked out from OutMessage, a new id is taken, and the reply is
                                // sent below.
                                if (smsItem.ProcessStatus == SmsP_Processor.SmsStatus.Processed || smsItem.ProcessStatus == SmsP_Processor.SmsStatus.Error)
                                {
                                    smsItem.SmsEncoding = EncodingChecks.GetMessageEncoding(smsItem.OutMessage);

                                    SmsId += 1;
                                    smsItem.SmsId = SmsId;
                                    WriteToCurrentLog(string.Format(ResGetString("GeneratedAnswerMessage"), smsItem.SmsId, smsItem.PluginName, smsItem.InMessageCommand, smsItem.SmsPhoneNumber), StatisticType.Generated);
                                }

                                if (smsItem.ProcessStatus == SmsP_Processor.SmsStatus.DeliveryError)
                                {
                                    // A delivery error from the plugin is only logged; no reply is
                                    // sent for it.
                                    WriteToCurrentLog(string.Format(SmsPCoreConst.LeftParag + ResGetString("AnyError"), smsItem.ErrorMessage));
                                }

                                WriteToCurrentLog(string.Format(ResGetString("EndProcessSms"), currentSmsId.ToString()));

                                if (smsItem.ProcessStatus == SmsP_Processor.SmsStatus.Processed || smsItem.ProcessStatus == SmsP_Processor.SmsStatus.Error)
                                {
                                    // Marked Auto so the statistics line adds the plugin name and
                                    // command.
                                    smsItem.CreatedBy = CreationType.Auto;
                                    SendSms(smsItem);
                                }
                            }
                            catch (Exception ee)
                            {
                                // Any failure in plugin work or sending is logged and the loop
                                // moves on to the next message.
                                WriteToCurrentLog(string.Format(ResGetString("AnyError"), ee.Message));
                            }
                        }
                        else
                        {
                            WriteToCurrentLog(string.Format(ResGetString("IgnoredFindInBlackList"), smsItem.SmsPhoneNumber), StatisticType.BlackListed);
                            WriteToCurrentLog(string.Format(ResGetString("EndProcessSms"), currentSmsId.ToString()));
                        }
                    }
                    else
                    {
                        WriteToCurrentLog(ResGetString("IgnoredSenderNumberHaveLatinSimbols"), StatisticType.BlackListed);
                        WriteToCurrentLog(string.Format(ResGetString("EndProcessSms"), currentSmsId.ToString()));
                    }
                }
                else
                {
                    WriteToCurrentLog(ResGetString("IgnoredSenderNumberNotEnoughNumbers"), StatisticType.BlackListed);
                    WriteToCurrentLog(string.Format(ResGetString("EndProcessSms"), currentSmsId.ToString()));
                }
            }
        }
        /// <summary>
        /// Splits on Environment.NewLine and skips lines of six characters or fewer. A line
        /// containing AtBeginSms starts a message from its header; the next longer line is read as
        /// that message's PDU. A header with no PDU line after it is replaced by the next header
        /// and never added.
        /// </summary>
        public SmsCollection ParsePduMessages(string input)
        {
            SmsCollection lstMessages = new SmsCollection();
            string[] lines = input.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Sms lastSms = new Sms();
            lastSms.SmsStatusType = SmsType.Recieved;
            bool waitForPdu = false;
            foreach (string line in lines)
            {
                if (line.Length > 6)
                {
                    if (IsDebugMode)
                    {
                        WriteToCurrentLog(line);
                    }
                    if (line.Contains(SmsPCoreConst.AtBeginSms))
                    {
                        lastSms = new Sms();
                        PduSms.ParseFirstPart(line, lastSms);
                        waitForPdu = true;
                    }
                    else if (waitForPdu)
                    {
                        PduSms.ParseSecondPartSms(line, lastSms);
                        lstMessages.Add(lastSms);
                        waitForPdu = false;
                    }
                }
            }
            return lstMessages;
        }

        /// <summary>
        /// The storage index is appended directly to the delete command; a failure throws through
        /// ExecCommand.
        /// </summary>
        private void DeleteSmsFromModem(int index)
        {
            ExecCommand(SmsPCoreConst.AtCommandDeleteSms + index.ToString(), AtCommandTimeOut, ResGetString("ErrorFailedToDeleteMessage"));
        }

        public void DeleteSmsByIndex(int index)
        {
            DeleteSmsFromModem(index);
        }

        /// <summary>
        /// Null or empty requests do nothing. The busy flag is taken even when the port is open,
        /// and it is cleared in finally.
        /// </summary>
        public void SendUSSDRequest(string USSDRequest)
        {
            if (!string.IsNullOrEmpty(USSDRequest))
            {
                lock (LockerBusy)
                {
                    do { } while (this.IsBusy);
                    IsBusy = true;
                }
                bool isConnectedByMyself = false;
                try
                {
                    if (!IsConnected)
                    {
                        ConnectFewTimes(10);
                        isConnectedByMyself = true;
                        TryConnectToModem();
                    }
                    string result = SendAtCommand(string.Format(SmsPCoreConst.AtCommandSendUssdRequest, USSDRequest), AtReadUssdRequestTimeOut, ResGetString("ErrorUSSDRequest"));
                    // When the reply contains OK, the text between the first pair of double quotes
                    // after the first colon is kept; a reply such as +CUSD: 0,"abc",15 gives abc.
                    // Without OK, or without both quotes, the raw reply is logged.
                    if (result.Contains(SmsPCoreConst.AtResultOk))
                    {
                        int startPos = result.IndexOf(':');
                        if (startPos != -1)
                        {
                            int startPos2 = result.IndexOf('\"', startPos);
                            if (startPos2 != -1)
                            {
                                int endpos = result.IndexOf('\"', startPos2 + 1);
                                if (endpos != -1)
                                {
                                    result = result.Substring(startPos2 + 1, endpos - startPos2 - 1);
                                }
                            }
                        }
                    }
                    WriteToCurrentLog(string.Format(ResGetString("ResultUSSDRequest"), USSDRequest, result));
                    USSDRequest = string.Empty;
                }
                finally
                {
                    if (isConnectedByMyself)
                    {
                        Disconnect();
                    }
                    IsBusy = false;
                }                
            }
        }
        #endregion

        #region Method - SmsP - Work SMS

        #region Public Methods
        /// <summary>
        /// Add sms messages to queue
        /// </summary>
        /// <param name="newSms"></param>
        public void AddSmsToQueue(Sms newSms)
        {
            // The queue is not locked here, so adding while SendingManySms drains it depends on
            // the caller's own coordination.
            ListSmsToSend.Add(newSms);
        }

        /// <summary>
        /// Sending sms messages
        /// </summary>
        public int SendingManySms()
        {
            // Sends and removes queued messages in order, whatever the result, and returns the
            // number sent; with three queued and one failing it returns 2 and the queue ends
            // empty. Only modem mode takes the busy flag and opens the port.
            int res = 0;
            bool isConnectedByMyself = false;
            try
            {
                if (SendSmsByPrivate.ToUpper() == SmsPCoreConst.Modem.ToUpper())
                {
                    lock (LockerBusy)
                    {
                        do { } while (this.IsBusy);
                        IsBusy = true;
                    }
                    if (!IsConnected)
                    {
                        ConnectFewTimes(10);
                        isConnectedByMyself = true;
                        TryConnectToModem();
                    }
                }

                while (ListSmsToSend.Count > 0)
                {
                    Sms sms = ListSmsToSend[0];
                    if (SendSms(sms)) { res++; }
                    ListSmsToSend.Remove(sms);
                }
            }
            finally
            {
                if (SendSmsByPrivate.ToUpper() == SmsPCoreConst.Modem.ToUpper())
                {
                    if (isConnectedByMyself)
                    {
                        Disconnect();
                    }
                    IsBusy = false;
                }
            }

            return res;
        }

        /// <summary>
        /// Sending one sms by modem
        /// </summary>
        /// <param name="msgAnsw">Object for sending</param>
        public bool SendSmsByModem(Sms msgAnsw)
        {
            // Each PDU part is tried up to MaxTryToSendSms times. The result is true only if every
            // part was sent, yet later parts are still tried after one fails: with two parts where
            // the first fails every try, the second can still go out while false is returned.
            bool resSend = true;
            bool isConnectedByMyself = false;
            try
            {
                if (!IsConnected)
                {
                    ConnectFewTimes(10);
                    isConnectedByMyself = true;
                    TryConnectToModem();
                }

                // The message supplies its own split into encoded PDU parts.
                System.Collections.Generic.List<PduMessage> pdus = msgAnsw.GetPduMessage();

                foreach (PduMessage pduMessage in pdus)
                {
                    if (IsDebugMode)
                    {
                        WriteToCurrentLog(string.Format(DebugModePdu, pduMessage.Length, pduMessage.EncodedMessage));
                    }

                    bool resSendPart = false;
                    int i = 1;
                    do
                    {
                        WriteToCurrentLog(string.Format(ResGetString("TryOf"), i, MaxTryToSendSms));
                        resSendPart = SendPduSms(pduMessage);
                        if (resSendPart) { WriteToCurrentLog(string.Format(ResGetString("TrySuccessfull"), i, MaxTryToSendSms)); }
                        else {WriteToCurrentLog(string.Format(ResGetString("TryFailed"), i, MaxTryToSendSms));}
                        i++;
                    }
                    while (!resSendPart && i <= MaxTryToSendSms);

                    resSend &= resSendPart;
                }
            }
            catch (Exception exe)
            {
                resSend = false;
                WriteToCurrentLog(string.Format(ResGetString("AnyError"), exe.Message));
            }
            finally
            {
                if (isConnectedByMyself)
                {
                    Disconnect();
                }
            }
            return resSend;
        }

        /// <summary>
        /// Sending one sms
        /// <remarks>Send mode set in current instance:
        /// MODEM or any gateway type WEB, XML, EMAIL, WEBXML, SMPP
        ///</remarks>
        /// </summary>
        /// <param name="msgAnsw">Object for sending</param>
        public bool SendSms(Sms msgAnsw)
        {
            return SendSms(msgAnsw, SendSmsBy);
        }

        /// <summary>
        /// Sending one sms
        /// <remarks>Additional parameter is channel for send message - "MODEM" OR any gateway type
        ///  <pre>WEB, XML, EMAIL, WEBXML, SMPP</pre> 
        /// </remarks>
        /// </summary>
        /// <param name="msgAnsw">Object for sending</param>
        /// <param name="sendBy">Send Method</param>
        public bool SendSms(Sms msgAnsw, string sendBy)
        {
            // Chooses the modem or gateway path from sendBy, then logs, counts and sets the final
            // status. This method does not take IsBusy, so it can be called from inside sections
            // that already hold it.
            bool resSend = false;
            bool isConnectedByMyself = false;
            // Status is set to Processing and the type to Sent before sending. A failure
            // leaves Error at the end.
            msgAnsw.ProcessStatus = SmsP_Processor.SmsStatus.Processing;
            msgAnsw.SmsStatusType = SmsType.Sent;

            try
            {
                if (sendBy.ToUpper() == SmsPCoreConst.Modem.ToUpper())
                {
                    if (!IsConnected)
                    {
                        ConnectFewTimes(10);
                        isConnectedByMyself = true;

                        TryConnectToModem();
                    }
                }

                WriteToCurrentLog(string.Format(ResGetString("SendingMessageStart"), msgAnsw.SmsId.ToString(), msgAnsw.SmsPhoneNumber));

                if (sendBy.ToUpper() == SmsPCoreConst.Modem.ToUpper())
                {
                    // SendSmsByModem also opens the port when needed, but it finds it already open
                    // from the step above.
                    resSend = SendSmsByModem(msgAnsw);
                    msgAnsw.SelectedSendMode = SendMode.GSM;
                }
                else
                {
                    try
                    {
                        // Options set earlier, for example by ProcessAndRemoveMessages, are kept;
                        // only a message with none gets the defaults.
                        if (msgAnsw.CurrentGatewayOptions == null)
                        {
                            msgAnsw.CurrentGatewayOptions = DefualtGateWayOptions;
                        }
                        resSend = msgAnsw.Send();
                        msgAnsw.SelectedSendMode = SendMode.GateWay;
                        // A successful gateway send allows the next failure to raise notifications
                        // again.
                        this._allowNotifySMS |= resSend;
                    }
                    catch (Exception e)
                    {
                        if (DebugPrivate) 
                        { 
                            WriteToCurrentLog(SmsPCoreConst.LeftParag + string.Format(ResGetString("DebugWord"), e.Message)); 
                        }
                    }
                    finally
                    {
                        if (DebugPrivate)
                        {
                            WriteToCurrentLog(SmsPCoreConst.LeftParag + string.Format(ResGetString("SendingATCommand"), msgAnsw.RequestString));
                            WriteToCurrentLog(SmsPCoreConst.LeftParag + string.Format(ResGetString("ReceivingATAnswer"), msgAnsw.ResponseString));
                        }
                    }

                    if (!resSend)
                    {
                        if (msgAnsw.ProcessStatus == SmsP_Processor.SmsStatus.DeliveryError)
                        {
                            string msgerror = msgAnsw.ErrorMessage;
                            // Known gateway error codes are replaced by resource texts, matched
                            // case-insensitively; other error texts are logged as they are.
                            if (msgerror.ToUpper().Equals(GateWayErrors.WrongSenderName.ToUpper()))
                            {
                                msgerror = ResGetString("WrongSenderName");
                            }
                            if (msgerror.ToUpper().Equals(GateWayErrors.WrongLoginOrPassword.ToUpper()))
                            {
                                msgerror = ResGetString("WrongLoginOrPassword");
                            }
                            if (msgerror.ToUpper().Equals(GateWayErrors.StackTraceExeption.ToUpper()))
                            {
                                msgerror = ResGetString("StackTraceExeption");
                            }

                            WriteToCurrentLog(SmsPCoreConst.LeftParag + string.Format(ResGetString("AnyError"), msgerror));
                        }
                        this.WriteToCurrentLog(SmsPCoreConst.LeftParag + string.Format(ResGetString("AnyError"), ResGetString("ErrorSendByGateWay")));

                        // Every Notify entry with event GW_Error is raised, so two such entries
                        // produce two notification SMS.
                        if (this._allowNotifySMS && this._notifications != null)
                        {
                            foreach (Notify n in this._notifications)
                            {
                                if (n.Event.ToUpper().Equals(EventsType.GW_Error.ToUpper()))
                                {
                                    NotifyInfoEventArg notifyInfo = new NotifyInfoEventArg(n);
                                    this.SendNotify(notifyInfo);
                                }
                            }
                        }

                        _allowNotifySMS = false;

                        // The fallback marks the send as GSM, so a successful retry is logged
                        // without a gateway message id.
                        if (this.SendSmsByGatewayAndModem)
                        {
                            this.WriteToCurrentLog(string.Format(ResGetString("TrySendByModemGateWayError"), msgAnsw.ErrorMessage));
                            resSend = this.SendSmsByModem(msgAnsw);
                            msgAnsw.SelectedSendMode = SendMode.GSM;
                        }
                        
                    }
                }


                // On success the message log, current log and statistics log are written, the part
                // count is worked out for the channel actually used, and the status becomes Sent.
                if (resSend)
                {
                    WriteSmsToLog(msgAnsw, WriteSmsType.Sent);
                    string mess;
                    if (msgAnsw.SelectedSendMode == SendMode.GateWay)
                    {
                        mess = string.Format(SmsPCoreConst.MidNumberAdd, msgAnsw.MID);
                    }
                    else
                    {
                        mess = string.Empty;
                    }

                    WriteToCurrentLog(string.Format(ResGetString("SentMessageSuccessful") + mess, msgAnsw.SmsId.ToString()), StatisticType.Sent);

                    resSend = true;
                    msgAnsw.SmsCountOfParts = EncodingChecks.GetCountParts(msgAnsw.OutMessage, msgAnsw.SelectedSendMode, msgAnsw.SmsEncoding);
                    msgAnsw.ProcessStatus = SmsP_Processor.SmsStatus.Sent;
                    WriteToStatisticLog(StatisticToString(msgAnsw));
                }
                else
                {
                    // Any failure, including an exception caught inside the gateway call, ends
                    // with status Error.
                    WriteToCurrentLog(string.Format(ResGetString("SentMessageFailed"), msgAnsw.SmsId.ToString()), StatisticType.Error);
                    msgAnsw.ProcessStatus = SmsP_Processor.SmsStatus.Error;
                }

                WriteToCurrentLog(string.Format(ResGetString("SendingMessageEnd"), msgAnsw.SmsId.ToString()));
            }
            finally
            {
                if (sendBy.ToUpper() == SmsPCoreConst.Modem.ToUpper())
                {
                    if (isConnectedByMyself)
                    {
                        Disconnect();
                    }
                }
            }

            return resSend;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// PDU mode is set first, then the length command waits for the prompt, then the PDU body
        /// is written ending with Ctrl-Z (0x1A), which closes the message body in AT SMS sending.
        /// The part counts as sent only when the final reply contains the sent marker; any
        /// exception is logged and gives false.
        /// </summary>
        private bool SendPduSms(PduMessage pduMessage)
        {
            try
            {

                ExecCommand(SmsPCoreConst.AtCommandSetPduMode, AtCommandTimeOut, ResGetString("ErrorFailedSetPduMode"));
                // ReadResponseNew returns as soon as the prompt appears, so the PDU body is
                // written straight after it.
                string response = SendAtCommand(SmsPCoreConst.AtCommandSendPduMessage + pduMessage.Length.ToString(), AtCommandTimeOut, ResGetString("ErrorStartWriteSmsError"));
                if (IsDebugMode)
                {
                    WriteToCurrentLog(response);
                }

                response = SendAtCommand(pduMessage.EncodedMessage + '\u001A', AtCommandSendSms, ResGetString("ErrorSmsSendingError"));
                if (IsDebugMode)
                {
                    WriteToCurrentLog(response);
                }

                return response.Contains(SmsPCoreConst.AtCommandSentPduMessage);
            }
            catch (Exception exx)
            {
                WriteToCurrentLog(exx.Message);
                return false;
            }
        }
        #endregion

        #region Private Notify Networks
        /// <summary>
        /// Builds a new SMS from the notification's number and text with the next id, and always
        /// sends it by modem, whatever SendSmsBy says. Exceptions are logged only in debug mode.
        /// </summary>
        private void SendNotifySms(NotifyInfoEventArg notifyInfoEventArg)
        {
            try
            {
                if (notifyInfoEventArg != null && notifyInfoEventArg.Notification != null)
                {
                    this.WriteToCurrentLog(ResGetString("EventGateWayError"));
                    Sms sms = new Sms();
                    SmsId += 1;
                    sms.SmsId = SmsId;
                    sms.SmsPhoneNumber = notifyInfoEventArg.Notification.Number;
                    sms.OutMessage = notifyInfoEventArg.Notification.SMSText;
                    if (SendSms(sms, SmsPCoreConst.Modem))
                    {
                        sms.SelectedSendMode = SendMode.GSM;
                        sms.SmsCountOfParts = EncodingChecks.GetCountParts(sms.OutMessage, sms.SelectedSendMode, sms.SmsEncoding);
                        sms.ProcessStatus = SmsP_Processor.SmsStatus.Sent;
                        WriteToStatisticLog(StatisticToString(sms));
                    }
                }
            }
            catch (Exception e)
            {
                if (this.DebugPrivate) 
                { 
                    this.WriteToCurrentLog(SmsPCoreConst.LeftParag + string.Format(ResGetString("DebugWord"), e.Message)); 
                }
            }
        }
        #endregion
        #endregion

        #region Method - SmsP - Some other methods
        /// <summary>
        /// Execute AT command and check modem availability
        /// </summary>
        public void TryConnectToModem()
        {
            // Throws when the check command gets no OK reply. The IMEI step is reached only after
            // that and runs on the already open port, so GetIMEI does not reconnect.
            ExecCommand(SmsPCoreConst.AtCommandCheckModem, AtCommandTimeOut, string.Format(ResGetString("NoPhoneConnected"),PortName));
            Verify.DevIMEI = GetIMEI();
        }

        /// <summary>
        /// Get modem IMEI
        /// </summary>
        /// <returns>IMEI</returns>
        public string GetIMEI()
        {
            // Opens the port only when closed; errors are logged and an empty string is returned
            // instead of throwing.
            string result = string.Empty;
            bool isConnectedByMyself = false;
            try
            {
                if (!IsConnected)
                {
                    ConnectFewTimes(10);
                    isConnectedByMyself = true;
                    TryConnectToModem();
                }

                // The reply is stripped of the OK block, line breaks, CRs and the echoed command,
                // leaving the IMEI digits.
                result = ExecCommand("AT+CGSN", AtCommandTimeOut, string.Format(ResGetString("NotSupportedCommand"), "AT+CGSN")).Replace("\r\nOK\r\n", string.Empty).Replace(Environment.NewLine, string.Empty).Replace("AT+CGSN", string.Empty).Replace(Part1NewLine, string.Empty);
            }
            catch (Exception eee)
            {
                WriteToCurrentLog(eee.Message);
            }
            finally
            {
                if (isConnectedByMyself)
                {
                    Disconnect();
                }
            }

            return result;
        }

        /// <summary>
        /// Any exception gives false, including a port that was never opened, since
        /// TryConnectToModem does not connect by itself.
        /// </summary>
        public bool IsModemExists()
        {
            bool result = false;

            try
            {
                TryConnectToModem();
                result = true;
            }
            catch 
            { 
            
            }
            return result;
        }
        #endregion

        #region Methods - SmsP - Plugins Helpers
        /// <summary>
        /// Access to resources
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        private string ResGetString(string resourceName)
        {
            // Returns an empty string when no resource storage is set, so format strings built
            // from it are empty too.
            string result = string.Empty;
            if (this.ResourceStorage != null)
            {
                result = this.ResourceStorage.ResGetString(resourceName);
            }
            return result;
        }
        #endregion

        #region Methods - SmsP - Helpers for Loggers
        /// <summary>
        /// Writes a header line and the message text without timestamps. Received headers use the
        /// message's CreateDate, while sent and generated headers use the current time. Line feeds
        /// in the text become CRLF.
        /// </summary>
        private void WriteSmsToLog(Sms smsToLog, WriteSmsType smsType)
        {
            if (MessagesLog != null)
            {
                string line1 = string.Empty;
                string line2 = string.Empty;
                switch (smsType)
                {
                    case WriteSmsType.Recieved:
                        line1 = string.Format(ResGetString("RecievedFrom"), smsToLog.SmsPhoneNumber, smsToLog.CreateDate, smsToLog.SmsId.ToString());
                        line2 = smsToLog.InMessage;
                        break;
                    case WriteSmsType.Sent:
                        string mess = string.Empty;
                        if (smsToLog.SelectedSendMode == SendMode.GateWay)
                        {
                            mess = string.Format(SmsPCoreConst.MidNumberAdd, smsToLog.MID);
                        }
                        else
                        {
                            mess = string.Empty;
                        }

                        line1 = string.Format(ResGetString("SentTo") + mess, smsToLog.SmsPhoneNumber, DateTime.Now, smsToLog.SmsId.ToString());
                        line2 = smsToLog.OutMessage;
                        break;
                    case WriteSmsType.Generated:
                        line1 = string.Format(ResGetString("GeneratedTo"), smsToLog.SmsPhoneNumber, DateTime.Now, smsToLog.SmsId.ToString());
                        line2 = smsToLog.OutMessage;
                        break;
                    default:
                        break;
                }
                MessagesLog.LogWriteNoTime(line1);
                MessagesLog.LogWriteNoTime(line2.Replace(Part2NewLine,NewLine));
            }
        }

        private void WriteToCurrentLog(string message)
        {
            if (CurrentLog != null)
            {
                CurrentLog.LogWrite(message);
            }
        }

        /// <summary>
        /// Passes a statistic category with the message, so the current log can count received,
        /// sent, generated, black-listed and failed items.
        /// </summary>
        private void WriteToCurrentLog(string message, StatisticType stype)
        {
            if (CurrentLog != null)
            {
                CurrentLog.LogWrite(message, stype);
            }
        }

        private void WriteToStatisticLog(string message)
        {
            if (this.StatisticLog != null)
            {
                this.StatisticLog.LogWriteNoTime(message);
            }
        }


        /// <summary>
        /// Return string for statistic line
        /// </summary>
        /// <param name="smsinfo"></param>
        /// <returns></returns>
        public static string StatisticToString(Sms smsinfo)
        {
            // Pads the id to three digits, so 7 becomes 007 and 1234 stays 1234. Sent lines also
            // get the creator and channel, the plugin name and command for automatic replies, and
            // the gateway message id for gateway sends.
            string result = string.Empty;

            string statusType =smsinfo.SmsStatusType == SmsType.Sent?StatisticElements.Sent:StatisticElements.Receive;

            result = string.Format(SmsPCoreConst.ReceiveStringFormat,
                smsinfo.SmsId.ToString().PadLeft(3, '0'),
                smsinfo.CreateDate.ToString(SmsPCoreConst.StrDateTimeFormat),
                statusType,
                smsinfo.SmsPhoneNumber,
                smsinfo.SmsCountOfParts);

            if (smsinfo.SmsStatusType == SmsType.Sent)
            { 
                string createdBy = smsinfo.CreatedBy == CreationType.Auto ? StatisticElements.Auto : StatisticElements.User;
                string gatewayed = smsinfo.SelectedSendMode == SendMode.GSM ? StatisticElements.GSM : StatisticElements.GateWay;
                result += string.Format(SmsPCoreConst.SentFormatAdd,
                    createdBy,
                    gatewayed);
                if (smsinfo.CreatedBy == CreationType.Auto)
                {
                    result += SmsPCoreConst.PointComma + string.Format(SmsPCoreConst.PluginNameAndCommandFormat, 
                        smsinfo.PluginName,
                        smsinfo.InMessageCommand);
                }

                if (smsinfo.SelectedSendMode == SendMode.GateWay)
                {
                    result += SmsPCoreConst.PointComma + smsinfo.MID;
                }
            }

            return result;
        }
        #endregion

        #region Methods - SmsP - WorkingQueue
        private void CheckCountProcessedSms()
        {
            int glt = SmsIdPrivate % 10;
        }
        #endregion
    }
}
