/*
 * Dialog that takes a USSD command from the user and passes it to the shared MainForm.MobileAdv
 * sender. It logs the request and any exception through MainForm.CurrentLogWrite. Captions
 * supplies every visible text at construction. On closing it clears the static
 * MainForm.UssdFormShowing flag.
 */
using System;
using System.Windows.Forms;
using SmsP_Processor;
using SmsP_Engine;

namespace SMSPerformer
{
    public partial class USSDForm : Form
    {
        private MainForm ParentMainForm;
        private ResourceTextValue Captions;

        public USSDForm(MainForm mainForm, ResourceTextValue captions)
        {
            InitializeComponent();

            ParentMainForm = mainForm;
            Captions = captions;
            SetLanguageText();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            int len = USSDRequestTextBox.Text.Length;
            // A command must be longer than three characters, start with '*' and end with '#'. For
            // example "*100#" (length 5) passes, while "*1#" (length 3) gets the ErrorUSSDCommand
            // message.
            if (len > 3)
            {
                if (USSDRequestTextBox.Text[0] == '*' && USSDRequestTextBox.Text[len - 1] == '#')
                {
                    // The button is disabled before sending, so a second click cannot start
                    // another request. The form closes afterwards even if sending threw, because
                    // the exception is only logged.
                    SendButton.Enabled = false;
                    MainForm.CurrentLogWrite(string.Format(Captions.ResGetString("GeneratedUSSDRequest"), USSDRequestTextBox.Text));
                    try
                    {
                        MainForm.MobileAdv.SendUSSDRequest(USSDRequestTextBox.Text);
                    }
                    catch (Exception ex)
                    {
                        MainForm.CurrentLogWrite(ex.Message);
                    }
                    finally
                    {
                        SendButton.Enabled = false;                        
                    }
                    Close();
                }
                else
                    MessageBox.Show(Captions.ResGetString("ErrorUSSDCommandSimbols"), Captions.ResGetString("Confimation"));
            }
            else
                MessageBox.Show(Captions.ResGetString("ErrorUSSDCommand"), Captions.ResGetString("Confimation"));
        }

        private void USSDForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainForm.UssdFormShowing = false;
        }

        private void SetLanguageText()
        {
            SendButton.Text = Captions.ResGetString("SendButton");            
            UssdRequestLabel.Text = Captions.ResGetString("UssdRequestLabel");
            сancelButton.Text = Captions.ResGetString("closeFormButton");            

            this.Text = Captions.ResGetString("SendUSSDForm");
        }

        private void USSDForm_Load(object sender, EventArgs e)
        {

        }

    }
}
