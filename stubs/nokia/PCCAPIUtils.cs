// Stand-in for the phone vendor's PC Connectivity API: result codes and their log text.
namespace PCCAPIUtils
{
    /// <summary>
    /// Helpers for result codes.
    /// </summary>
    public static class PCCAPIUtils
    {
        internal const int InvalidHandle = unchecked((int)0x80100001);
        internal const int DeviceNotFound = unchecked((int)0x80100002);
        internal const int ItemNotFound = unchecked((int)0x80100003);
        internal const int NotInitialized = unchecked((int)0x80100023);
        internal const int NoItems = unchecked((int)0x80100025);

        /// <summary>
        /// Log line for a failed call.
        /// </summary>
        public static string GenerateErrorMessage(string strError, int errorCode)
        {
            string text = string.Format("{0}: error 0x{1:X8}", strError, errorCode);
            switch (errorCode)
            {
                case InvalidHandle: return text + " (invalid handle)";
                case DeviceNotFound: return text + " (device not connected)";
                case ItemNotFound: return text + " (item not found)";
                case NotInitialized: return text + " (no device selected)";
                case NoItems: return text + " (no items)";
                default: return text;
            }
        }
    }
}
