/*
 * Stand-in: PinPoint's plate solver (PinPoint.Plate). It does not solve: Solve reports the centre that the
 * header of the attached FITS file recorded (the camera stand-ins write it), position angle 0.
 */
using StandIns;

namespace PinPoint
{
    public class Plate
    {
        double ra, dec;

        public double RightAscension { get; set; }
        public double Declination { get; set; }
        public double PositionAngle { get { return 0; } }
        public string CatalogPath { get; set; }
        public double ArcsecPerPixelHoriz { get; set; }
        public double ArcsecPerPixelVert { get; set; }

        public void AttachFITS(string path)
        {
            StarField.ReadCentre(path, out ra, out dec);
        }

        public void Solve()
        {
            RightAscension = ra;
            Declination = dec;
        }

        public void DetachFITS()
        {
        }
    }
}
