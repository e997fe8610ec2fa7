// Stand-in for the phone vendor's PC Connectivity API: the structures NokiaSMS.cs marshals
// and the data format helper. String fields are UTF-16 pointers in unmanaged memory.
using System;
using System.Runtime.InteropServices;

namespace CONADefinitions
{
    /// <summary>
    /// Device management definitions.
    /// </summary>
    public static class CONADefinitions
    {
        /// <summary>
        /// A connected device.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CONAPI_DEVICE
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pstrSerialNumber;
        }
    }
}

namespace CAContentAccess
{
    /// <summary>
    /// Item data definitions.
    /// </summary>
    public static class CADataDefinitions
    {
        /// <summary>
        /// An address of a message.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CA_DATA_ADDRESS
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pstrAddress;
        }

        /// <summary>
        /// A date; without biases the fields are UTC.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CA_DATA_DATE
        {
            public int iSize;
            public ushort wYear;
            public byte bMonth;
            public byte bDay;
            public byte bHour;
            public byte bMinute;
            public byte bSecond;
            public int lTimeZoneBias;
            public int lBias;
        }

        /// <summary>
        /// One entry of an address array; each entry starts with a CA_DATA_ADDRESS.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        public struct CA_DATA_ITEM
        {
        }

        /// <summary>
        /// A message.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CA_DATA_MSG
        {
            public int iSize;
            public int iInfoField;
            public int iDataLength;
            public IntPtr pbData;
            public byte bAddressCount;
            public IntPtr pAddress;
            public CA_DATA_DATE messageDate;
        }

        /// <summary>
        /// Data format of an info field (its low byte); 1 is UTF-16 text.
        /// </summary>
        public static int CA_GET_DATA_FORMAT(int iInfoField)
        {
            return iInfoField & 0xFF;
        }
    }

    /// <summary>
    /// Folder and item ID definitions.
    /// </summary>
    public static class DAContentAccessDefinitions
    {
        /// <summary>
        /// A folder.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CA_FOLDER_INFO
        {
            public int iSize;
            public int iFolderId;
        }

        /// <summary>
        /// A list of item IDs: pUIDs points to iUIDCount CA_ITEM_ID entries.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CA_ID_LIST
        {
            public int iSize;
            public int iUIDCount;
            public IntPtr pUIDs;
        }

        /// <summary>
        /// An item ID: pbUid points to iUidLen UID bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CA_ITEM_ID
        {
            public int iSize;
            public int iFolderId;
            public int iTemporaryID;
            public int iStatus;
            public int iUidLen;
            public IntPtr pbUid;
        }
    }
}
