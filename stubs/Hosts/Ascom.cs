/*
 * Stand-in for the ASCOM Platform (ASCOM.DriverAccess, ASCOM.Utilities, ASCOM.DeviceInterface,
 * ASCOM.Astrometry.Transform): the drivers of one simulated observatory (mount, dome, rotator,
 * safety monitor), the Chooser that names them, and Transform, which computes for its site and the
 * current clock. The mount and dome are StandIns.Observatory's; the safety monitor reads the weather
 * (StandIns.Weather).
 */
using System;
using StandIns;

namespace ASCOM.DeviceInterface
{
    public enum ShutterState { shutterOpen = 0, shutterClosed = 1, shutterOpening = 2, shutterClosing = 3, shutterError = 4 }

    public enum PierSide { pierEast = 0, pierWest = 1 }
}

namespace ASCOM.Utilities
{
    // Chooses the simulated device of the type asked for.
    public class Chooser
    {
        public string DeviceType { get; set; }

        public string Choose(string current) { return "Simulator." + DeviceType; }

        public void Dispose() { }
    }
}

namespace ASCOM.DriverAccess
{
    using ASCOM.DeviceInterface;

    // Accepts only the id that the Chooser gives for its device type.
    public class AscomDriver
    {
        public AscomDriver(string id)
        {
            if (id != "Simulator." + GetType().Name)
                throw new ArgumentException("No ASCOM driver " + id);
        }

        public bool Connected { get; set; }

        public void Dispose() { }
    }

    public class Telescope : AscomDriver
    {
        public Telescope(string id) : base(id) { }

        public double SiteLatitude { get { return Sim.Latitude; } }
        public double SiteLongitude { get { return Sim.Longitude; } }
        public double SiteElevation { get { return Sim.Elevation; } }

        public double RightAscension { get { double ra, dec; Observatory.Now(out ra, out dec); return ra; } }
        public double Declination { get { double ra, dec; Observatory.Now(out ra, out dec); return dec; } }
        public double Azimuth { get { return Observatory.Azimuth; } }
        public PierSide SideOfPier { get { return Observatory.PierWest ? PierSide.pierWest : PierSide.pierEast; } }

        public bool Slewing { get { return Observatory.Slewing; } }
        public void SlewToCoordinates(double ra, double dec) { Observatory.Slew(ra, dec); }
        public void SyncToCoordinates(double ra, double dec) { Observatory.Sync(ra, dec); }
        public void AbortSlew() { Observatory.Abort(); }

        public bool Tracking { get { return Observatory.Tracking; } set { Observatory.Tracking = value; } }

        public bool CanPark { get { return true; } }
        public bool AtPark { get { return Observatory.Parked && !Observatory.Slewing; } }
        public void Park() { Observatory.Park(); }
        public void Unpark() { Observatory.Parked = false; }
    }

    public class Dome : AscomDriver
    {
        public Dome(string id) : base(id) { }

        // Slaved, the dome turns with the mount.
        public bool Slaved { get; set; }
        public double Azimuth { get { return Slaved ? Observatory.Azimuth : Observatory.DomeAz; } }
        public void SyncToAzimuth(double az) { Observatory.DomeAz = az; }
        public void AbortSlew() { }

        public ShutterState ShutterStatus { get { return Observatory.Shutter; } }
        public void OpenShutter() { Observatory.MoveShutter(true); }
        public void CloseShutter() { Observatory.MoveShutter(false); }

        public bool CanPark { get { return true; } }
        public void Park() { Observatory.ParkDome(); }
        public bool CanFindHome { get { return true; } }
        public void FindHome() { Observatory.DomeAz = 0; }
    }

    public class Rotator : AscomDriver
    {
        public Rotator(string id) : base(id) { }
    }

    public class SafetyMonitor : AscomDriver
    {
        public SafetyMonitor(string id) : base(id) { }

        public bool IsSafe { get { return Weather.Safe; } }
    }
}

namespace ASCOM.Astrometry.Transform
{
    // Set the site, then one position (J2000, of the date, or horizontal), Refresh, read the others.
    public class Transform
    {
        public double SiteLatitude, SiteLongitude, SiteElevation;
        public double RATopocentric, DECTopocentric, AzimuthTopocentric, ElevationTopocentric;
        double a, b;
        int given;  // 0 J2000, 1 of the date, 2 horizontal

        public void SetJ2000(double ra, double dec) { a = ra; b = dec; given = 0; }
        public void SetTopocentric(double ra, double dec) { a = ra; b = dec; given = 1; }
        public void SetAzimuthElevation(double az, double el) { a = az; b = el; given = 2; }

        public void Refresh()
        {
            double ra = a, dec = b;
            if (given == 0)
                Observatory.Precess(ref ra, ref dec, false);
            if (given == 2)
                Observatory.FromAzAlt(a, b, SiteLatitude, SiteLongitude, out ra, out dec);
            RATopocentric = ra;
            DECTopocentric = dec;
            Observatory.ToAzAlt(ra, dec, SiteLatitude, SiteLongitude, DateTime.UtcNow, out AzimuthTopocentric, out ElevationTopocentric);
        }
    }
}
