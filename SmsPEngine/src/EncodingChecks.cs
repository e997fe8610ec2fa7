/*
 * Decides whether a message text is plain ASCII (sent 7-bit) or needs UCS2, counts its parts, and
 * spells Cyrillic letters in Latin through a table built once at class load. It also validates
 * phone numbers, taking error texts from the settable ResourceStorage; the empty-number check runs
 * before the general number check.
 */
using System.Collections.Generic;
using System.Text;

namespace SmsP_Engine
{
    /// <summary>
    /// Checks of phone numbers and message texts, encoding choice, part counting and
    /// transliteration.
    /// </summary>
    public static class EncodingChecks
    {
        /// <summary>
        /// Each lowercase Russian or Ukrainian letter maps to a Latin spelling; both signs become
        /// an apostrophe, and е, ё and э all become e, so the result cannot be mapped back.
        /// </summary>
        private static readonly Dictionary<char, string> Translit = BuildTranslit(
            "а a б b в v г g д d е e ё e ж zh з z и i й y к k л l м m н n о o п p р r с s т t у u ф f х h ц c ч ch ш sh щ sch ъ ' ы y ь ' э e ю yu я ya і i ї yi є ye ґ g");

        /// <summary>
        /// Texts of the number errors.
        /// </summary>
        public static ResourceTextValue ResourceStorage { get; set; }

        public static bool IsLatinSimbolPresent(string text)
        {
            foreach (char c in text)
            {
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when every character is plain ASCII, which the 7-bit encoding carries.
        /// </summary>
        public static bool IsAllLatinSimbols(string text)
        {
            foreach (char c in text)
            {
                if (c > 127)
                {
                    return false;
                }
            }
            return true;
        }

        public static SMSEncoding GetMessageEncoding(string text)
        {
            return IsAllLatinSimbols(text) ? SMSEncoding.Encoding7Bit : SMSEncoding.UCS2;
        }

        /// <summary>
        /// Number of parts the text takes. The gateway sends anything but UCS2 as Latin text.
        /// </summary>
        public static int GetCountParts(string text, SendMode mode, SMSEncoding encoding)
        {
            // Sizes start as 7-bit; UCS2 takes its own sizes, and 8-bit does too except in GateWay
            // mode, which keeps the 7-bit sizes.
            int single = SmsSize.Single7Bit;
            int multi = SmsSize.Multi7Bit;
            if (encoding == SMSEncoding.UCS2)
            {
                single = SmsSize.SingleUcs2;
                multi = SmsSize.MultiUcs2;
            }
            else if (encoding == SMSEncoding.Encoding8Bit && mode != SendMode.GateWay)
            {
                single = SmsSize.Single8Bit;
                multi = SmsSize.Multi8Bit;
            }
            int length = (text ?? string.Empty).Length;
            // A text up to the single size, including a null or empty one, is one part; a longer
            // one is divided by the multi size, rounded up: if multi were 100, 250 characters give
            // (250 + 99) / 100 = 3.
            return length <= single ? 1 : (length + multi - 1) / multi;
        }

        public static string TrasliterateSMS(string text)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in text)
            {
                string latin;
                // The lowercase form is looked up so both cases share one entry; digits, Latin
                // letters and other unlisted characters pass through unchanged.
                if (Translit.TryGetValue(char.ToLower(c), out latin))
                {
                    // Only the first Latin letter is capitalised, so Щ becomes Sch, not SCH.
                    result.Append(char.IsUpper(c) && latin.Length > 0 ? char.ToUpper(latin[0]) + latin.Substring(1) : latin);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// A number is digits with an optional leading +, MinNumberLength to MaxNumberLength
        /// characters long.
        /// </summary>
        public static bool IsCorrectPhoneNumber(string phone, ref string error)
        {
            if (IsLatinSimbolPresent(phone))
            {
                error = ResText("PhoneHaveLatinSimbols");
                return false;
            }
            // Only one leading + is stripped; a lone + leaves no digits and fails, and the length
            // limits count the + too.
            string digits = phone.StartsWith("+") ? phone.Substring(1) : phone;
            bool allDigits = digits.Length > 0;
            foreach (char c in digits)
            {
                allDigits &= c >= '0' && c <= '9';
            }
            if (!allDigits || phone.Length < SmsPCoreConst.MinNumberLength || phone.Length > SmsPCoreConst.MaxNumberLength)
            {
                error = ResText("PhoneNumberNotEnoughNumbers");
                return false;
            }
            return true;
        }

        public static bool IsCorrectPhoneNumberCheckEmpty(string phone, ref string error)
        {
            // phone must not be null; a blank number counts as empty, but spaces are not trimmed
            // for the next check, so " 123" fails as a non-digit.
            if (string.IsNullOrEmpty(phone.Trim()))
            {
                error = ResText("ErrorPhoneEmpty");
                return false;
            }
            return IsCorrectPhoneNumber(phone, ref error);
        }

        private static string ResText(string key)
        {
            // With ResourceStorage unset every error text is empty, so only the returned bool
            // tells the result.
            return ResourceStorage == null ? string.Empty : ResourceStorage.ResGetString(key);
        }

        private static Dictionary<char, string> BuildTranslit(string pairs)
        {
            Dictionary<char, string> result = new Dictionary<char, string>();
            string[] words = pairs.Split(' ');
            // Words alternate key and value, so their count must be even; only a key's first
            // character is used, and a repeated key keeps its last value.
            for (int i = 0; i < words.Length; i += 2)
            {
                result[words[i][0]] = words[i + 1];
            }
            return result;
        }
    }
}
