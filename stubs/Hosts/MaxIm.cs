/*
 * Stand-in: MaxIm DL's COM server (MaxIm.CCDCamera, MaxIm.Application, MaxIm.Document), the classes behind
 * the interfaces that MaxPilote/src/MaxIm/MaxIm_DLL.cs declares. The camera exposes the synthetic star
 * field of StandIns.StarField on its imager (Expose, ImageReady after the exposure time, ImageArray,
 * SaveImage as FITS) and on its guider (GuiderExpose, GuiderArray); GuiderCalibrate computes the speeds
 * and the angle as the host would measure them. The members the page never uses are implemented
 * explicitly; their methods throw.
 */
using System;
using StandIns;

namespace MaxIm
{
    public class CCDCamera : ICCDCamera
    {
        Shot image, guide;
        DateTime ready, guiderEnd;

        public short CameraXSize { get; set; } = StarField.ImagerWidth;
        public short CameraYSize { get; set; } = StarField.ImagerHeight;
        public short MaxBinX { get; set; } = 4;
        public short MaxBinY { get; set; } = 4;
        public short BinX { get; set; } = 1;
        public short BinY { get; set; } = 1;
        public short StartX { get; set; }
        public short StartY { get; set; }
        public short NumX { get; set; } = StarField.ImagerWidth;
        public short NumY { get; set; } = StarField.ImagerHeight;
        public short ExposureTime { get; set; }
        public short Filter { get; set; }
        public short ReadoutMode { get; set; }
        public short Speed { get; set; }
        public bool CoolerOn { get; set; }
        public double TemperatureSetpoint { get; set; }
        public double Temperature { get { return StarField.Temperature(CoolerOn, TemperatureSetpoint); } set { } }
        public short CoolerPower { get { return StarField.CoolerPower(CoolerOn, TemperatureSetpoint); } set { } }
        public bool GuiderCoolerOn { get; set; }
        public double GuiderTemperatureSetpoint { get; set; }
        public double GuiderTemperature { get { return StarField.Temperature(GuiderCoolerOn, GuiderTemperatureSetpoint); } set { } }
        public short GuiderCoolerPower { get { return StarField.CoolerPower(GuiderCoolerOn, GuiderTemperatureSetpoint); } set { } }
        public object FilterNames { get { return StarField.FilterNames; } set { } }
        // the host's camera events; the simulated link never drops, nor does its guide star fade
        public event _CameraEvents_NotifyEventHandler Notify;
        public bool LinkEnabled { get; set; }
        public int EventMask { get; set; }
        public Document Document { get; set; } = new Document();

        public void SetFullFrame()
        {
            StartX = 0; StartY = 0;
            NumX = (short)(CameraXSize / BinX); NumY = (short)(CameraYSize / BinY);
        }

        public bool Expose(double Duration, short Light, object Filter = null)
        {
            // The Filter argument is ignored and the Filter property is used instead. In MaxIm DL
            // the argument, when given, selects the filter for this exposure.
            image = StarField.Expose(false, BinX, BinY, StartX, StartY, NumX, NumY, Duration, this.Filter, Light != 0);
            Document.Shot = image;
            ExposureTime = (short)Duration;
            ready = DateTime.Now.AddSeconds(Duration);
            return true;
        }

        public void AbortExposure()
        {
            image = null;
        }

        public bool ImageReady { get { return image != null && DateTime.Now >= ready; } set { } }
        public object ImageArray { get { return Boxed(image); } set { } }

        public bool SaveImage(object FilePath)
        {
            StarField.Save(image, (string)FilePath);
            return true;
        }

        // guider
        public short GuiderBinning { get; set; } = 1;
        public bool GuiderAutoSelectStar { get; set; }
        public bool MultiStarGuiding { get; set; }
        public float GuiderXSpeed { get; set; }
        public float GuiderYSpeed { get; set; }
        public float GuiderAngle { get; set; }
        public short GuiderXSize { get { return (short)(StarField.GuiderWidth / GuiderBinning); } set { } }
        public short GuiderYSize { get { return (short)(StarField.GuiderHeight / GuiderBinning); } set { } }
        public bool GuiderRunning { get { return DateTime.Now < guiderEnd; } set { } }
        public object GuiderArray { get { return Boxed(guide); } set { } }

        /// <summary>
        /// The position is ignored in this stub. MaxIm DL sets the guide star to the given pixel.
        /// </summary>
        public void GuiderSetStarPosition(short X, short Y)
        {
        }

        // tracking holds the star where it is: no error, until GuiderStop
        public float GuiderXError { get; set; }
        public float GuiderYError { get; set; }

        public bool GuiderTrack(double Duration)
        {
            // Duration is ignored and no guide frames are taken, so GuiderArray keeps the frame of
            // the last GuiderExpose. MaxIm DL keeps exposing for Duration each cycle while
            // tracking.
            guiderEnd = DateTime.MaxValue;
            return true;
        }

        /// <summary>
        /// Nothing moves in this stub. MaxIm DL shifts the guide star's target position by the
        /// given offset.
        /// </summary>
        public bool GuiderMoveStar(double X, double Y)
        {
            return true;
        }

        public bool GuiderExpose(double Duration)
        {
            guide = StarField.Expose(true, GuiderBinning, GuiderBinning, 0, 0, GuiderXSize, GuiderYSize, Duration, 0, true);
            guiderEnd = DateTime.Now.AddSeconds(Duration);
            return true;
        }

        // four moves (+X, -X, +Y, -Y) of Duration each; the guider is aligned on the axes
        public bool GuiderCalibrate(double Duration)
        {
            guiderEnd = DateTime.Now.AddSeconds(4 * Duration);
            GuiderYSpeed = (float)StarField.GuideSpeed(GuiderBinning);
            GuiderXSpeed = (float)(GuiderYSpeed * Math.Cos(Sim.Dec * Math.PI / 180));
            GuiderAngle = 0;
            return true;
        }

        public bool GuiderStop()
        {
            guiderEnd = DateTime.Now;
            return true;
        }

        static object[,] Boxed(Shot s)
        {
            object[,] a = new object[s.Width, s.Height];
            for (int x = 0; x < s.Width; x++)
                for (int y = 0; y < s.Height; y++)
                    a[x, y] = s.Pixels[x, y];
            return a;
        }

        bool ICCDCamera.CanSetTemperature { get; set; }
        bool ICCDCamera.AO7MirrorHome { get; set; }
        bool ICCDCamera.AOMirrorHome { get; set; }
        float ICCDCamera.GuiderAggressivenessX { get; set; }
        float ICCDCamera.GuiderAggressivenessY { get; set; }
        short ICCDCamera.MainCameraID { get; set; }
        bool ICCDCamera.GuiderCanSetTemperature { get; set; }
        object ICCDCamera.ReadoutModes { get; set; }
        object ICCDCamera.Speeds { get; set; }
        bool ICCDCamera.GuiderAutoPierFlip { get; set; }
        bool ICCDCamera.SetFITSKey(object Key, object Value) { throw new NotImplementedException(); }
    }

    public class Document : IDocument
    {
        public string DisplayName { get; set; }
        internal Shot Shot;

        // the stand-in's frames are monochrome already
        public void ConvertToMono()
        {
        }

        // every format is written as the stand-in's 16-bit FITS
        public void SaveFile(object FilePath, ImageFormatType FileFormat, bool AutoStretch, object SizeFormat = null, object CompressionType = null)
        {
            StarField.Save(Shot, (string)FilePath);
        }
    }

    public class Application
    {
        public bool TelescopeConnected { get; set; }
    }
}
