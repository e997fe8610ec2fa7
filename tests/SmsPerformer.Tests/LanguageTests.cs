/*
 * Tests of ResourceTextValue. An empty language name and "ru" both give the Russian texts, some
 * keys hold format strings, and "EN" has no resource file.
 */
using System.IO;
using SmsP_Engine;
using Xunit;

namespace SmsPerformer.Tests
{
    public class LanguageTests
    {
        [Fact]
        public void RussianCaptionsAndLogTexts()
        {
            ResourceTextValue captions = new ResourceTextValue(string.Empty);
            Assert.Equal("Отправить", captions.ResGetString("SendButton"));
            Assert.Equal("Сообщите об ошибке: порт занят", string.Format(captions.ResGetString("AnyError"), "порт занят"));
            Assert.Equal("Попытка 1 из 3", string.Format(new ResourceTextValue("ru").ResGetString("TryOf"), 1, 3));
            // An unknown key gives an empty string, not an exception.
            Assert.Equal(string.Empty, captions.ResGetString("NoSuchKey"));
        }

        [Fact]
        public void MissingLanguageIsReported()
        {
            Assert.Throws<FileNotFoundException>(() => new ResourceTextValue("EN"));
        }
    }
}
