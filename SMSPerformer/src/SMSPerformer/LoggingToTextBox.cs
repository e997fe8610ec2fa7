using System;
using System.Windows.Forms;
using SmsP_Engine;

namespace SMSPerformer
{
    /// <summary>
    /// Log that shows each line in a text box, from any thread, and writes to files as Logging does.
    /// </summary>
    public class LoggingToTextBox : Logging
    {
        private readonly TextBox LogTextBox;

        public LoggingToTextBox(TextBox logTextBox)
        {
            LogTextBox = logTextBox;
        }

        public override void LogWrite(string strWriteToLog)
        {
            base.LogWrite(strWriteToLog);
            AppendLine(DateTime.Now.ToString(SmsPCoreConst.StrDateTimeFormat) + "  " + strWriteToLog);
        }

        public override void LogWriteNoTime(string strWriteToLog)
        {
            base.LogWriteNoTime(strWriteToLog);
            AppendLine(strWriteToLog);
        }

        private void AppendLine(string line)
        {
            if (LogTextBox.InvokeRequired)
            {
                LogTextBox.BeginInvoke(new Action<string>(AppendLine), line);
            }
            else
            {
                LogTextBox.AppendText(line + Environment.NewLine);
            }
        }
    }
}
