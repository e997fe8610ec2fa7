using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

namespace SmsP_Engine
{
    public class PluginSearcher
    {
        /// <summary>
        /// Список найденных типов плагинов
        /// </summary>
        private List<Type> acceptedTypes = new List<Type>();

        /// <summary>
        /// Возвращает типы, реализующие IMessageProcessor, из всех dll файлов в указанной папке
        /// </summary>
        /// <param name="path">Путь к папке с dll файлами</param>
        /// <returns></returns>
        public List<Type> GetTypes(string path)
        {
            // The same list instance is cleared and returned each time, so a list returned earlier
            // changes on the next call.
            acceptedTypes.Clear();
            foreach (string file in Directory.GetFiles(path, "*.dll"))
            {
                try
                {
                    LoadType(file);
                }
                catch (BadImageFormatException)
                {
                    // Not a .NET assembly, such as a native dll beside the plugins.
                }
            }

            return acceptedTypes;
        }

        public List<Type> LoadType(string filename)
        {
            // LoadFile takes only an absolute path, and throws on a file that is not a .NET
            // assembly; GetTypes skips such a file.
            Assembly assembly = Assembly.LoadFile(Path.GetFullPath(filename));
            foreach (Type type in assembly.GetTypes())
            {
                foreach (Type inter in type.GetInterfaces())
                {
                    // Only a direct match of the IMessageProcessor type counts, so an interface
                    // from another loaded copy of the assembly does not match. Abstract classes and
                    // interfaces cannot be created, so they are not taken.
                    if (inter.Equals(typeof(IMessageProcessor)) && !type.IsAbstract)
                    {
                        acceptedTypes.Add(type);
                        // Stops after the first match so a type is added once per call.
                        break;
                    }
                }
            } //end foreach(Type type in assembly.GetTypes())

            return acceptedTypes;
        }
    }
}
