/*
 * Runs the send-SMS dialog: it takes recipients from typed numbers, a text file or the address
 * book, keeps a live count of characters and message parts, and queues one Sms per recipient on
 * MainForm.MobileAdv. MessageLengthChanged is the hub for the counter: typing, the transliteration
 * box and the encoding combo all call it, and it sets UserSmsEncoding and MaxSmsLength, which
 * SendSms later reads. SendButton_Click first validates every recipient and only then sends, so
 * one bad number stops the whole batch. IsSending blocks closing while a batch runs, and the form
 * saves and restores its layout through SendSmsFormReg on closing and on load.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using SmsP_Engine;
using SMSPerformer.Classes;
using System.Diagnostics.CodeAnalysis;
using SmsPSender;

namespace SMSPerformer
{
    /// <summary>
    /// Класс формы отправки СМС сообщений
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class SendSMSForm : Form
    {
        /// <summary>
        /// Caps how many valid numbers are read from a phone-list file when SendMode is "MODEM" and
        /// Verify.Check() returns false.
        /// </summary>
        internal const int LeftSmsToSend = 10;
        /// <summary>
        /// Characters per message part: one-part limits for each encoding, plus the smaller
        /// per-part limits used once a text needs more than one part.
        /// </summary>
        private const int MaxGSMOne = 160;
        private const int MaxUTF8One = 140;
        private const int MaxUTF16One = 70;
        private const int MaxUTF8Many = 130;
        private const int MaxUTF16Many = 65;
        /// <summary>
        /// The message text with every Environment.NewLine turned into "\n", so a CR LF pair counts
        /// as one character, and transliterated while transliteration is on. It stays null until
        /// MessageLengthChanged first runs.
        /// </summary>
        private string messageTextCor;
        /// <summary>
        /// False while the contacts panel is hidden, so ReceiversTextSC_SplitterMoved pushes any
        /// dragged splitter back to zero.
        /// </summary>
        private bool SpliterEnabled = true;
        /// <summary>
        /// Remembered splitter distance: saved when the contacts panel is hidden, applied when it
        /// is shown, and loaded from settings in SendSMSForm_Load.
        /// </summary>
        private int _splitDist;
        /// <summary>
        /// Reset to zero on each Send click, then increased by the return value of each
        /// SendingManySms call and reported when the batch ends.
        /// </summary>
        private int SentCount;
        /// <summary>
        /// Starts at the 7-bit one-part limit; the Encoding*Set methods change it.
        /// </summary>
        private int MaxSmsLength = MaxGSMOne;
        /// <summary>
        /// Set only after the address book loads without an exception, so a failed load is tried
        /// again the next time list mode is chosen.
        /// </summary>
        private bool LoadedContacts;
        /// <summary>
        /// True for the whole of SendButton_Click. The Application.DoEvents calls let the user try
        /// to close mid-batch, and SendSMSForm_FormClosing refuses while this is set.
        /// </summary>
        private bool IsSending;
        /// <summary>
        /// Null until list mode first loads the contacts file; its ContactList is indexed by
        /// groupsComboBox.SelectedIndex.
        /// </summary>
        private AddressBookSelection GlobalAddressBook;
        private ResourceTextValue Captions;
        /// <summary>
        /// Encoding passed to every new Sms; either detected from the text or fixed by the encoding
        /// combo.
        /// </summary>
        private SMSEncoding UserSmsEncoding;
        private readonly bool IsSendByModem;
        private MainForm ParentMainForm;
        /// <summary>
        /// True while the combo shows its first entry; then MessageLengthChanged detects the
        /// encoding from the text instead of keeping the chosen one.
        /// </summary>
        private bool _isAutomaticEncoding = true;

        #region Constructor & Private Voids

        /// <summary>
        /// Конструктор класса SendSMSForm
        /// </summary>
        /// <param name="mainForm">Родительская форма</param>
        /// <param name="isSendByModem">Отправка выполняется через модем</param>
        /// <param name="captions">Ресурс нужный для локализации</param>
        public SendSMSForm(MainForm mainForm, bool isSendByModem, ResourceTextValue captions)
        {
            // Captions must be assigned before SetLanguageText, which reads every caption through
            // it.
            InitializeComponent();
            Captions = captions;
            SetLanguageText();
            ParentMainForm = mainForm;
            IsSendByModem = isSendByModem;
        }

        private void MessageTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyDown, KeyUp and TextChanged all recompute the counter; each run rebuilds it from
            // the full text, so repeated calls give the same result.
            MessageLengthChanged();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Goes through SendSMSForm_FormClosing, so settings are saved here as well; this
            // button is also the form's CancelButton, so Escape lands here too.
            Close();
        }

        /// <summary>
        /// Запись Сообщения в лог
        /// </summary>
        /// <param name="smsToLog">Сообщение</param>
        /// <param name="smsType">Тип записи о сообщении</param>
        public void WriteSmsToLog(Sms smsToLog, WriteSmsType smsType)
        {
            // Each case builds a header from a caption with phone, date and id. Received messages
            // use their CreateDate, the others the current time. Any other smsType leaves both
            // strings empty, so two empty lines are logged.
            string head = string.Empty;
            string body = string.Empty;
            switch (smsType)
            {
                case WriteSmsType.Recieved:
                    head = string.Format(Captions.ResGetString("RecievedFrom"), smsToLog.SmsPhoneNumber, smsToLog.CreateDate, smsToLog.SmsId.ToString());
                    body = smsToLog.InMessage;
                    break;
                case WriteSmsType.Sent:
                    head = string.Format(Captions.ResGetString("SentTo"), smsToLog.SmsPhoneNumber, DateTime.Now, smsToLog.SmsId.ToString());
                    body = smsToLog.OutMessage;
                    break;
                case WriteSmsType.Generated:
                    head = string.Format(Captions.ResGetString("GeneratedTo"), smsToLog.SmsPhoneNumber, DateTime.Now, smsToLog.SmsId.ToString());
                    body = smsToLog.OutMessage;
                    break;
            }
            MainForm.MessagesLogWriteNoTime(head);
            // Bare "\n" line breaks in the body become CR LF for the log.
            MainForm.MessagesLogWriteNoTime(body.Replace("\n", "\r\n"));
        }

        private void SendSms(string phoneNumber)
        {
            // Reads the raw box text rather than messageTextCor, so the transliteration is redone
            // for every recipient.
            string message = this.MessageTextBox.Text;

            if (this.transLitetareCheckBox.Checked)
            {            
                message = EncodingChecks.TrasliterateSMS(message);
            }

            // Uses the encoding last chosen by MessageLengthChanged or the encoding combo.
            Sms sms = new Sms(phoneNumber, DateTime.Now, message, this.UserSmsEncoding);
            sms.CurrentGatewayOptions = MainForm.MobileAdv.DefualtGateWayOptions;
            sms.OutMessage = message;
            // The shared id counter on MobileAdv is bumped before use, so a counter at 41 gives
            // this message id 42.
            MainForm.MobileAdv.SmsId = MainForm.MobileAdv.SmsId + 1;
            sms.SmsId = MainForm.MobileAdv.SmsId;
            // Logged as generated before it is queued, so the log entry stays even if queueing
            // throws.
            this.WriteSmsToLog(sms, WriteSmsType.Generated);
            MainForm.CurrentLogWrite(string.Format(this.Captions.ResGetString("GeneretedMessageUser"), sms.SmsId.ToString(), sms.SmsPhoneNumber, this.Captions.ResGetString("ByUser")), StatisticType.Generated);
            try
            {
                // A failure here is only logged, so the caller's loop goes on to the next number;
                // SentCount grows by whatever SendingManySms reports.
                MainForm.MobileAdv.AddSmsToQueue(sms);
                this.SentCount += MainForm.MobileAdv.SendingManySms();
            }
            catch (Exception ex)
            {
                MainForm.CurrentLogWrite(string.Format(this.Captions.ResGetString("AnyError"), ex.Message));
            }
        }

        /// <summary>
        /// Works in two passes: it reads and checks every line first, then sends only if no line
        /// failed. It returns false on any bad line or exception.
        /// </summary>
        private bool SendUsingPhoneList(string phoneListFileName)
        {
            bool result = true;
            List<string> phonesList = new List<string>();
            try
            {
                //чтение списка адресов 
                using (StreamReader sr = new StreamReader(phoneListFileName))
                {
                    int linesTotal = 0;
                    bool goOut = true;
                    string lineText;
                    // Stops at end of file or once goOut is cleared by the number cap.
                    while ((lineText = sr.ReadLine()) != null && goOut != false)
                    {
                        // Lines are trimmed, and blank lines are skipped without counting as
                        // errors.
                        lineText = lineText.Trim();
                        string errorString = string.Empty;
                        if (!string.IsNullOrEmpty(lineText))
                        {
                            if (EncodingChecks.IsCorrectPhoneNumber(lineText, ref errorString))
                            {
                                phonesList.Add(lineText);
                                linesTotal++;
                                // Only valid numbers count toward the cap; with 25 valid lines and
                                // the cap active, reading stops after the tenth and 10 messages go
                                // out.
                                if (ParentMainForm.ProgramConfig.SendSMS.SendMode == "MODEM" && !Verify.Check() && linesTotal >= LeftSmsToSend)
                                {
                                    MainForm.CurrentLogWrite(Captions.ResGetString("DemoMessage10"));
                                    goOut = false;
                                }
                            }
                            else
                            {
                                // Reading goes on after a bad line, so each bad line shows its own
                                // message box, and then nothing is sent.
                                result = false;
                                MessageBox.Show(errorString, Captions.ResGetString("ErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                if (result)
                {
                    foreach (string phoneAdr in phonesList)
                    {
                        if (!string.IsNullOrEmpty(phoneAdr.Trim()))
                        {
                            // Pumps the message loop between sends so the window keeps repainting
                            // during a long list.
                            Application.DoEvents();
                            SendSms(phoneAdr.Trim());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception in the sending pass skips the remaining numbers; those already
                // queued stay queued.
                result = false;
                MainForm.CurrentLogWrite(string.Format(Captions.ResGetString("AnyError"), ex.Message));
            }
            return result;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void SendButton_Click(object sender, EventArgs e)
        {            
            // Starts as Yes so the send goes ahead when the encoding check below does not apply.
            var btnRez = DialogResult.Yes;

            // The prompt applies only when the user fixed the encoding and transliteration is off.
            if(_isAutomaticEncoding==false && !transLitetareCheckBox.Checked)
            {
                if (!EncodingChecks.IsAllLatinSimbols(MessageTextBox.Text))
                {
                    // Indexes 1 and 2 are the GSM and 8-bit entries, in the order SetLanguageText
                    // adds them; the user is asked before text with non-Latin characters is sent
                    // in either.
                    if (encodingComboBox.SelectedIndex == 1 || encodingComboBox.SelectedIndex == 2)
                    {
                        btnRez = MessageBox.Show(Captions.ResGetString("incorrectEncodingQuestion"),
                                                             Captions.ResGetString("MessageLabel"), MessageBoxButtons.YesNo,
                                                             MessageBoxIcon.Warning);

                        if (btnRez != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
            }
            
            string checkPhoneNumberErrorString = string.Empty;
            SentCount = 0;
            // The button is disabled and IsSending set before any work; the finally block undoes
            // both even on the early returns below.
            this.SendButton.Enabled = false;
            IsSending = true;
            try
            {
                if (numberRadioButton.Checked)
                {                   
                    // Text with ";" is split, so "111; 222;" gives "111", " 222" and "", which are
                    // trimmed, and the empty entry is skipped.
                    string[] numbers = new string[1];                    
                    if (ReceiverNumberTextBox.Text.Contains(";"))
                    {
                        numbers = ReceiverNumberTextBox.Text.Split(';');
                    }
                    else
                    {
                        numbers[0] = ReceiverNumberTextBox.Text.Trim();
                    }

                    // Checks every number before any is sent; the first bad one shows an error and
                    // returns, which skips the final count box.
                    foreach (string numb in numbers)
                    {
                        if (!string.IsNullOrEmpty(numb.Trim()))
                        {
                            Application.DoEvents();
                            if (!EncodingChecks.IsCorrectPhoneNumber(numb.Trim(), ref checkPhoneNumberErrorString))
                            {
                                MessageBox.Show(checkPhoneNumberErrorString, Captions.ResGetString("ErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }

                    foreach (string numb in numbers)
                    {
                        if (!string.IsNullOrEmpty(numb.Trim()))
                        {
                            Application.DoEvents();
                            SendSms(numb.Trim());
                        }
                    }
                }

                // Radio buttons inside topPanel are mutually exclusive, so at most one of these
                // branches runs.
                if (this.phonesFileNameRadioButton.Checked)
                {
                    SendUsingPhoneList(this.phonesFileNameTextBox.Text);
                }

                if (this.listRadioButton.Checked)
                {
                    // Tracks the row position so a bad phone can be highlighted; the grid is bound
                    // to the same Contacts list in FillContactsGrid, so row order matches.
                    int index = -1;
                    foreach (ContactSelection contact in this.GlobalAddressBook.ContactList[groupsComboBox.SelectedIndex].Contacts)
                    {
                        index++;
                        Application.DoEvents();
                        // Only ticked contacts with a non-blank phone are checked and sent.
                        if (contact.Selected && !string.IsNullOrEmpty(contact.Phone.Trim()))
                        {
                            if (!EncodingChecks.IsCorrectPhoneNumber(contact.Phone.Trim(), ref checkPhoneNumberErrorString))
                            {
                                MessageBox.Show(checkPhoneNumberErrorString, Captions.ResGetString("ErrorCaption"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.contactsDataGridView.Rows[index].Selected = true;
                                return;
                            }
                        }
                    }
                    
                    foreach (ContactSelection contact in this.GlobalAddressBook.ContactList[groupsComboBox.SelectedIndex].Contacts)
                    {
                        Application.DoEvents();
                        if (contact.Selected && !string.IsNullOrEmpty(contact.Phone.Trim()))
                        {
                            SendSms(contact.Phone.Trim());
                        }
                    }
                }

                Application.DoEvents();
            }
            catch(Exception ex)            
            {
                MainForm.CurrentLogWrite(string.Format(Captions.ResGetString("AnyError"), ex.Message));
            }
            finally
            {
                this.SendButton.Enabled = true;
                IsSending = false;
            }
            // Reached only when no validation failure returned early; an exception caught above
            // still ends here with the partial count.
            MessageBox.Show(string.Format(Captions.ResGetString("sentMessages"), SentCount));
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]        
        private void SendSMSForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refuses to close mid-batch, but the settings below are saved either way.
            e.Cancel = IsSending;
            try
            {
                // Hands the form to SendSmsFormReg before saving, as SendSMSForm_Load does before
                // loading.
                SendSmsFormReg.FormPosition = this;
                SendSmsFormReg.UsingAddressBook = this.listRadioButton.Checked;
                SendSmsFormReg.UsingChooseFile = this.phonesFileNameRadioButton.Checked;
                SendSmsFormReg.UsingNumberList = this.numberRadioButton.Checked;
                if (this.listRadioButton.Checked)
                {
                    // The splitter distance is stored only in list mode, since in the other modes
                    // the splitter sits at zero.
                    SendSmsFormReg.SplitDistance = this.ReceiversTextSC.SplitterDistance;
                }
                SendSmsFormReg.SaveSetting();
            }
            catch(Exception ex)
            {
               MessageBox.Show(string.Format(Captions.ResGetString("AnyError"), ex.Message));
            }
            // A refused close leaves the form open, so the main form still counts it as shown.
            MainForm.SendSmsFormShowing = e.Cancel;
         }

        private void EncodingUCS2Set()
        {
            // Needs messageTextCor set. With UCS2, 70 characters fit one part of 70; at 71 the
            // limit drops to 65 per part, giving 2 parts.
            this.MaxSmsLength = (this.messageTextCor.Length > MaxUTF16One) ? MaxUTF16Many : MaxUTF16One;
            this.UserSmsEncoding = SMSEncoding.UCS2;
        }

        private void Encoding8bitSet()
        {
            // Same rule for 8-bit: 140 characters fit in one part, and longer texts count 130 per
            // part.
            this.MaxSmsLength = (this.messageTextCor.Length > MaxUTF8One) ? MaxUTF8Many : MaxUTF8One;
            this.UserSmsEncoding = SMSEncoding.Encoding8Bit;
        }

        private void Encoding7bitSet()
        {
            // The 7-bit limit stays at 160 whatever the length.
            this.MaxSmsLength = MaxGSMOne;
            this.UserSmsEncoding = SMSEncoding.Encoding7Bit;
        }

        /// <summary>
        /// Rebuilds the counter from the whole text. The encoding comes from detection, from the
        /// transliteration rule or from the combo, and it sets MaxSmsLength, which then yields the
        /// part count.
        /// </summary>
        private void MessageLengthChanged()
        {
            // A CR LF pair counts as one character, so "ab", a line break and "cd" count as 5.
            this.messageTextCor = this.MessageTextBox.Text.Replace(Environment.NewLine, "\n");

            if (!transLitetareCheckBox.Checked)
            {                
                if (this._isAutomaticEncoding)
                {
                    // Detection runs on the raw box text, line breaks included.
                    this.UserSmsEncoding = EncodingChecks.GetMessageEncoding(this.MessageTextBox.Text);
                }

                // Applies the length limits for the detected or fixed encoding.
                switch (this.UserSmsEncoding)
                {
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
            }
            else
            {
                // Counted as it is sent.
                this.messageTextCor = EncodingChecks.TrasliterateSMS(this.messageTextCor);
                // In automatic mode transliterated text is 7-bit, unless Verify.Check() returns
                // true and the raw text is longer than 160 characters, in which case 8-bit is
                // used.
                if (this._isAutomaticEncoding )
                {
                    if (Verify.Check())
                    {
                        if (this.MessageTextBox.Text.Length > MaxGSMOne)
                        {
                            this.Encoding8bitSet();
                        }
                        else
                        {
                            this.Encoding7bitSet();
                        }
                    }
                    else
                    {
                        this.Encoding7bitSet();
                    }
                }
                else
                {
                    // With a fixed encoding, transliteration only changes the counted text, not
                    // the encoding.
                    switch (this.UserSmsEncoding)
                    {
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
                }
            }
            
            // Decimal division keeps the fraction for the ceiling: 161 characters at 160 per part
            // gives 1.00625, rounded up to 2 parts.
            int leftSmsCount = Convert.ToInt32(Math.Ceiling((decimal)this.messageTextCor.Length / this.MaxSmsLength));

            this.LeftSimbolsLabel.Text = string.Format(
                                                this.Captions.ResGetString("wroteSimbolsLabel"),
                                                this.messageTextCor.Length,
                                                (leftSmsCount == 0) ? 1 : leftSmsCount,
                                                SMSEncodingTools.SMSEncodingToString(this.UserSmsEncoding));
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
        /// Besides the labels, it sets the encoding display names on SMSEncodingTools, which are
        /// static and so shared with other users of that class.
        /// </summary>
        private void SetLanguageText()
        {
            this.сancelButton.Text = this.Captions.ResGetString("closeFormButton");
            this.SendButton.Text = this.Captions.ResGetString("SendButton");

            SMSEncodingTools.Encoding7BitName = Captions.ResGetString("encodingGSM");
            SMSEncodingTools.Encoding8BitName = Captions.ResGetString("encodingUTF8");
            SMSEncodingTools.UCS2Name = Captions.ResGetString("encodingUTF16");

            // Starts the counter at 0 characters and 1 part until MessageLengthChanged runs.
            this.LeftSimbolsLabel.Text = string.Format(this.Captions.ResGetString("wroteSimbolsLabel"), 0, 1, SMSEncodingTools.SMSEncodingToString(this.UserSmsEncoding));
            this.MessageLabel.Text = this.Captions.ResGetString("messageText");
            this.transLitetareCheckBox.Text = this.Captions.ResGetString("transLitetareCheckBox");
            this.wordWrapCheckBox.Text = this.Captions.ResGetString("wordWrapCheckBox");
            this.numberRadioButton.Text = this.Captions.ResGetString("numbersReceiversRadioButton");
            this.listRadioButton.Text = this.Captions.ResGetString("listReceiverRadioButton");
            this.phonesFileNameRadioButton.Text = this.Captions.ResGetString("chooseFileWithPhoneListRadioButton");
            this.recieverLabel.Text = this.Captions.ResGetString("selectReceiversLabel");
            this.selectAllToolStripMenuItem.Text = this.Captions.ResGetString("textSelectAll");
            this.selectNoneToolStripMenuItem.Text = this.Captions.ResGetString("textSelectNone");
            this.invertSelectionToolStripMenuItem.Text = this.Captions.ResGetString("textInvertSelection");
            this.encodingLabel.Text = Captions.ResGetString("encodingLabel");
            // The order of these four items is what the index cases in
            // encodingComboBox_SelectedIndexChanged and SendButton_Click rely on.
            this.encodingComboBox.Items.Add(this.Captions.ResGetString("encodingAutoDetect"));
            this.encodingComboBox.Items.Add(this.Captions.ResGetString("encodingGSM"));
            this.encodingComboBox.Items.Add(this.Captions.ResGetString("encodingUTF8"));
            this.encodingComboBox.Items.Add(this.Captions.ResGetString("encodingUTF16"));            
            // Index 0 is the auto-detect entry, matching the initial true value of
            // _isAutomaticEncoding.
            this.encodingComboBox.SelectedIndex = 0;
            
            this.Text = this.Captions.ResGetString("SendSMSForm");
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void SendSMSForm_Load(object sender, EventArgs e)
        {
            // Fills the counter and sets messageTextCor before anything else reads them.
            this.MessageLengthChanged();
            encodingComboBox.Enabled = (IsSendByModem);
            encodingComboBox.Enabled = Verify.Check();
            try
            {                
                // Setting the radio buttons from saved values raises their CheckedChanged
                // handlers, so list mode can load the address book right here.
                SendSmsFormReg.FormPosition = this;
                SendSmsFormReg.LoadSetting();
                this.phonesFileNameRadioButton.Checked = SendSmsFormReg.UsingChooseFile;
                this.listRadioButton.Checked = SendSmsFormReg.UsingAddressBook;
                this.numberRadioButton.Checked = SendSmsFormReg.UsingNumberList;
                // If the saved settings checked no recipient mode, typed numbers are the fallback.
                if (!this.phonesFileNameRadioButton.Checked && !this.listRadioButton.Checked && !this.numberRadioButton.Checked)
                {
                    this.numberRadioButton.Checked = true;
                }
                if (SendSmsFormReg.UsingAddressBook)
                {
                    // The saved distance is assigned after the radio handlers ran, so
                    // ShowContactsPanel is called again below to apply it.
                    this._splitDist = SendSmsFormReg.SplitDistance;
                }
                this.ShowContactsPanel(this.listRadioButton.Checked);
            }
            catch(Exception ex)
            {
                MessageBox.Show(string.Format(Captions.ResGetString("AnyError"), ex.Message));
            }
            // When Verify.Check() returns false, transliteration is forced on and locked. The
            // handler is called directly so the counter updates even if the box was already
            // checked.
            if (!Verify.Check())
            {
                this.transLitetareCheckBox.Checked = true;
                this.transLitetareCheckBox_CheckedChanged(sender, e);
                this.transLitetareCheckBox.Enabled = false;
            }
        }

        private void wordWrapCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only changes how the text is shown; the sent text and the counter are unaffected.
            this.MessageTextBox.WordWrap = this.wordWrapCheckBox.Checked;
        }

        private void MessageTextBox_TextChanged(object sender, EventArgs e)
        {
            // Also catches pastes and changes made in code, which the key handlers miss.
            MessageLengthChanged();
        }

        /// <summary>
        /// Hides or shows the contacts half of the splitter. The distance is remembered on hide and
        /// restored on show, with a thin splitter while hidden.
        /// </summary>
        private void ShowContactsPanel(bool isVisible)
        {
            this.ReceiversTextSC.Panel1.Visible = isVisible;
            this.spliterLinePanel.Visible = isVisible;
            this.SpliterEnabled = isVisible;
            if (isVisible)
            {
                this.ReceiversTextSC.Panel1MinSize = 150;
                this.ReceiversTextSC.SplitterDistance = this._splitDist;
                this.ReceiversTextSC.SplitterWidth = 4;
            }
            else
            {
                // The minimum size is lowered before the distance goes to zero, so zero is within
                // the container's allowed range.
                this.ReceiversTextSC.Panel1MinSize = 0;
                this._splitDist = this.ReceiversTextSC.SplitterDistance;
                this.ReceiversTextSC.SplitterDistance = 0;
                this.ReceiversTextSC.SplitterWidth = 1;
            }
        }

        private void FillGroupComboBox()
        {
            // The groups combo lists ContactList entries by the member named in
            // SmsPCoreConst.XmlColumnName; its index is used as an index into that list elsewhere.
            this.groupsComboBox.DisplayMember = SmsPCoreConst.XmlColumnName;
            this.groupsComboBox.DataSource = this.GlobalAddressBook.ContactList;
        }

        private void FillContactsGrid(int groupIndex)
        {
            // The DataPropertyName values tie the designer's columns to the contact properties
            // before the grid is bound to the group's Contacts list.
            this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnSelected].DataPropertyName = "Selected";
            this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnName].DataPropertyName = SmsPCoreConst.ContactXmlName;
            this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnSurName].DataPropertyName = "SurName";
            this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnMiddleName].DataPropertyName = "MiddleName";
            this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnPhone].DataPropertyName = "Phone";
            this.contactsDataGridView.DataSource = this.GlobalAddressBook.ContactList[groupIndex].Contacts;
            // Fixes the visible order to Selected, Phone, SurName, Name and MiddleName after
            // binding.
            this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnSelected].DisplayIndex = 0;
            this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnPhone].DisplayIndex = 1;
            this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnSurName].DisplayIndex = 2;
            this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnName].DisplayIndex = 3;
            this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnMiddleName].DisplayIndex = 4;
            this.SetColumnsHeaders();
        }

        private void SetColumnsHeaders()
        {
            if (this.contactsDataGridView.Columns.Count > 0)
            {
                // The headers come from the localized captions.
                this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnSelected].HeaderText = this.Captions.ResGetString("selected");
                this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnName].HeaderText = this.Captions.ResGetString("contactName");
                this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnSurName].HeaderText = this.Captions.ResGetString("contactSurName");
                this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnMiddleName].HeaderText = this.Captions.ResGetString("contactMiddleName");
                this.contactsDataGridView.Columns[SmsPCoreConst.ContactColumnPhone].HeaderText = this.Captions.ResGetString("contactPhone");
            }
        }

        private void groupsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching group rebinds the grid and ticks every contact in the new group.
            this.FillContactsGrid(groupsComboBox.SelectedIndex);
            SelectAll();
        }

        private void SelectAll()
        {
            foreach (DataGridViewRow row in this.contactsDataGridView.Rows)
            {
                if (row.Cells[SmsPCoreConst.ContactColumnSelected].IsInEditMode)
                {
                    row.Cells[SmsPCoreConst.ContactColumnName].Selected = true;
                }
                // The grid is bound, so the tick is written to each contact's Selected value,
                // which SendButton_Click reads.
                row.Cells[SmsPCoreConst.ContactColumnSelected].Value = true;
            }
            // Repaints the grid at once so the new ticks are visible.
            this.contactsDataGridView.Refresh();
            this.contactsDataGridView.Update();
            this.contactsDataGridView.Invalidate();
        }

        private void SelectNone()
        {
            foreach (DataGridViewRow row in this.contactsDataGridView.Rows)
            {
                if (row.Cells[SmsPCoreConst.ContactColumnSelected].IsInEditMode)
                {
                    row.Cells[SmsPCoreConst.ContactColumnName].Selected = true;
                }
                row.Cells[SmsPCoreConst.ContactColumnSelected].Value = false;
            }
            this.contactsDataGridView.Refresh();
            this.contactsDataGridView.Update();
        }

        private void InvertSelection()
        {
            foreach (DataGridViewRow row in this.contactsDataGridView.Rows)
            {
                if (row.Cells[SmsPCoreConst.ContactColumnSelected].IsInEditMode)
                {
                    row.Cells[SmsPCoreConst.ContactColumnName].Selected = true;
                }                    
                // Convert.ToBoolean turns a null cell into false, so an unset tick becomes ticked.
                row.Cells[SmsPCoreConst.ContactColumnSelected].Value = !Convert.ToBoolean(row.Cells[SmsPCoreConst.ContactColumnSelected].Value);
            }
            this.contactsDataGridView.Refresh();
            this.contactsDataGridView.Update();
        }

        private void contactsDataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only the Selected column can be edited; edits to phone and name cells are cancelled,
            // so those columns stay read-only.
            if (!this.contactsDataGridView.Columns[e.ColumnIndex].Name.Equals(SmsPCoreConst.ContactColumnSelected))
            {
                e.Cancel = true;
            }
        }

        private void contactsDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        private void selectNoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelectNone();
        }

        private void invertSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InvertSelection();
        }

        private void numberRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The typed-number box is usable only in number mode.
            this.ReceiverNumberTextBox.Enabled = numberRadioButton.Checked;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void LisRadioButtonCheckedChanged()
        {
            // The address book is loaded once from the application folder. The first group is
            // shown and its headers set, and on an error the panel is still shown.
            if (this.listRadioButton.Checked)
            {
                if (!LoadedContacts)
                {
                    try
                    {                        
                        this.SetColumnsHeaders();
                        this.GlobalAddressBook = new AddressBookSelection(AddressBook.LoadFromXmlFile(SmsPCoreConstLocal.ApplicationPath + SmsPCoreConst.ContactsFileName));
                        this.FillGroupComboBox();
                        this.FillContactsGrid(0);


                        LoadedContacts = true;
                    }
                    catch(Exception ex)
                    {
                      MessageBox.Show(string.Format(Captions.ResGetString("AnyError"), ex.Message));
                    }
                    
                }
                this.ShowContactsPanel(true);
            }
            else
            {
                this.ShowContactsPanel(false);
            }
        }

        private void listRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.LisRadioButtonCheckedChanged();
        }

        /// <summary>
        /// While the panel is hidden, any drag of the splitter is undone by snapping it back to
        /// zero.
        /// </summary>
        private void ReceiversTextSC_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (!this.SpliterEnabled)
            {
                if (this.ReceiversTextSC.SplitterDistance > 0)
                {
                    ReceiversTextSC.SplitterDistance = 0;
                }
            }
        }

        private void phonesFileNameRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The file path box and its button are active only in file mode.
            this.phonesFileNameTextBox.Enabled = this.phonesFileNameRadioButton.Checked;
            this.phonesChooseFileButton.Enabled = this.phonesFileNameRadioButton.Checked;
        }

        private void phonesChooseFileButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFD = new OpenFileDialog();
            // Text files are offered first, with "All files" as the other choice.
            openFD.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            openFD.FilterIndex = 1;
            
            openFD.AddExtension = true;
            if (openFD.ShowDialog() == DialogResult.OK)
            {
                // The path box is read-only, so this dialog is the only way to set it, and a
                // cancelled dialog keeps the old path.
                this.phonesFileNameTextBox.Text = openFD.FileName;
            }
        }

        #endregion

        private void encodingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        	// The indexes follow the item order in SetLanguageText. A fixed choice applies that
        	// encoding's limits at once, while index 0 leaves the choice to MessageLengthChanged.
        	switch (encodingComboBox.SelectedIndex)
        	{
        	    case 0:
                    _isAutomaticEncoding = true;        	        
        	        break;
        	    case 1:
        	        _isAutomaticEncoding = false;
        	        Encoding7bitSet();
        	        break;
        	    case 2:
                    _isAutomaticEncoding = false;
        	        Encoding8bitSet();
        	        break;
        	    case 3:
                    _isAutomaticEncoding = false;
        	        EncodingUCS2Set();
        	        break;
        	}
            // Recounts with the new setting; in automatic mode this also detects the encoding
            // again from the current text.
            MessageLengthChanged();   
        }
    }
}
#pragma warning restore
