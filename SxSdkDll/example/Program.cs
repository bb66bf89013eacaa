/*
 * Every call goes through the one handle in handles[0]. That handle is opened by sxOpen, read by
 * readInfoPack, used for the exposure and released by sxClose. makeImage writes the frame into the
 * pixel array that this code allocates and passes by ref.
 */
using System;
using SxSdkDll;

namespace SxSdkExample
{
    // Opens the first Starlight Xpress camera, prints what readInfoPack returns, takes one image
    // with makeImage, binned as the first argument asks (1 by default), and prints its size and mean value.
    class Program
    {
        static int Main(string[] args)
        {
            // ushort.Parse throws on a non-numeric or negative first argument, before any camera
            // is opened.
            ushort binning = args.Length > 0 ? ushort.Parse(args[0]) : (ushort)1;
            IntPtr[] handles = new IntPtr[20];
            // sxOpen puts handles into the array, and its result is read as the number of cameras
            // found. Below 1 the program stops with exit code 1.
            if (SxSDKAccess.sxOpen(handles) < 1)
            {
                Console.WriteLine("No camera found");
                return 1;
            }
            IntPtr cam = handles[0];
            sxInfoPack info = sxInfo.readInfoPack(cam);
            Console.WriteLine("Camera: " + info.cameraName + " (model " + info.cameraModel + ")");
            Console.WriteLine("Firmware: " + info.upperFirmwareVersion + "." + info.lowerFirmwareVersion + " build " + info.buildNumber);
            Console.WriteLine("Sensor: " + info.imageWidth + " x " + info.imageHeight + " pixels of " + info.pixelWidth + " x " + info.pixelHeight + " um, " + info.bitsPerPixel + " bits");
            Console.WriteLine("Guider: " + info.hasGuider + ", cooler: " + info.hasCooler + ", shutter: " + info.hasShutter + ", STAR2000: " + info.hasStar2K);

            sxExposurePack exposure = new sxExposurePack();
            exposure.camHandle = cam;
            exposure.imageWidth = (ushort)info.imageWidth;
            exposure.imageHeight = (ushort)info.imageHeight;
            exposure.xBin = binning;
            exposure.yBin = binning;
            exposure.exposureTime = 1000;
            // The buffer holds one short per binned pixel. Integer division drops the edge that
            // does not fill a whole bin: a width of 1000 at binning 3 gives 333 columns.
            short[] pixels = new short[(info.imageWidth / binning) * (info.imageHeight / binning)];
            sxImage.makeImage(exposure, ref pixels);
            double sum = 0;
            foreach (short p in pixels)
                sum += (ushort)p;
            Console.WriteLine("Image: " + exposure.imageWidth / binning + " x " + exposure.imageHeight / binning + ", mean " + (sum / pixels.Length).ToString("0.0"));
            SxSDKAccess.sxClose(cam);
            return 0;
        }
    }
}
