namespace SmsP_Engine
{
    /// <summary>
    /// One message result of a gateway send-sms response.
    /// </summary>
    public class SmsResult
    {
        public int Id { get; set; }

        /// <summary>
        /// Gateway message id; 0 when the gateway refused the message.
        /// </summary>
        public int Mid { get; set; }

        public int Res { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// A message is sent when the gateway gave it a mid and no error text.
        /// </summary>
        public bool IsSent
        {
            get { return Mid != 0 && string.IsNullOrEmpty(ErrorMessage); }
        }
    }
}
