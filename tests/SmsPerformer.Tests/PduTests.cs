/*
 * Checks PDU handling in both directions: ParsePduMessages turns the text of an AT+CMGL listing
 * into Sms objects, Concatenate joins multipart messages from that result, and
 * PduSms.GeneratePduMessages builds outgoing PDUs. Listing produces the listing text the parser
 * reads, so the parsing tests need no modem.
 */
using SmsP_Engine;
using Xunit;

namespace SmsPerformer.Tests
{
    /// <summary>
    /// PDUs as the modem lists them (SMS-DELIVER) and as PduSms builds them (SMS-SUBMIT).
    /// </summary>
    public class PduTests
    {
        /// <summary>
        /// Each +CMGL line gets a 1-based index and a length equal to the octet count of the hex
        /// string less eight; a 40-character PDU, for example, is announced as 12. The listing ends
        /// with a blank line and OK, as a modem reply does.
        /// </summary>
        private static string Listing(params string[] pdus)
        {
            string result = "AT+CMGL=1\r\n";
            for (int i = 0; i < pdus.Length; i++)
            {
                result += "+CMGL: " + (i + 1) + ",1,," + (pdus[i].Length / 2 - 8) + "\r\n" + pdus[i] + "\r\n";
            }
            return result + "\r\nOK\r\n";
        }

        [Fact]
        public void ListedMessagesAreReadInEachEncoding()
        {
            SmsCollection list = new SmsPCore().ParsePduMessages(Listing(
                "0791835010000000040C918350103254760000622131010300000BC8329BFD06DDDF723619",
                "0791835010000000040C918350103254760008622131010300000C041F04400438043204350442",
                "0791835010000000040C918350103254760004622131010300000748692038626974",
                "07918350100000000405812143F50000622131010300000573F45B4E07",
                // GSM characters stamped at minus five hours; a six-octet service centre; a Hebrew
                // text without header, whose first octet is 05.
                "0791835010000000040C9183501032547600006221310103000A0961416483126F5200",
                "06918350100000040C918350103254760004622131010300000748692038626974",
                "0791835010000000040C918350103254760008622131010300000805E905DC05D505DD"));

            Assert.Equal(7, list.Count);
            Assert.Equal("+380501234567", list[0].SmsPhoneNumber);
            Assert.Equal("Hello world", list[0].InMessage);
            Assert.Equal(SMSEncoding.Encoding7Bit, list[0].SmsEncoding);
            Assert.Equal(new System.DateTime(2026, 12, 13, 10, 30, 0), list[0].CreateDate);
            Assert.Equal("Привет", list[1].InMessage);
            Assert.Equal(SMSEncoding.UCS2, list[1].SmsEncoding);
            Assert.Equal("Hi 8bit", list[2].InMessage);
            Assert.Equal("12345", list[3].SmsPhoneNumber);
            // Index comes from the +CMGL line, so the fourth PDU in the listing reads as 4.
            Assert.Equal(4, list[3].Index);
            Assert.Equal("a$_{b}@", list[4].InMessage);
            // The expected date is the same as the first message's even though this one is stamped
            // at minus five hours, so the zone stamp does not shift CreateDate.
            Assert.Equal(new System.DateTime(2026, 12, 13, 10, 30, 0), list[4].CreateDate);
            Assert.Equal("+380501234567 Hi 8bit", list[5].SmsPhoneNumber + " " + list[5].InMessage);
            Assert.Equal("שלום", list[6].InMessage);
            // A message without a part header counts as complete on its own.
            Assert.True(list[6].IsAllPartFound);
        }

        [Fact]
        public void PartsAreJoinedAndIncompleteMessagesDropped()
        {
            string part1 = "0791835010000000440C9183501032547600086221310103000014050003070201041F0435044004320430044F0020";
            string part2 = "0791835010000000440C91835010325476000862213101030000100500030702020447043004410442044C";
            SmsPCore core = new SmsPCore();

            // Parts must join in whatever order the listing gives them, and IndexList keeps the
            // listing index of each part.
            SmsCollection joined = SmsPCore.Concatenate(core.ParsePduMessages(Listing(part1, part2)));
            Assert.Single(joined);
            Assert.Equal("Первая часть", joined[0].InMessage);
            Assert.Equal(new[] { 1, 2 }, joined[0].IndexList.ToArray());

            joined = SmsPCore.Concatenate(core.ParsePduMessages(Listing(part2, part1)));
            Assert.Single(joined);
            Assert.Equal("Первая часть", joined[0].InMessage);

            // A part without its partner yields nothing, so an incomplete message is dropped
            // rather than returned in part.
            Assert.Empty(SmsPCore.Concatenate(core.ParsePduMessages(Listing(part1))));
        }

        [Fact]
        public void UnlicensedPduCarriesDemoAndStaysOnePart()
        {
            PduMessage ucs2 = new PduSms("+380501234567", "Тест", SMSEncoding.UCS2).GeneratePduMessages()[0];
            // The .. in the pattern accepts any message reference, and Length counts every octet
            // except the leading one, so it equals the hex length / 2 - 1.
            Assert.Matches("^0011..0C918350103254760008A712" + "0422043504410442002000440065006D006F$", ucs2.EncodedMessage);
            Assert.Equal(ucs2.EncodedMessage.Length / 2 - 1, ucs2.Length);

            PduMessage gsm = new PduSms("0501234567", "hi", SMSEncoding.Encoding7Bit).GeneratePduMessages()[0];
            Assert.Matches("^0011..0A81501032547600" + "00A707E83488586EBF01$", gsm.EncodedMessage);

            // 100 UCS2 characters need 200 octets, more than one part holds, yet the result is a
            // single part.
            System.Collections.Generic.List<PduMessage> longText = new PduSms("+380501234567", new string('ж', 100), SMSEncoding.UCS2).GeneratePduMessages();
            Assert.Single(longText);
            Assert.EndsWith("0020" + "00440065006D006F", longText[0].EncodedMessage);
            // The octet at character 28 is the user data length; 8C is 140 octets, or 70 UCS2
            // characters, so the text is cut to leave room for the space and Demo that close it.
            Assert.Equal("8C", longText[0].EncodedMessage.Substring(28, 2));
        }
    }
}
