/*
 * Stand-in: TheSkyX's camera add-on and image link (theskyxLib.ccdsoftCamera, ccdsoftImage, ImageLink,
 * ImageLinkResults). The camera answers as CCDSoft's does (StandIns.CCDSoftCameraBase); the image, behind the
 * interface IccdsoftImage that MaxPilote/src/theskyxLib declares, hands its pixels row after row.
 * ImageLink does not solve: it reports the centre that the FITS header recorded. The members the page never
 * uses are implemented explicitly; their methods throw.
 */
using System;
using StandIns;

namespace theskyxLib
{
    public class ccdsoftCamera : CCDSoftCameraBase
    {
        internal static readonly Shot[] Active = new Shot[2];

        public ccdsoftCamera() : base(Active)
        {
        }

        public ccdsoftImageFrame Frame { get { return (ccdsoftImageFrame)FrameKind; } set { FrameKind = (int)value; } }
    }

    public class ccdsoftImage : IccdsoftImage
    {
        Shot shot;

        public string Path { get; set; }
        public int WidthInPixels { get { return shot.Width; } }
        public int HeightInPixels { get { return shot.Height; } }

        public object DataArray
        {
            get
            {
                object[] a = new object[shot.Width * shot.Height];
                for (int y = 0; y < shot.Height; y++)
                    for (int x = 0; x < shot.Width; x++)
                        a[y * shot.Width + x] = shot.Pixels[x, y];
                return a;
            }
            set { throw new NotImplementedException(); }
        }

        public int AttachToActiveImager()
        {
            shot = ccdsoftCamera.Active[0];
            return 0;
        }

        public int AttachToActiveAutoguider()
        {
            shot = ccdsoftCamera.Active[1];
            return 0;
        }

        public int Save()
        {
            StarField.Save(shot, Path);
            return 0;
        }

        public int Close()
        {
            shot = null;
            return 0;
        }

        object IccdsoftImage.FITSKeyword(string p_qsKeyword) { throw new NotImplementedException(); }
        void IccdsoftImage.setFITSKeyword(string p_qsKeyword, object p_Value) { throw new NotImplementedException(); }
        // every format is written as the stand-in's 16-bit FITS
        public int SaveAs(int p_Type, object p_Param = null)
        {
            return Save();
        }
        double IccdsoftImage.averagePixelValue() { throw new NotImplementedException(); }
    }

    public class ImageLink
    {
        public string pathToFITS { get; set; }
        public double scale { get; set; }

        public void execute()
        {
            StarField.ReadCentre(pathToFITS, out ImageLinkResults.RA, out ImageLinkResults.Dec);
        }
    }

    // the results of the last ImageLink.execute: J2000, hours and degrees
    public class ImageLinkResults
    {
        internal static double RA, Dec;

        public double imageCenterRAJ2000 { get { return RA; } }
        public double imageCenterDecJ2000 { get { return Dec; } }
        public double imagePositionAngle { get { return 0; } }
    }
}
