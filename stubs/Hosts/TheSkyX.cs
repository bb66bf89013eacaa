/*
 * Stand-in for TheSkyX's scripting objects (theskyxLib), all but the camera and image link: the
 * telescope and dome of StandIns.Observatory, the sky utilities (computed for the site in StandIns.Sim
 * and the current clock), object lookup (Observatory.Find) and the Sun's twilight times.
 */
using StandIns;
using ASCOM.DeviceInterface;

namespace theskyxLib
{
    public class sky6RASCOMTele
    {
        public int IsConnected;
        public double dAz, dRa, dDec;

        /// <summary>
        /// In this stub, Connect only sets the flag and cannot fail, whereas TheSkyX's Connect
        /// links to the real mount and raises an error when none answers.
        /// </summary>
        public void Connect() { IsConnected = 1; }
        public int IsTracking { get { return Observatory.Tracking ? 1 : 0; } }
        public void GetAzAlt() { dAz = Observatory.Azimuth; }
        public void GetRaDec() { Observatory.Now(out dRa, out dDec); }
        public void SlewToAzAlt(double az, double alt, string name) { Observatory.SlewToAzAlt(az, alt); }
        public void SlewToRaDec(double ra, double dec, string name) { Observatory.Slew(ra, dec); }
        public void Sync(double ra, double dec, string name) { Observatory.Sync(ra, dec); }
        public int IsSlewComplete { get { return Observatory.Slewing ? 0 : 1; } }
        public void Abort() { Observatory.Abort(); }
        public void Park() { Observatory.Park(); }
    }

    public class sky6Dome
    {
        public int IsConnected;
        public double dAz;

        public void Connect() { IsConnected = 1; }
        public void Sync(double az, double el) { Observatory.DomeAz = az; }
        public void GetAzEl() { dAz = Observatory.DomeAz; }
        public void OpenSlit() { Observatory.MoveShutter(true); }
        public void CloseSlit() { Observatory.MoveShutter(false); }
        public int IsOpenComplete { get { return Observatory.Shutter == ShutterState.shutterOpen ? 1 : 0; } }
        public int IsCloseComplete { get { return Observatory.Shutter == ShutterState.shutterClosed ? 1 : 0; } }
        public void Park() { Observatory.ParkDome(); }
        public int IsParkComplete { get { return Observatory.DomeParked ? 1 : 0; } }
        public void Unpark() { Observatory.DomeParked = false; }
        public void FindHome() { Observatory.DomeAz = 0; }
        /// <summary>
        /// Always 1 in this stub, because FindHome moves the dome to azimuth 0 at once; in TheSkyX
        /// homing takes time, and this reads 0 until it ends.
        /// </summary>
        public int IsFindHomeComplete { get { return 1; } }
    }

    /// <summary>
    /// Empty in this stub, unlike TheSkyX's sky6Raven dome object, which has methods of its own.
    /// </summary>
    public class sky6Raven
    {
    }

    public class sky6Utils
    {
        public double dOut0, dOut1;

        public void Precess2000ToNow(double ra, double dec)
        {
            Observatory.Precess(ref ra, ref dec, false);
            dOut0 = ra;
            dOut1 = dec;
        }

        public void ConvertRADecToAzAlt(double ra, double dec) { Observatory.ToAzAlt(ra, dec, Sim.Latitude, Sim.Longitude, System.DateTime.UtcNow, out dOut0, out dOut1); }
        public void ConvertAzAltToRADec(double az, double alt) { Observatory.FromAzAlt(az, alt, Sim.Latitude, Sim.Longitude, out dOut0, out dOut1); }
        public void ComputeAngularSeparation(double ra1, double dec1, double ra2, double dec2) { dOut0 = Observatory.Separation(ra1, dec1, ra2, dec2); }
    }

    // Throws for an object it does not know, as TheSkyX does.
    public class sky6RASCOMTheSky
    {
        public double dObjectRa, dObjectDec;

        public void Connect() { }
        public void Disconnect() { }
        public void GetObjectRaDec(string name) { Observatory.Find(name, out dObjectRa, out dObjectDec); }
    }

    // Knows the Sun's twilights, in local time (hours): START is the dawn, END the dusk; and where the
    // selected object (the last one found) stands now. Throws when nothing is selected.
    public class sky6ObjectInformation
    {
        public object ObjInfoPropOut;

        public void Property(Sk6ObjectInformationProperty property)
        {
            if (property < Sk6ObjectInformationProperty.sk6ObjInfoProp_TWIL_CIVIL_START)
            {
                double az, alt;
                Observatory.ToAzAlt(Observatory.Selected[0], Observatory.Selected[1], Sim.Latitude, Sim.Longitude, System.DateTime.UtcNow, out az, out alt);
                double[] values = { Observatory.Selected[0], Observatory.Selected[1], 0, 0, az, alt };
                ObjInfoPropOut = values[property - Sk6ObjectInformationProperty.sk6ObjInfoProp_RA_NOW];
            }
            else if (property == Sk6ObjectInformationProperty.sk6ObjInfoProp_TWIL_CIVIL_START)
                ObjInfoPropOut = Observatory.SunCrossing(-6, true);
            else
                ObjInfoPropOut = Observatory.SunCrossing(-18, property == Sk6ObjectInformationProperty.sk6ObjInfoProp_TWIL_ASTRON_START);
        }
    }

    public enum Sk6ObjectInformationProperty
    {
        sk6ObjInfoProp_RA_NOW = 54,
        sk6ObjInfoProp_DEC_NOW = 55,
        sk6ObjInfoProp_AZM = 58,
        sk6ObjInfoProp_ALT = 59,
        sk6ObjInfoProp_TWIL_CIVIL_START = 167,
        sk6ObjInfoProp_TWIL_ASTRON_START = 171,
        sk6ObjInfoProp_TWIL_ASTRON_END = 172
    }
}
