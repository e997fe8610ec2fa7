/*
 * Shared constants and a license key record that turns into text as a hex type byte, a hex length
 * byte and then the value text.
 */
using System;

namespace SmsP_Engine
{
    public static class GlobalConst{
        /// <summary>
        /// This fits in a byte, so the Size taken from a length that passed this check cannot
        /// overflow Convert.ToByte.
        /// </summary>
        public const int MaxDataLength = 255;
        public const string DateTimeFormatShort = "dd.MM.yyyy";
        public const string DateTimeFormatLong = "dd.MM.yyyy HH:mm:ss";
        public const string DateTimeFormatCompressed = "yyyyMMddHHmmss";
        public const string MaxDataLengthHexFormat = "X2";
        
        public static string ExceptionOutOfBounds = "Размер поля 'Value' превышает максимально допустимое значение - " + MaxDataLength;
        public static string ExceptionOutOfBounds2 = "Количество элементов LicenseKeyData превышают максимально допустимое значение -" + MaxDataLength;
        
        public static string ErrorIncorrectKey = "Ключ {0} - поврежден";
        public static string ErrorDuringEncoding = "Возникла ошибка во время создания ключа!";
    }
    
    public class LicenseKeyData{
        private string _value;
        public AuthKeyType KeyType { 
            get;
            set;
        }

        /// <summary>
        /// The Value setter keeps this in step with the value's length.
        /// </summary>
        public byte Size
        {
            get;
            set;
        }

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                // A longer value is refused before anything changes, so the previous value and
                // Size stay in place.
                if (value.Length > GlobalConst.MaxDataLength)
                {
                    throw new Exception("ExceptionOutOfBounds");
                }
                _value = value;
                Size = Convert.ToByte(value.Length);
            }
        }

        public string ToString(){
            var result = string.Empty;
            // Each byte becomes two uppercase hex digits: a key type whose byte value is 1, with
            // Value "ABC", gives "0103ABC".
            result += ((byte) KeyType).ToString(GlobalConst.MaxDataLengthHexFormat) + Size.ToString(GlobalConst.MaxDataLengthHexFormat) + Value;
            return result;
        }
    }

}
