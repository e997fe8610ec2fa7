/*
 * Holds gateway connection settings (credentials, URL, alpha name and an optional HTTP proxy) in a
 * form XmlSerializer can read and write. Settings from another instance can be merged in two ways:
 * SetConfiguration replaces every field, while OverrideConfiguration replaces only fields that
 * carry a value. Proxy keeps its flag and port as typed properties that XmlSerializer skips. It
 * exposes string properties in their place, so bad text in the XML becomes an error flag instead
 * of a failed load.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;

namespace SmsP_Processor
{
    [XmlRootAttribute("GatewayOptions")]
    public class GatewayOptions
    {
        private string userName;
        private string password;
        private string url;
        private string alphaName;
        private Proxy proxy;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string URL
        {
            get { return url; }
            set { url = value; }
        }

        public string AlphaName
        {
            get { return alphaName; }
            set { alphaName = value; }
        }

        [XmlElement("Proxy")]
        public Proxy HttpProxy
        {
            get { return proxy; }
            set { proxy = value; }
        }

        

        /// <summary>
        /// Set configuration
        /// </summary>
        /// <param name="newGateway"></param>
        public void SetConfiguration(GatewayOptions newGateway)
        {
            // Copies every field, even null or empty ones, so a blank value in newGateway wipes
            // the current one; HttpProxy is assigned by reference, so both objects then share one
            // Proxy instance.
            this.URL = newGateway.URL;
            this.AlphaName = newGateway.AlphaName;
            this.UserName = newGateway.UserName;
            this.Password = newGateway.Password;
            this.HttpProxy = newGateway.HttpProxy;
        }

        /// <summary>
        /// Override configuration with data from another struct
        /// </summary>
        /// <param name="newGateway"></param>
        public void OverrideConfiguration(GatewayOptions newGateway)
        {
            // Only non-empty strings win: if newGateway.URL is "" or null the current URL stays,
            // while a non-empty URL replaces it; the same rule applies to the next three fields.
            URL = string.IsNullOrEmpty(newGateway.URL) ? URL : newGateway.URL;
            AlphaName = string.IsNullOrEmpty(newGateway.AlphaName) ? AlphaName : newGateway.AlphaName;
            UserName = string.IsNullOrEmpty(newGateway.UserName) ? UserName : newGateway.UserName;
            Password = string.IsNullOrEmpty(newGateway.Password) ? Password : newGateway.Password;

            // A null proxy keeps the current one; a non-null one is shared by reference, not
            // copied.
            if (newGateway.HttpProxy != null)
                HttpProxy = newGateway.HttpProxy;
        }
    }

    [XmlRootAttribute("Proxy")]
    public class Proxy
    {
        private bool enabled = false;
        private bool enabledError = false;
        private string host;
        private int port;
        private bool portError = false;
        private string userName;
        private string password;

        [XmlIgnoreAttribute]
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }

        /// <summary>
        /// XmlSerializer reads and writes this string as the Enabled element, since the bool
        /// Enabled property is ignored.
        /// </summary>
        [XmlElement("Enabled")]   //CheckError настройки прокси
        public string EnabledString
        {
            get
            {
                return Enabled.ToString();
            }
            set
            {
                // Starts as disabled with an error and clears the error only on a recognised word,
                // compared case-insensitively with "True"/"False": "true" gives Enabled true,
                // "FALSE" gives disabled without error, "yes" gives disabled with EnabledError
                // true; a null value throws on ToUpper.
                EnabledError = true;
                Enabled = false;
                if (value.ToUpper().Equals((true.ToString().ToUpper())))
                {
                    Enabled = true;
                    EnabledError = false;
                }
                if (value.ToUpper().Equals((false.ToString().ToUpper())))
                {
                    EnabledError = false;
                }
            }
        }

        [XmlIgnoreAttribute]
        public bool EnabledError
        {
            get { return enabledError; }
            set { enabledError = value; }
        }

        public string Host
        {
            get { return host; }
            set { host = value; }
        }

        [XmlIgnoreAttribute]
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        [XmlElement("Port")]
        public string PortString
        {
            get
            {
                return Port.ToString();
            }
            set
            {
                // Port text is parsed here: "8080" gives Port 8080 with no error, while null, ""
                // or "abc" give Port 0 and PortError true, because temp stays 0 when parsing
                // fails.
                PortError = false;
                int temp = 0;
                if (string.IsNullOrEmpty(value) || !int.TryParse(value, out temp))
                {
                    PortError = true;
                }
                Port = temp;
            }
        }

        [XmlIgnoreAttribute]
        public bool PortError
        {
            get { return portError; }
            set { portError = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }
    }

}
