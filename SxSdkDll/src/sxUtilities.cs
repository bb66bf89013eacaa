using System;
using System.Runtime.InteropServices;

namespace SxSdkDll
{
    public class sxUtilities
    {
        public static void resetCamera(IntPtr camHandle)
        {
            SxSDKAccess.sxReset(camHandle);
        }

        //setGuiderPort(IntPtr camHandle, byte portValue)
        public static int setGuiderPort(IntPtr camHandle, byte portValue)
        {
            return (int)SxSDKAccess.sxSetStar2000(camHandle, portValue);
        }
        // openShutter(IntPtr camHandle)
        public static int openShutter(IntPtr camHandle)
        {
            return SxSDKAccess.sxSetShutter(camHandle, 0);
        }
        // closeShutter(IntPtr camHandle)
        public static int closeShutter(IntPtr camHandle)
        {
            return SxSDKAccess.sxSetShutter(camHandle, 1);
        }
        public static int cooler(IntPtr camHandle, bool coolerON, int setPoint, ref bool coolerState, ref int actualTemperature)
        {
            int returnValue = 0;

            // Create the empty variable structures to be filled by the DLL:
            Int16 RetTemperature = new Int16();

            byte cooler_state = 0;
            if (coolerON)
                cooler_state = 1;
            // Get the storage size in bytes the managed structure requires:
            int iLen = Marshal.SizeOf(RetTemperature);

            // Reserve necessary memory space in global heap:
            IntPtr retTemp = Marshal.AllocHGlobal(iLen);

            // Get the storage size in bytes the managed Boolean structure requires:
            int iLen2 = Marshal.SizeOf(cooler_state);

            // Reserve necessary memory space in global heap:
            IntPtr retStatus = Marshal.AllocHGlobal(iLen2);

            try
            {
                returnValue = SxSDKAccess.sxSetCooler(camHandle, cooler_state, (ushort)setPoint, retStatus, retTemp);
                RetTemperature = Marshal.ReadInt16(retTemp);
                cooler_state = Marshal.ReadByte(retStatus, 0);
                if (cooler_state > 0)
                    coolerState = true;
                else
                    coolerState = false;
                actualTemperature = RetTemperature;
            }
            finally
            {
                // Release unmanaged buffer space:
                Marshal.FreeHGlobal(retTemp);
                Marshal.FreeHGlobal(retStatus);
            }

            return returnValue;

        }

        // setTimer(IntPtr camHandle, uint time)
        public static int setTimer(IntPtr camHandle, uint time)
        {
            return (int)SxSDKAccess.sxSetTimer(camHandle, time);

        }

        // getTimer(IntPtr camHandle)
        public static uint getTimer(IntPtr camHandle)
        {
            return SxSDKAccess.sxGetTimer(camHandle);
        }
    }
}
