namespace SmsP_Engine
{
    /// <summary>
    /// The program's licence check. No key scheme is known, so the program always runs with the
    /// demo rules.
    /// </summary>
    public static class Verify
    {
        /// <summary>
        /// IMEI of the connected modem, read on every modem check.
        /// </summary>
        public static string DevIMEI { get; set; }

        /// <summary>
        /// True only for a licensed copy.
        /// </summary>
        public static bool Check()
        {
            return false;
        }
    }
}
