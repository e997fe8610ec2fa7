/*
 * Checks that, with Nokia reading enabled, SmsPCore takes messages from text files in the
 * NokiaInbox folder, answers them through the plug-in and the modem, and removes each file once it
 * has been read. Each file holds the sender on its first line, the date on its second and the body
 * on the rest, so a body can span several lines.
 */
using System;
using System.IO;
using SmsP_Engine;
using SmsP_Processor;
using Xunit;

namespace SmsPerformer.Tests
{
    public class NokiaTests
    {
        [Fact]
        public void PhoneMessagesAreReadAnsweredAndDeletedByUid()
        {
            using (TempFolder folder = new TempFolder())
            using (ModemStandIn modem = new ModemStandIn(folder))
            {
                string inbox = folder.File("NokiaInbox");
                Directory.CreateDirectory(inbox);
                File.WriteAllText(Path.Combine(inbox, "1.txt"), "+380501234567\n2026-12-01 09:15:00\nping");
                // This file has a two-line body, which must come back joined with \n exactly as it
                // is in the file.
                File.WriteAllText(Path.Combine(inbox, "2.txt"), "+380507654321\n2026-12-02 18:40:30\nПривет\nвторая строка");
                SmsPCore core = ModemStandIn.Core(folder);
                core.SetOnProcessSmsByPlugins(SmsOperationsTests.Load("Data Source=127.0.0.1,1",
                    SmsOperationsTests.Command("PING", SmsOperationsTests.Action(Constants.WordText, "PONG"))));
                core.EnableNokiaApiReading();
                core.EnableRecievingSms(SmsPCoreConst.Sim);

                SmsCollection read = core.GetAndProccessAllSms();

                Assert.Equal(2, read.Count);
                Assert.Equal("+380501234567", read[0].SmsPhoneNumber);
                Assert.Equal("ping", read[0].InMessage);
                Assert.Equal(new DateTime(2026, 12, 1, 9, 15, 0), read[0].CreateDate);
                Assert.Equal("+380507654321", read[1].SmsPhoneNumber);
                Assert.Equal("Привет\nвторая строка", read[1].InMessage);
                Assert.Equal(new DateTime(2026, 12, 2, 18, 40, 30), read[1].CreateDate);
                // Both files are deleted once they have been processed.
                Assert.Empty(Directory.GetFiles(inbox));
                // ping is answered by the PING command, and the Cyrillic text by the default
                // action.
                Assert.Equal(new[] { "+380501234567: PONG Demo", "+380507654321: Default answer Demo" }, modem.Sent());
            }
        }
    }
}
