/*
 * Runs the main window: on load it reads user settings and the XML configuration, then sets up the
 * logs and configures the shared static core, its black list, plug-ins, notifications and two
 * background timers that poll for received messages and for out-box files. Logging goes through
 * static methods, so timer threads and other code can write to the same current and messages logs.
 * If the configuration cannot be read, defaults are used, the send, USSD, emulation and connect
 * items are disabled, and neither logs nor core are started. Each timer job runs under its own
 * lock, which the closing handler takes after raising a stop flag, so no job is still running when
 * settings are saved and the core disconnected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SmsP_Engine;
using SmsP_Engine.Model;
using SmsP_Processor;
using SMSPerformer.Classes;

namespace SMSPerformer
{
    /// <summary>
    /// Main window: reads the configuration, sets the core, its logs, black list and plug-ins
    /// going, and opens the other forms.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Looked for in the application folder; when the file is absent no black list is set on
        /// the core.
        /// </summary>
        private const string BlackListFileName = "BlackList.txt";

        /// <summary>
        /// Public and static, so the single core instance is reachable without a form reference; it
        /// is configured only in StartCore.
        /// </summary>
        public static SmsPCore MobileAdv = new SmsPCore();

        /// <summary>
        /// Null until MainForm_Load sets it; until then Write skips every log call.
        /// </summary>
        private static Logging CurrentLog;

        /// <summary>
        /// Stays null unless file logging and the message log are both enabled, in which case
        /// message writes are skipped.
        /// </summary>
        private static Logging MessagesLog;

        /// <summary>
        /// Null until MainForm_Load builds it; StatusTimer_Tick checks for that because the status
        /// timer is enabled from the start.
        /// </summary>
        private ResourceTextValue Captions;

        /// <summary>
        /// True only when the configuration file was parsed; it gates the menus, core start-up and
        /// saving the configuration back, so defaults never overwrite the file.
        /// </summary>
        private bool IsConfigLoaded;

        /// <summary>
        /// Null when receiving is disabled or its interval is not positive; kept so the closing
        /// handler can dispose it.
        /// </summary>
        private System.Threading.Timer ReceiveTimer;

        private System.Threading.Timer OutBoxTimer;

        /// <summary>
        /// One lock object per started timer; the closing handler takes each in turn to wait for a
        /// running job.
        /// </summary>
        private readonly List<object> TickLocks = new List<object>();

        /// <summary>
        /// Volatile so thread-pool ticks see the value set on the UI thread during closing.
        /// </summary>
        private volatile bool TimersStopped;

        public static bool UssdFormShowing { get; set; }

        /// <summary>
        /// Set when the form is opened; while true the menu opens no second instance.
        /// </summary>
        public static bool SendSmsFormShowing { get; set; }

        public SMSPerformerConfig ProgramConfig { get; private set; }

        public BlackList PhonesBlackList { get; private set; }

        public SmsOperations Operations { get; private set; }

        public MainForm()
        {
            InitializeComponent();
        }

        public static void CurrentLogWrite(string text)
        {
            Write(CurrentLog, log => log.LogWrite(text));
        }

        public static void CurrentLogWrite(string text, StatisticType statisticType)
        {
            Write(CurrentLog, log => log.LogWrite(text, statisticType));
        }

        public static void MessagesLogWriteNoTime(string text)
        {
            Write(MessagesLog, log => log.LogWriteNoTime(text));
        }

        /// <summary>
        /// A log that is not set is skipped; a failing one is shown to the user.
        /// </summary>
        private static void Write(Logging log, Action<Logging> write)
        {
            try
            {
                if (log != null)
                {
                    write(log);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            UserSettings.FormPosition = this;
            UserSettings.LoadSettings();
            // Chosen before the configuration is read, so a configuration error can still be
            // logged.
            CurrentLog = UserSettings.LogToScreen ? new LoggingToTextBox(logTextBox) : new Logging();
            string configError = null;
            try
            {
                ProgramConfig = SMSPerformerConfig.LoadFromXmlFile(SmsPCoreConstLocal.ConfigFile);
                IsConfigLoaded = true;
            }
            catch (Exception ex)
            {
                ProgramConfig = new SMSPerformerConfig();
                // The message is kept and logged later, because the localised error text needs
                // Captions, which need the configuration's language.
                configError = ex.Message;
            }

            try
            {
                // Uses the language of the loaded configuration or of the defaults; without
                // captions no text can be shown, so the window closes.
                Captions = new ResourceTextValue(ProgramConfig.Language);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
                return;
            }

            // The core and the encoding checks get the captions before anything logs or validates
            // with them.
            MobileAdv.SetOnUsingResources(Captions);
            EncodingChecks.ResourceStorage = Captions;
            SetLanguageText();
            // The chained assignment sets all four items to the same value.
            SendToolStripMenuItem.Enabled = UssdToolStripMenuItem.Enabled = EmulationToolStripMenuItem.Enabled = ConnectMenuItem.Enabled = IsConfigLoaded;
            if (!IsConfigLoaded)
            {
                CurrentLogWrite(string.Format(Captions.ResGetString("errorConfigFile"), SmsPCoreConstLocal.ConfigFile) + " (" + configError + ")");
                return;
            }

            // Logs start before the core so the core's messages reach the file logs.
            StartLogs();
            StartCore();
        }

        private void StartLogs()
        {
            LogFileOptions options = ProgramConfig.LogToFile;
            if (options.Enabled)
            {
                try
                {
                    // Succeeds when the folder already exists; on failure the error is logged and
                    // the file logs below are still enabled.
                    Directory.CreateDirectory(options.LogPath);
                }
                catch (Exception)
                {
                    CurrentLogWrite(Captions.ResGetString("ErrorCantCreateLogFile"));
                }

                if (options.EnabledProcessLog)
                {
                    // The process log is the current log itself, which also starts writing to the
                    // folder.
                    CurrentLog.EnableLoggingToFolder(options.LogPath, SmsPCoreConst.TemplateProcessFileName);
                }

                if (options.EnabledMessageLog)
                {
                    MessagesLog = new Logging(LoggingMode.Folder, SmsPCoreConst.TemplateMessageFileName, options.LogPath);
                }

                if (options.EnabledStatisticLog)
                {
                    MobileAdv.EnableSmsStatistic(new Logging(LoggingMode.Folder, SmsPCoreConst.TemplateStatisticFileName, options.LogPath));
                }
            }

            // Called even when file logging is off, in which case the messages log passed is null.
            MobileAdv.SetOnLogging(CurrentLog, MessagesLog);
            CurrentLogWrite(string.Format(Captions.ResGetString("BeginLog"), Application.ProductVersion, DateTime.Now));
        }

        private void StartCore()
        {
            // The port name is the WordCom constant followed by the configured number, so port
            // number 3 yields that prefix plus "3".
            MobileAdv.PortName = SmsPCoreConst.WordCom + ProgramConfig.COMPortNo;
            MobileAdv.PortSpeed = ProgramConfig.COMPortSpeed;
            MobileAdv.SendSmsBy = ProgramConfig.SendSMS.SendMode;
            MobileAdv.DefualtGateWayOptions = ProgramConfig.SendSMS.GatewayOptions;
            MobileAdv.SendSmsByGatewayAndModem = ProgramConfig.SendSMS.SendViaModemIfGatewayError;
            MobileAdv.MaxTryToSendSms = ProgramConfig.SendSMS.TryCount;
            MobileAdv.IsDebugMode = ProgramConfig.Debug;
            if (ProgramConfig.Debug)
            {
                MobileAdv.EnableDebug();
            }
            // Processed messages are deleted, so they do not fill the modem's storage.
            MobileAdv.EnableDeleteAfterReceiving = true;

            // Joined by plain concatenation, so the application path must supply its own trailing
            // separator.
            string blackListFile = SmsPCoreConstLocal.ApplicationPath + BlackListFileName;
            if (File.Exists(blackListFile))
            {
                PhonesBlackList = new BlackList(blackListFile);
                MobileAdv.SetOnBlackList(PhonesBlackList);
            }

            // Plug-ins are set on the core before the receive timer exists, so the first received
            // messages can already be processed by them.
            LoadPlugins();
            MobileAdv.EnableNotify(ProgramConfig.Notifications);

            ReceiveSmsOptions receive = ProgramConfig.ReceiveSMS;
            if (receive.Enabled)
            {
                // Nokia reading is switched on before receiving is enabled.
                if (receive.ProtocolType == GSMProtolType.Nokia)
                {
                    MobileAdv.EnableNokiaApiReading();
                }
                MobileAdv.EnableRecievingSms(receive.Storage);
                ReceiveTimer = StartTimer(receive.ScanInterval, "ErrorScanIntervalMemoryEmpty", () => MobileAdv.GetAndProccessAllSms());
            }

            if (ProgramConfig.OutBoxOptions.Enabled)
            {
                OutBoxTimer = StartTimer(ProgramConfig.OutBoxOptions.ScanInterval, "ErrorScanIntervalEmpty", SendOutBox);
            }

            if (ProgramConfig.ConnectOnStart)
            {
                // Goes through the menu handler, which logs the outcome and disconnects on
                // failure; modem information is read only after a successful connection.
                ConnectMenuItem_Click(this, EventArgs.Empty);
                if (MobileAdv.IsConnected)
                {
                    MobileAdv.GetModemInfo();
                }
            }
        }

        private void LoadPlugins()
        {
            CurrentLogWrite(Captions.ResGetString("PluginLoadingBegin"));
            Operations = new SmsOperations();
            foreach (PluginInfo plugin in ProgramConfig.Plugins)
            {
                try
                {
                    // The plug-in path is relative to the application folder and made absolute;
                    // the default flag goes both to loading and to adding.
                    Operations.AddPlugins(PluginManager.LoadPlugin(Path.GetFullPath(SmsPCoreConstLocal.ApplicationPath + plugin.Path), plugin.IsDefault), plugin.IsDefault);
                }
                catch (Exception ex)
                {
                    // A failing plug-in is logged and the loop goes on with the next one.
                    CurrentLogWrite(string.Format(Captions.ResGetString("AnyError"), ex.Message));
                }
            }
            CurrentLogWrite(Captions.ResGetString(Operations.Count > 0 ? "PluginLoadingComplete" : "NoPluginLoaded"));
            MobileAdv.SetOnProcessSmsByPlugins(Operations);
        }

        /// <summary>
        /// Runs the job every given number of seconds off the UI thread; a run still going skips
        /// the next tick, and none runs once the timers are stopped.
        /// </summary>
        private System.Threading.Timer StartTimer(int seconds, string intervalErrorKey, Action job)
        {
            // A zero or negative interval logs the given error key and starts no timer.
            if (seconds <= 0)
            {
                CurrentLogWrite(Captions.ResGetString(intervalErrorKey));
                return null;
            }

            object busy = new object();
            TickLocks.Add(busy);
            // Due time and period are both the interval in milliseconds, so with 30 seconds the
            // first run comes after 30000 ms and then every 30000 ms.
            return new System.Threading.Timer(state =>
            {
                // TryEnter returns at once when the previous run still holds the lock, so an
                // overlapping tick is dropped rather than queued.
                if (Monitor.TryEnter(busy))
                {
                    try
                    {
                        if (!TimersStopped)
                        {
                            job();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Job errors are logged here, so an exception never leaves the thread-pool
                        // callback.
                        CurrentLogWrite(string.Format(Captions.ResGetString("AnyError"), ex.Message));
                    }
                    finally
                    {
                        Monitor.Exit(busy);
                    }
                }
            }, null, seconds * 1000, seconds * 1000);
        }

        /// <summary>
        /// Sends each message file of the out-box folder and removes it; a file of which nothing was
        /// sent is kept for the next scan. Without a licence the send form's rules apply.
        /// </summary>
        private void SendOutBox()
        {
            // Only .xml files directly in the folder are read; a missing folder throws, which the
            // timer wrapper logs.
            foreach (string file in Directory.GetFiles(ProgramConfig.OutBoxOptions.OutBoxFolder, "*.xml"))
            {
                try
                {
                    SmsXml smsXml = SmsXml.LoadFromXmlFile(file);
                    bool licensed = Verify.Check();
                    // The text is transliterated when the file asks for it or when no licence is
                    // found.
                    string text = smsXml.Transliterate || !licensed ? EncodingChecks.TrasliterateSMS(smsXml.TextMessage) : smsXml.TextMessage;
                    // With a licence, Cyr gives UCS2 and Lat gives 7-bit; otherwise the encoding
                    // is derived from the possibly transliterated text.
                    SMSEncoding encoding = licensed && smsXml.Encoding == GatewayEncoding.EncodingCyr ? SMSEncoding.UCS2
                        : licensed && smsXml.Encoding == GatewayEncoding.EncodingLat ? SMSEncoding.Encoding7Bit
                        : EncodingChecks.GetMessageEncoding(text);
                    List<string> phones = smsXml.Phones;
                    // Unlicensed modem sending is cut to the send form's remaining count: 15
                    // phones with 10 left queue only the first 10.
                    if (!licensed && IsSendByModem && phones.Count >= SendSMSForm.LeftSmsToSend)
                    {
                        phones = phones.GetRange(0, SendSMSForm.LeftSmsToSend);
                        CurrentLogWrite(Captions.ResGetString("DemoMessage10"));
                    }
                    foreach (string phone in phones)
                    {
                        Sms sms = new Sms(phone, DateTime.Now, text, encoding);
                        sms.OutMessage = text;
                        sms.CurrentGatewayOptions = MobileAdv.DefualtGateWayOptions;
                        // Each message gets the next id from the core's shared counter.
                        MobileAdv.SmsId = MobileAdv.SmsId + 1;
                        sms.SmsId = MobileAdv.SmsId;
                        MobileAdv.AddSmsToQueue(sms);
                    }
                    if (MobileAdv.SendingManySms() == 0)
                    {
                        // A file of which nothing was sent is rejected here, caught below, and
                        // left for the next scan.
                        throw new ApplicationException(string.Format(Captions.ResGetString("sentMessages"), 0));
                    }
                    File.Delete(file);
                    CurrentLogWrite(string.Format(Captions.ResGetString("fileProcessed"), file));
                }
                catch (Exception ex)
                {
                    // The error names the file; the loop continues with the next file.
                    CurrentLogWrite(string.Format(Captions.ResGetString("ErrorFileProcessing"), file, ex.Message));
                }
            }
        }

        private bool IsSendByModem
        {
            // Compared ignoring case with the modem constant.
            get { return SmsPCoreConst.Modem.Equals(MobileAdv.SendSmsBy, StringComparison.OrdinalIgnoreCase); }
        }

        private void SetLanguageText()
        {
            Text = Captions.ResGetString("AppNameLabel");
            MessageToolStripMenuItem.Text = MenuText("MessageToolStripMenuItem");
            SendToolStripMenuItem.Text = MenuText("SendToolStripMenuItem");
            UssdToolStripMenuItem.Text = MenuText("UssdToolStripMenuItem");
            AddressBookToolStripMenuItem.Text = Captions.ResGetString("addressBook");
            EmulationToolStripMenuItem.Text = Captions.ResGetString("Emulation");
            ExitToolStripMenuItem.Text = MenuText("ExitToolStripMenuItem");
            ServiceMenuItem.Text = MenuText("ServiceMenuItem");
            ConnectMenuItem.Text = MenuText("ConnectMenuItem");
            DisconnectMenuItem.Text = MenuText("DisconnectMenuItem");
            NotificationMenuItem.Text = Captions.ResGetString("F_NotificationAdd");
        }

        /// <summary>
        /// Menu captions mark their access key with "_".
        /// </summary>
        private string MenuText(string key)
        {
            // WinForms marks access keys with "&", so "_Exit" becomes "&Exit".
            return Captions.ResGetString(key).Replace('_', '&');
        }

        private void StatusTimer_Tick(object sender, EventArgs e)
        {
            if (Captions == null)
            {
                return;
            }
            StateStatusLabel.Text = Captions.ResGetString(MobileAdv.IsConnected ? "StatusConnected" : "StatusDisconnected");
            // Five label and count pairs fill the ten placeholders.
            CountersStatusLabel.Text = string.Format("{0} {1}   {2}: {3}   {4}: {5}   {6}: {7}   {8} {9}",
                Captions.ResGetString("receivedLabel"), Statistics.GetCount(StatisticType.Received),
                Captions.ResGetString("EventGeneratedSms"), Statistics.GetCount(StatisticType.Generated),
                Captions.ResGetString("sentLabel"), Statistics.GetCount(StatisticType.Sent),
                Captions.ResGetString("errorLabel"), Statistics.GetCount(StatisticType.Error),
                Captions.ResGetString("blackListedLabel"), Statistics.GetCount(StatisticType.BlackListed));
        }

        private void SendToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!SendSmsFormShowing)
            {
                SendSmsFormShowing = true;
                // Opened modeless with this form as owner.
                new SendSMSForm(this, IsSendByModem, Captions).Show(this);
            }
        }

        private void UssdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!UssdFormShowing)
            {
                UssdFormShowing = true;
                new USSDForm(this, Captions).Show(this);
            }
        }

        private void AddressBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                new AddressBookForm(Captions).Show(this);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Captions.ResGetString("AnyError"), ex.Message));
            }
        }

        private void EmulationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No single-instance guard, so each click opens another form.
            new SmsEmulationForm(this, IsSendByModem, Captions).Show(this);
        }

        private void ConnectMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                MobileAdv.Connect();
                // Any failure in either step disconnects again, so the port is not left half open.
                MobileAdv.TryConnectToModem();
                CurrentLogWrite(Captions.ResGetString("TryConnectCompleteSuccessful"));
            }
            catch (Exception ex)
            {
                MobileAdv.Disconnect();
                CurrentLogWrite(string.Format(Captions.ResGetString("AnyError"), ex.Message));
                CurrentLogWrite(Captions.ResGetString("TryConnectCompleteFailed"));
            }
        }

        private void DisconnectMenuItem_Click(object sender, EventArgs e)
        {
            MobileAdv.Disconnect();
            CurrentLogWrite(Captions.ResGetString("PortDisconnect"));
        }

        private void NotificationMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog is disposed after its fields are read.
            using (NotificationForm form = new NotificationForm(Captions))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    Notify notify = new Notify();
                    notify.Event = Convert.ToString(form.notificationTypeComboBox.SelectedItem);
                    notify.Number = form.phoneTextBox.Text;
                    notify.SMSText = form.messageTextBox.Text;
                    // Added in memory even without a loaded configuration, but written to the file
                    // only when one was loaded.
                    ProgramConfig.Notifications.Add(notify);
                    if (IsConfigLoaded)
                    {
                        SMSPerformerConfig.SaveToXmlFile(SmsPCoreConstLocal.ConfigFile, ProgramConfig);
                    }
                }
            }
        }

        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A tick that is running ends before the window, whose log it writes to, is gone.
            TimersStopped = true;
            foreach (object busy in TickLocks)
            {
                // The empty lock waits for a job that started before the flag was raised.
                lock (busy)
                {
                }
            }
            if (ReceiveTimer != null)
            {
                ReceiveTimer.Dispose();
            }
            if (OutBoxTimer != null)
            {
                OutBoxTimer.Dispose();
            }
            if (IsConfigLoaded)
            {
                // Saved only when the file was loaded, so defaults never overwrite it.
                SMSPerformerConfig.SaveToXmlFile(SmsPCoreConstLocal.ConfigFile, ProgramConfig);
            }
            UserSettings.SaveSettings();
            MobileAdv.Disconnect();
        }
    }
}
