/*
 * Runs an incoming Sms through the plug-ins in the order they were added until one moves it off
 * Waiting, then hands a still-waiting message to the default plug-in. Plug-in errors are caught
 * into IsErrorAccrue and ErrorMessage, which each AnswerMessageFull call resets.
 */
using System;
using System.Collections.Generic;
using SmsP_Processor;

namespace SmsP_Engine
{
    /// <summary>
    /// Hands an incoming message to the loaded plug-ins: each plug-in may answer it as a command,
    /// and a message that none answered goes to the default plug-in.
    /// </summary>
    public class SmsOperations
    {
        private readonly List<IMessageProcessor> Plugins = new List<IMessageProcessor>();

        private IMessageProcessor DefaultPlugin;

        public bool IsErrorAccrue { get; private set; }

        public string ErrorMessage { get; private set; }

        public int Count
        {
            get { return Plugins.Count; }
        }

        /// <summary>
        /// Adds plug-ins loaded by PluginManager; the first default one takes unanswered messages.
        /// </summary>
        public void AddPlugins(List<IMessageProcessor> plugins, bool isDefault)
        {
            Plugins.AddRange(plugins);
            // Only the first plug-in of the first non-empty default list becomes default; it is
            // also in Plugins, so it can see a message twice, first as a command plug-in.
            if (isDefault && DefaultPlugin == null && plugins.Count > 0)
            {
                DefaultPlugin = plugins[0];
            }
        }

        public void AnswerMessageFull(Sms message)
        {
            IsErrorAccrue = false;
            ErrorMessage = string.Empty;
            // Null separators split on whitespace and the limit of 2 keeps only the first word
            // apart: "BAL 100" gives the command "BAL".
            string[] words = message.InMessage.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
            message.InMessageCommand = words.Length > 0 ? words[0] : string.Empty;
            message.ProcessType = MessageProcess.Command;
            foreach (IMessageProcessor plugin in Plugins)
            {
                // A plug-in claims the message by changing ProcessStatus away from Waiting, which
                // stops the later plug-ins.
                if (message.ProcessStatus != SmsStatus.Waiting)
                {
                    break;
                }
                Process(plugin, message);
            }

            if (message.ProcessStatus == SmsStatus.Waiting && DefaultPlugin != null)
            {
                message.ProcessType = MessageProcess.Default;
                Process(DefaultPlugin, message);
            }
        }

        private void Process(IMessageProcessor plugin, Sms message)
        {
            try
            {
                plugin.ProcessSMS(message);
                // Failures do not stop the loop, and a later error overwrites the text of an
                // earlier one.
                if (plugin.IsErrorOccured)
                {
                    IsErrorAccrue = true;
                    ErrorMessage = plugin.ErrorMessage;
                }
            }
            catch (Exception ex)
            {
                IsErrorAccrue = true;
                ErrorMessage = ex.Message;
            }
        }
    }
}
