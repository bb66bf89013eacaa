/*
 * Queries a camera through the SxUsb.dll calls and gathers the answers into one sxInfoPack.
 * readInfoPack reads a t_sxccd_params through an unmanaged buffer and copies its geometry fields.
 * It then decodes capability bits from extra_caps and maps the model code to a name. Last, it
 * splits the firmware version and asks for the build number only on firmware that is new enough.
 * Camera index 0 is always queried, and the handle is passed unchanged to every call.
 */
using System;
using System.Runtime.InteropServices;

namespace SxSdkDll
{
    public class sxInfo
    {
        /// <summary>
        /// pack.result holds only the sxGetCameraParams return value; the status of the later calls
        /// is not recorded.
        /// </summary>
        public static sxInfoPack readInfoPack(IntPtr camHandle)
        {
            t_sxccd_params camParams = new t_sxccd_params();

            sxInfoPack pack = new sxInfoPack();

            // Get the storage size in bytes the managed structure requires:
            int iLen = Marshal.SizeOf(camParams);

            // Reserve necessary memory space in global heap:
            IntPtr iptrStruct = Marshal.AllocHGlobal(iLen);

            // The buffer is freed in finally even if a call throws; camParams is copied into
            // managed memory first, so its fields stay valid after the free.
            try
            {
                // Transfer the Struct to the previously allocated unmanaged buffer:
                pack.result = (int)SxSDKAccess.sxGetCameraParams(camHandle, 0, iptrStruct);

                // Now cast the pointer containing the struct back into a managed structure:
                camParams = (t_sxccd_params)Marshal.PtrToStructure(iptrStruct, typeof(t_sxccd_params));
            }
            finally
            {
                // Release unmanaged buffer space:
                Marshal.FreeHGlobal(iptrStruct);
            }


            // Porch values are the non-imaging pixels before and after each line, and the lines
            // before and after the frame.
            pack.imageWidth = camParams.width;
            pack.imageHeight = camParams.height;
            pack.pixelHeight = camParams.pix_height;
            pack.pixelWidth = camParams.pix_width;
            pack.colorMatrix = camParams.color_matrix;
            pack.bitsPerPixel = camParams.bits_per_pixel;
            pack.blackPixelsAtStart = camParams.hfront_porch;
            pack.blackPixelsAtEnd = camParams.hback_porch;
            pack.blackLinesAtStart = camParams.vfront_porch;
            pack.blackLinesAtEnd = camParams.vback_porch;

            // get the extra_caps flags
            if ((camParams.extra_caps & 1) > 0)
                pack.hasStar2K = true;
            else
                pack.hasStar2K = false;
            // Each flag comes from one extra_caps bit: 1 Star2000, 4 EEPROM, 8 guider, 16 cooler,
            // 32 shutter; extra_caps 0x18 sets only hasGuider and hasCooler.
            if ((camParams.extra_caps & 4) > 0)
                pack.hasEEProm = true;
            else
                pack.hasEEProm = false;
            if ((camParams.extra_caps & 8) > 0)
                pack.hasGuider = true;
            else
                pack.hasGuider = false;
            if ((camParams.extra_caps & 16) > 0)
                pack.hasCooler = true;
            else
                pack.hasCooler = false;
            if ((camParams.extra_caps & 32) > 0)
                pack.hasShutter = true;
            else
                pack.hasShutter = false;


            // calculate some derived values
            pack.cameraModel = SxSDKAccess.sxGetCameraModel(camHandle);

            // Kept for any model code the switch does not list.
            pack.cameraName = "Unknown";

            switch (pack.cameraModel)
            {
                case 5: pack.cameraName = "H5"; break;
                case 9: pack.cameraName = "H9"; break;
                case 16: pack.cameraName = "H16"; break;
                case 18: pack.cameraName = "H18"; break;
                case 35: pack.cameraName = "H35"; break;
                case 36: pack.cameraName = "H36"; break;
                case 69: pack.cameraName = "MX5"; break;
                case 70: pack.cameraName = "LodeStar"; break;
                case 71: pack.cameraName = "MX7"; break;
                case 73: pack.cameraName = "MX9"; break;
                case 89: pack.cameraName = "M25"; break;
                case 90: pack.cameraName = "M26"; break;
                case 132: pack.cameraName = "MX5C"; break;
                case 199: pack.cameraName = "MX7C"; break;
                case 200: pack.cameraName = "MX8C"; break;
                case 133: pack.cameraName = "H5C"; break;
                case 137: pack.cameraName = "H9C"; break;
            }

            // Stays 0 unless the firmware check below passes.
            pack.buildNumber = 0;
            int fw = (int)SxSDKAccess.sxGetFirmwareVersion(camHandle);
            // Splits the version into its upper and lower 16-bit halves; 0x00010010 gives 1 and
            // 16, which passes the check.
            pack.upperFirmwareVersion = fw >> 16;
            pack.lowerFirmwareVersion = fw & 0x0000FFFF;
            // Any upper value above 1 qualifies, and so does 1 with a lower half of at least 16;
            // 1.15 does not.
            if ((pack.upperFirmwareVersion > 1) || ((pack.upperFirmwareVersion == 1) && (pack.lowerFirmwareVersion >= 16)))
            {
                pack.buildNumber = SxSDKAccess.sxGetBuildNumber(camHandle);
            }

            return pack;
        }
    }
}
