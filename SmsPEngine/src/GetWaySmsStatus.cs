/*
 * Single-letter gateway message status codes for processing, sent, delivered and failed delivery.
 */
namespace SmsP_Engine
    {
    public static class GetWaySmsStatus
        {
        public const string Processing = "P";
        public const string Delivered = "D";
        public const string Sent = "S";
        public const string DeliveringFailed = "F";
        }
    }
