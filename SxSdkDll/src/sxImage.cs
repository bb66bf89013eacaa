using System;
using System.Runtime.InteropServices;

namespace SxSdkDll
{
    public class sxImage
    {
        // try to keep use of pointers out of the production code
        public static int getPixels(IntPtr camHandle, int numberOfPixels, ref short [] pixelBuffer)
        {
            int returnValue = 0;
            int structSize = Marshal.SizeOf(pixelBuffer[0]) * numberOfPixels;
            // Reserve necessary memory space in global heap:
            IntPtr iptrStruct = Marshal.AllocHGlobal(structSize);

            try
            {
                // Transfer the Struct to the previously allocated unmanaged buffer:
                returnValue = SxSDKAccess.sxReadPixels(camHandle, iptrStruct, (uint)numberOfPixels);

                // Now cast the pointer containing the struct back into a managed structure:
                Marshal.Copy(iptrStruct, pixelBuffer, 0, numberOfPixels);
           }
            finally
            {
                // Release unmanaged buffer space:
                Marshal.FreeHGlobal(iptrStruct);
            }

            return returnValue;
        }

        public static int makeImage(sxExposurePack exposureInfo, ref short [] pixelBuffer)
        {
            // at the end pixelBuffer will have a complete image
            
            int numberOfPixels = 0;
            int returnValue = 0;

            numberOfPixels = (exposureInfo.imageWidth / exposureInfo.xBin) * (exposureInfo.imageHeight / exposureInfo.yBin);

            returnValue = SxSDKAccess.sxClearPixels(exposureInfo.camHandle, 0, (ushort)(exposureInfo.useGuider ? 1 : 0));

            returnValue = SxSDKAccess.sxExposePixels(exposureInfo.camHandle, exposureInfo.flags,
                (ushort)(exposureInfo.useGuider ? 1 : 0), exposureInfo.xOffset, exposureInfo.yOffset, exposureInfo.imageWidth, exposureInfo.imageHeight,
                exposureInfo.xBin, exposureInfo.yBin, exposureInfo.exposureTime);

            int structSize = Marshal.SizeOf(pixelBuffer[0]) * numberOfPixels;
            // Reserve necessary memory space in global heap:
            IntPtr iptrStruct = Marshal.AllocHGlobal(structSize);

            try
            {
                // Transfer the Struct to the previously allocated unmanaged buffer:
                returnValue = SxSDKAccess.sxReadPixels(exposureInfo.camHandle, iptrStruct, (uint)numberOfPixels);

                // Now cast the pointer containing the struct back into a managed structure:
                Marshal.Copy(iptrStruct, pixelBuffer, 0, numberOfPixels);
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
