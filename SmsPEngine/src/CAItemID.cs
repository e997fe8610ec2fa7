/*
 * Mutable value type of item identifiers; copies share the same abUID array.
 */
using System;

namespace SmsP_Engine
{
    public struct CAItemID
    {
        public Int32 iFolderId;
        public Int32 iTemporaryID;
        public byte[] abUID;
        public Int32 iStatus;
    }
}
