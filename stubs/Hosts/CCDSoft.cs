/*
 * Stand-in: CCDSoft's COM server (CCDSoftLib.CCDSoftCamera, CCDSoftLib.Image), the classes behind the
 * interfaces that MaxPilote/src/CCDSoftLib declares. One camera object drives the imager
 * (Autoguider = 0) and the autoguider (Autoguider = 1), each with its own settings; TakeImage exposes the
 * synthetic star field of StandIns.StarField and returns when the exposure time has passed; Calibrate
 * computes the calibration vectors as the host would measure them. An Image attaches to the last frame of
 * the imager or of the autoguider, hands its pixels and saves it as FITS. CCDSoftCameraBase is shared with
 * TheSkyX's camera add-on, which answers alike. The members the page never uses are implemented
 * explicitly; their methods throw.
 */
using System;
using System.Threading;
using StandIns;

namespace StandIns
{
    public class CCDSoftCameraBase
    {
        class Chip
        {
            public int Width, Height, BinX = 1, BinY = 1, Subframe, Left, Top, Right, Bottom, Filter, Frame = 1;
            public double ExposureTime = 1;
        }

        readonly Chip[] chips = { new Chip { Width = StarField.ImagerWidth, Height = StarField.ImagerHeight },
                                  new Chip { Width = StarField.GuiderWidth, Height = StarField.GuiderHeight } };
        readonly Shot[] active;   // the host's last frame of the imager [0] and of the autoguider [1]

        protected CCDSoftCameraBase(Shot[] active)
        {
            this.active = active;
        }

        Chip C { get { return chips[Autoguider]; } }

        public int Autoguider { get; set; }
        public int BinX { get { return C.BinX; } set { C.BinX = value; } }
        public int BinY { get { return C.BinY; } set { C.BinY = value; } }
        public int Subframe { get { return C.Subframe; } set { C.Subframe = value; } }
        public int SubframeLeft { get { return C.Left; } set { C.Left = value; } }
        public int SubframeTop { get { return C.Top; } set { C.Top = value; } }
        public int SubframeRight { get { return C.Right; } set { C.Right = value; } }
        public int SubframeBottom { get { return C.Bottom; } set { C.Bottom = value; } }
        public double ExposureTime { get { return C.ExposureTime; } set { C.ExposureTime = value; } }
        public int FilterIndexZeroBased { get { return C.Filter; } set { C.Filter = value; } }
        protected int FrameKind { get { return C.Frame; } set { C.Frame = value; } }
        public int WidthInPixels { get { return C.Width / C.BinX; } }
        public int HeightInPixels { get { return C.Height / C.BinY; } }
        public double AutoguiderExposureTime { get; set; }
        public int ReverseX { get; set; }
        public int lAsynchronous { get; set; }

        public int RegulateTemperature { get; set; }
        public double TemperatureSetPoint { get; set; }
        public double Temperature { get { return StarField.Temperature(RegulateTemperature != 0, TemperatureSetPoint); } }
        public double ThermalElectricCoolerPower { get { return StarField.CoolerPower(RegulateTemperature != 0, TemperatureSetPoint); } }
        public int lNumberFilters { get { return StarField.FilterNames.Length; } }
        public int GuideStarX { get; set; }
        public int GuideStarY { get; set; }
        public double GuideErrorX { get; set; }
        public double GuideErrorY { get; set; }

        // TakeImage returns once the exposure is over
        public int IsExposureComplete { get { return 1; } }

        // guiding holds the star where it is: no error
        public void Autoguide()
        {
        }
        public double FocusExposureTime { get; set; }

        public void Connect()
        {
        }

        public void focConnect()
        {
        }

        // the host's focus run ends on the best position
        public void AtFocus()
        {
            Sim.FocuserPosition = Sim.BestFocus;
        }

        public int focPosition()
        {
            return Sim.FocuserPosition;
        }

        // the focus star's half-flux diameter, growing with the distance from the best position
        public double HalfFluxDiameter { get { return 2 + Math.Abs(Sim.FocuserPosition - Sim.BestFocus) / 100.0; } }

        public double CalibrationVectorXPositiveXComponent { get; set; }
        public double CalibrationVectorXPositiveYComponent { get; set; }
        public double CalibrationVectorXNegativeXComponent { get; set; }
        public double CalibrationVectorXNegativeYComponent { get; set; }
        public double CalibrationVectorYPositiveXComponent { get; set; }
        public double CalibrationVectorYPositiveYComponent { get; set; }
        public double CalibrationVectorYNegativeXComponent { get; set; }
        public double CalibrationVectorYNegativeYComponent { get; set; }

        public void TakeImage()
        {
            Chip c = C;
            int l = 0, t = 0, r = c.Width, b = c.Height;
            if (c.Subframe != 0) { l = c.Left; t = c.Top; r = c.Right; b = c.Bottom; }
            // light (1) and flat (4) frames see the sky
            active[Autoguider] = StarField.Expose(Autoguider != 0, c.BinX, c.BinY, l / c.BinX, t / c.BinY, (r - l) / c.BinX, (b - t) / c.BinY,
                                                  c.ExposureTime, c.Filter, c.Frame == 1 || c.Frame == 4);
            Thread.Sleep((int)(c.ExposureTime * 1000));
        }

        // exposures end within TakeImage
        public void Abort()
        {
        }

        // moves at the guide rate along +X, -X (right ascension), +Y, -Y (declination), in pixels per second
        public void Calibrate(int CalibrateAO)
        {
            double v = StarField.GuideSpeed(C.BinX), vx = v * Math.Cos(Sim.Dec * Math.PI / 180);
            CalibrationVectorXPositiveXComponent = vx; CalibrationVectorXPositiveYComponent = 0;
            CalibrationVectorXNegativeXComponent = -vx; CalibrationVectorXNegativeYComponent = 0;
            CalibrationVectorYPositiveXComponent = 0; CalibrationVectorYPositiveYComponent = v;
            CalibrationVectorYNegativeXComponent = 0; CalibrationVectorYNegativeYComponent = -v;
        }
    }
}

namespace CCDSoftLib
{
    public class CCDSoftCamera : CCDSoftCameraBase, ICamera
    {
        internal static readonly Shot[] Active = new Shot[2];

        public CCDSoftCamera() : base(Active)
        {
        }

        public CdImageFrame Frame { get { return (CdImageFrame)FrameKind; } set { FrameKind = (int)value; } }

        string ICamera.this[int lZeroBasedIndex] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
        int ICamera.AutoguiderAggressiveness { get; set; }
        int ICamera.focIsConnected() { throw new NotImplementedException(); }
        void ICamera.focMoveIn(int lSteps) { throw new NotImplementedException(); }
        string ICamera.Status { get; set; }
        double ICamera.MaximumPixel { get; }
    }

    public class Image : IImage
    {
        Shot shot;

        public string Path { get; set; }
        public object DataArray { get { return shot.Pixels; } set { throw new NotImplementedException(); } }
        public int Width { get { return shot.Width; } }
        public int Height { get { return shot.Height; } }

        public void AttachToActiveImager()
        {
            shot = CCDSoftCamera.Active[0];
        }

        public void AttachToActiveAutoguider()
        {
            shot = CCDSoftCamera.Active[1];
        }

        public void Save()
        {
            StarField.Save(shot, Path);
        }

        public void Close()
        {
            shot = null;
        }

        // every format is written as the stand-in's 16-bit FITS
        public void SaveAs(CdSaveAs Type, int Param = 0)
        {
            Save();
        }
        object IImage.this[string Keyword] { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
    }
}
