/*
 * Plain data carrier that sxInfo.readInfoPack fills with camera geometry, capability flags, model
 * and firmware details.
 */
namespace SxSdkDll
{
    public class sxInfoPack
    {
        // all packed values needed to create an image
        public int imageWidth;
        public int imageHeight;
        public float pixelWidth;
        public float pixelHeight;
        public int colorMatrix;
        public byte bitsPerPixel;
        public bool hasStar2K;
        public bool hasEEProm;
        public bool hasGuider;
        public bool hasCooler;
        public bool hasShutter;
        public int cameraModel;
        public string cameraName;
        public int blackPixelsAtStart;
        public int blackPixelsAtEnd;
        public int blackLinesAtStart;
        public int blackLinesAtEnd;
        /// <summary>
        /// Upper and lower 16-bit halves of the firmware version word.
        /// </summary>
        public int upperFirmwareVersion;
        public int lowerFirmwareVersion;
        public int buildNumber;
        /// <summary>
        /// Return code of sxGetCameraParams; the other fields are filled whatever its value.
        /// </summary>
        public int result;
    }
}
