/*
 * Maps each SMS encoding to a display name: GSM for 7-bit, UTF-8 for 8-bit, UTF-16 for UCS2.
 */
namespace SmsP_Engine
{
    public static class SMSEncodingTools
    {
        /// <summary>
        /// These names are public writable fields, so assigning one changes what the method
        /// returns.
        /// </summary>
        public static string Encoding7BitName = @"GSM";
        public static string Encoding8BitName = @"UTF-8";
        public static string UCS2Name = @"UTF-16";

        public static string SMSEncodingToString(SMSEncoding smsEncoding)
        {
            // An encoding outside the three cases returns an empty string.
            string names = string.Empty;
            switch (smsEncoding)
            {
                case SMSEncoding.Encoding7Bit:
                    names = Encoding7BitName;
                    break;
                case SMSEncoding.Encoding8Bit:
                    names = Encoding8BitName;
                    break;
                case SMSEncoding.UCS2:
                    names = UCS2Name;
                    break;
            }
            return names;
        }
    }
}
