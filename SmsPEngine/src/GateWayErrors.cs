/*
 * Fixed gateway error texts, kept as constants so callers can compare and show the same messages.
 */
namespace SmsP_Engine
{
    public static class GateWayErrors
    {
        public const string WrongSenderName = "Wrong Sender Name";
        public const string WrongLoginOrPassword = "Wrong Login Or Password";
        public const string StackTraceExeption = "StackTrace Exeption";
    }
}
