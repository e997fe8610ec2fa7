/*
 * Tests of the engine's file-backed parts, each in its own TempFolder. They cover black-list
 * matching, the XML configuration round trip and its error flags, and logging to a file, to a
 * dated file in a folder, and from many threads at once. Log files are read back as code page
 * 1251, the encoding their Cyrillic lines are expected in.
 */
using System;
using System.IO;
using System.Linq;
using SmsP_Engine;
using Xunit;

namespace SmsPerformer.Tests
{
    /// <summary>
    /// The black list, configuration, log and message files the engine reads and writes.
    /// </summary>
    public class EngineFilesTests
    {
        [Fact]
        public void BlackListPatterns()
        {
            using (TempFolder folder = new TempFolder())
            {
                // Each pattern form is covered: an exact number, "*777*" for a number containing
                // 777, "*999" for one ending in 999 and "+7495*" for one starting with +7495. The
                // last number checked matches none.
                File.WriteAllLines(folder.File("BlackList.txt"), new[] { "+380501111111", "*777*", "*999", "+7495*" });
                BlackList list = new BlackList(folder.File("BlackList.txt"));
                Assert.True(list.IsExistsInBlackList("+380501111111"));
                Assert.True(list.IsExistsInBlackList("+380507771234"));
                Assert.True(list.IsExistsInBlackList("+380501234999"));
                Assert.True(list.IsExistsInBlackList("+74951234567"));
                Assert.False(list.IsExistsInBlackList("+380501234567"));
            }
        }

        [Fact]
        public void ConfigurationSurvivesSaveAndFlagsBadValues()
        {
            using (TempFolder folder = new TempFolder())
            {
                SMSPerformerConfig config = new SMSPerformerConfig();
                config.COMPortNo = 7;
                config.ReceiveSMS.Enabled = true;
                config.ReceiveSMS.Storage = SmsPCoreConst.Both;
                config.SendSMS.SendMode = SmsPCoreConst.Web;
                config.Plugins.Add(new PluginInfo { Name = "DBPlugin", Path = "DBPlugin.dll", IsDefault = true });
                config.Notifications.Add(new Notify { Event = EventsType.GW_Error, Number = "+380501112233", SMSText = "gw" });
                SMSPerformerConfig.SaveToXmlFile(folder.File("a.cfg"), config);

                SMSPerformerConfig loaded = SMSPerformerConfig.LoadFromXmlFile(folder.File("a.cfg"));
                Assert.Equal(7, loaded.COMPortNo);
                Assert.True(loaded.ReceiveSMS.Enabled);
                // Storage and SendMode are stored as strings: Both reads back as "BOTH" and Web as
                // "GATEWAY".
                Assert.Equal("BOTH", loaded.ReceiveSMS.Storage);
                Assert.Equal("GATEWAY", loaded.SendSMS.SendMode);
                Assert.True(((PluginInfo)loaded.Plugins[0]).IsDefault);
                Assert.Equal("+380501112233", loaded.Notifications.Single().Number);
                Assert.False(loaded.COMPortNoError);
                // Loading only reads, so a reader that bars writers does not stop it.
                using (new FileStream(folder.File("a.cfg"), FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Assert.Equal(7, SMSPerformerConfig.LoadFromXmlFile(folder.File("a.cfg")).COMPortNo);
                }

                // Text in the numeric COMPortNo and "yes" in the boolean Enabled do not stop the
                // load. Each bad field comes back as its default (0, false) and sets its own Error
                // flag.
                File.WriteAllText(folder.File("b.cfg"), File.ReadAllText(folder.File("a.cfg"))
                    .Replace("<COMPortNo>7<", "<COMPortNo>COM7<").Replace("<Enabled>True</Enabled>", "<Enabled>yes</Enabled>"));
                loaded = SMSPerformerConfig.LoadFromXmlFile(folder.File("b.cfg"));
                Assert.True(loaded.COMPortNoError);
                Assert.Equal(0, loaded.COMPortNo);
                Assert.True(loaded.ReceiveSMS.EnabledError);
                Assert.False(loaded.ReceiveSMS.Enabled);
            }
        }

        [Fact]
        public void LogsGoToAFileAndToADailyFileInAFolder()
        {
            using (TempFolder folder = new TempFolder())
            {
                Logging log = new Logging(LoggingMode.File, folder.File("one.log"), string.Empty);
                log.EnableLoggingToFolder(folder.Path, SmsPCoreConst.TemplateProcessFileName);
                log.LogWrite("Принято");
                log.LogWriteNoTime("строка");

                // The daily file's name is the template filled with today's date in
                // FileNameDateTimeFormat, and both files must hold the same two lines.
                string daily = folder.File(string.Format(SmsPCoreConst.TemplateProcessFileName, DateTime.Now.ToString(SmsPCoreConst.FileNameDateTimeFormat)));
                foreach (string file in new[] { folder.File("one.log"), daily })
                {
                    string[] lines = File.ReadAllLines(file, System.Text.Encoding.GetEncoding(1251));
                    // LogWrite prefixes the line with a two-digit, two-digit, four-digit date, the
                    // time and two spaces; LogWriteNoTime writes the bare text as the next line.
                    Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d  Принято$", lines[0]);
                    Assert.Equal("строка", lines[1]);
                }
            }
        }

        /// <summary>
        /// The program's timers and its window write to one log at once.
        /// </summary>
        [Fact]
        public void LogTakesWritesFromSeveralThreads()
        {
            using (TempFolder folder = new TempFolder())
            {
                Logging log = new Logging(LoggingMode.Folder, SmsPCoreConst.TemplateProcessFileName, folder.Path);
                // All 400 writes from Parallel.For must land one per line in the folder's one
                // file; lost or merged lines change the count.
                System.Threading.Tasks.Parallel.For(0, 400, i => log.LogWrite("line " + i));
                Assert.True(log.IsWriteToFolder);
                Assert.Equal(400, File.ReadAllLines(Directory.GetFiles(folder.Path).Single()).Length);
            }
        }
    }
}
