/*
 * Reads text messages from a connected phone through the CONA device-management and CA
 * content-access native libraries, and deletes them by item ID. The calls build on each other in
 * order. Init opens the device-manager handle. ActivateDevice uses that handle to look up the
 * chosen device's serial number. GetSMSMessages opens or reuses a content-access handle for that
 * serial, walks the folder's ID list and turns each readable item into an Sms. DeleteMsg works on
 * the same content-access handle. Data crosses the native boundary through blocks from
 * Marshal.AllocHGlobal that are freed after use. Native result codes are written to CurrentLog
 * rather than thrown.
 */
namespace NokiaReadSms.Classes
{
    #region Using directives

    using System;
    using System.Runtime.InteropServices;
    using CAContentAccess;
    using SmsP_Engine;
    using CA_DATA_ADDRESS = CAContentAccess.CADataDefinitions.CA_DATA_ADDRESS;
    using CA_DATA_DATE = CAContentAccess.CADataDefinitions.CA_DATA_DATE;
    using CA_DATA_ITEM = CAContentAccess.CADataDefinitions.CA_DATA_ITEM;
    using CA_DATA_MSG = CAContentAccess.CADataDefinitions.CA_DATA_MSG;
    using CA_FOLDER_INFO = CAContentAccess.DAContentAccessDefinitions.CA_FOLDER_INFO;
    using CA_ID_LIST = CAContentAccess.DAContentAccessDefinitions.CA_ID_LIST;
    using CA_ITEM_ID = CAContentAccess.DAContentAccessDefinitions.CA_ITEM_ID;
    using CONAPI_DEVICE = CONADefinitions.CONADefinitions.CONAPI_DEVICE;

    #endregion

    /// <summary>
    /// Class for work with nokia phones.
    /// </summary>
    public class NokiaSMS
    {
        #region Private constants

        /// <summary>
        /// Result code of a successful call.
        /// </summary>
        private const int ErrNone = 0;

        /// <summary>
        /// Result code of DAOpenCA that is not logged as an error.
        /// </summary>
        private const int DeviceNotInitialized = -2146435037;

        /// <summary>
        /// Result code of CAGetIDList that is not logged as an error.
        /// </summary>
        private const int ZeroItems = -2146435035;

        #endregion

        #region Private fields

        /// <summary>
        /// Serial number of the phone.
        /// </summary>
        private string _currentDeviceSerialNumber = "";

        /// <summary>
        /// Device ID handle.
        /// </summary>
        private int m_hDMHandle = 0;

        /// <summary>
        /// SMS handle.
        /// </summary>
        private int m_hSMS = 0;

        /// <summary>
        /// Serial number of the currently connected phone.
        /// </summary>
        private string m_strCurrentSMSSerialNumber = "";

        /// <summary>
        /// Address of the buffer for SMS
        /// </summary>
        private IntPtr m_pSMSBuffer = IntPtr.Zero;

        /// <summary>
        /// Current log object.
        /// </summary>
        private Logging CurrentLog;

        /// <summary>
        /// Message log object.
        /// </summary>
        private Logging MessagesLog;

        #endregion

        #region Public methods

        /// <summary>
        /// Initialize Nokia SMS classes.
        /// </summary>
        public void Init()
        {
            //Initialize the DMAPI Library with current thread
            int nRes = CONADeviceManagement.CONADeviceManagement.DMAPI_Initialize(32, 0);
            //Initialize the CAAPI Library with current thread
            nRes = DAContentAccess.CAAPI_Initialize(30, 0);
            //Connect the Device Manager
            nRes = CONADeviceManagement.CONADeviceManagement.CONAOpenDM(ref m_hDMHandle);
            // The two initialize results are overwritten before anything checks them, so only a
            // failed CONAOpenDM reaches the log; m_hDMHandle is what ActivateDevice tests
            // afterwards.
            if (nRes != ErrNone)
            {
                WriteErrorMessage("CONAOpenDM", nRes);
            }
        }

        /// <summary>
        /// Activate phone with specified device ID.
        /// </summary>
        /// <param name="deviceID">
        /// Device ID.
        /// </param>
        public void ActivateDevice(int deviceID)
        {
            //Close port if needed
            CloseSMSConnection();

            //No Device handle to check -> return
            if (m_hDMHandle == 0)
            {
                // With no device-manager handle there is nothing to query; the SMS connection is
                // already closed above and _currentDeviceSerialNumber keeps its previous value.
                return;
            }

            //Refresh device list
            int nRes = CONADeviceManagement.CONADeviceManagement.CONARefreshDeviceList(m_hDMHandle, 0);
            // A failed refresh is logged but does not stop the count and lookup below.
            if (nRes != ErrNone)
            {
                WriteErrorMessage("CONARefreshDeviceList", nRes);
            }

            //Get the number of devices
            CONAPI_DEVICE[] device;
            int numDevices = 0;
            nRes = CONADeviceManagement.CONADeviceManagement.CONAGetDeviceCount(m_hDMHandle, ref numDevices);
            if (nRes != ErrNone)
            {
                WriteErrorMessage("CONAGetDeviceCount", nRes);
            }

            // Devices are read only when the count call succeeded and reported at least one
            // device; otherwise the stored serial number is left unchanged.
            if ((nRes == ErrNone) && (numDevices > 0))
            {
                device = null;
                device = new CONAPI_DEVICE[numDevices];

                //Get properties of the device
                IntPtr deviceListPtr =
                    Marshal.AllocHGlobal(
                        numDevices * Marshal.SizeOf(typeof (CONAPI_DEVICE)));
                // The block is sized for numDevices structures laid back to back; numDevices is
                // passed by ref, so the call can update it.
                nRes = CONADeviceManagement.CONADeviceManagement.CONAGetDevices(m_hDMHandle, ref numDevices,
                                      deviceListPtr);
                if (nRes != ErrNone)
                {
                    WriteErrorMessage("CONAGetDevices", nRes);
                }
                else
                {
                    // deviceID is a zero-based index into that block: with deviceID 2 the wanted
                    // structure starts 2 * SizeOf(CONAPI_DEVICE) bytes past deviceListPtr. Callers
                    // must pass an index below the device count.
                    long iDeviceListPtr =
                        deviceListPtr.ToInt64() +
                        deviceID*
                        Marshal.SizeOf(typeof (CONAPI_DEVICE));
                    IntPtr currentDevicePointer = new IntPtr(iDeviceListPtr);
                    // Only the selected entry is marshaled into the array; the other elements stay
                    // null.
                    device[deviceID] =
                        (CONAPI_DEVICE)
                        Marshal.PtrToStructure(currentDevicePointer,
                                               typeof (CONAPI_DEVICE));
                    // This serial is what the next GetSMSMessages passes to CheckSMSConnection.
                    _currentDeviceSerialNumber =
                        device[deviceID].pstrSerialNumber;
                    //Free the allocated memory
                    nRes = CONADeviceManagement.CONADeviceManagement.CONAFreeDeviceStructure(numDevices,
                                                   deviceListPtr);
                    if (nRes != ErrNone)
                    {
                        WriteErrorMessage("CONAFreeDeviceStructure", nRes);
                    }
                }
                // Released on both branches; on success this comes after the library's own
                // CONAFreeDeviceStructure call.
                Marshal.FreeHGlobal(deviceListPtr);
            }
            if ((nRes == ErrNone) && (numDevices == 0))
            {
                device = null;
            }
        }

        /// <summary>
        /// Check for SMS connection.
        /// </summary>
        /// <param name="strSerialNumber">
        /// Serial number of the phone.
        /// </param>
        /// <returns>
        /// Success of SMS connection.
        /// </returns>
        private int CheckSMSConnection(string strSerialNumber)
        {
            int nRes = 0;
            // A different serial closes the old handle so the open below targets the new phone;
            // with the same serial an open m_hSMS is reused across calls.
            if (m_strCurrentSMSSerialNumber != strSerialNumber)
            {
                CloseSMSConnection();
                m_strCurrentSMSSerialNumber = strSerialNumber;
            }
            if (m_hSMS == 0)
            {
                // The serial goes to the native side as a UTF-16 string in COM task memory,
                // released at the end of this block whatever the open returned.
                IntPtr szSerial = Marshal.StringToCoTaskMemUni
                    (strSerialNumber);
                int hConnection = 1;
                int nAPIMedia = 4;
                nRes = DAContentAccess.DAOpenCA(szSerial, ref hConnection, nAPIMedia,
                                ref m_hSMS);
                // DeviceNotInitialized is not logged but is still returned; being nonzero, it
                // makes GetSMSMessages skip reading and return an empty collection.
                if ((nRes != ErrNone) &&
                    (nRes != DeviceNotInitialized))
                {
                    WriteErrorMessage("DAOpenCA", nRes);
                }
                Marshal.FreeCoTaskMem(szSerial);
            }
            // Returns 0 when an already open handle was reused without a new open.
            return nRes;
        }

        /// <summary>
        /// Close current SMS connection.
        /// </summary>
        /// <returns>
        /// Success of SMS connection.
        /// </returns>
        private int CloseSMSConnection()
        {
            int nRes = 0;
            // With nothing open this returns 0 without a native call.
            if (m_hSMS != 0)
            {
                nRes = DAContentAccess.DACloseCA(m_hSMS);
                if (nRes != ErrNone)
                {
                    WriteErrorMessage("DACloseCA", nRes);
                }
                // Cleared even when DACloseCA fails, so the next CheckSMSConnection opens a new
                // handle instead of reusing this one.
                m_hSMS = 0;
            }
            return nRes;
        }

        /// <summary>
        /// Enable logging.
        /// </summary>
        /// <param name="currentLog">
        /// Current log object.
        /// </param>
        /// <param name="messageLog">
        /// Message log object.
        /// </param>
        public void EnableLogging(Logging currentLog, Logging messageLog)
        {
            // Either argument may be null; the write helpers check for null before logging.
            CurrentLog = currentLog;
            MessagesLog = messageLog;
        }

        /// <summary>
        /// Disable logging.
        /// </summary>
        public void DisableLogging()
        {
            CurrentLog = null;
            MessagesLog = null;
        }

        /// <summary>
        /// Get SMS messages.
        /// </summary>
        /// <returns>
        /// Collection of SMS messages.
        /// </returns>
        public SmsCollection GetSMSMessages()
        {
            SmsCollection smsList = new SmsCollection();
            // Every step below depends on this check passing; otherwise nothing is read and an
            // empty collection is returned.
            int nRes = CheckSMSConnection(_currentDeviceSerialNumber);
            if (nRes == ErrNone)
            {
                //request for folder
                CA_FOLDER_INFO folderInfo = new CA_FOLDER_INFO();
                folderInfo.iSize = Marshal.SizeOf(folderInfo);
                folderInfo.iFolderId = 1;
                IntPtr folderInfoPointer =
                    Marshal.AllocHGlobal(Marshal.SizeOf(folderInfo));
                Marshal.StructureToPtr(folderInfo, folderInfoPointer, true);
                // The folder data written into folderInfoPointer is not read back; only the
                // iFolderId set above is passed on.
                nRes = DAContentAccess.CAGetFolderInfo(m_hSMS, folderInfoPointer);
                if (nRes != ErrNone)
                {
                    WriteErrorMessage("CABeginOperation", nRes);
                }

                CA_ID_LIST idList = new CA_ID_LIST();
                idList.iSize = Marshal.SizeOf(idList);
                IntPtr idListPtr = Marshal.AllocHGlobal
                    (Marshal.SizeOf(idList));
                Marshal.StructureToPtr(idList, idListPtr, true);
                // idList is copied into unmanaged memory before the call and read back afterwards,
                // so the count and UID pointer come from what CAGetIDList stored there. ZeroItems
                // is not logged.
                nRes = DAContentAccess.CAGetIDList(m_hSMS,
                                   folderInfo.iFolderId,
                                   0, idListPtr);
                if ((nRes != ErrNone) &&
                    (nRes != ZeroItems))
                {
                    WriteErrorMessage("CAGetIDList", nRes);
                }
                idList =
                    (CA_ID_LIST)
                    Marshal.PtrToStructure(idListPtr, typeof (CA_ID_LIST));

                // One operation handle covers every read in the loop and is ended after the loop.
                int hOperation = 0;
                nRes = DAContentAccess.CABeginOperation(m_hSMS, 0,
                                        ref hOperation);
                if (nRes != ErrNone)
                {
                    WriteErrorMessage("CABeginOperation", nRes);
                }
                //Read all SMS messages
                for (int Index = 0; Index < idList.iUIDCount; Index++)
                {
                    // Each ID is marshaled into its own block for CAReadItem; that block is freed
                    // at the end of the iteration or on the failure path.
                    CA_ITEM_ID currentItemUid = GetUidFromBuffer(Index,
                                                                 idList.pUIDs);
                    IntPtr currentItemUidPointer =
                        Marshal.AllocHGlobal(Marshal.SizeOf(currentItemUid));
                    Marshal.StructureToPtr(currentItemUid,
                                           currentItemUidPointer, true);

                    // The message structure starts with null pointers, zero lengths and an
                    // all-zero date before it is copied out for CAReadItem to fill.
                    CA_DATA_MSG msgInfo = new CA_DATA_MSG();
                    msgInfo.iSize = Marshal.SizeOf(msgInfo);
                    msgInfo.bAddressCount = 0;
                    msgInfo.iDataLength = 0;
                    msgInfo.iInfoField = 0;
                    msgInfo.pAddress = IntPtr.Zero;
                    msgInfo.pbData = IntPtr.Zero;

                    GetEmptyPIMDate(ref msgInfo.messageDate);
                    IntPtr pMsgInfo = Marshal.AllocHGlobal(msgInfo.iSize);
                    Marshal.StructureToPtr(msgInfo, pMsgInfo, true);
                    nRes = DAContentAccess.CAReadItem(hOperation, currentItemUidPointer,
                                      1,
                                      1,
                                      pMsgInfo);

                    if (nRes == ErrNone)
                    {
                        // Read back so that the counts and pointers set by CAReadItem become
                        // visible.
                        msgInfo =
                            (CA_DATA_MSG)
                            Marshal.PtrToStructure(pMsgInfo,
                                                   typeof (CA_DATA_MSG));
                        Sms sms = new Sms();
                        // The UID bytes are copied into a managed array while the ID list is still
                        // allocated; that list is freed only after the loop.
                        sms.UID = MapUIDToCAItemID(currentItemUid);

                        int j;
                        long iAddressArrayPointer;
                        IntPtr addressPointer;
                        CA_DATA_ADDRESS address;

                        // Address j is read at pAddress + j * SizeOf(CA_DATA_ITEM). Each pass
                        // overwrites SmsPhoneNumber, so the last address wins; with bAddressCount
                        // 0 the number stays unset.
                        for (j = 0; j < msgInfo.bAddressCount; j++)
                        {
                            iAddressArrayPointer =
                                msgInfo.pAddress.ToInt64() +
                                j*
                                Marshal.SizeOf(typeof (CA_DATA_ITEM));
                            addressPointer =
                                new IntPtr(iAddressArrayPointer);
                            address =
                                (CA_DATA_ADDRESS)
                                Marshal.PtrToStructure(addressPointer,
                                                       typeof (
                                                           CA_DATA_ADDRESS));
                            sms.SmsPhoneNumber = address.pstrAddress;
                        }

                        // Text is taken only when there is data and the format field equals 1.
                        // pbData is then read as UTF-16, so the character count is half the byte
                        // length: 10 bytes give 5 characters. Any other format leaves InMessage
                        // unset.
                        if ((msgInfo.iDataLength > 0) &&
                            (CADataDefinitions.CA_GET_DATA_FORMAT(msgInfo.iInfoField) ==
                             1))
                        {
                            if (!IntPtr.Zero.Equals(msgInfo.pbData))
                            {
                                sms.InMessage =
                                    Marshal.PtrToStringUni(msgInfo.pbData,
                                                           msgInfo.
                                                               iDataLength/2);
                            }
                        }

                        DateTime date = new DateTime();
                        date = ConvertPIMDataDate(msgInfo.messageDate);
                        // ConvertPIMDataDate returns the default DateTime for an empty date, which
                        // is used here to mean no date; CreateDate then keeps its Sms default.
                        if (!date.Equals(new DateTime()))
                        {
                            sms.CreateDate = date;
                        }

                        sms.IsNokiaSms = true;
                        smsList.Add(sms);
                    }
                    else
                    {
                        // The break skips the remaining items. Messages already read stay in
                        // smsList, and the cleanup after the loop still runs.
                        WriteErrorMessage("CAReadItem", nRes);
                        // The first failed read ends the loop, so its unmanaged blocks are freed
                        // here.
                        Marshal.FreeHGlobal(pMsgInfo);
                        Marshal.FreeHGlobal(currentItemUidPointer);
                        break;
                    }
                    // Runs only after the address and text have been copied into sms; the pMsgInfo
                    // block itself is freed right after.
                    nRes = DAContentAccess.CAFreeItemData(m_hSMS, 1, pMsgInfo);
                    if (nRes != ErrNone)
                    {
                        WriteErrorMessage("DAFreeItemData", nRes);
                    }
                    Marshal.FreeHGlobal(pMsgInfo);

                    Marshal.FreeHGlobal(currentItemUidPointer);
                }

                // Ending the operation, freeing the ID list and freeing both blocks also run when
                // the list held no items.
                nRes = DAContentAccess.CAEndOperation(hOperation);
                if (nRes != ErrNone)
                {
                    WriteErrorMessage("CAEndOperation", nRes);
                }
                nRes = DAContentAccess.CAFreeIdListStructure(idListPtr);
                if (nRes != ErrNone)
                {
                    WriteErrorMessage("CAFreeIdListStructure", nRes);
                }
                Marshal.FreeHGlobal(idListPtr);
                Marshal.FreeHGlobal(folderInfoPointer);
            }
            return smsList;
        }

        /// <summary>
        /// Delete message.
        /// </summary>
        /// <param name="cAItemID">
        /// Message ID.
        /// </param>
        public void DeleteMsg(CAItemID cAItemID)
        {
            int nRes;
            int hOperation = 0;
            // Uses the m_hSMS left open by GetSMSMessages and does not call CheckSMSConnection, so
            // it depends on an earlier successful read. Each step runs whatever the previous one
            // returned; failures are only logged.
            nRes = DAContentAccess.CABeginOperation(m_hSMS, 0, ref hOperation);
            if (nRes != ErrNone)
            {
                WriteErrorMessage("CABeginOperation", nRes);
            }

            CA_ITEM_ID uid = new CA_ITEM_ID();
            IntPtr uidPtr = IntPtr.Zero;
            // uid.pbUid is a new unmanaged copy of the ID bytes, which this method frees after the
            // delete.
            uid = MapCAItemIDToUID(cAItemID);

            uid.iSize = Marshal.SizeOf(uid);
            uidPtr = Marshal.AllocHGlobal(Marshal.SizeOf(uid));
            Marshal.StructureToPtr(uid, uidPtr, true);
            nRes = DAContentAccess.CADeleteItem(hOperation, uidPtr, 0);
            if (nRes != ErrNone)
            {
                WriteErrorMessage("DADeleteItem", nRes);
            }
            // The structure block and the UID bytes that MapCAItemIDToUID allocated at uid.pbUid
            // are freed here.
            Marshal.FreeHGlobal(uidPtr);
            Marshal.FreeHGlobal(uid.pbUid);

            nRes = DAContentAccess.CACommitOperations(hOperation, IntPtr.Zero);
            if (nRes != ErrNone)
            {
                WriteErrorMessage("CACommitOperations", nRes);
            }
            nRes = DAContentAccess.CAEndOperation(hOperation);
            if (nRes != ErrNone)
            {
                WriteErrorMessage("CAEndOperation", nRes);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Write error message to the log file.
        /// </summary>
        /// <param name="strError">
        /// String for errors.
        /// </param>
        /// <param name="errorCode">
        /// Error code.
        /// </param>
        private void WriteErrorMessage(string strError, int errorCode)
        {
            // The formatted text goes through WriteToCurrentLog, so it is dropped while logging is
            // disabled.
            WriteToCurrentLog
                (PCCAPIUtils.PCCAPIUtils.GenerateErrorMessage(strError,
                                                              errorCode));
        }

        /// <summary>
        /// Write to the current log file.
        /// </summary>
        /// <param name="message">
        /// Message string.
        /// </param>
        private void WriteToCurrentLog(string message)
        {
            if (CurrentLog != null)
            {
                CurrentLog.LogWrite(message);
            }
        }

        /// <summary>
        /// Write to the message log file.
        /// </summary>
        /// <param name="message">
        /// Message string.
        /// </param>
        private void WriteToMessageLog(string message)
        {
            if (MessagesLog != null)
            {
                // Uses LogWriteNoTime, while the current log is written with LogWrite.
                MessagesLog.LogWriteNoTime(message);
            }
        }

        /// <summary>
        /// Map CAItemID to nokia UID structure.
        /// </summary>
        /// <param name="caID">
        /// CAItemID to map.
        /// </param>
        /// <returns>
        /// Mapped structure.
        /// </returns>
        private CA_ITEM_ID MapCAItemIDToUID(CAItemID caID)
        {
            CA_ITEM_ID uid = new CA_ITEM_ID();

            uid.iSize = Marshal.SizeOf(typeof (CA_ITEM_ID));
            uid.iFolderId = caID.iFolderId;
            uid.iTemporaryID = caID.iTemporaryID;
            uid.iStatus = caID.iStatus;

            if (caID.abUID == null)
            {
                uid.iUidLen = 0;
                uid.pbUid = IntPtr.Zero;
            }
            else
            {
                // The length comes from the array bounds: a zero-based 8-byte array gives 7 - 0 +
                // 1 = 8. The caller owns pbUid and must free it with FreeHGlobal, as DeleteMsg
                // does.
                int size = caID.abUID.GetUpperBound(0) -
                           caID.abUID.GetLowerBound(0) + 1;
                uid.iUidLen = size;
                uid.pbUid = Marshal.AllocHGlobal(size);
                Marshal.Copy(caID.abUID, 0, uid.pbUid, size);
            }
            return uid;
        }

        /// <summary>
        /// Map nokia UID structure to CAItemID.
        /// </summary>
        /// <param name="UID">
        /// Structure to map.
        /// </param>
        /// <returns>
        /// Mapped structure.
        /// </returns>
        private CAItemID MapUIDToCAItemID(CA_ITEM_ID UID)
        {
            CAItemID caID = new CAItemID();
            caID.iFolderId = UID.iFolderId;
            caID.iTemporaryID = UID.iTemporaryID;
            caID.iStatus = UID.iStatus;
            // A zero length maps to a null abUID, and MapCAItemIDToUID maps a null abUID back to
            // length 0 and a null pointer, so the two methods round-trip.
            if (UID.iUidLen > 0)
            {
                caID.abUID = new byte[UID.iUidLen];
                Marshal.Copy(UID.pbUid, caID.abUID, 0, UID.iUidLen);
            }
            else
            {
                caID.abUID = null;
            }
            return caID;
        }

        /// <summary>
        /// Convert nokia PIMDate to DateTime structure.
        /// </summary>
        /// <param name="pimDate">
        /// Structure containing date in nokia format.
        /// </param>
        /// <returns>
        /// The result.
        /// </returns>
        private DateTime ConvertPIMDataDate(CA_DATA_DATE pimDate)
        {
            // The default DateTime returned here is the value GetSMSMessages treats as no date.
            if (IsEmptyPIMDate(pimDate))
            {
                return new DateTime();
            }

            // The fields are taken as UTC. A partly filled date, such as month 0 with a nonzero
            // day, makes the DateTime constructor throw ArgumentOutOfRangeException.
            DateTime dateTime = new DateTime(Convert.ToInt32(pimDate.wYear),
                                             pimDate.bMonth,
                                             pimDate.bDay, pimDate.bHour,
                                             pimDate.bMinute,
                                             pimDate.bSecond,
                                             DateTimeKind.Utc);

            // When either bias is nonzero, both are added as minutes and Kind stays Utc: 12:00
            // with lTimeZoneBias 120 and lBias 0 becomes 14:00. Otherwise the UTC value is
            // converted to the machine's local time.
            if ((pimDate.lBias != 0) || (pimDate.lTimeZoneBias != 0))
            {
                dateTime = dateTime.AddMinutes(pimDate.lTimeZoneBias);
                dateTime = dateTime.AddMinutes(pimDate.lBias);
            }
            else
            {
                dateTime = dateTime.ToLocalTime();
            }
            return dateTime;
        }

        /// <summary>
        /// Determine if date is empty.
        /// </summary>
        /// <param name="pimDate">
        /// Date to check.
        /// </param>
        /// <returns>
        /// true, if the date is empty.
        /// </returns>
        private bool IsEmptyPIMDate(CA_DATA_DATE pimDate)
        {
            // iSize is not part of the test, so a structure whose only nonzero field is iSize
            // still counts as empty.
            if ((pimDate.bDay == 0) && (pimDate.lTimeZoneBias == 0) &&
                (pimDate.bHour == 0) && (pimDate.bMinute == 0) &&
                (pimDate.bMonth == 0) && (pimDate.bSecond == 0) &&
                (pimDate.lBias == 0) && (pimDate.wYear == 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Get UID from buffer.
        /// </summary>
        /// <param name="iIndex">
        /// Index of the UID.
        /// </param>
        /// <param name="pUIds">
        /// Pointer to the buffer with UID.
        /// </param>
        /// <returns>
        /// UID structure.
        /// </returns>
        private CA_ITEM_ID GetUidFromBuffer(int iIndex, IntPtr pUIds)
        {
            // Entries are packed back to back: index 3 reads at pUIDs + 3 * SizeOf(CA_ITEM_ID).
            // The buffer belongs to the ID list and is valid until CAFreeIdListStructure.
            long iUids = pUIds.ToInt64() +
                            iIndex*
                            Marshal.SizeOf(typeof(CA_ITEM_ID));
            IntPtr pCurUID = new IntPtr(iUids);
            return (CA_ITEM_ID)
                Marshal.PtrToStructure(pCurUID, typeof(CA_ITEM_ID));
        }

        /// <summary>
        /// Get empty PIM date.
        /// </summary>
        /// <param name="pimDate">
        /// Date structure in nokia format.
        /// </param>
        private void GetEmptyPIMDate(ref CA_DATA_DATE pimDate)
        {
            // Zeroing before the read means a date the read leaves unfilled stays all zero and
            // counts as empty in IsEmptyPIMDate.
            pimDate.iSize = Marshal.SizeOf(pimDate);
            pimDate.bDay = 0;
            pimDate.lBias = 0;
            pimDate.bHour = 0;
            pimDate.bMinute = 0;
            pimDate.bMonth = 0;
            pimDate.bSecond = 0;
            pimDate.lTimeZoneBias = 0;
            pimDate.wYear = 0;
        }

        #endregion
    }
}
