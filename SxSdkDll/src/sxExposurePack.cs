/*
 * Holds the settings for one exposure, which sxImage.makeImage passes to the DLL to clear, expose
 * and read the chip.
 */
using System;

namespace SxSdkDll
{
    public class sxExposurePack
    {
        public IntPtr camHandle;
        public ushort flags;
        public bool useGuider;
        public bool useGated;
        public ushort xOffset;
        public ushort yOffset;
        public ushort imageWidth;
        public ushort imageHeight;
        public ushort xBin;
        public ushort yBin;
        public uint exposureTime;
    }
}
