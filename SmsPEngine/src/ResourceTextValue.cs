using System;
using System.IO;
using System.Reflection;
using System.Resources;

namespace SmsP_Engine
{
    /// <summary>
    /// Captions and log texts of one language, read from the language assembly
    /// SMSPerformer.Lang.&lt;code&gt;.dll in the program's folder.
    /// </summary>
    public class ResourceTextValue
    {
        private const string DefaultLanguage = "RU";

        private readonly ResourceManager Manager;

        /// <summary>
        /// Throws FileNotFoundException when the language assembly is missing.
        /// </summary>
        public ResourceTextValue(string language)
        {
            string name = string.Format(SmsPCoreConst.TemplateForResourses, string.IsNullOrEmpty(language) ? DefaultLanguage : language.ToUpper());
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dll");
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(fileName, fileName);
            }
            Assembly assembly = Assembly.LoadFile(fileName);
            Manager = new ResourceManager(name + ".Resources", assembly);
        }

        /// <summary>
        /// An unknown key gives an empty string.
        /// </summary>
        public string ResGetString(string key)
        {
            return Manager.GetString(key) ?? string.Empty;
        }
    }
}
