/*
 * String tags naming the device protocol in use, AT or NOKIA.
 */
namespace SmsP_Engine
    {
    public static class GSMProtolType
        {
        public const string AT = "AT";
        public const string Nokia = "NOKIA";
        }
    }
