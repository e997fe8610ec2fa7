/*
 * Describes a plugin's configuration and stores it as an XML file. PluginOptions holds a
 * connection string, alternate gateway options, a debug flag, default and error actions, and a
 * list of commands. Each command has a base command, aliases and a BaseAction whose type and value
 * say how to answer. SaveToXmlFile serializes the object, prepends a UTF-8 declaration and expands
 * self-closing tags. LoadFromXmlFile deserializes into a new object, and Copy then moves its
 * references into this instance.
 */
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System;
using System.Collections.Generic;
using System.Text;

namespace SmsP_Processor
{
    public class BaseAction
    {
        public BaseAction()
        {
            // Created eagerly so a newly built action never starts with null gateway options.
            AltGatewayOptions = new GatewayOptions();
        }

        /// <summary>
        /// Тип ответа на команду: TEXT, FILE, FOLDER, STOREDPROCEDURE, NONE
        /// </summary>
        public string AnswerType { get; set; }

        /// <summary>
        /// Сам ответ на команду. В зависимости от типа ответа может быть 
        /// путем к файлу, папке или хранимой процедуре!
        /// </summary>
        public string AnswerValue { get; set; }

        public GatewayOptions AltGatewayOptions { get; set; }

        public string ConnectionString { get; set; }
    }

    public class PluginCommand
    {
        public PluginCommand()
        {
            // Both members are created so a new command has an empty alias list for CommandList to
            // iterate and a non-null action.
            this.CommandAliases = new List<string>();
            this.Action = new BaseAction();
        }

        /// <summary>
        /// Основная команда
        /// </summary>
        public string BaseCommand { get; set; }

        /// <summary>
        /// Список алиасов команды.
        /// </summary>
        public List<string> CommandAliases { get; set; }
        /// <summary>
        /// Computed on each call and left out of the XML: BaseCommand comes first, then the aliases
        /// in order, e.g. "INFO" with aliases "I" and "?" gives ["INFO","I","?"]; a null
        /// BaseCommand is still added, duplicates are kept, and edits to the returned list do not
        /// touch the command.
        /// </summary>
        [XmlIgnore()]
        public List<string> CommandList {
            get
            {
                List<string> Result = new List<string>();
                Result.Add(BaseCommand);
                foreach (string command in this.CommandAliases)
                    Result.Add(command);
                return Result;
            }
        }

        /// <summary>
        /// Что является ответом на команду
        /// </summary>
        public BaseAction Action { get; set; }

        
    }

    public class PluginOptions
    {
        public PluginOptions()
        {
            // DefaultAction and ErrorAction are not created here and stay null until assigned or
            // loaded.
            PluginCommands = new List<PluginCommand>();
            AltGatewayOptions = new GatewayOptions();
        }

        public string ConnectionString { get; set; }

        public GatewayOptions AltGatewayOptions { get; set; }

        [XmlIgnore()]
        public bool Debug { get; set; }

        /// <summary>
        /// Debug is stored as text: only a case-insensitive "true" sets it, so "True" gives true
        /// and "1" or "yes" give false; a null value throws on ToUpper.
        /// </summary>
        [XmlElement("Debug")] //CheckError настройки дебаг
        public string DebugString
        {
            get
            {
                return Debug.ToString();
            }
            set
            {
                Debug = value.ToUpper().Equals((true.ToString().ToUpper()));
            }
        }

        public List<PluginCommand> PluginCommands { get; set; }

        /// <summary>
        /// Действие по умолчанию
        /// </summary>
        public BaseAction DefaultAction { get; set; }

        /// <summary>
        /// Действие при ошибке
        /// </summary>
        public BaseAction ErrorAction { get; set; }


        public void SaveToXmlFile(string fileName)
        {
            XmlSerializerNamespaces nsEmpty = new XmlSerializerNamespaces();
            // Adding the empty prefix with an empty namespace stops the serializer from writing
            // xmlns:xsi and xmlns:xsd attributes on the root.
            nsEmpty.Add("", "");
            StringBuilder sb = new StringBuilder();

            //Set our settings.
            XmlWriterSettings settings = new XmlWriterSettings();
            // The writer's own declaration is omitted because writing into a StringBuilder would
            // declare utf-16; the fixed utf-8 declaration is prepended instead, matching the
            // StreamWriter's default UTF-8 encoding.
            settings.OmitXmlDeclaration = true;
            settings.Indent = true;

            XmlSerializer xs = new XmlSerializer(typeof(PluginOptions));
            string dec = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + Environment.NewLine;
            using (XmlWriter xw = XmlWriter.Create(sb, settings))
                xs.Serialize(xw, this, nsEmpty);
            //получаем результат
            string tempStr = sb.Insert(0, dec).ToString();

            //Прежде, чем записать в файл, нужно заменить конечные теги для пустых элементов
            //<Tag/> на <Tag></Tag>. Т.к. это ухудшает читаемость.
            tempStr = System.Text.RegularExpressions.Regex.Replace(tempStr,
                 @"<(?<elem>[_:A-Za-z][-._:A-Za-z0-9]*)(?<attr>[^<]*[""'])?\s*/>", "<${elem}${attr}></${elem}>", RegexOptions.IgnoreCase);

            //записываем в файл
            using (TextWriter writer = new StreamWriter(fileName))
            {
                // Self-closing tags have been expanded: the regex keeps the element name and any
                // attributes ending in a quote, so <Host/> becomes <Host></Host> and <A x="1" />
                // becomes <A x="1"></A>; an existing file is overwritten.
                writer.Write(tempStr);
            }
        }

        public void LoadFromXmlFile(string fileName)
        {
            // This assignment is replaced by the deserialized object before use.
            PluginOptions tempOptions = this;
            //при загрузке из файла нам нужны только настройки
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(PluginOptions));
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // With DTDs prohibited and no resolver, a file containing a DOCTYPE throws instead of
            // having entities resolved.
            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            using (System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            using (XmlReader reader = XmlReader.Create(fs, readerSettings))
            {
                // A missing file or bad XML throws before Copy runs, so this instance keeps its
                // earlier settings on failure.
                tempOptions = (PluginOptions)xmlSerializer.Deserialize(reader);
            }
            Copy(tempOptions);
        }

        public void Copy(PluginOptions newPluginOptions)
        {
            // Copy assigns references, not deep copies: afterwards this instance and
            // newPluginOptions share the same gateway options, actions and command list, so a
            // change through one shows in the other.
            this.Debug = newPluginOptions.Debug;
            this.ConnectionString = newPluginOptions.ConnectionString;
            this.AltGatewayOptions = newPluginOptions.AltGatewayOptions;
            this.DefaultAction = newPluginOptions.DefaultAction;
            this.ErrorAction = newPluginOptions.ErrorAction;
            this.PluginCommands = newPluginOptions.PluginCommands;
        }
    }
}
