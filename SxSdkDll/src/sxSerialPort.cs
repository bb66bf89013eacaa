using System;
using System.Runtime.InteropServices;

namespace SxSdkDll
{
    public class sxSerialPort
    {
        public static UInt32 receiveSerialData(IntPtr camHandle, int camIndex, ushort portIndex, ushort numberOfChars, ref byte[] serialBuffer)
        {
            uint returnValue = 0;

            int structSize = Marshal.SizeOf(serialBuffer[0]) * serialBuffer.Length;
            // Reserve necessary memory space in global heap:
            IntPtr iptrStruct = Marshal.AllocHGlobal(structSize);

            try
            {
                // Transfer the Struct to the previously allocated unmanaged buffer:
                returnValue = SxSDKAccess.sxReadSerialPort(camHandle, portIndex, numberOfChars, iptrStruct);

                // Now cast the pointer containing the struct back into a managed structure:
                Marshal.Copy(iptrStruct, serialBuffer, 0, serialBuffer.Length);
            }
            finally
            {
                // Release unmanaged buffer space:
                Marshal.FreeHGlobal(iptrStruct);
            }

            return returnValue;
        }
        public static UInt32 sendSerialData(IntPtr camHandle, int camIndex, ushort portIndex, ushort flush, ushort numberOfChars, ref byte[] sendBuffer)
        {
            uint returnValue = 0;

            int structSize = Marshal.SizeOf(sendBuffer[0]) * sendBuffer.Length;
            // Reserve necessary memory space in global heap:
            IntPtr iptrStruct = Marshal.AllocHGlobal(structSize);

            try
            {
                // Transfer the struct to an IntPtr
                Marshal.Copy(sendBuffer, 0, iptrStruct, (int)numberOfChars);


                // Now transfer the data to the Camera:
                returnValue = SxSDKAccess.sxWriteSerialPort(camHandle, portIndex, flush, numberOfChars, iptrStruct);
            }
            finally
            {
                // Release unmanaged buffer space:
                Marshal.FreeHGlobal(iptrStruct);
            }


            return returnValue;
        }
    }
}
