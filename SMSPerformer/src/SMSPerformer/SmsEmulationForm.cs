/*
 * A dialog for trying out messages. The user enters a phone number and text, then either queues
 * the text for real sending through MainForm.MobileAdv (Send) or runs it through
 * ParentMainForm.Operations and logs the result in the dialog's own text box (Process). Every edit
 * or transliteration toggle calls MessageLengthChanged. It picks an encoding, sets the per-part
 * limit and shows the character and part counts. The constructor points the static CurrentLog at
 * this form's result box, so the static CurrentLogWrite helpers always write into the most
 * recently constructed instance.
 */
using System;
using System.Windows.Forms;
using SmsP_Engine;
using SmsP_Processor;
using SMSPerformer;

namespace SMSPerformer
{
	public class SmsEmulationForm : Form
	{
		/// <summary>
		/// These are per-part character limits. The "One" limits apply while the counted text fits
		/// a single part. Once the text is longer, the smaller "Many" limit for the same encoding
		/// is used. The 7-bit encoding has only one limit.
		/// </summary>
		private const int MaxGSMOne = 160;
		private const int MaxUTF8One = 140;
		private const int MaxUTF16One = 70;
		private const int MaxUTF8Many = 130;
		private const int MaxUTF16Many = 65;
		/// <summary>
		/// This field is static and shared by all instances. Until a form is constructed it is
		/// null, and a helper call then fails inside its try block and shows a message box.
		/// </summary>
		private static SmsP_Engine.Logging CurrentLog;
		/// <summary>
		/// The first MessageLengthChanged call on Load replaces this value. Every value assigned
		/// later is nonzero, so the part-count division never divides by zero.
		/// </summary>
		private int MaxSmsLength = 650;
		private SmsP_Engine.Sms msg;
		/// <summary>
		/// MessageLengthChanged keeps this current, and both buttons pass it to the Sms
		/// constructor.
		/// </summary>
		private SMSEncoding UserSmsEncoding = SMSEncoding.Encoding8Bit;
		private readonly bool IsSendByModem;
		/// <summary>
		/// This is the text as it is counted. CRLF is reduced to LF, and the text is transliterated
		/// when that box is checked. The encoding setters read its length, so it must be assigned
		/// before they run.
		/// </summary>
		private string messageTextCor = string.Empty;
		private MainForm ParentMainForm;
		private ResourceTextValue Captions;

		#region Control

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox ReceiverNumberTextBox;
		private System.Windows.Forms.TextBox MessageTextBox;
		private System.Windows.Forms.Button SendButton;
		private System.Windows.Forms.Button сancelButton;
		private System.Windows.Forms.Label ReceiverNumberLabel;
		private System.Windows.Forms.Label MessageLabel;
		private System.Windows.Forms.Label LeftSimbolsLabel;
		private System.Windows.Forms.GroupBox smsGoupBox;
		private System.Windows.Forms.CheckBox transLitetareCheckBox;
		private System.Windows.Forms.CheckBox wordWrapCheckBox;
		private System.Windows.Forms.GroupBox resultGroupBox;
		private System.Windows.Forms.TextBox localResultTextBox;
		private System.Windows.Forms.Button processButton;

		#endregion

		#region Constructors

		/// <summary>
		/// InitializeComponent must run first because it creates the controls that SetLanguageText
		/// captions, and Captions must be set before that call. The captions are also handed to
		/// EncodingChecks as its static resource source.
		/// </summary>
		public SmsEmulationForm(MainForm mainForm, bool isSendByModem, SmsP_Engine.ResourceTextValue captions)
		{
			InitializeComponent();
			Captions = captions;
			SetLanguageText();
			ParentMainForm = mainForm;
			IsSendByModem = isSendByModem;
			CurrentLog = new LoggingToTextBox(localResultTextBox);
			SmsP_Engine.EncodingChecks.ResourceStorage = captions;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// KeyDown, KeyUp and TextChanged all recount. The recount only rereads the box, so running
		/// it several times per keystroke gives the same result.
		/// </summary>
		private void MessageTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			MessageLengthChanged();
		}

		/// <summary>
		/// This button is also the form's CancelButton, so pressing Esc closes the form through the
		/// same path.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		#region Public & Private Methods
		/// <summary>
		/// Writes a message to the logging system with the given statistic type.
		/// </summary>
		/// <param name="text"></param>
		/// <param name="statisticType"></param>
		public static void CurrentLogWrite(string text, StatisticType statisticType)
		{
			// Failures in the logging target are shown in a message box instead of propagating to
			// the caller.
			try {
				CurrentLog.LogWrite(text, statisticType);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, string.Empty,
								MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Writes a message to the logging system.
		/// </summary>
		/// <param name="text"></param>
		public static void CurrentLogWrite(string text)
		{
			try {
				CurrentLog.LogWrite(text);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, string.Empty,
								MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// Writes a message with no time stamp.
		/// </summary>
		/// <param name="text"></param>
		public static void CurrentLogWriteNoTime(string text)
		{
			try {
				CurrentLog.LogWriteNoTime(text);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message,
								string.Empty,
								MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Write SMS to the logging system. Any other method who wants to write 
		/// SMS to logging system use this method
		/// </summary>
		/// <param name="smsToLog">SMS</param>
		/// <param name="smsType">Sms type</param>
		public void WriteSmsToCurrentLog(Sms smsToLog, WriteSmsType smsType)
		{
			string head = string.Empty;
			string body = string.Empty;
			switch (smsType) {
				case WriteSmsType.Recieved:
				head = string.Format(Captions.ResGetString("RecievedFrom"),
									 smsToLog.SmsPhoneNumber, smsToLog.CreateDate, smsToLog.SmsId.ToString());
				body = smsToLog.InMessage;
				break;
				case WriteSmsType.Sent:
				head = string.Format(Captions.ResGetString("SentTo"),
									 smsToLog.SmsPhoneNumber, DateTime.Now, smsToLog.SmsId.ToString());
				body = smsToLog.OutMessage;
				break;

				case WriteSmsType.Generated:
				head = string.Format(Captions.ResGetString("GeneratedTo"),
									 smsToLog.SmsPhoneNumber, DateTime.Now, smsToLog.SmsId.ToString());
				body = smsToLog.OutMessage;
				break;
			}
			// InMessage or OutMessage may be null, and then nothing is written for the body. LF is
			// widened to CRLF because a multiline TextBox breaks lines only on CRLF.
			if (body != null) {
				CurrentLogWriteNoTime(body.Replace("\n", "\r\n"));
			}

			// Gateway details are written only when they are set. A password is logged as a fixed
			// mask, so its value never reaches the log.
			if (smsToLog.CurrentGatewayOptions != null) { 
				if (!string.IsNullOrEmpty(smsToLog.CurrentGatewayOptions.URL)) {
					CurrentLogWriteNoTime( string.Format("{0}: {1}", Captions.ResGetString("addressLabel"), smsToLog.CurrentGatewayOptions.URL));
				}

				if (!string.IsNullOrEmpty(smsToLog.CurrentGatewayOptions.UserName)) {
					CurrentLogWriteNoTime( string.Format("{0}: {1}", Captions.ResGetString("userNameLabel"),smsToLog.CurrentGatewayOptions.UserName));

				}
				if (!string.IsNullOrEmpty(smsToLog.CurrentGatewayOptions.Password)) {
					CurrentLogWriteNoTime( string.Format("{0}: {1}", Captions.ResGetString("PasswordLabel"), "********"));
				}
				if (!string.IsNullOrEmpty(smsToLog.CurrentGatewayOptions.AlphaName)) {
					CurrentLogWriteNoTime( string.Format("{0}: {1}", Captions.ResGetString("alphaNameLabel"), smsToLog.CurrentGatewayOptions.AlphaName));
				}
			}
		}

		/// <summary>
		/// Write SMS to main form log
		/// </summary>
		/// <param name="smsToLog">SMS</param>
		/// <param name="smsType">Sms type</param>
		public void WriteSmsToLog(Sms smsToLog, WriteSmsType smsType)
		{
			string head = string.Empty;
			string body = string.Empty;
			switch (smsType) {
				case WriteSmsType.Recieved:
				head = string.Format(Captions.ResGetString("RecievedFrom"),
									 smsToLog.SmsPhoneNumber, smsToLog.CreateDate, smsToLog.SmsId.ToString());
				body = smsToLog.InMessage;
				break;
				case WriteSmsType.Sent:
				head = string.Format(Captions.ResGetString("SentTo"),
									 smsToLog.SmsPhoneNumber, DateTime.Now, smsToLog.SmsId.ToString());
				body = smsToLog.OutMessage;
				break;
				case WriteSmsType.Generated:
				head = string.Format(Captions.ResGetString("GeneratedTo"),
									 smsToLog.SmsPhoneNumber, DateTime.Now, smsToLog.SmsId.ToString());
				body = smsToLog.OutMessage;
				break;
			}
			// Unlike WriteSmsToCurrentLog, this writes the header and body to the main form's
			// message log, not to this form's result box.
			MainForm.MessagesLogWriteNoTime(head);
			MainForm.MessagesLogWriteNoTime(body.Replace("\n", "\r\n"));
		}
		#endregion

		#region Form

		private void SendButton_Click(object sender, EventArgs e)
		{
			int smsCounter = 0;
			// The button stays disabled while the message is queued and the synchronous send runs.
			// Both branches enable it again.
			SendButton.Enabled = false;

			string error = string.Empty;
			// On failure the check fills error through ref, and the else branch shows that text.
			if (EncodingChecks.IsCorrectPhoneNumber(ReceiverNumberTextBox.Text, ref error)) {
				string smsMessage = MessageTextBox.Text;

				if (transLitetareCheckBox.Checked) {
					smsMessage = EncodingChecks.TrasliterateSMS(smsMessage);
				}

				// The typed text is sent, not the last processed message.
				msg = new Sms(ReceiverNumberTextBox.Text, DateTime.Now, smsMessage, UserSmsEncoding);
				msg.CurrentGatewayOptions = MainForm.MobileAdv.DefualtGateWayOptions;
				msg.OutMessage = smsMessage;
				// The shared counter is incremented before it is read, so each generated message
				// takes the next id. For example, a counter of 41 becomes 41 + 1 = 42, and the
				// message gets id 42.
				MainForm.MobileAdv.SmsId++;
				msg.SmsId = MainForm.MobileAdv.SmsId;
				WriteSmsToLog(msg, WriteSmsType.Generated);
				MainForm.CurrentLogWrite(string.Format(
					Captions.ResGetString("GeneretedMessageUser"),
					msg.SmsId.ToString(),
					msg.SmsPhoneNumber,
					Captions.ResGetString("ByUser"))
					, StatisticType.Generated);

				// The message is queued first, and SendingManySms then processes the queue. Its
				// return value is the count reported to the user. If it throws, the count stays 0
				// and the error goes to the main log.
				MainForm.MobileAdv.AddSmsToQueue(msg);

				try {
					smsCounter += MainForm.MobileAdv.SendingManySms();
				} catch (Exception ex) {
					MainForm.CurrentLogWrite(string.Format(Captions.ResGetString("AnyError"),
														   ex.Message));
				}

				SendButton.Enabled = true;
				MessageBox.Show(string.Format(Captions.ResGetString("sentMessages"), smsCounter));

			} else {
				SendButton.Enabled = true;
				MessageBox.Show(error,
								Captions.ResGetString("ErrorCaption"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Saving option : window position
		/// </summary>
		private void SendSMSForm_FormClosing(object sender, FormClosingEventArgs e)
		{

			// FormPosition must be assigned before the save so the settings are taken from this
			// form. Load uses the same order.
			try {
				SMSPerformer.Classes.FormOptions.FormPosition = this;
				SMSPerformer.Classes.FormOptions.SaveFormSettings();
			} catch (Exception ex) {
				MessageBox.Show(string.Format(Captions.ResGetString("AnyError"),
											  ex.Message));
			}
		}

		/// <summary>
		/// With 70 characters the limit stays 70, giving one part. With 71 characters it drops to
		/// 65, giving ceiling(71 / 65) = 2 parts.
		/// </summary>
		private void EncodingUCS2Set()
		{

			MaxSmsLength = messageTextCor.Length > MaxUTF16One ? MaxUTF16Many : MaxUTF16One;
			UserSmsEncoding = SMSEncoding.UCS2;
		}

		/// <summary>
		/// With 140 characters there is one part. With 141 the limit becomes 130, giving
		/// ceiling(141 / 130) = 2 parts.
		/// </summary>
		private void Encoding8bitSet()
		{

			MaxSmsLength = messageTextCor.Length > MaxUTF8One ? MaxUTF8Many : MaxUTF8One;
			UserSmsEncoding = SMSEncoding.Encoding8Bit;
		}

		/// <summary>
		/// The 7-bit limit does not shrink for long text. For example, 161 characters give
		/// ceiling(161 / 160) = 2 parts.
		/// </summary>
		private void Encoding7bitSet()
		{
			MaxSmsLength = MaxGSMOne;
			UserSmsEncoding = SMSEncoding.Encoding7Bit;
		}

		private void MessageLengthChanged()
		{
			// Collapsing CRLF to LF counts a typed line break as one character.
			messageTextCor = MessageTextBox.Text.Replace(Environment.NewLine, "\n");


			if (!transLitetareCheckBox.Checked) {
				// The encoding is detected from the raw box text, while the length is taken from
				// messageTextCor. The setter in each case also chooses the matching limit.
				UserSmsEncoding = EncodingChecks.GetMessageEncoding(MessageTextBox.Text);
				switch (UserSmsEncoding) {
					case SMSEncoding.Encoding7Bit:
					Encoding7bitSet();
					break;
					case SMSEncoding.Encoding8Bit:
					Encoding8bitSet();
					break;
					case SMSEncoding.UCS2:
					EncodingUCS2Set();
					break;
				}
			} else {
				// Counted as it is sent.
				messageTextCor = EncodingChecks.TrasliterateSMS(messageTextCor);
				//check for verify option for not translitarate messages
				if (Verify.Check()) {
					// This compares the raw box length (with CRLF, before transliteration) to the
					// 7-bit limit. More than 160 characters switches to the 8-bit rules.
					if (MessageTextBox.Text.Length > MaxGSMOne) {
						Encoding8bitSet();
					} else {
						Encoding7bitSet();
					}

				} else {
					Encoding7bitSet();
				}
			}
			// The decimal division avoids integer truncation. For example, 300 characters under
			// 7-bit give ceiling(300 / 160) = 2 parts. Empty text gives 0, which the label shows
			// as 1.
			int smsOutgoingCounter = Convert.ToInt32(Math.Ceiling((decimal)messageTextCor.Length / MaxSmsLength));
			LeftSimbolsLabel.Text =
				string.Format(Captions.ResGetString("wroteSimbolsLabel"),
							  messageTextCor.Length,
							  (smsOutgoingCounter == 0) ? 1 : smsOutgoingCounter,
							  SMSEncodingTools.SMSEncodingToString(UserSmsEncoding));
		}

		private void MessageTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			MessageLengthChanged();
		}

		private void transLitetareCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			MessageLengthChanged();
		}

		/// <summary>
		/// Each designer caption is replaced by a resource string, and the message label and its
		/// group box share one key.
		/// </summary>
		private void SetLanguageText()
		{
			Text = Captions.ResGetString("Emulation");
			сancelButton.Text = Captions.ResGetString("closeFormButton");
			SendButton.Text = Captions.ResGetString("SendButton");
			LeftSimbolsLabel.Text = Captions.ResGetString("LeftSimbolsLabel");
			MessageLabel.Text = Captions.ResGetString("MessageLabel");
			smsGoupBox.Text = Captions.ResGetString("MessageLabel");
			ReceiverNumberLabel.Text = Captions.ResGetString("ReceiverNumberLabel");
			transLitetareCheckBox.Text = Captions.ResGetString("transLitetareCheckBox");
			wordWrapCheckBox.Text = Captions.ResGetString("wordWrapCheckBox");
			processButton.Text = Captions.ResGetString("ProcessButtonText");
			resultGroupBox.Text = Captions.ResGetString("ResultGroupBox");
		}

		private void SendSMSForm_Load(object sender, EventArgs e)
		{
			// The recount runs first so the label shows real counts instead of the designer
			// placeholder.
			MessageLengthChanged();

			try {
				SMSPerformer.Classes.FormOptions.FormPosition = this;
				SMSPerformer.Classes.FormOptions.LoadFormSettings();
			} catch (Exception ex) {
				MessageBox.Show(string.Format(Captions.ResGetString("AnyError"),
											  ex.Message));
			}

			// When Verify.Check fails, transliteration is forced on and locked. Setting Checked
			// raises CheckedChanged only on an actual change, so the explicit call ensures a
			// recount either way.
			if (!Verify.Check()) {
				transLitetareCheckBox.Checked = true;
				transLitetareCheckBox_CheckedChanged(sender, e);
				transLitetareCheckBox.Enabled = false;
			}
		}

		private void wordWrapCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// This only changes how the text is displayed and does not affect counting.
			MessageTextBox.WordWrap = wordWrapCheckBox.Checked;
		}

		private void MessageTextBox_TextChanged(object sender, EventArgs e)
		{
			MessageLengthChanged();
		}

		private void processButton_Click(object sender, EventArgs e)
		{
			string error = string.Empty;
			// This uses a different validator than Send. On failure the error is shown, and focus
			// returns to the number box if it is empty.
			if (EncodingChecks.IsCorrectPhoneNumberCheckEmpty(ReceiverNumberTextBox.Text, ref error)) {
				string smsMessage = MessageTextBox.Text;
				if (transLitetareCheckBox.Checked) {
					smsMessage = EncodingChecks.TrasliterateSMS(smsMessage);
				}
				msg = new Sms(ReceiverNumberTextBox.Text, DateTime.Now, smsMessage, UserSmsEncoding);
				msg.CurrentGatewayOptions = MainForm.MobileAdv.DefualtGateWayOptions;

				// When there is no blacklist, every number is treated as not blacklisted.
				bool isInBlackList = false;
				if (ParentMainForm.PhonesBlackList != null) {
					isInBlackList =
						ParentMainForm.PhonesBlackList.IsExistsInBlackList(msg.SmsPhoneNumber);
				}


				if (!isInBlackList) {
					try {
						// InMessage is trimmed before it reaches AnswerMessageFull. The branches
						// below read the status and fields left on msg after that call.
						msg.InMessage = msg.InMessage.Trim();

						ParentMainForm.Operations.AnswerMessageFull(msg);


						// A message that no plug-in answered (still Waiting) is reported as
						// processed without an answer, so it falls into the branch below.
						msg.ProcessStatus =
							(msg.ProcessStatus == SmsStatus.Waiting) ? SmsStatus.ProcessedWithoutAnswer : msg.ProcessStatus;
						if (msg.ProcessStatus == SmsStatus.ProcessedWithoutAnswer) {
							CurrentLogWrite(string.Format(Captions.ResGetString("ProcessedWithoutAnswer"),
														  msg.PluginName, msg.InMessageCommand));

						}

						if (msg.ProcessStatus == SmsStatus.Error) {
							CurrentLogWrite(string.Format(Captions.ResGetString("ErrorPluginGenerateSms"),
														  msg.ErrorMessage));

						}

						// Both Processed and Error results get an encoding recalculated from
						// OutMessage and a new id from the shared counter, the same way Send
						// assigns ids.
						if (msg.ProcessStatus == SmsStatus.Processed ||
							msg.ProcessStatus == SmsStatus.Error) {
							msg.SmsEncoding = EncodingChecks.GetMessageEncoding(msg.OutMessage);
							MainForm.MobileAdv.SmsId++;
							msg.SmsId = MainForm.MobileAdv.SmsId;

							CurrentLogWrite(string.Format(Captions.ResGetString("GeneratedAnswerMessage"),
														  msg.SmsId, msg.PluginName, msg.InMessageCommand, msg.SmsPhoneNumber), StatisticType.Generated);
						}

						// For DeliveryError, the error text is prefixed with
						// SmsPCoreConst.LeftParag.
						if (msg.ProcessStatus == SmsStatus.DeliveryError) {
							CurrentLogWrite(string.Format(SmsPCoreConst.LeftParag + Captions.ResGetString("AnyError"),
														  msg.ErrorMessage));
						}
						// The message is written to the result box whatever its status, after any
						// status-specific line above.
						WriteSmsToCurrentLog(msg, WriteSmsType.Generated);
					} catch (Exception ex) {
						// Any exception from processing or logging is written to the result box,
						// so the dialog stays open.
						CurrentLogWrite(string.Format(Captions.ResGetString("AnyError"), ex.Message));
					}
				} else {
					// A blacklisted number is not processed. It is logged with the BlackListed
					// statistic type.
					CurrentLogWrite(string.Format(Captions.ResGetString("IgnoredFindInBlackList"), msg.SmsPhoneNumber), StatisticType.BlackListed);
				}
			} else {

				MessageBox.Show(error,
								Captions.ResGetString("ErrorCaption"),
								MessageBoxButtons.OK,
								MessageBoxIcon.Error);
				if (string.IsNullOrEmpty(ReceiverNumberTextBox.Text)) {
					ReceiverNumberTextBox.Focus();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Only managed designer components are disposed here, and only when called from
			// Dispose.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ReceiverNumberTextBox = new System.Windows.Forms.TextBox();
			this.MessageTextBox = new System.Windows.Forms.TextBox();
			this.SendButton = new System.Windows.Forms.Button();
			this.сancelButton = new System.Windows.Forms.Button();
			this.ReceiverNumberLabel = new System.Windows.Forms.Label();
			this.MessageLabel = new System.Windows.Forms.Label();
			this.LeftSimbolsLabel = new System.Windows.Forms.Label();
			this.smsGoupBox = new System.Windows.Forms.GroupBox();
			this.processButton = new System.Windows.Forms.Button();
			this.wordWrapCheckBox = new System.Windows.Forms.CheckBox();
			this.transLitetareCheckBox = new System.Windows.Forms.CheckBox();
			this.resultGroupBox = new System.Windows.Forms.GroupBox();
			this.localResultTextBox = new System.Windows.Forms.TextBox();
			this.smsGoupBox.SuspendLayout();
			this.resultGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ReceiverNumberTextBox
			// 
			this.ReceiverNumberTextBox.Location = new System.Drawing.Point(10, 30);
			this.ReceiverNumberTextBox.MaxLength = 15;
			this.ReceiverNumberTextBox.Name = "ReceiverNumberTextBox";
			this.ReceiverNumberTextBox.Size = new System.Drawing.Size(118, 20);
			this.ReceiverNumberTextBox.TabIndex = 0;
			// 
			// MessageTextBox
			// 
			this.MessageTextBox.AcceptsReturn = true;
			this.MessageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.MessageTextBox.Location = new System.Drawing.Point(10, 74);
			this.MessageTextBox.MaxLength = 0;
			this.MessageTextBox.Multiline = true;
			this.MessageTextBox.Name = "MessageTextBox";
			this.MessageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.MessageTextBox.Size = new System.Drawing.Size(413, 95);
			this.MessageTextBox.TabIndex = 1;
			this.MessageTextBox.WordWrap = false;
			this.MessageTextBox.TextChanged += new System.EventHandler(this.MessageTextBox_TextChanged);
			this.MessageTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessageTextBox_KeyDown);
			this.MessageTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MessageTextBox_KeyUp);
			// 
			// SendButton
			// 
			this.SendButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SendButton.Location = new System.Drawing.Point(10, 122);
			this.SendButton.Name = "SendButton";
			this.SendButton.Size = new System.Drawing.Size(75, 23);
			this.SendButton.TabIndex = 2;
			this.SendButton.Text = "Отправить";
			this.SendButton.UseVisualStyleBackColor = true;
			this.SendButton.Click += new System.EventHandler(this.SendButton_Click);
			// 
			// сancelButton
			// 
			this.сancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.сancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.сancelButton.Location = new System.Drawing.Point(9, 435);
			this.сancelButton.Name = "сancelButton";
			this.сancelButton.Size = new System.Drawing.Size(75, 23);
			this.сancelButton.TabIndex = 3;
			this.сancelButton.Text = "Закрыть";
			this.сancelButton.UseVisualStyleBackColor = true;
			this.сancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// ReceiverNumberLabel
			// 
			this.ReceiverNumberLabel.AutoSize = true;
			this.ReceiverNumberLabel.Location = new System.Drawing.Point(7, 14);
			this.ReceiverNumberLabel.Name = "ReceiverNumberLabel";
			this.ReceiverNumberLabel.Size = new System.Drawing.Size(104, 13);
			this.ReceiverNumberLabel.TabIndex = 4;
			this.ReceiverNumberLabel.Text = "Номер получателя:";
			// 
			// MessageLabel
			// 
			this.MessageLabel.AutoSize = true;
			this.MessageLabel.Location = new System.Drawing.Point(7, 58);
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.Size = new System.Drawing.Size(65, 13);
			this.MessageLabel.TabIndex = 5;
			this.MessageLabel.Text = "Сообщение";
			// 
			// LeftSimbolsLabel
			// 
			this.LeftSimbolsLabel.AutoSize = true;
			this.LeftSimbolsLabel.Location = new System.Drawing.Point(7, 172);
			this.LeftSimbolsLabel.Name = "LeftSimbolsLabel";
			this.LeftSimbolsLabel.Size = new System.Drawing.Size(124, 13);
			this.LeftSimbolsLabel.TabIndex = 6;
			this.LeftSimbolsLabel.Text = "Осталось символов:70";
			// 
			// smsGoupBox
			// 
			this.smsGoupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.smsGoupBox.Controls.Add(this.processButton);
			this.smsGoupBox.Controls.Add(this.wordWrapCheckBox);
			this.smsGoupBox.Controls.Add(this.transLitetareCheckBox);
			this.smsGoupBox.Controls.Add(this.MessageTextBox);
			this.smsGoupBox.Controls.Add(this.LeftSimbolsLabel);
			this.smsGoupBox.Controls.Add(this.MessageLabel);
			this.smsGoupBox.Controls.Add(this.ReceiverNumberLabel);
			this.smsGoupBox.Controls.Add(this.ReceiverNumberTextBox);
			this.smsGoupBox.Location = new System.Drawing.Point(9, 3);
			this.smsGoupBox.Name = "smsGoupBox";
			this.smsGoupBox.Size = new System.Drawing.Size(433, 267);
			this.smsGoupBox.TabIndex = 11;
			this.smsGoupBox.TabStop = false;
			this.smsGoupBox.Text = "Сообщение";
			// 
			// processButton
			// 
			this.processButton.Location = new System.Drawing.Point(10, 235);
			this.processButton.Name = "processButton";
			this.processButton.Size = new System.Drawing.Size(75, 23);
			this.processButton.TabIndex = 14;
			this.processButton.Text = "Обработать";
			this.processButton.UseVisualStyleBackColor = true;
			this.processButton.Click += new System.EventHandler(this.processButton_Click);
			// 
			// wordWrapCheckBox
			// 
			this.wordWrapCheckBox.AutoSize = true;
			this.wordWrapCheckBox.Location = new System.Drawing.Point(10, 191);
			this.wordWrapCheckBox.Name = "wordWrapCheckBox";
			this.wordWrapCheckBox.Size = new System.Drawing.Size(143, 17);
			this.wordWrapCheckBox.TabIndex = 13;
			this.wordWrapCheckBox.Text = "Переносить по словам";
			this.wordWrapCheckBox.UseVisualStyleBackColor = true;
			this.wordWrapCheckBox.CheckedChanged += new System.EventHandler(this.wordWrapCheckBox_CheckedChanged);
			// 
			// transLitetareCheckBox
			// 
			this.transLitetareCheckBox.AutoSize = true;
			this.transLitetareCheckBox.Location = new System.Drawing.Point(10, 213);
			this.transLitetareCheckBox.Name = "transLitetareCheckBox";
			this.transLitetareCheckBox.Size = new System.Drawing.Size(110, 17);
			this.transLitetareCheckBox.TabIndex = 12;
			this.transLitetareCheckBox.Text = "Транслитерация";
			this.transLitetareCheckBox.UseVisualStyleBackColor = true;
			this.transLitetareCheckBox.CheckedChanged += new System.EventHandler(this.transLitetareCheckBox_CheckedChanged);
			// 
			// resultGroupBox
			// 
			this.resultGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.resultGroupBox.Controls.Add(this.localResultTextBox);
			this.resultGroupBox.Controls.Add(this.SendButton);
			this.resultGroupBox.Location = new System.Drawing.Point(9, 273);
			this.resultGroupBox.Name = "resultGroupBox";
			this.resultGroupBox.Size = new System.Drawing.Size(433, 154);
			this.resultGroupBox.TabIndex = 12;
			this.resultGroupBox.TabStop = false;
			this.resultGroupBox.Text = "Результат";
			// 
			// localResultTextBox
			// 
			this.localResultTextBox.AcceptsReturn = true;
			this.localResultTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.localResultTextBox.Location = new System.Drawing.Point(10, 19);
			this.localResultTextBox.MaxLength = 70;
			this.localResultTextBox.Multiline = true;
			this.localResultTextBox.Name = "localResultTextBox";
			this.localResultTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.localResultTextBox.Size = new System.Drawing.Size(413, 95);
			this.localResultTextBox.TabIndex = 14;
			this.localResultTextBox.WordWrap = false;
			// 
			// SmsEmulationForm
			// 
			this.AcceptButton = this.processButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.сancelButton;
			this.ClientSize = new System.Drawing.Size(451, 466);
			this.Controls.Add(this.resultGroupBox);
			this.Controls.Add(this.сancelButton);
			this.Controls.Add(this.smsGoupBox);
			this.MinimizeBox = false;
			this.Name = "SmsEmulationForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "[СМС сообщения]";
			this.Load += new System.EventHandler(this.SendSMSForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SendSMSForm_FormClosing);
			this.smsGoupBox.ResumeLayout(false);
			this.smsGoupBox.PerformLayout();
			this.resultGroupBox.ResumeLayout(false);
			this.resultGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#endregion
	}
}
