/*
 * Tests of the static EncodingChecks helpers. They cover number validation with its error texts,
 * picking the SMS encoding from the text, counting message parts per send mode, and
 * transliteration. The number checks take their texts from the static
 * EncodingChecks.ResourceStorage, so that is set before the first check.
 */
using SmsP_Engine;
using Xunit;

namespace SmsPerformer.Tests
{
    public class EncodingChecksTests
    {
        /// <summary>
        /// Each refused number gets its error text from the language resources.
        /// </summary>
        [Fact]
        public void PhoneNumberRules()
        {
            // ResourceStorage is static, and MainFormTests clears it, so this test sets the
            // language itself.
            EncodingChecks.ResourceStorage = new ResourceTextValue("RU");
            string error = string.Empty;
            Assert.True(EncodingChecks.IsCorrectPhoneNumber("+380501234567", ref error));
            // The same error variable is reused, so each Contains only checks the text left by the
            // call just before it.
            Assert.False(EncodingChecks.IsCorrectPhoneNumber("+38050123", ref error));
            Assert.Contains("недостаточное количество", error);
            Assert.False(EncodingChecks.IsCorrectPhoneNumber("+3805012345678901", ref error));
            Assert.False(EncodingChecks.IsCorrectPhoneNumber("+38050-1234567", ref error));
            Assert.False(EncodingChecks.IsCorrectPhoneNumber("+38050123456A", ref error));
            Assert.Contains("английские буквы", error);
            Assert.False(EncodingChecks.IsCorrectPhoneNumberCheckEmpty("  ", ref error));
            Assert.Contains("должно быть заполнено", error);
        }

        [Fact]
        public void EncodingAndPartsFollowTheText()
        {
            Assert.Equal(SMSEncoding.Encoding7Bit, EncodingChecks.GetMessageEncoding("Balance 10.5$"));
            Assert.Equal(SMSEncoding.UCS2, EncodingChecks.GetMessageEncoding("Баланс 10"));

            // 160 characters fill one 7-bit GSM part, and 161 need a second. An 8-bit GSM part
            // holds 140, so 150 need two, while the gateway mode counts the same text as one.
            Assert.Equal(1, EncodingChecks.GetCountParts(new string('a', 160), SendMode.GSM, SMSEncoding.Encoding7Bit));
            Assert.Equal(2, EncodingChecks.GetCountParts(new string('a', 161), SendMode.GSM, SMSEncoding.Encoding7Bit));
            Assert.Equal(3, EncodingChecks.GetCountParts(new string('я', 131), SendMode.GSM, SMSEncoding.UCS2));
            Assert.Equal(2, EncodingChecks.GetCountParts(new string('a', 150), SendMode.GSM, SMSEncoding.Encoding8Bit));
            Assert.Equal(1, EncodingChecks.GetCountParts(new string('a', 150), SendMode.GateWay, SMSEncoding.Encoding8Bit));
        }

        [Fact]
        public void TransliterationKeepsCaseAndOtherCharacters()
        {
            Assert.Equal("Privet, Shchuka! 5", EncodingChecks.TrasliterateSMS("Привет, Шчука! 5"));
        }
    }
}
