/*
 * Byte-sized authorization key kind, with None as the zero default.
 */
namespace SmsP_Engine
    {
    public enum AuthKeyType : byte
        {
        None = 0,
        IMEI = 1
        }
    }
