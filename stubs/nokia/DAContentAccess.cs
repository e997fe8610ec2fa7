// Stand-in for the phone vendor's PC Connectivity API: content access to the inbox of the
// phone of Phone.cs (IDs, reading messages into unmanaged memory, deleting by UID).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using PCCAPIUtils;
using CA_DATA_ADDRESS = CAContentAccess.CADataDefinitions.CA_DATA_ADDRESS;
using CA_DATA_ITEM = CAContentAccess.CADataDefinitions.CA_DATA_ITEM;
using CA_DATA_MSG = CAContentAccess.CADataDefinitions.CA_DATA_MSG;
using CA_FOLDER_INFO = CAContentAccess.DAContentAccessDefinitions.CA_FOLDER_INFO;
using CA_ID_LIST = CAContentAccess.DAContentAccessDefinitions.CA_ID_LIST;
using CA_ITEM_ID = CAContentAccess.DAContentAccessDefinitions.CA_ITEM_ID;
using Result = PCCAPIUtils.PCCAPIUtils;

namespace CAContentAccess
{
    /// <summary>
    /// Content access functions.
    /// </summary>
    public static class DAContentAccess
    {
        private const int TextFormat = 1;

        /// <summary>
        /// Inbox folder of each open connection.
        /// </summary>
        private static readonly Dictionary<int, string> connections = new Dictionary<int, string>();

        /// <summary>
        /// Inbox folder and queued deletions of each operation.
        /// </summary>
        private static readonly Dictionary<int, KeyValuePair<string, List<string>>> operations =
            new Dictionary<int, KeyValuePair<string, List<string>>>();

        /// <summary>
        /// Initializes the library.
        /// </summary>
        public static int CAAPI_Initialize(int version, int reserved)
        {
            return 0;
        }

        /// <summary>
        /// Opens a connection to the phone with the given UTF-16 serial number.
        /// </summary>
        public static int DAOpenCA(IntPtr serialNumber, ref int connectionType, int media, ref int hCA)
        {
            string serial = Marshal.PtrToStringUni(serialNumber);
            if (serial.Length == 0)
            {
                return Result.NotInitialized;
            }
            if (serial != Phone.SerialNumber)
            {
                return Result.DeviceNotFound;
            }
            hCA = Phone.NewHandle();
            connections[hCA] = serial;
            return 0;
        }

        /// <summary>
        /// Closes a connection.
        /// </summary>
        public static int DACloseCA(int hCA)
        {
            return connections.Remove(hCA) ? 0 : Result.InvalidHandle;
        }

        /// <summary>
        /// Checks the folder named by the CA_FOLDER_INFO.
        /// </summary>
        public static int CAGetFolderInfo(int hCA, IntPtr folderInfo)
        {
            if (!connections.ContainsKey(hCA))
            {
                return Result.InvalidHandle;
            }
            CA_FOLDER_INFO info = (CA_FOLDER_INFO)Marshal.PtrToStructure(folderInfo, typeof(CA_FOLDER_INFO));
            return info.iFolderId == Phone.InboxFolderId ? 0 : Result.ItemNotFound;
        }

        /// <summary>
        /// Fills the CA_ID_LIST with the IDs of the folder's items.
        /// </summary>
        public static int CAGetIDList(int hCA, int folderId, int options, IntPtr idList)
        {
            string inbox;
            if (!connections.TryGetValue(hCA, out inbox))
            {
                return Result.InvalidHandle;
            }
            if (folderId != Phone.InboxFolderId)
            {
                return Result.ItemNotFound;
            }
            if (!Directory.Exists(inbox))
            {
                return Result.DeviceNotFound;
            }
            string[] files = Phone.Files(inbox);
            int size = Marshal.SizeOf(typeof(CA_ITEM_ID));
            CA_ID_LIST list = (CA_ID_LIST)Marshal.PtrToStructure(idList, typeof(CA_ID_LIST));
            list.iUIDCount = files.Length;
            list.pUIDs = files.Length == 0 ? IntPtr.Zero : Marshal.AllocHGlobal(files.Length * size);
            for (int i = 0; i < files.Length; i++)
            {
                byte[] uid = Phone.Uid(files[i]);
                CA_ITEM_ID item = new CA_ITEM_ID();
                item.iSize = size;
                item.iFolderId = folderId;
                item.iTemporaryID = i + 1;
                item.iUidLen = uid.Length;
                item.pbUid = Marshal.AllocHGlobal(uid.Length);
                Marshal.Copy(uid, 0, item.pbUid, uid.Length);
                Marshal.StructureToPtr(item, IntPtr.Add(list.pUIDs, i * size), false);
            }
            Marshal.StructureToPtr(list, idList, false);
            return files.Length == 0 ? Result.NoItems : 0;
        }

        /// <summary>
        /// Frees what CAGetIDList allocated.
        /// </summary>
        public static int CAFreeIdListStructure(IntPtr idList)
        {
            CA_ID_LIST list = (CA_ID_LIST)Marshal.PtrToStructure(idList, typeof(CA_ID_LIST));
            int size = Marshal.SizeOf(typeof(CA_ITEM_ID));
            for (int i = 0; i < list.iUIDCount; i++)
            {
                CA_ITEM_ID item = (CA_ITEM_ID)Marshal.PtrToStructure(IntPtr.Add(list.pUIDs, i * size), typeof(CA_ITEM_ID));
                Marshal.FreeHGlobal(item.pbUid);
            }
            Marshal.FreeHGlobal(list.pUIDs);
            list.iUIDCount = 0;
            list.pUIDs = IntPtr.Zero;
            Marshal.StructureToPtr(list, idList, false);
            return 0;
        }

        /// <summary>
        /// Begins an operation on a connection.
        /// </summary>
        public static int CABeginOperation(int hCA, int options, ref int hOperation)
        {
            string inbox;
            if (!connections.TryGetValue(hCA, out inbox))
            {
                return Result.InvalidHandle;
            }
            hOperation = Phone.NewHandle();
            operations[hOperation] = new KeyValuePair<string, List<string>>(inbox, new List<string>());
            return 0;
        }

        /// <summary>
        /// Reads the message with the given CA_ITEM_ID into the CA_DATA_MSG.
        /// </summary>
        public static int CAReadItem(int hOperation, IntPtr itemId, int options, int dataType, IntPtr data)
        {
            string file;
            int res = FindItem(hOperation, itemId, out file);
            if (res != 0)
            {
                return res;
            }
            string[] lines = File.ReadAllLines(file, Encoding.UTF8);
            CA_DATA_MSG msg = (CA_DATA_MSG)Marshal.PtrToStructure(data, typeof(CA_DATA_MSG));

            CA_DATA_ADDRESS address = new CA_DATA_ADDRESS();
            address.pstrAddress = lines.Length > 0 ? lines[0].Trim() : "";
            msg.bAddressCount = 1;
            msg.pAddress = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CA_DATA_ITEM)));
            Marshal.StructureToPtr(address, msg.pAddress, false);

            DateTime date;
            if (lines.Length > 1 && DateTime.TryParseExact(lines[1].Trim(), "yyyy-MM-dd HH:mm:ss",
                CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal | DateTimeStyles.AdjustToUniversal, out date))
            {
                msg.messageDate.wYear = (ushort)date.Year;
                msg.messageDate.bMonth = (byte)date.Month;
                msg.messageDate.bDay = (byte)date.Day;
                msg.messageDate.bHour = (byte)date.Hour;
                msg.messageDate.bMinute = (byte)date.Minute;
                msg.messageDate.bSecond = (byte)date.Second;
            }

            string text = lines.Length > 2 ? string.Join("\n", lines, 2, lines.Length - 2) : "";
            msg.iInfoField = TextFormat;
            msg.iDataLength = text.Length * 2;
            msg.pbData = Marshal.StringToHGlobalUni(text);
            Marshal.StructureToPtr(msg, data, false);
            return 0;
        }

        /// <summary>
        /// Frees what CAReadItem allocated in the CA_DATA_MSG.
        /// </summary>
        public static int CAFreeItemData(int hCA, int dataType, IntPtr data)
        {
            if (!connections.ContainsKey(hCA))
            {
                return Result.InvalidHandle;
            }
            CA_DATA_MSG msg = (CA_DATA_MSG)Marshal.PtrToStructure(data, typeof(CA_DATA_MSG));
            int size = Marshal.SizeOf(typeof(CA_DATA_ITEM));
            for (int i = 0; i < msg.bAddressCount; i++)
            {
                Marshal.DestroyStructure(IntPtr.Add(msg.pAddress, i * size), typeof(CA_DATA_ADDRESS));
            }
            Marshal.FreeHGlobal(msg.pAddress);
            Marshal.FreeHGlobal(msg.pbData);
            msg.bAddressCount = 0;
            msg.pAddress = IntPtr.Zero;
            msg.iDataLength = 0;
            msg.pbData = IntPtr.Zero;
            Marshal.StructureToPtr(msg, data, false);
            return 0;
        }

        /// <summary>
        /// Queues the deletion of the item with the given CA_ITEM_ID.
        /// </summary>
        public static int CADeleteItem(int hOperation, IntPtr itemId, int options)
        {
            string file;
            int res = FindItem(hOperation, itemId, out file);
            if (res == 0)
            {
                operations[hOperation].Value.Add(file);
            }
            return res;
        }

        /// <summary>
        /// Carries out the queued deletions.
        /// </summary>
        public static int CACommitOperations(int hOperation, IntPtr results)
        {
            KeyValuePair<string, List<string>> operation;
            if (!operations.TryGetValue(hOperation, out operation))
            {
                return Result.InvalidHandle;
            }
            foreach (string file in operation.Value)
            {
                File.Delete(file);
            }
            operation.Value.Clear();
            return 0;
        }

        /// <summary>
        /// Ends an operation, dropping deletions not committed.
        /// </summary>
        public static int CAEndOperation(int hOperation)
        {
            return operations.Remove(hOperation) ? 0 : Result.InvalidHandle;
        }

        /// <summary>
        /// Message file of a CA_ITEM_ID within an operation.
        /// </summary>
        private static int FindItem(int hOperation, IntPtr itemId, out string file)
        {
            file = null;
            KeyValuePair<string, List<string>> operation;
            if (!operations.TryGetValue(hOperation, out operation))
            {
                return Result.InvalidHandle;
            }
            CA_ITEM_ID item = (CA_ITEM_ID)Marshal.PtrToStructure(itemId, typeof(CA_ITEM_ID));
            byte[] uid = new byte[item.iUidLen];
            if (uid.Length > 0)
            {
                Marshal.Copy(item.pbUid, uid, 0, uid.Length);
            }
            file = Phone.FileOf(operation.Key, uid);
            return File.Exists(file) ? 0 : Result.ItemNotFound;
        }
    }
}
