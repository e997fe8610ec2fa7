using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using SmsP_Engine;
using SmsP_Processor;
using SMSPerformer;
using Xunit;

namespace SmsPerformer.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartsFromItsConfigurationAndAnswersThroughItsTimer()
        {
            using (TempFolder folder = new TempFolder())
            using (ModemStandIn modem = new ModemStandIn(folder))
            {
                SMSPerformerConfig config = new SMSPerformerConfig();
                config.COMPortNo = 5;
                config.COMPortSpeed = 9600;
                config.ReceiveSMS.Enabled = true;
                config.ReceiveSMS.Storage = SmsPCoreConst.Sim;
                config.ReceiveSMS.ScanInterval = 1;
                config.SendSMS.SendMode = SmsPCoreConst.Modem;
                config.SendSMS.GatewayOptions = new GatewayOptions();
                config.Plugins.Add(new PluginInfo { Name = "DBPlugin", Path = SmsOperationsTests.PluginFile, IsDefault = true });
                config.Notifications.Add(new Notify { Event = EventsType.GW_Error, Number = "+380509990000", SMSText = "Gateway down" });
                SMSPerformerConfig.SaveToXmlFile("SmsPerformer.cfg", config);
                SmsOperationsTests.WriteOptions("Data Source=127.0.0.1,1",
                    SmsOperationsTests.Command("PING", SmsOperationsTests.Action(Constants.WordText, "PONG")));
                File.WriteAllText("BlackList.txt", "+38067*");
                modem.Receive("1", "+380501234567", "ping");

                using (MainForm form = new MainForm())
                {
                    form.Show();
                    Assert.Equal(1, form.Operations.Count);
                    Assert.True(form.PhonesBlackList.IsExistsInBlackList("+380671234567"));
                    Assert.Equal("+380509990000", form.ProgramConfig.Notifications[0].Number);

                    Stopwatch watch = Stopwatch.StartNew();
                    while (modem.Sent().Length == 0 && watch.ElapsedMilliseconds < 15000)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    form.Close();
                }
                Assert.Equal(new[] { "+380501234567: PONG Demo" }, modem.Sent());
                Assert.Contains("<COMPortNo>5</COMPortNo>", File.ReadAllText("SmsPerformer.cfg"));
            }
        }
    }
}
