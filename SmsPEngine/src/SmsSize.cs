/*
 * Character limits per encoding, for a single message and for each part of a split message.
 */
using System;

namespace SmsP_Engine
    {
    public static class SmsSize
        {
        public const Int32 Single7Bit = 160;
        public const Int32 Single8Bit = 140;
        /// <summary>
        /// 70 two-byte UCS2 characters fill the same 140 bytes as 160 seven-bit ones.
        /// </summary>
        public const Int32 SingleUcs2 = 70;

        public const Int32 Multi7Bit = 150;
        public const Int32 Multi8Bit = 130;
        public const Int32 MultiUcs2 = 65;
        }
    }
