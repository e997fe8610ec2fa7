/*
 * Holds constants for the connectivity API and a sequential date-time struct whose fields are
 * marshaled in the order they are declared.
 */
using System;
using System.Runtime.InteropServices;

namespace PCCSTypeDefinitions
{
	/// <summary>
	/// Type definitions for the PC connectivity API.
	/// </summary>
	class PCCSTypeDefinitions
	{


		public const Int16 API_REGISTER				= 16;
		public const Int16 API_UNREGISTER			= 32; 

		/// <summary>
		/// Each media value is a single bit: 1, 2, 4, 8 and 16.
		/// </summary>
		public const Int16 API_MEDIA_ALL				= 0x0001;
		public const Int16 API_MEDIA_IRDA			= 0x0002;
		public const Int16 API_MEDIA_SERIAL			= 0x0004;
		public const Int16 API_MEDIA_BLUETOOTH		= 0x0008;
		public const Int16 API_MEDIA_USB				= 0x0010;
	
		/// <summary>
		/// The struct has no string fields, so CharSet has no effect on it.
		/// </summary>
		[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode)]
			public struct API_DATE_TIME
		{
			public Int32 iSize; 
			public UInt16 wYear;
			public byte bMonth;
			public byte bDay;
			public byte bHour;
			public byte bMinute;
			public byte bSecond;
			public Int32  lTimeZoneBias;
			public Int32 lBias;	
		}


	}
}
