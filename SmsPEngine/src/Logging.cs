/*
 * Appends log lines to a fixed file, to a dated file in a folder, or to both, depending on which
 * targets are enabled. Every write opens the file, appends one line in Windows-1251 and closes it
 * again, under a lock shared by all instances. LogWrite puts the current time before the message
 * and LogWriteNoTime does not; the overload that takes a StatisticType first adds one to that
 * counter in Statistics. A failed write switches its target off and rethrows, so later calls skip
 * that target until it is enabled again.
 */
using System;
using System.IO;
using System.Security.Permissions;
using System.Text;
using SmsP_Engine.Model;

namespace SmsP_Engine
{
    /// <summary>
    /// Класс предназначен для работы с логами
    /// </summary>
    public class Logging
    {
        private bool IsWriteToFilePrivate;
        private string LogFileName = string.Empty;

        private bool _isWriteToFolder;
        private string _templateFileName;

        private string _logPath = string.Empty;

        /// <summary>
        /// The program's timers and its window log at the same time; a file open for one write
        /// refuses another.
        /// </summary>
        private static readonly object FileLock = new object();
        public bool IsWriteToFile
        {
            get { return IsWriteToFilePrivate; }
        }

        public bool IsWriteToFolder
        {
            get { return _isWriteToFolder; }
        }
        public Logging() { }

        /// <summary>
        /// Any mode other than File selects folder logging, and fileName then serves as the name
        /// template.
        /// </summary>
        public Logging(LoggingMode logMode, string fileName, string filePath)
        {
            if (logMode == LoggingMode.File)
            {
                EnableLoggingToFile(fileName);
            }
            else
            {
                EnableLoggingToFolder(filePath, fileName);
            }
        }

        [SecurityPermissionAttribute(SecurityAction.Assert, Unrestricted = true)]
        public void EnableLoggingToFile(string logFileName)
        {
            // Enabling does not open the file; a bad path only shows up on the first write.
            LogFileName = logFileName;
            IsWriteToFilePrivate = true; 
        }

        [SecurityPermissionAttribute(SecurityAction.Assert, Unrestricted = true)]
        public void DisableLoggingToFile()
        {
            IsWriteToFilePrivate = false;
        }

        [SecurityPermissionAttribute(SecurityAction.Assert, Unrestricted = true)]
        public void EnableLoggingToFolder(string logPath, string templateFileName)
        {
            _logPath = logPath;
            _templateFileName = templateFileName;

            _isWriteToFolder = true;
        }

        [SecurityPermissionAttribute(SecurityAction.Assert, Unrestricted = true)]
        public void DisableLoggingToFolder()
        {
            _isWriteToFolder = false;
        }

        [SecurityPermissionAttribute(SecurityAction.Assert, Unrestricted = true)]
        private static void LogToFileWrite(string logFileName, string strWriteToLog)
        {
            lock (FileLock)
            using (var defTextWriter = new StreamWriter(logFileName, true, Encoding.GetEncoding(1251)))
            {
                // Each line is the current time in SmsPCoreConst.StrDateTimeFormat, then two
                // spaces, then the message.
                defTextWriter.WriteLine(DateTime.Now.ToString(SmsPCoreConst.StrDateTimeFormat) + "  " + strWriteToLog);
            }
        }

        public virtual void LogWrite(string strWriteToLog, StatisticType statisticType)
        {
            Statistics.SetEvent(statisticType, 1);
            LogWrite(strWriteToLog);
        }

        [SecurityPermissionAttribute(SecurityAction.Assert, Unrestricted = true)]
        public virtual void LogWrite(string strWriteToLog)
        {
            // The two targets are checked separately, so with both enabled one message is written
            // twice.
            if (IsWriteToFile && !String.IsNullOrEmpty(LogFileName))
            {
                try
                {
                    LogToFileWrite(LogFileName, strWriteToLog);
                }
                catch (Exception)
                {
                    IsWriteToFilePrivate = false;
                    // Rethrowing here means the folder target is not tried for this message.
                    throw;
                }
            }

            if (_isWriteToFolder && !String.IsNullOrEmpty(_logPath) && !String.IsNullOrEmpty(_templateFileName))
            {
                try
                {
                    // The combined path is used as a format string, so a template like log_{0}.txt
                    // gets the current time in SmsPCoreConst.FileNameDateTimeFormat and a new file
                    // starts whenever that text changes. Braces in the path that are not valid
                    // placeholders make Format throw, and that also switches folder logging off.
                    LogToFileWrite(String.Format(Path.Combine(_logPath, _templateFileName), DateTime.Now.ToString(SmsPCoreConst.FileNameDateTimeFormat)),
                        strWriteToLog);
                }
                catch (Exception)
                {
                    _isWriteToFolder = false;
                    throw;
                }
                
            }
        }

        [SecurityPermissionAttribute(SecurityAction.Assert, Unrestricted = true)]
        private static void LogToFileWriteNoTime(string logFileName, string strWriteToLog)
        {
            lock (FileLock)
            using (var defTextWriter = new StreamWriter(logFileName, true, Encoding.GetEncoding(1251)))
            {
                defTextWriter.WriteLine(strWriteToLog);
            }
        }

        [SecurityPermissionAttribute(SecurityAction.Assert, Unrestricted = true)]
        public virtual void LogWriteNoTime(string strWriteToLog)
        {
            if (IsWriteToFile && !String.IsNullOrEmpty(LogFileName))
            {
                try
                {
                    LogToFileWriteNoTime(LogFileName, strWriteToLog);
                }
                catch (Exception)
                {
                    IsWriteToFilePrivate = false;
                    throw;
                }
            }

            if (_isWriteToFolder && !String.IsNullOrEmpty(_logPath) && !String.IsNullOrEmpty(_templateFileName))
            {
                try
                {
                    // This builds the same dated file name as LogWrite, so lines with and without
                    // a time go to the same file.
                    LogToFileWriteNoTime(
                     String.Format(Path.Combine(_logPath, _templateFileName), DateTime.Now.ToString(SmsPCoreConst.FileNameDateTimeFormat)),
                     strWriteToLog);
                }
                catch (Exception)
                {
                    _isWriteToFolder = false;
                    throw;
                }
            }
        }
    }
}
