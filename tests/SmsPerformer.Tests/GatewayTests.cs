/*
 * Tests of sending through the HTTP gateway with SmsPCore and Sms. A good send must give its log
 * and statistic lines, status polling must move forward, and the statistic report must save as CSV
 * and XML. A refused send must be logged, notified and then sent by modem. GatewayStandIn listens
 * on a free port, and ModemStandIn.Core builds the core whose log ModemStandIn.Log reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SmsP_Engine;
using SmsP_Processor;
using Xunit;

namespace SmsPerformer.Tests
{
    /// <summary>
    /// Sending, status and statistics through the HTTP gateway stand-in.
    /// </summary>
    public class GatewayTests
    {
        /// <summary>
        /// A message as the send form builds it.
        /// </summary>
        private static Sms Message(SmsPCore core, string phone, string text)
        {
            // The encoding is fixed to UCS2 rather than chosen by GetMessageEncoding, and the
            // message takes whatever gateway options the core holds at call time.
            Sms sms = new Sms(phone, DateTime.Now, text, SMSEncoding.UCS2);
            sms.CurrentGatewayOptions = core.DefualtGateWayOptions;
            sms.OutMessage = text;
            return sms;
        }

        [Fact]
        public void SendsAndReadsStatusAndStatistics()
        {
            using (TempFolder folder = new TempFolder())
            using (GatewayStandIn gateway = new GatewayStandIn(StandIn.FreePort()))
            {
                SmsPCore core = ModemStandIn.Core(folder);
                core.SendSmsBy = SmsPCoreConst.Web;
                core.DefualtGateWayOptions = gateway.Options;
                core.EnableSmsStatistic(new Logging(LoggingMode.File, folder.File("statistic.log"), string.Empty));
                Sms sms = Message(core, "+380501234567", "Привет");

                // With SendSmsBy set to Web the gateway takes the message. It gets a positive MID,
                // SelectedSendMode becomes GateWay and the log names that MID.
                Assert.True(core.SendSms(sms));
                Assert.True(sms.MID > 0);
                Assert.Equal(SendMode.GateWay, sms.SelectedSendMode);
                Assert.Contains("отправлено, #" + sms.MID, ModemStandIn.Log(folder));
                // The statistic line is separated by semicolons and ends with the fields snt, the
                // number, 1, user, GTW and the MID.
                Assert.EndsWith(";snt;+380501234567;1;user;GTW;" + sms.MID, File.ReadAllText(folder.File("statistic.log"), System.Text.Encoding.GetEncoding(1251)).Trim());

                // Each GetSmsStatus call asks the gateway again. Here the first answer is
                // Processed and the second Sent, so one poll does not reach the final state.
                sms.GetSmsStatus();
                Assert.Equal(SmsStatus.Processed, sms.ProcessStatus);
                sms.GetSmsStatus();
                Assert.Equal(SmsStatus.Sent, sms.ProcessStatus);
                Assert.Equal(1, sms.SmsCountOfParts);

                string request, response;
                StatisticResponse statistic = Sms.GetSmsStatistic(gateway.Options, DateTime.Now.ToString(GlobalConst.DateTimeFormatShort), out request, out response);
                // The added record carries only Id and Number, so its CSV row, csv[2], ends with
                // the number and an empty field, after the gateway's own record in csv[1].
                statistic.MsgList.Add(new MsgResponse { Id = "2", Number = "380501234568" });
                statistic.SaveToCSV(folder.File("statistic.csv"));
                statistic.SaveToXml(folder.File("statistic.xml"));
                string[] csv = File.ReadAllLines(folder.File("statistic.csv"), System.Text.Encoding.GetEncoding(1251));
                Assert.Contains("380501234567", csv[1]);
                Assert.EndsWith(";380501234568;", csv[2]);
                // The XML round trip keeps the Cyrillic message text.
                Assert.Equal("Привет", StatisticResponse.LoadFromXmlFile(folder.File("statistic.xml")).MsgList[0].Value);
            }
        }

        [Fact]
        public void RefusedSendIsMappedNotifiedAndSentByModem()
        {
            using (TempFolder folder = new TempFolder())
            using (GatewayStandIn gateway = new GatewayStandIn(StandIn.FreePort()))
            using (ModemStandIn modem = new ModemStandIn(folder))
            {
                SmsPCore core = ModemStandIn.Core(folder);
                core.SendSmsBy = SmsPCoreConst.Web;
                core.DefualtGateWayOptions = gateway.Options;
                core.DefualtGateWayOptions.Password = "wrong";
                // A wrong password makes the gateway refuse. With SendSmsByGatewayAndModem on,
                // SendSms still succeeds by modem, leaving MID 0 and SelectedSendMode GSM.
                core.SendSmsByGatewayAndModem = true;
                core.EnableNotify(new List<Notify> { new Notify { Event = EventsType.GW_Error, Number = "+380509990000", SMSText = "Gateway down" } });
                Sms sms = Message(core, "+380501234567", "Привет");

                Assert.True(core.SendSms(sms));
                Assert.Equal(0, sms.MID);
                Assert.Equal(SendMode.GSM, sms.SelectedSendMode);
                Assert.Contains("Сообщите об ошибке: Неправильный логин или пароль", ModemStandIn.Log(folder));
                Assert.Contains("Попытка отправки сообщения, ошибка GateWay Wrong Login Or Password", ModemStandIn.Log(folder));
                // The GW_Error notification goes out by modem before the message itself. Both
                // texts end in " Demo", and here the Cyrillic text is not transliterated.
                Assert.Equal(new[] { "+380509990000: Gateway down Demo", "+380501234567: Привет Demo" }, modem.Sent());

                core.SendSmsByGatewayAndModem = false;
                core.DefualtGateWayOptions.Password = "secret";
                core.DefualtGateWayOptions.AlphaName = "OTHER";
                // With the modem fallback off and AlphaName changed to OTHER, the send fails and
                // the log explains the alternative number. The modem count stays at 2, so neither
                // the message nor a notification went out by modem.
                Assert.False(core.SendSms(Message(core, "+380501234567", "Второе")));
                Assert.Contains("Шлюз неправильно сформировал альтернативный номер", ModemStandIn.Log(folder));
                Assert.Equal(2, modem.Sent().Length);
            }
        }
    }
}
