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
                Assert.Equal("BOTH", loaded.ReceiveSMS.Storage);
                Assert.Equal("GATEWAY", loaded.SendSMS.SendMode);
                Assert.True(((PluginInfo)loaded.Plugins[0]).IsDefault);
                Assert.Equal("+380501112233", loaded.Notifications.Single().Number);
                Assert.False(loaded.COMPortNoError);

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

                string daily = folder.File(string.Format(SmsPCoreConst.TemplateProcessFileName, DateTime.Now.ToString(SmsPCoreConst.FileNameDateTimeFormat)));
                foreach (string file in new[] { folder.File("one.log"), daily })
                {
                    string[] lines = File.ReadAllLines(file, System.Text.Encoding.GetEncoding(1251));
                    Assert.Matches(@"^\d\d\.\d\d\.\d{4} \d\d:\d\d:\d\d  Принято$", lines[0]);
                    Assert.Equal("строка", lines[1]);
                }
            }
        }

        [Fact]
        public void OutBoxMessageAndStatisticFiles()
        {
            using (TempFolder folder = new TempFolder())
            {
                SmsXml smsXml = new SmsXml { TextMessage = "Привет", Transliterate = true, Encoding = GatewayEncoding.EncodingCyr };
                smsXml.Phones.Add("+380501234567");
                SmsXml.SaveToXmlFile(folder.File("out.xml"), smsXml);
                SmsXml loaded = SmsXml.LoadFromXmlFile(folder.File("out.xml"));
                Assert.Equal("Привет", loaded.TextMessage);
                Assert.True(loaded.Transliterate);
                Assert.Equal("cyr", loaded.Encoding);
                Assert.Equal("+380501234567", loaded.Phones.Single());

                StatisticResponse statistic = StatisticResponse.LoadFromString(
                    "<response method=\"statistic-request\"><msg id=\"1\" mid=\"5\" status=\"D\" countd=\"1\" count=\"1\" datetime=\"13.12.2026 10:30:00\" sn=\"SMSP\" number=\"380501234567\">Текст</msg></response>");
                statistic.SaveToCSV(folder.File("s.csv"));
                statistic.SaveToXml(folder.File("s.xml"));
                string[] csv = File.ReadAllLines(folder.File("s.csv"), System.Text.Encoding.GetEncoding(1251));
                Assert.Equal("id;mid;status;countd;count;datetime;sn;number;value", csv[0]);
                Assert.Contains("380501234567", csv[1]);
                Assert.Contains("Текст", csv[1]);
                Assert.Equal("5", StatisticResponse.LoadFromXmlFile(folder.File("s.xml")).MsgList.Single().Mid);
            }
        }
    }
}
