// Stand-in for the phone vendor's PC Connectivity API: device management, listing the one
// phone of Phone.cs.
using System;
using System.Runtime.InteropServices;
using PCCAPIUtils;
using CONAPI_DEVICE = CONADefinitions.CONADefinitions.CONAPI_DEVICE;
using Result = PCCAPIUtils.PCCAPIUtils;

namespace CONADeviceManagement
{
    /// <summary>
    /// Device manager functions.
    /// </summary>
    public static class CONADeviceManagement
    {
        private static int openHandle;

        /// <summary>
        /// Initializes the library.
        /// </summary>
        public static int DMAPI_Initialize(int version, int reserved)
        {
            return 0;
        }

        /// <summary>
        /// Opens the device manager.
        /// </summary>
        public static int CONAOpenDM(ref int hDM)
        {
            openHandle = Phone.NewHandle();
            hDM = openHandle;
            return 0;
        }

        /// <summary>
        /// Refreshes the device list.
        /// </summary>
        public static int CONARefreshDeviceList(int hDM, int options)
        {
            return IsOpen(hDM) ? 0 : Result.InvalidHandle;
        }

        /// <summary>
        /// Number of connected devices.
        /// </summary>
        public static int CONAGetDeviceCount(int hDM, ref int count)
        {
            if (!IsOpen(hDM))
            {
                return Result.InvalidHandle;
            }
            count = Phone.SerialNumber == null ? 0 : 1;
            return 0;
        }

        /// <summary>
        /// Fills the caller's buffer of count devices and sets count to the number filled.
        /// </summary>
        public static int CONAGetDevices(int hDM, ref int count, IntPtr devices)
        {
            if (!IsOpen(hDM))
            {
                return Result.InvalidHandle;
            }
            string serial = Phone.SerialNumber;
            if (serial == null || count < 1)
            {
                count = 0;
                return Result.DeviceNotFound;
            }
            CONAPI_DEVICE device = new CONAPI_DEVICE();
            device.pstrSerialNumber = serial;
            Marshal.StructureToPtr(device, devices, false);
            count = 1;
            return 0;
        }

        /// <summary>
        /// Frees what CONAGetDevices allocated in the buffer.
        /// </summary>
        public static int CONAFreeDeviceStructure(int count, IntPtr devices)
        {
            int size = Marshal.SizeOf(typeof(CONAPI_DEVICE));
            for (int i = 0; i < count; i++)
            {
                Marshal.DestroyStructure(IntPtr.Add(devices, i * size), typeof(CONAPI_DEVICE));
            }
            return 0;
        }

        private static bool IsOpen(int hDM)
        {
            return hDM != 0 && hDM == openHandle;
        }
    }
}
