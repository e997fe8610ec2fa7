/*
 * Modem command strings for reading device identity; the AT+C commands are standard identification
 * queries for manufacturer, model, serial number, subscriber identity and own number.
 */
namespace SmsP_Engine
{
    public static class ATCommands
    {
        public const string ATI = "ATI";
        public const string ATI1 = "ATI1";
        public const string ATI2 = "ATI2";
        public const string ATI3 = "ATI3";
        public const string ATI4 = "ATI4";
        public const string Manufacturer = "AT+CGMI";
        public const string Model = "AT+CGMM";
        /// <summary>
        /// AT+CGSN returns the device serial number, which on phones is commonly the IMEI.
        /// </summary>
        public const string IMEI = "AT+CGSN";
        public const string IMSI = "AT+CIMI";
        public const string PhoneNumber = "AT+CNUM";
    }
}
