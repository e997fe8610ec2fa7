/*
 * Turns plugin types found by PluginSearcher into IMessageProcessor instances and initializes each
 * one with the value SmsPCoreConst.ExctractPath derives from the given path.
 */
using System;
using System.Collections.Generic;
using SmsP_Processor;

namespace SmsP_Engine
{
    public class PluginManager
    {
        public static List<IMessageProcessor> LoadPlugins(string path)
        {
            var result = new List<IMessageProcessor>();
            var pluginSearcher = new PluginSearcher();
            List<Type> list = pluginSearcher.GetTypes(path);
            foreach (Type type in list)
            {
                // A type that cannot be created, cast or initialized is skipped without notice and
                // the rest still load, so only processors that initialized fully are returned.
                try
                {
                    var processor = (IMessageProcessor)Activator.CreateInstance(type);
                    processor.Initialize(SmsPCoreConst.ExctractPath(path)); // инициализация параметров плагина
                    result.Add(processor);
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        public static List<IMessageProcessor> LoadPlugin(string pluginWay, bool isDefault)
        {
            var result = new List<IMessageProcessor>();
            var pluginSearcher = new PluginSearcher();
            List<Type> list = pluginSearcher.LoadType(pluginWay);
            
            foreach (Type type in list)
            {
                // There is no catch here, so the first type that fails ends the call and no
                // processors are returned.
                var processor = (IMessageProcessor)Activator.CreateInstance(type);
                result.Add(processor);
                processor.Initialize(SmsPCoreConst.ExctractPath(pluginWay)); // инициализация параметров плагина
            }
            return result;
        }
    }
}
