/*
 * Stand-in for TheSky6's scripting objects (TheSky6Library): the same telescope, object lookup and
 * sky utilities as TheSkyX's stand-ins (stubs/Hosts/TheSkyX.cs), under TheSky6's names; the
 * utilities return their results as object[].
 */
using StandIns;

namespace TheSky6Library
{
    public class TheSkyRASCOMTele : theskyxLib.sky6RASCOMTele
    {
        public double dRA { get { return dRa; } }
    }

    public class TheSkyRASCOMTheSky : theskyxLib.sky6RASCOMTheSky
    {
    }

    public class ObjectInformation : theskyxLib.sky6ObjectInformation
    {
        public void Property(SkObjectInformationProperty property)
        {
            Property((theskyxLib.Sk6ObjectInformationProperty)(int)property);
        }
    }

    /// <summary>
    /// Empty in this stub, unlike TheSky6's Raven dome object, which has methods for connecting and
    /// for moving the dome and its slit.
    /// </summary>
    public class Raven
    {
    }

    public class Utils
    {
        public object Precess2000ToNow(double ra, double dec)
        {
            Observatory.Precess(ref ra, ref dec, false);
            return new object[] { ra, dec };
        }

        public object ConvertRADecToAzAlt(double ra, double dec)
        {
            double az, alt;
            Observatory.ToAzAlt(ra, dec, Sim.Latitude, Sim.Longitude, System.DateTime.UtcNow, out az, out alt);
            return new object[] { az, alt };
        }

        public object ConvertAzAltToRADec(double az, double alt)
        {
            double ra, dec;
            Observatory.FromAzAlt(az, alt, Sim.Latitude, Sim.Longitude, out ra, out dec);
            return new object[] { ra, dec };
        }

        public object ComputeAngularSeparation(double ra1, double dec1, double ra2, double dec2)
        {
            return new object[] { Observatory.Separation(ra1, dec1, ra2, dec2) };
        }
    }
}
