using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace SxSdkDll
{
    //This strucutre is passed to the DLL to get the info about the ccd chip and camera.
    public struct t_sxccd_params
    {
	    public ushort hfront_porch;       // pixels in front of the line
	    public ushort hback_porch;        // pixels after the line
	    public ushort width;	            // number of imaging pixels along a line
	    public ushort vfront_porch;       // lines before the frame
	    public ushort vback_porch;        // lines after the frame
	    public ushort height;	            // number of imaging lines
	    public float pix_width;           // in microns
	    public float pix_height;          // in microns
        public ushort color_matrix;
	    public byte bits_per_pixel;       // 8 or 16 typically
	    public byte num_serial_ports;     // number of optional serial ports
	    public byte extra_caps;           // from sequ_flags
	    public byte vclk_delay;           // VCLK delays, in system clock periods		
    }

    public class SxSDKAccess
    {
        //  DLL Functions
        [DllImport("SxUsb.dll")]
        public static extern int sxOpen([Out] IntPtr[] sxHandle);
        [DllImport("SxUsb.dll")]
        public static extern int sxClose(IntPtr sxHandle);
        [DllImport("SxUsb.dll")]
        internal static extern uint sxGetFirmwareVersion(IntPtr sxHandle);
        [DllImport("SxUsb.dll")]
        internal static extern short sxGetBuildNumber(IntPtr sxHandle);

        // misc
        [DllImport("SxUsb.dll")]
        internal static extern int sxReset(IntPtr sxHandle);

        [DllImport("SxUsb.dll")]
        internal static extern int sxClearPixels(IntPtr sxHandle, ushort flags, ushort camIndex);
        [DllImport("SxUsb.dll")]
        internal static extern int sxLatchPixels(IntPtr sxHandle, ushort flags, ushort camIndex, ushort xoffset, ushort yoffset,
            ushort width, ushort height, ushort xbin, ushort ybin);
        [DllImport("SxUsb.dll")]
        public static extern int sxExposePixels(IntPtr sxHandle, ushort flags, ushort camIndex, ushort xoffset, ushort yoffset,
           ushort width, ushort height, ushort xbin, ushort ybin, uint msec);
        [DllImport("SxUsb.dll")]
        internal static extern int sxExposePixelsGated(IntPtr sxHandle, ushort flags, ushort camIndex, ushort xoffset, ushort yoffset,
           ushort width, ushort height, ushort xbin, ushort ybin, uint msec);
        [DllImport("SxUsb.dll")]
        internal static extern int sxReadPixels(IntPtr sxHandle, [Out] IntPtr pixels, uint count);

        [DllImport("SxUsb.dll")]
        internal static extern int sxSetShutter(IntPtr sxHandle, ushort state);
        [DllImport("SxUsb.dll")]
        internal static extern uint sxSetTimer(IntPtr sxHandle, uint msec);
        [DllImport("SxUsb.dll")]
        internal static extern uint sxGetTimer(IntPtr sxHandle);
        // returns the info pack
        [DllImport("SxUsb.dll")]
        internal static extern uint sxGetCameraParams(IntPtr sxHandle, ushort camIndex, [Out] IntPtr camInfoPtr);

        // Star2000
        [DllImport("SxUsb.dll")]
        internal static extern uint sxSetStar2000(IntPtr sxHandle, byte star2K);

        // COM port   sxSetSerialPort(HANDLE camHandle, WORD portIndex, WORD property, DWORD value);
        [DllImport("SxUsb.dll")]
        internal static extern uint sxSetSerialPort(IntPtr sxHandle, ushort portIndex, ushort property, uint value);
        // sxGetSerialPort(HANDLE camHandle, WORD portIndex, WORD property);
        [DllImport("SxUsb.dll")]
        internal static extern ushort sxGetSerialPort(IntPtr sxHandle, ushort portIndex, ushort property);
        // sxWriteSerialPort(HANDLE camHandle, WORD portIndex, WORD flush, WORD count, BYTE *data);
        [DllImport("SxUsb.dll")]
        internal static extern uint sxWriteSerialPort(IntPtr sxHandle, ushort portIndex, ushort flush, ushort count, [Out] IntPtr data);
        // sxReadSerialPort(HANDLE camHandle, WORD portIndex, WORD count, BYTE *data)
        [DllImport("SxUsb.dll")]
        internal static extern uint sxReadSerialPort(IntPtr sxHandle, ushort portIndex, ushort count, [Out] IntPtr data);

        [DllImport("SxUsb.dll")]
        internal static extern ushort sxGetCameraModel(IntPtr sxHandle);

        // e2prom
        [DllImport("SxUsb.dll")]
        internal static extern ushort sxReadEEPROM(IntPtr sxHandle, ushort address, ushort count, byte [] data);

        // cooling
        [DllImport("SxUsb.dll")]
        internal static extern ushort sxSetCooler(IntPtr sxHandle, byte status, ushort SetTemp, [Out] IntPtr RetStatus, [Out] IntPtr RetTemp);

    }
}
