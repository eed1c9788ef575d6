using System;

using System.Windows.Forms;

namespace TwainLib
{
	// used for setting a condition

	enum TwOn : short
	{
		/// <summary>
		/// Values are fixed by the TWAIN container types and must not be renumbered.
		/// </summary>
		Array  = 3,
		Enum   = 4,
		One    = 5,
		Range  = 6,
		DontCare = -1
	}

	// which DG (data group) will be read from the data source

	[Flags]
	enum TwDG : short
	{
		Control = 1,
		Image   = 2,
		Audio   = 4
	}

	// cap bits
	// 
	// each bit defines logical flow structure

	// (IMG4.0 R2.1.1 - 2.3.1) mandatory capabilities (MSG_ RANGE)

	enum TwCap : short
	{
		XferCount        = 0x0001,	// Number of images to be transferred

		// Image Data Format Capabilities

		ICompression     = 0x0100,	// How image data is compressed
		IPixelType       = 0x0101,	// BW or Gray or RGB
		IUnits           = 0x0102,	// inches or cm

		// Transfer Capabilities

		IXferMech        = 0x0103	// How image is transferes (IMG6.0 p.76)
	}

	/// <summary>
	/// Not = -1 sits apart from the TWAIN-defined values, so it never collides with a real command.
	/// </summary>
	public enum TwainCommand
	{
		Not = -1,
		Null = 0,
		TransferReady = 1,
		CloseRequest = 2,
		CloseOk = 3,
		DeviceEvent = 4,
		Failure = 5
	}



	// The following structures are packed on 2-byte boundaries

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=2)]
	struct TwEvent
	{
		public IntPtr EventPtr;
		public Int16    Message;
	}
  
    
}
