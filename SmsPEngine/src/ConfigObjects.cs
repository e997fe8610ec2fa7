/*
 * Settings objects read from XML, in which Enabled and ScanInterval arrive as strings and are
 * parsed when assigned. A bad value sets the matching Error flag instead of throwing, so the
 * loader can check those flags after deserialization.
 */
using System.Xml.Serialization;

namespace SmsP_Engine
{
    #region Outbox

    public class OutBox
    {
        [XmlIgnore]
        public bool Enabled { get; set; }

        [XmlElement("Enabled")]
        public string EnabledString
        {
            get
            {
                return Enabled.ToString();
            }
            set
            {
                // The value counts as an error until it proves to be "true" or "false" in any
                // letter case; "yes" leaves Enabled false with EnabledError set.
                EnabledError = true;
                Enabled = false;
                if (value.ToUpper().Equals(true.ToString().ToUpper()))
                {
                    Enabled = true;
                    EnabledError = false;
                }
                if (value.ToUpper().Equals(false.ToString().ToUpper()))
                {
                    EnabledError = false;
                }
            }
        }
        [XmlIgnore]
        public bool EnabledError { get; set; }

        [XmlIgnore]
        public int ScanInterval { get; set; }

        [XmlElement("ScanInterval")]
        public string ScanIntervalString
        {
            get
            {
                return ScanInterval.ToString();
            }
            set
            {
                ScanIntervalError = false;
                int testValue = 0;
                if (string.IsNullOrEmpty(value) || !int.TryParse(value, out testValue))
                {
                    ScanIntervalError = true;
                }
                // A missing or non-numeric value such as "10s" stores 0 alongside the error flag.
                ScanInterval = testValue;
            }
        }
        [XmlIgnore]
        public bool ScanIntervalError { get; set; }

        public string OutBoxFolder { get; set; }
    }

    #endregion

    #region Notify

    public class Notify
    {
        public string Event { get; set; }
        public string Number { get; set; }
        public string SMSText { get; set; }

    }

    #endregion
}
