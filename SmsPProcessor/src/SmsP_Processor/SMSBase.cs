using System;

namespace SmsP_Processor
{
    public class SMSBase
    {
        /// <summary>
        /// Every string starts empty rather than null, so consumers can append or compare without
        /// null checks.
        /// </summary>
        public SMSBase()
        {
            this.CurrentGatewayOptions = new GatewayOptions();
            this.ProcessType = MessageProcess.Command;
            this.SmsPhoneNumber = string.Empty;
            this.InMessage = string.Empty;
            this.InMessageCommand = string.Empty;
            // Because the status setter also stamps the time, LastStatusChange ends up at or after
            // CreateDate.
            this.CreateDate = DateTime.Now;
            this.OutMessage = string.Empty;
            this.ProcessStatus = SmsStatus.Waiting;
            this.ErrorMessage = string.Empty;
            this.PluginName = string.Empty;
        }

        private SmsStatus ProcessStatusPrivate;

        /// <summary>
        /// Номер телефона
        /// </summary>
        public string SmsPhoneNumber { get; set; }

        /// <summary>
        /// Дата создания сообщения
        /// </summary>
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// Входящее сообщение
        /// </summary>
        public string InMessage { get; set; }
        public string InMessageCommand { get; set; }

        /// <summary>
        /// Статус SMS
        /// </summary>
        public SmsStatus ProcessStatus
        {
            get
            {
                return ProcessStatusPrivate;
            }
            // Every assignment restamps LastStatusChange, even when the same status is set again.
            set
            {
                ProcessStatusPrivate = value;
                //при этом переустановить дату последнего изменения статуса
                LastStatusChange = DateTime.Now;
            }
        }

        /// <summary>
        /// Дата последнего изменения статуса
        /// </summary>
        public DateTime LastStatusChange { get; set; }

        /// <summary>
        /// Сообщение об ошибке
        /// </summary>
        public string ErrorMessage { get; set; }
        public MessageProcess ProcessType { get; set; }
        /// <summary>
        /// Текст ответа. Какой он будет наллируем до выполнения
        /// </summary>
        public string OutMessage { get; set; }

        public GatewayOptions CurrentGatewayOptions { get; set; }

        public string PluginName { get; set; }
    }
}
