// Stand-in for the phone vendor's PC Connectivity API: the one phone it serves. The phone is
// connected while its inbox folder exists (NOKIA_STUB_INBOX, default "NokiaInbox" in the current
// folder); its serial number is the folder's full path. Each file is one message: the sender,
// the date "yyyy-MM-dd HH:mm:ss" (local time), then the text (UTF-8). UID = file name (UTF-8).
using System;
using System.IO;
using System.Text;

namespace PCCAPIUtils
{
    /// <summary>
    /// The connected phone and its inbox.
    /// </summary>
    internal static class Phone
    {
        public const int InboxFolderId = 1;

        private static int lastHandle;

        /// <summary>
        /// Serial number of the connected phone, null when none is.
        /// </summary>
        public static string SerialNumber
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("NOKIA_STUB_INBOX");
                path = Path.GetFullPath(string.IsNullOrEmpty(path) ? "NokiaInbox" : path);
                return Directory.Exists(path) ? path : null;
            }
        }

        /// <summary>
        /// A new handle.
        /// </summary>
        public static int NewHandle()
        {
            return ++lastHandle;
        }

        /// <summary>
        /// Message files of an inbox, in name order.
        /// </summary>
        public static string[] Files(string inbox)
        {
            string[] files = Directory.GetFiles(inbox);
            Array.Sort(files, StringComparer.Ordinal);
            return files;
        }

        /// <summary>
        /// UID of a message file.
        /// </summary>
        public static byte[] Uid(string file)
        {
            return Encoding.UTF8.GetBytes(Path.GetFileName(file));
        }

        /// <summary>
        /// Message file of a UID.
        /// </summary>
        public static string FileOf(string inbox, byte[] uid)
        {
            return Path.Combine(inbox, Path.GetFileName(Encoding.UTF8.GetString(uid)));
        }
    }
}
