namespace SmsP_Engine
{
    /// <summary>
    /// Информация о модеме
    /// </summary>
    public class GSMInfo
    {

        /// <summary>
        /// Производитель модема
        /// </summary>
        public string Manufacturer { get; set; }

        /// <summary>
        /// Модель модема
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// IMEI сот. модема
        /// </summary>
        public string IMEI { get; set; }

        /// <summary>
        /// IMSI сот. модема
        /// </summary>
        public string IMSI { get; set; }

        /// <summary>
        /// Номер телефона
        /// </summary>
        public string PhoneNumber { get; set; }
    }
}
