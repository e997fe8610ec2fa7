using System;
using System.Collections.Generic;
using System.Text;

namespace SmsP_Engine
{
    /// <summary>
    /// Класс для разбора и генерации PDU
    /// </summary>
    public class PduSms
    {
        /// <summary>     
        /// Разрешенное количество символов в номере телефона при отправке в национальном формате
        /// </summary>
        const int NationalFormatNumberCount = 10;

        #region Fields

        #region Инварианты

        /// <summary>
        /// номер SMS центра
        /// </summary>
        private string SMSCNumberPrivate = String.Empty;

        /// <summary>
        /// Номер телефона получателя
        /// </summary>
        private string PhoneNumberPrivate = String.Empty;

        /// <summary>
        /// Список SMS сообщений при отправке длинной СМС
        /// </summary>
        private List<string> MessagesList = new List<string>();

        /// <summary>
        /// Возможно включение длинных сообщений
        /// </summary>
        private bool AllowLongSms { get; set; }
        #endregion

        /// <summary>
        /// Номер центра
        /// </summary>
        public string SMSCNumber
        {
            get { return SMSCNumberPrivate; }
            set
            {
                // An empty number selects "00", meaning no centre address, and the modem's stored
                // centre is used; any other value gets the length in octets of its type and digits
                // (07 for 11 or 12 digits) and type 91, the international format.
                var number = value;

                if (number == String.Empty)
                {
                    SCA = "00";
                    FSN = String.Empty;
                }
                else
                {
                    SCA = ((number.Replace("+", "").Length + 1) / 2 + 1).ToString("X2");
                    FSN = "91";
                }

                // The plus sign is stripped only after the address type has been chosen, because
                // type 91 already says the number is international.
                SMSCNumberPrivate = number.Replace("+", "");
            }
        }

        /// <summary>
        /// Номер телефона
        /// </summary>
        public string PhoneNumber
        {
            get { return PhoneNumberPrivate; }
            set
            {
                PhoneNumberPrivate = value.Trim();
                // Type 81 is the national format. A leading plus or more than
                // NationalFormatNumberCount digits switches it to 91.
                FPN = "81";
                if (PhoneNumberPrivate.StartsWith("+"))
                {
                    FPN = "91";
                    PhoneNumberPrivate = PhoneNumberPrivate.Replace("+", "");
                }

                if (PhoneNumberPrivate.Length > NationalFormatNumberCount)
                {
                    FPN = "91";
                }
            }
        }

        /// <summary>
        /// Кодировка сообщения
        /// </summary>
        public SMSEncoding MessageEncoding
        {
            get { return MessageEncodingPrivate; }
            set
            {
                //Длина заголовка при длинном сообщении
                LongMessageAddHeaderLen = "05";
                ReferSize = "03";
                MessageEncodingPrivate = value;
                switch (MessageEncodingPrivate)
                {
                    case SMSEncoding.UCS2:
                        DCS = "08";
                        // Koef is bytes per character: UCS2 uses 2, so 70 characters fill 140
                        // octets.
                        Koef = 2;
                        MaxLength = SmsSize.SingleUcs2;
                        AdditionHeaderCount = 6;
                        break;
                    case SMSEncoding.Encoding8Bit:
                        DCS = "04";
                        Koef = 1;
                        MaxLength = SmsSize.Single8Bit;
                        AdditionHeaderCount = 6;
                        break;
                    case SMSEncoding.Encoding7Bit:
                        DCS = "00";
                        Koef = 1;
                        MaxLength = SmsSize.Single7Bit;
                        // The 7-bit header needs 8 septets, not 6. The 6 header octets are 48
                        // bits, padded to 49 bits so the text starts on a septet boundary, and
                        // that takes 7 septets. The extra one comes from the 4-octet reference
                        // length set below.
                        AdditionHeaderCount = 8;

                        //Длина заголовка при длинном сообщении
                        LongMessageAddHeaderLen = "06";
                        ReferSize = "04";
                        break;
                }
            }
        }

        /// <summary>
        /// Текст сообщения
        /// </summary>
        public string InMessage
        {
            get { return SmsMessagePrivate; }
            // CRLF is collapsed to LF so that a Windows line break counts as one character toward
            // MaxLength.
            set { SmsMessagePrivate = value.Replace("\r\n", "\n"); }
        }
        #endregion

        #region Method

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="phoneNumber">номер телефона</param>
        /// <param name="smsMessage">Текст сообщения</param>
        public PduSms(string phoneNumber, string smsMessage)
        {
            // Whether long messages may be split is decided once, when the object is built. The
            // demo check further down calls Verify again at send time.
            AllowLongSms = Verify.Check();
            // UCS2 is set as the default before the other constructors run; they may override it.
            MessageEncoding = SMSEncoding.UCS2;
            PhoneNumber = phoneNumber;
            InMessage = smsMessage;
        }

        /// <summary>
        /// Конструктор с указанием SMS центра
        /// </summary>
        /// <param name="smscNumber">Номер SMS центра</param>
        /// <param name="phoneNumber">Телефон получателя</param>
        /// <param name="smsMessage">Текст сообщения</param>
        public PduSms(string smscNumber, string phoneNumber, string smsMessage)
            : this(phoneNumber, smsMessage)
        {
            SMSCNumber = smscNumber;
        }

        /// <summary>
        /// Конструктор PduSms со способом кодирования
        /// </summary>
        /// <param name="phoneNumber">номер телефона</param>
        /// <param name="smsMessage">Текст сообщения</param>
        /// <param name="smsEncoding">Cпособ кодирования</param>
        public PduSms(string phoneNumber, string smsMessage, SMSEncoding smsEncoding)
            : this(phoneNumber, smsMessage)
        {
            MessageEncoding = smsEncoding;
        }

        /// <summary>
        /// Конструктор PduSms со способом кодирования
        /// </summary>
        /// <param name="smscNumber">Номер SMS центра</param>
        /// <param name="phoneNumber">Телефон получателя</param>
        /// <param name="smsMessage">Текст сообщения</param>
        /// <param name="smsEncoding">Cпособ кодирования</param>
        public PduSms(string smscNumber, string phoneNumber, string smsMessage, SMSEncoding smsEncoding)
            : this(smscNumber, phoneNumber, smsMessage)
        {
            MessageEncoding = smsEncoding;
        }

        /// <summary>
        /// Создает PDU сообщения, возможны сообщения длинной более 70 символов
        /// </summary>
        /// <returns></returns>
        public List<PduMessage> GeneratePduMessages()
        {
            int AdditionSMSCountHeader = 0;
            var retList = new List<PduMessage>();
            string Header = string.Empty;

            #region Дополняем телефоны и SMSC
            // Semi-octet numbers need an even digit count, so an F filler is added before the
            // digit pairs are swapped. This changes the stored property, so a second call does not
            // pad it again.
            if (SMSCNumber.Length % 2 == 1)
                SMSCNumber += "F";
            SwapSMSCNumber = SwapOctets(SMSCNumber);

            // DA is the digit count without the F padding, as the format requires; for example,
            // 11 digits give "0B". The padding is not stored, so a second call gives the same.
            DA = PhoneNumber.Length.ToString("X2");
            SwapPhoneNumber = SwapOctets(PhoneNumber.Length % 2 == 1 ? PhoneNumber + "F" : PhoneNumber);
            #endregion

            #region Создание массива SMS на основании исходного сообщения

            MessagesList.Clear();
            // A text that fits in MaxLength is sent as one part with no user-data header. A longer
            // text is either cut to one part or split into parts, depending on the licence.
            if (EncodedLength(InMessage) > MaxLength)
            {
                if (!AllowLongSms)
                {
                    string tmpString = InMessage;

                    if (!Verify.Check())
                    {
                        // Cuts the text so that " Demo" (5 characters) still fits. For UCS2 the
                        // text is cut to 65 characters, so the total is 70.
                        if (EncodedLength(tmpString) >= (MaxLength - 5))
                        {
                            tmpString = InMessage.Substring(0, FitLength(InMessage, MaxLength - 5));
                        }
                        tmpString += @" Demo";
                    }
                    MessagesList.Add(tmpString);
                }
                else
                {
                    // 41 sets the user-data-header-present flag, and unlike 11 it leaves out the
                    // validity-period field; VP is dropped further down in the same case.
                    PDUType = "41";
                    AdditionSMSCountHeader = AdditionHeaderCount / Koef;

                    Random rnd = new Random();
                    // The reference is chosen in the range 1 to 254 and is shared by every part of
                    // this message, so the receiver can join the parts.
                    ReferNumber = (rnd.Next(254) + 1).ToString("X2");


                    string messToSplit = InMessage;
                    // Each part gives up room for the header. For UCS2, 70 - 6/2 = 67 characters;
                    // for 8-bit, 140 - 6 = 134 octets; for 7-bit, 160 - 8 = 152 septets.
                    int newMessSize = MaxLength - AdditionHeaderCount / Koef;

                    while (messToSplit.Length > 0)
                    {
                        if (EncodedLength(messToSplit) > newMessSize)
                        {
                            string tmpString = messToSplit.Substring(0, FitLength(messToSplit, newMessSize));
                            MessagesList.Add(tmpString);
                            messToSplit = messToSplit.Remove(0, tmpString.Length);
                        }
                        else
                        {
                            MessagesList.Add(messToSplit);
                            messToSplit = string.Empty;
                        }
                    }
                }
            }
            else
            {
                var tmpString = InMessage;
                if (!Verify.Check())
                {
                    if (EncodedLength(tmpString) >= (MaxLength - 5))
                    {
                        tmpString = InMessage.Substring(0, FitLength(InMessage, MaxLength - 5));
                    }
                    tmpString += @" Demo";
                }
                MessagesList.Add(tmpString);
            }
            #endregion

            // The part count is a single hex byte; more than 255 parts would not fit in two
            // digits.
            SmsParts = MessagesList.Count.ToString("X2");

            #region Создание PDU на основании списка SMS
            for (int i = 0; i < MessagesList.Count; i++)
            {
                #region Подготовка к созданию PDU
                var smsMessage = MessagesList[i];
                // UDL counts the encoded text plus header in units of Koef. For 7-bit that is
                // septets: 152 + 8 = 160. For 8-bit and UCS2 it is octets: (67 + 3) * 2 = 140.
                UDL = ((EncodedLength(smsMessage) + AdditionSMSCountHeader) * Koef).ToString("X2");

                var firstPart = SCA + FSN + SwapSMSCNumber;

                // Every part, including each part of one split message, takes a new reference from
                // the shared counter.
                MR = ReferenceHelper.messageReference().ToString("X2");

                // VP appears only when there is a single part, to match PDU type 11; the split
                // case uses 41, which has no VP field.
                Header = firstPart + PDUType + MR + DA + FPN + SwapPhoneNumber + PID + DCS + (MessagesList.Count == 1 ? VP : "") + UDL;

                PduMessage msg = new PduMessage();

                string pdu = string.Empty;
                #endregion
                switch (MessageEncodingPrivate)
                {
                    case SMSEncoding.Encoding8Bit:
                        pdu = Encode8BitString(smsMessage);
                        break;
                    
                    case SMSEncoding.UCS2:
                        pdu = EncodeUCS2string(smsMessage);
                        break;

                    case SMSEncoding.Encoding7Bit:
                        pdu = Encode7BitStringNew(smsMessage);
                        break;
                }

                #region Добавление дополнительного заголовка, в случае длинной SMS

                if (MessagesList.Count > 1)
                {
                    NumberOfPart = (i + 1).ToString("X2");
                    // For 8-bit and UCS2 the header is 05 00 03 ref count index, with an 8-bit
                    // reference. For 7-bit it is 06 08 04 00 ref count index, a 16-bit reference
                    // whose high byte is always 00.
                    pdu = LongMessageAddHeaderLen + (ReferSize == "03" ? ConcatShortMessage : "08") + ReferSize + (ReferSize == "03" ? ReferNumber : "00" + ReferNumber) + SmsParts + NumberOfPart + pdu;
                }

                #endregion

                msg.EncodedMessage = Header + pdu;
                // This subtracts the service-centre prefix and halves the hex length to get
                // octets.
                msg.Length = (msg.EncodedMessage.Length - firstPart.Length) / 2;
                retList.Add(msg);
            }
            #endregion

            return retList;
        }

        /// <summary>
        /// Разбор SMS
        /// </summary>
        /// <param name="messageString">Строка сообщения</param>
        /// <param name="partSms">Обработанная СМС</param>
        public static void ParseFirstPart(string messageString, Sms partSms)
        {
            // Everything up to the "+CMGL:" tag is removed; the first comma-separated field after
            // it is the storage index.
            messageString = messageString.Remove(0, (messageString.IndexOf(SmsPCoreConst.AtBeginSms) + SmsPCoreConst.AtBeginSms.Length));
            string[] p1 = messageString.Split(',');
            partSms.Index = int.Parse(p1[0]);
        }

        /// <summary>
        /// Разбор SMS
        /// </summary>
        /// <param name="messageString">Строка сообщения</param>
        /// <param name="partSms">Обработанная СМС</param>
        public static void ParseSecondPartSms(string messageString, Sms partSms)
        {
            string telNumber, telPrefix;
            string length;
            int iLength;
            bool needCut = false;

            // The offsets below count from a service-centre address of seven octets, so the address
            // given, of whatever length, is replaced by seven octets of zeros.
            messageString = "07" + new string('0', 14) + messageString.Substring(2 + 2 * int.Parse(messageString.Substring(0, 2), System.Globalization.NumberStyles.HexNumber));

            telPrefix = String.Empty;
            int firstOctet = int.Parse(messageString.Substring(16, 2), System.Globalization.NumberStyles.HexNumber);
            length = messageString.Substring(18, 2);
            // The sender length counts digits, so an odd count is rounded up to the even number of
            // hex characters actually stored; the F filler is cut off further down.
            iLength = int.Parse(length, System.Globalization.NumberStyles.HexNumber);
            if ((iLength % 2) != 0)
            {
                needCut = true;
                iLength++;
            }

            var addressType = messageString.Substring(20, 2);

            // D0 is an alphanumeric sender; it is decoded as 7-bit text rather than as swapped
            // digits.
            if (addressType.ToUpper().Equals("D0"))
            {
                telNumber = messageString.Substring(22, iLength + 2);
                telNumber = Decode7bit(telNumber, (iLength + 2) / 2);
            }
            else
            {
                if (addressType.Equals("91"))
                {
                    telPrefix = "+";
                }

                telNumber = messageString.Substring(22, iLength);
                telNumber = SwapOctets(telNumber);
            }
            if (needCut)
            {
                telNumber = telNumber.Remove(telNumber.Length - 1, 1);
            }

            messageString.Substring(22 + iLength, 2);
            // Only the low hex digit of the coding scheme is read, so 00, 04 and 08 map to "0",
            // "4" and "8"; any other value leaves the text empty.
            string dcs = messageString.Substring(25 + iLength, 1);
            string stime = messageString.Substring(26 + iLength, 14);
            // The timestamp is stored nibble-swapped, so it is swapped back before parsing.
            DateTime ctime = ConvertStringToDateTime(SwapOctets(stime));
            string ulength = messageString.Substring(40 + iLength, 2);
            int userDataLength = int.Parse(ulength, System.Globalization.NumberStyles.HexNumber);
            string outMessage = string.Empty;

            int SMSCount = 1;
            int SMSNumber = 1;
            int ReferNumber = 0;
            bool isAllPartFound = true;
            bool isCorrectString = false;

            if (userDataLength > 0)
            {
                string udh = messageString.Substring(42 + iLength, 2);
                int UDHLength = 0;

                // Only a 5-byte concatenation header with an 8-bit reference is recognised, and only
                // when the first octet's header flag (40) is set. Any other header is left inside
                // the text, and the part is reported as complete.
                if ((firstOctet & 0x40) != 0 && udh.Equals("05"))
                {
                    var ref1 = messageString.Substring(48 + iLength, 2);
                    ReferNumber = int.Parse(ref1, System.Globalization.NumberStyles.HexNumber);
                    var SMSCountStr = messageString.Substring(50 + iLength, 2);
                    SMSCount = int.Parse(SMSCountStr, System.Globalization.NumberStyles.HexNumber);
                    var SMSNumberStr = messageString.Substring(52 + iLength, 2);
                    SMSNumber = int.Parse(SMSNumberStr, System.Globalization.NumberStyles.HexNumber);
                    UDHLength = 6;
                    isAllPartFound = false;
                    isCorrectString = true;
                }

                string inmessage = messageString.Substring(42 + iLength, (messageString.Length - (42 + iLength)));
                switch (dcs)
                {
                    case "0":
                        outMessage = Decode7bit(inmessage, userDataLength);
                        partSms.SmsEncoding = SMSEncoding.Encoding7Bit;
                        if (isCorrectString)
                        {
                            // In 7-bit the 6 header octets plus the fill bit take 7 septets, so 7
                            // characters are removed from the decoded text.
                            UDHLength += 1;
                        }

                        break;

                    case "4":
                        outMessage = Decode8bit(inmessage, userDataLength);
                        partSms.SmsEncoding = SMSEncoding.Encoding8Bit;
                        break;

                    case "8":
                        outMessage = DecodeUCS2(inmessage, userDataLength);
                        if (isCorrectString)
                        {
                            // In UCS2 the 6 header octets equal 3 decoded characters.
                            UDHLength /= 2;
                        }
                        partSms.SmsEncoding = SMSEncoding.UCS2;
                        break;
                }

                outMessage = outMessage.Remove(0, UDHLength);
            }

            partSms.SmsPhoneNumber = telPrefix + telNumber;
            partSms.CreateDate = ctime;
            partSms.InMessage = outMessage;
            partSms.SmsCountOfParts = SMSCount;
            partSms.RefererNumber = ReferNumber;
            partSms.SmsNumberOfPart = SMSNumber;
            partSms.IsAllPartFound = isAllPartFound;
        }

        #endregion

        #region Tools methods

        /// <summary>
        /// Преобразует временную метку PDU вида ГГММДДччммссЧП в дату и время
        /// </summary>
        /// <param name="datetime">Строка ГГММДДччммссЧП</param>
        /// <returns>DateTime</returns>
        private static DateTime ConvertStringToDateTime(string datetime)
        {
            DateTime result = new DateTime();

            #region Parse ГГММДДччммссЧП

            // год, месяц, день, час, минута, секунда
            int iYear = int.Parse(datetime.Substring(0, 2));
            int iMonth = int.Parse(datetime.Substring(2, 2));
            int iDay = int.Parse(datetime.Substring(4, 2));
            int iHour = int.Parse(datetime.Substring(6, 2));
            int iMinute = int.Parse(datetime.Substring(8, 2));
            int iSecond = int.Parse(datetime.Substring(10, 2));

            // The time zone is in quarters of an hour; a first digit of 8 or more carries the minus
            // sign in its bit 8.
            int iTimeZone = int.Parse((Convert.ToInt32(datetime.Substring(12, 1), 16) & 7) + datetime.Substring(13, 1)) * (datetime[12] > '7' ? -1 : 1);

            #endregion

            // The year is taken as 2000 plus the two digits. The time-zone byte is parsed but not
            // applied.
            result = new DateTime(2000 + iYear, iMonth, iDay, iHour, iMinute, iSecond);

            return result;
        }

        /// <summary>
        /// Поменять местами символы в каждом октете
        /// </summary>
        /// <param name="str">Строка</param>
        /// <returns>результат</returns>
        private static string SwapOctets(string str)
        {
            char[] chars = str.ToCharArray();
            // A trailing odd character is left where it is; only complete pairs are swapped.
            for (int i = 0, len = str.Length / 2 * 2; i < len - 1; i += 2)
            {
                char ch = chars[i];
                chars[i] = chars[i + 1];
                chars[i + 1] = ch;
            }
            return new string(chars);
        }

        /// <summary>
        /// Кодирует строку в юникоде
        /// </summary>
        /// <param name="smsMessage"></param>
        /// <returns></returns>
        private static string EncodeUCS2string(string smsMessage)
        {
            byte[] encodedBytes = null;
            encodedBytes = EncodeUCS2(smsMessage);

            string returnString = string.Empty;
            foreach (byte b in encodedBytes)
            {
                returnString += b.ToString("X2");
            }

            return returnString;
        }
        private static byte[] EncodeUCS2(string s)
        {
            return Encoding.BigEndianUnicode.GetBytes(s);
        }

        /// <summary>
        /// Кодирует строку в 8битной кодировке UTF8
        /// </summary>
        /// <param name="smsMessage"></param>
        /// <returns></returns>
        private static string Encode8BitString(string smsMessage)
        {
            byte[] encodedBytes = null;
            encodedBytes = Encode8Bit(smsMessage);

            string returnString = string.Empty;
            foreach (byte b in encodedBytes)
            {
                returnString += b.ToString("X2");
            }

            return returnString;
        }

        private static string Encode7BitString(string smsMessage)
        {
            int length;

            return IntToHex(EncodeText(smsMessage, out length));
        }

        private static byte[] EncodeText(string data, out int dataLength)
        {
            data = StringTo7Bit(data);

            dataLength = data.Length;

            return SeptetsToOctetsInt(data);
        }

        private static byte[] SeptetsToOctetsInt(string data)
        {
            var octets = new List<byte>();
            string octetBuffer = String.Empty;
            string lastOctet;
            string binary;
            for (int i = 0; i < data.Length; i++)
            {
                binary = IntToBin((byte)data[i], 7);

                if (i != 0 && i % 8 != 0)
                {
                    // Each septet is split: its low bits go into the current octet together with
                    // the bits carried over, and its high bits are carried into the next octet.
                    // The 8th septet in a group fills the carry completely, so no octet is written
                    // for it.
                    lastOctet = binary.Substring(7 - (i % 8));
                    octets.Add(BinToInt(lastOctet + octetBuffer));
                }

                octetBuffer = binary.Substring(0, 7 - (i % 8));

                if (i == data.Length - 1 && octetBuffer != String.Empty)
                    octets.Add(BinToInt(octetBuffer));
            }

            byte[] byteArray = new byte[octets.Count];
            octets.CopyTo(byteArray);
            return byteArray;
        }

        private static string IntToBin(byte b, byte size)
        {
            return System.Convert.ToString(b, 2).PadLeft(size, '0');
        }

        private static byte BinToInt(string s)
        {
            return System.Convert.ToByte(s, 2);
        }

        /// <summary>
        /// Модернизированный вариант кодированя строки в 7бит
        /// </summary>
        /// <param name="smsMessage"></param>
        /// <returns></returns>
        private static string Encode7BitStringNew(string smsMessage)
        {
            string returnString = string.Empty;
            foreach (char c in smsMessage)
            {
                // Septets are added to the front of the string, so the first character ends up in
                // the least significant bits; the result is then read from the right in 8-bit
                // groups. For example, "hi" gives E8 34.
                returnString = CharTo7Bits(c) + returnString;
            }

            if (returnString.Length % 8 != 0)
            {
                do
                {
                    returnString = "0" + returnString;
                } while (returnString.Length % 8 != 0);
            }

            string tempString = String.Empty;

            for (int i = returnString.Length - 8; i >= 0; i -= 8)
            {
                tempString += BitsToHex(returnString.Substring(i, 8));
            }
            return tempString;
        }

        private static string BitsToHex(string bits)
        {
            int n = 0;
            for (int i = 0; i < bits.Length; i++)
            {
                n += (bits[i] == '1' ? System.Convert.ToInt32(System.Math.Pow(2, 7 - i)) : 0);
            }
            return n.ToString("X2");
        }

        /// <summary>
        /// The GSM default alphabet, each character at its code; 1B is the escape to the
        /// extension table, whose characters and codes follow.
        /// </summary>
        static readonly string GsmAlphabet = "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\u001BÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?"
            + "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";
        static readonly string GsmExtension = "\f^{}\\[~]|€";
        static readonly byte[] GsmExtensionCodes = { 0x0A, 0x14, 0x28, 0x29, 0x2F, 0x3C, 0x3D, 0x3E, 0x40, 0x65 };

        private static string CharTo7Bits(char c)
        {
            // A character of the extension table is the escape 1B followed by its code; the
            // escape goes to the lower bits, as it is sent first. A character in neither table is
            // sent as '?'.
            int code = GsmAlphabet.IndexOf(c);
            int extension = GsmExtension.IndexOf(c);
            if (code < 0 && extension >= 0)
                return System.Convert.ToString(GsmExtensionCodes[extension], 2).PadLeft(7, '0') + "0011011";

            return System.Convert.ToString(code < 0 ? '?' : code, 2).PadLeft(7, '0');
        }

        /// <summary>
        /// Length of the text as it is sent, in the units of MaxLength: septets for 7-bit (a
        /// character of the extension table takes two), octets for 8-bit, characters for UCS2.
        /// </summary>
        private int EncodedLength(string text)
        {
            switch (MessageEncodingPrivate)
            {
                case SMSEncoding.Encoding7Bit:
                    int septets = 0;
                    foreach (char c in text)
                        septets += CharTo7Bits(c).Length / 7;
                    return septets;
                case SMSEncoding.Encoding8Bit:
                    return Encode8Bit(text).Length;
            }
            return text.Length;
        }

        /// <summary>
        /// Number of leading characters of the text that fit in size units of MaxLength.
        /// </summary>
        private int FitLength(string text, int size)
        {
            int length = Math.Min(text.Length, size);
            while (EncodedLength(text.Substring(0, length)) > size)
                length--;
            return length;
        }

        static readonly char[] hexDigits = {
										   '0', '1', '2', '3', '4', '5', '6', '7',
										   '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};

        private static string IntToHex(byte[] bytes)
        {
            char[] chars = new char[bytes.Length * 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                int b = bytes[i];
                chars[i * 2] = hexDigits[b >> 4];
                chars[i * 2 + 1] = hexDigits[b & 0xF];
            }
            return new string(chars);
        }

        private static string StringTo7Bit(string s)
        {
            string result = string.Empty;

            for (int i = 0; i < s.Length; i++)
            {
                result += CharTo7Bit(s.Substring(i, 1)[0]);
            }

            return result;
        }

        private static string CharTo7Bit(char c)
        {
            byte b;
            bool use7Bit = false;

            switch (c)
            {
                case '@': b = 0x00; break; // Commercial at
                case 'Ј': b = 0x01; break;
                case '$': b = 0x02; break; // Dollar sign
                case 'Ґ': b = 0x03; break;
                case 'и': b = 0x04; break;
                case 'й': b = 0x05; break;
                case 'ъ': b = 0x06; break;
                case 'м': b = 0x07; break;
                case 'т': b = 0x08; break;
                case 'З': b = 0x09; break;
                case 'Ш': b = 0x0B; break;
                case 'ш': b = 0x0C; break;
                case 'Е': b = 0x0E; break;
                case 'е': b = 0x0F; break;
                case '_': b = 0x11; break; // Low line
                case (char)12: b = 0x0A; use7Bit = true; break;
                case '^': b = 0x14; use7Bit = true; break;
                case '{': b = 0x28; use7Bit = true; break;
                case '}': b = 0x29; use7Bit = true; break;
                case '\\': b = 0x2F; use7Bit = true; break;
                case '[': b = 0x3C; use7Bit = true; break;
                case '~': b = 0x3D; use7Bit = true; break;
                case ']': b = 0x3E; use7Bit = true; break;
                case '|': b = 0x40; use7Bit = true; break;
                case 'Ђ': b = 0x65; use7Bit = true; break;
                case 'Ж': b = 0x1C; break;
                case 'ж': b = 0x1D; break;
                case 'Я': b = 0x1E; break;
                case 'Й': b = 0x1F; break;
                case '¤': b = 0x24; break; // Currency sign
                case 'Ў': b = 0x40; break;
                case 'Д': b = 0x5B; break;
                case 'Ц': b = 0x5C; break;
                case 'С': b = 0x5D; break;
                case 'Ь': b = 0x5E; break;
                case '§': b = 0x5F; break; // Section sign
                case 'ї': b = 0x60; break;
                case 'д': b = 0x7B; break;
                case 'ц': b = 0x7C; break;
                case 'с': b = 0x7D; break;
                case 'ь': b = 0x7E; break;
                case 'а': b = 0x7F; break;
                default: b = (byte)c; break;
            }

            // Characters from the extension table are sent as the escape 1B followed by their
            // code, so each one counts as two septets.
            return (use7Bit ? Convert.ToChar(0x1B).ToString() : "") + Convert.ToChar(b).ToString();
        }

        private static byte[] Encode8Bit(string s)
        {
            return Encoding.UTF8.GetBytes(s);
        }

        private static byte[] GetBytes(string source)
        {
            return GetBytes(source, 16);
        }

        private static byte[] GetBytes(string source, int fromBase)
        {
            List<byte> res = new List<byte>();
            // An odd final hex digit is ignored.
            for (int i = 0; i < source.Length / 2; i++)
            {
                res.Add(Convert.ToByte(source.Substring(i * 2, 2), fromBase));
            }
            return res.ToArray();
        }

        private static string DecodeUCS2(string source, int length)
        {
            byte[] bytes = GetBytes(source.Substring(0, length * 2));
            return Encoding.BigEndianUnicode.GetString(bytes);
        }

        private static byte[] GetInvertBytes(string source)
        {
            byte[] result = GetBytes(source);
            Array.Reverse(result);
            return result;
        }

        private static string Decode7bit(string source, int length)
        {
            // The octets are reversed so that the first septet ends up at the right end of the bit
            // string; the septets are then read from the right, 7 bits at a time.
            byte[] bytes = GetInvertBytes(source);
            string result = string.Empty;
            foreach (byte b in bytes)
            {
                result += Convert.ToString(b, 2).PadLeft(8, '0');
            }

            // PadRight keeps the substring in range when fewer bits than length * 7 are present.
            result = result.PadRight(length * 7, '0');
            string finalResult = string.Empty;
            for (int i = 1; i <= length; i++)
            {
                finalResult += GsmAlphabet[Convert.ToByte(result.Substring(result.Length - i * 7, 7), 2)];
            }
            // Each code is a character of the GSM default alphabet (code 0 is '@', not a
            // terminator), and the escape followed by a code one of its extension table.
            for (int i = 0; i < GsmExtension.Length; i++)
            {
                finalResult = finalResult.Replace("\u001B" + GsmAlphabet[GsmExtensionCodes[i]], GsmExtension.Substring(i, 1));
            }
            return finalResult;
        }
        private static string Decode8bit(string source, int length)
        {
            byte[] bytes = GetBytes(source.Substring(0, length * 2));
            return Encoding.UTF8.GetString(bytes);
        }
        #endregion

        #region Свойства Pdu, которые используются при построении Pdu
        /// <summary>     
        /// Приписывается в начало при длинном сообщении
        /// </summary>
        string LongMessageAddHeaderLen = "05";

        /// <summary>     
        /// Количество дополнительного заголовка, в зависимости
        /// шо юзается
        /// </summary>
        int AdditionHeaderCount = 6;

        /// <summary>     
        /// В случае 8битной длины, используется CSM с 2ным смещением
        /// </summary>
        string ConcatShortMessage = "00";

        /// <summary>     
        ///4 -7бит
        ///3 - 8бит и юникод 
        /// </summary>
        string ReferSize = "03";

        /// <summary>     
        /// "80" (для Nokia) или любая шестнадцатеричная цифра, но одна и та же во всех квантированных сообщениях
        /// </summary>
        string ReferNumber = "02";

        /// <summary>     
        /// Количество частей сообщения ХХ (в шестнадцатеричном представлении)
        /// </summary>
        string SmsParts = "02";

        /// <summary>     
        /// Порядковый номер квантированного сообщения ХХ (в шестнадцатеричном представлении)
        /// </summary>
        string NumberOfPart = "01";

        #endregion

        #region Properties

        /// <summary>     
        /// SCA = 00 - поле длины и тип номера SMS-центра отсутствуют
        /// Иначе длина(07) и потом тип номера(91)
        /// </summary>
        string SCA = "00";

        /// <summary>     
        /// Тип номера SMS центра
        /// </summary>
        string FSN = string.Empty;

        /// <summary>     
        /// Type of message, IM Mark or RF Mark
        /// </summary>
        string PDUType = "11";

        /// <summary>     
        /// Message reference
        /// </summary>
        string MR = "00";

        /// <summary>     
        /// Длина телефона
        /// </summary>
        string DA = "0C";

        /// <summary>     
        /// Тип номера получателя
        /// </summary>
        string FPN = "91";

        /// <summary>     
        /// Protocol identifier
        /// </summary>
        string PID = "00";

        /// <summary>     
        /// Data coding
        /// </summary>
        string DCS = "08";

        /// <summary>     
        /// Validity period
        /// </summary>
        string VP = "A7";

        #endregion

        #region Утвеждение и метод сдвига байт с входных данных, приведение к обобщенному виду
        /// <summary>
        /// Количество байт на символ
        /// </summary>
        private int Koef;

        /// <summary>
        /// разрешенное длина
        /// </summary>
        private int MaxLength;

        /// <summary>
        /// Текст сообщения
        /// </summary>
        private string SmsMessagePrivate;

        /// <summary>
        /// Кодировка
        /// </summary>
        private SMSEncoding MessageEncodingPrivate;

        /// <summary>
        /// Длина сообщения в PDU      
        /// </summary>
        private string UDL;

        /// <summary>
        /// СМС центр в сдвигом в байтах
        /// </summary>
        private string SwapSMSCNumber;
        /// <summary>
        /// Телефон к которому вешается сдвиг байт
        /// </summary>
        private string SwapPhoneNumber;

        #endregion
    }
}
