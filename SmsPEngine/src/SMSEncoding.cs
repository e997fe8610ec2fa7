/*
 * Values 0, 4 and 8 match the GSM data coding scheme for 7-bit, 8-bit and UCS2.
 */
namespace SmsP_Engine
    {
    public enum SMSEncoding
        {
        Encoding7Bit = 0,
        Encoding8Bit = 4,
        UCS2 = 8
        }
    }
