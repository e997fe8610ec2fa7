namespace SmsP_Processor
{
    /// <summary>
    /// Типа обработки сообщения
    /// </summary>
    public enum MessageProcess : byte
    {
        /// <summary>
        /// Команда
        /// </summary>
        Command = 0,

        /// <summary>
        /// Нераспознанная команда
        /// </summary>
        Default = 1

    }

    /// <summary>
    /// Статус обработки запроса 
    /// </summary>
    public enum SmsStatus : byte
    {
        /// <summary>
        /// Ждет обработки, не обработанный.
        /// </summary>
        Waiting = 0,

        /// <summary>
        /// Сообщения отсылается
        /// </summary>
        Processing = 1,

        /// <summary>
        /// Обработано
        /// </summary>
        Processed = 2,

        /// <summary>
        /// Обработано без ответа
        /// </summary>
        ProcessedWithoutAnswer = 3,

        /// <summary>
        /// Ошибка
        /// </summary>
        Error = 4,

        /// <summary>
        /// Обработанно с ошибкой
        /// </summary>
        ProcessedWithError = 5,

        /// <summary>
        /// Сообщение отправлено
        /// </summary>
        Sent = 6,

        /// <summary>
        /// Сообщение успешно доставлено
        /// </summary>
        Delivered = 7,

        /// <summary>
        /// Ошибка при отправке
        /// </summary>
        DeliveryError = 8
    }

}
