using System;

namespace SmsP_Engine
{
    public static class TimeTools
    {
        /// <summary>
        /// The "no time set" value.
        /// </summary>
        public static DateTime BeginDateTime
        {
            get { return DateTime.MinValue; }
        }
    }
}
