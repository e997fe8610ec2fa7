/*
 * Runs SmsPCore end to end against ModemStandIn inside a TempFolder, covering connection, reading
 * and answering incoming messages, queued sending and failure reporting. Each test creates the
 * modem first and then builds the core with ModemStandIn.Core(folder). Results are checked in
 * three places: the values the core returns, the texts the modem reports in Sent, and the log read
 * back with ModemStandIn.Log. The nested using blocks dispose the modem before the folder.
 */
using System;
using System.IO;
using SmsP_Engine;
using SmsP_Processor;
using Xunit;

namespace SmsPerformer.Tests
{
    /// <summary>
    /// SmsPCore driving the GSM modem stand-in over a pseudo-terminal.
    /// </summary>
    public class ModemTests
    {
        [Fact]
        public void ConnectsAndLogsTheModemInformation()
        {
            using (TempFolder folder = new TempFolder())
            using (new ModemStandIn(folder))
            {
                SmsPCore core = ModemStandIn.Core(folder);
                core.Connect();
                core.TryConnectToModem();
                core.GetModemInfo();
                // The identity is checked only after Disconnect, through the static
                // Verify.DevIMEI, so the value has to survive closing the port.
                core.Disconnect();
                Assert.Equal("350000000000001", Verify.DevIMEI);
                Assert.Contains("Производитель - TestMaker", ModemStandIn.Log(folder));
                Assert.Contains("350000000000001", ModemStandIn.Log(folder));
            }
        }

        /// <summary>
        /// Deletes answered half a second late; kept messages are not answered again.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void IncomingMessagesAreCheckedAnsweredAndDeleted(bool delete)
        {
            using (TempFolder folder = new TempFolder())
            using (ModemStandIn modem = new ModemStandIn(folder))
            {
                // Only PING is configured, so the long message in slot 4 falls through to the
                // plug-in's default action.
                SmsOperations operations = SmsOperationsTests.Load("Data Source=127.0.0.1,1",
                    SmsOperationsTests.Command("PING", SmsOperationsTests.Action(Constants.WordText, "PONG")));
                // The pattern +38067* blacklists every sender that starts with those digits, which
                // catches message 3 (+380671234567) but neither 1 nor 4.
                File.WriteAllText(folder.File("BlackList.txt"), "+38067*");
                SmsPCore core = ModemStandIn.Core(folder);
                core.SetOnBlackList(new BlackList(folder.File("BlackList.txt")));
                core.SetOnProcessSmsByPlugins(operations);
                core.EnableRecievingSms(SmsPCoreConst.Sim);
                core.EnableDeleteAfterReceiving = delete;
                File.WriteAllText(folder.File("slow"), string.Empty);
                // The four cases are a normal sender, a number without a leading plus, a
                // blacklisted number, and a long Cyrillic text that says it does not fit in one
                // part.
                modem.Receive("1", "+380501234567", "ping");
                modem.Receive("2", "12345", "ping");
                modem.Receive("3", "+380671234567", "ping");
                modem.Receive("4", "+380509999999", "Длинное сообщение, которое не помещается в одну часть: " + new string('ж', 80));

                // All four messages are returned even though two of them are refused: refusing a
                // message only means it gets no answer, as the two sent texts below show.
                Assert.Equal(4, core.GetAndProccessAllSms().Count);

                // Answers carry the Demo mark, and the long message gets a single Default answer,
                // so its parts were handled as one message.
                Assert.Equal(new[] { "+380501234567: PONG Demo", "+380509999999: Default answer Demo" }, modem.Sent());
                // Deletion covers every message, the refused ones included: with deleting on, the
                // inbox empties; otherwise all four files stay.
                Assert.Equal(delete ? 0 : 4, Directory.GetFiles(folder.File("inbox")).Length);
                // In either mode a second pass returns nothing, so no message is processed twice.
                Assert.Empty(core.GetAndProccessAllSms());
                string log = ModemStandIn.Log(folder);
                Assert.Contains("Номер адресата не содержит", log);
                Assert.Contains("с номера +380671234567, находящегося в черном списке", log);
                Assert.Contains("Получено SMS от +380509999999", File.ReadAllText(folder.File("messages.log"), System.Text.Encoding.GetEncoding(1251)));
            }
        }

        [Fact]
        public void SendsToEachQueuedNumberInEachEncodingWithTheDemoMark()
        {
            using (TempFolder folder = new TempFolder())
            using (ModemStandIn modem = new ModemStandIn(folder))
            {
                SmsPCore core = ModemStandIn.Core(folder);
                string[] phones = { "+380501111111", "+380502222222", "+380503333333", "+380504444444" };
                // The last number uses 7-bit encoding, which has no Cyrillic, so its text is
                // expected as ?????? while {$_@} survives in every encoding, 8-bit included.
                SMSEncoding[] encodings = { SMSEncoding.UCS2, SMSEncoding.UCS2, SMSEncoding.Encoding8Bit, SMSEncoding.Encoding7Bit };
                for (int i = 0; i < phones.Length; i++)
                {
                    Sms sms = new Sms(phones[i], DateTime.Now, "Привет {$_@}", encodings[i]);
                    sms.OutMessage = sms.InMessage;
                    core.AddSmsToQueue(sms);
                }
                // SendingManySms returns how many queued messages went out: 4 here, one per
                // number.
                Assert.Equal(4, core.SendingManySms());
                Assert.Equal(new[] { "+380501111111: Привет {$_@} Demo", "+380502222222: Привет {$_@} Demo",
                    "+380503333333: Привет {$_@} Demo", "+380504444444: ?????? {$_@} Demo" }, modem.Sent());
            }
        }

        [Fact]
        public void ModemErrorIsReported()
        {
            using (TempFolder folder = new TempFolder())
            using (ModemStandIn modem = new ModemStandIn(folder))
            {
                SmsPCore core = ModemStandIn.Core(folder);
                // With two tries allowed, the log is expected to reach attempt 2 of 2 before the
                // error is reported.
                core.MaxTryToSendSms = 2;
                core.Connect();
                // From here the modem fails, so setting PDU mode fails on every try and nothing
                // reaches Sent.
                modem.Fail(true);
                Sms sms = new Sms("+380501111111", DateTime.Now, "hi");
                sms.OutMessage = "hi";
                Assert.False(core.SendSms(sms, SmsPCoreConst.Modem));
                Assert.Equal(SmsStatus.Error, sms.ProcessStatus);
                Assert.Contains("Ошибка: режим PDU не может быть установлен", ModemStandIn.Log(folder));
                Assert.Contains("Попытка 2 из 2: неудачно", ModemStandIn.Log(folder));
                Assert.Contains("Ошибка отправки сообщения", ModemStandIn.Log(folder));
                Assert.Empty(modem.Sent());

                // While the modem is still failing, TryConnectToModem throws instead of returning,
                // and its message names port COM5.
                Assert.Contains("Нет подключения к телефону на порту COM5", Assert.Throws<ApplicationException>(() => core.TryConnectToModem()).Message);

                // No answer to the message body.
                modem.Fail(false);
                File.WriteAllText(folder.File("mute"), string.Empty);
                // A single try is enough to show that a missing answer ends the send as a failure.
                core.MaxTryToSendSms = 1;
                bool sent = true;
                // SendSms runs on a background thread so that a hang cannot keep the test process
                // alive, and the 60 second Join bounds the wait. sent starts as true, so the later
                // false proves the call returned false rather than never finishing.
                System.Threading.Thread send = new System.Threading.Thread(() => sent = core.SendSms(sms, SmsPCoreConst.Modem)) { IsBackground = true };
                send.Start();
                Assert.True(send.Join(60000));
                Assert.False(sent);
                core.Disconnect();
            }
        }
    }
}
