/*
 * Stand-in helper (not a host of its own): the sky computations, the mount and the dome that the
 * ASCOM, TheSkyX and TheSky6 stand-ins share. Right ascension in hours, angles in degrees, azimuth
 * from north through east; "now" is the equinox of the date (precession only: no nutation,
 * aberration nor refraction). The mount speaks coordinates of the date and keeps its pointing in
 * Sim.RA/Sim.Dec (J2000); slews and shutter moves last a short time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ASCOM.DeviceInterface;

namespace StandIns
{
    public static class Observatory
    {
        const double Rad = Math.PI / 180;
        static readonly TimeSpan Move = TimeSpan.FromSeconds(2);

        static double Jd(DateTime utc) { return utc.ToOADate() + 2415018.5; }

        static double Hours(double h) { return (h % 24 + 24) % 24; }

        static double Lst(DateTime utc, double longitude)
        {
            return Hours((280.46061837 + 360.98564736629 * (Jd(utc) - 2451545.0) + longitude) / 15);
        }

        // Precession (IAU 1976) from J2000 to the date, or back.
        public static void Precess(ref double ra, ref double dec, bool back)
        {
            double t = (Jd(DateTime.UtcNow) - 2451545.0) / 36525;
            double zeta = (2306.2181 + (0.30188 + 0.017998 * t) * t) * t / 3600 * Rad;
            double z = (2306.2181 + (1.09468 + 0.018203 * t) * t) * t / 3600 * Rad;
            double th = (2004.3109 - (0.42665 + 0.041833 * t) * t) * t / 3600 * Rad;
            if (back)
            {
                double s = zeta; zeta = -z; z = -s; th = -th;
            }
            double a = ra * 15 * Rad + zeta, d = dec * Rad;
            double x = Math.Cos(th) * Math.Cos(d) * Math.Cos(a) - Math.Sin(th) * Math.Sin(d);
            double y = Math.Cos(d) * Math.Sin(a);
            ra = Hours((Math.Atan2(y, x) + z) / Rad / 15);
            dec = Math.Asin(Math.Sin(th) * Math.Cos(d) * Math.Cos(a) + Math.Cos(th) * Math.Sin(d)) / Rad;
        }

        public static void ToAzAlt(double ra, double dec, double latitude, double longitude, DateTime utc, out double az, out double alt)
        {
            double h = (Lst(utc, longitude) - ra) * 15 * Rad, d = dec * Rad, f = latitude * Rad;
            alt = Math.Asin(Math.Sin(f) * Math.Sin(d) + Math.Cos(f) * Math.Cos(d) * Math.Cos(h)) / Rad;
            az = (Math.Atan2(-Math.Sin(h) * Math.Cos(d), Math.Sin(d) * Math.Cos(f) - Math.Cos(d) * Math.Sin(f) * Math.Cos(h)) / Rad + 360) % 360;
        }

        public static void FromAzAlt(double az, double alt, double latitude, double longitude, out double ra, out double dec)
        {
            double a = az * Rad, e = alt * Rad, f = latitude * Rad;
            dec = Math.Asin(Math.Sin(f) * Math.Sin(e) + Math.Cos(f) * Math.Cos(e) * Math.Cos(a)) / Rad;
            double h = Math.Atan2(-Math.Sin(a) * Math.Cos(e), Math.Sin(e) * Math.Cos(f) - Math.Cos(e) * Math.Sin(f) * Math.Cos(a));
            ra = Hours(Lst(DateTime.UtcNow, longitude) - h / Rad / 15);
        }

        public static double Separation(double ra1, double dec1, double ra2, double dec2)
        {
            double c = Math.Sin(dec1 * Rad) * Math.Sin(dec2 * Rad) + Math.Cos(dec1 * Rad) * Math.Cos(dec2 * Rad) * Math.Cos((ra1 - ra2) * 15 * Rad);
            return Math.Acos(Math.Max(-1, Math.Min(1, c))) / Rad;
        }

        // The Sun, coordinates of the date (low precision, about 0.01°).
        static void Sun(DateTime utc, out double ra, out double dec)
        {
            double n = Jd(utc) - 2451545.0;
            double g = (357.528 + 0.9856003 * n) * Rad;
            double l = (280.460 + 0.9856474 * n + 1.915 * Math.Sin(g) + 0.020 * Math.Sin(2 * g)) * Rad;
            double e = (23.439 - 0.0000004 * n) * Rad;
            ra = Hours(Math.Atan2(Math.Cos(e) * Math.Sin(l), Math.Cos(l)) / Rad / 15);
            dec = Math.Asin(Math.Sin(e) * Math.Sin(l)) / Rad;
        }

        // Local time, in hours, when the Sun rises above (dawn) or sets below (dusk) the altitude alt, between today's noon and tomorrow's.
        public static double SunCrossing(double alt, bool rising)
        {
            bool above = true;
            for (int m = 0; m <= 1440; m++)
            {
                DateTime t = DateTime.Today.AddHours(12).AddMinutes(m);
                double ra, dec, az, h;
                Sun(t.ToUniversalTime(), out ra, out dec);
                ToAzAlt(ra, dec, Sim.Latitude, Sim.Longitude, t.ToUniversalTime(), out az, out h);
                if (m > 0 && (h > alt) != above && (h > alt) == rising)
                    return t.TimeOfDay.TotalHours;
                above = h > alt;
            }
            return 0;
        }

        // The objects TheSky's stand-ins know: the Sun, a 2×2 mosaic, then the stars of the program's star.csv and g2v.csv (name;mag;ra;dec, J2000).
        static readonly string[] Mosaic = { "MOSAIC  A1;0;0.6680;41.77", "MOSAIC  A2;0;0.7566;41.77", "MOSAIC  A3;0;0.6680;40.77", "MOSAIC  A4;0;0.7566;40.77" };

        public static void Find(string name, out double ra, out double dec)
        {
            if (name == "Sun")
            {
                Sun(DateTime.UtcNow, out ra, out dec);
                return;
            }
            List<string> lines = new List<string>(Mosaic);
            foreach (string file in new[] { "star.csv", "g2v.csv" })
                if (File.Exists(file))
                    lines.AddRange(File.ReadAllLines(file));
            foreach (string line in lines)
            {
                string[] tab = line.Replace(',', '.').Split(';');
                if (tab.Length > 3 && tab[0] == name)
                {
                    ra = double.Parse(tab[2], CultureInfo.InvariantCulture);
                    dec = double.Parse(tab[3], CultureInfo.InvariantCulture);
                    Precess(ref ra, ref dec, false);
                    Selected = new[] { ra, dec };
                    return;
                }
            }
            throw new ArgumentException("Object not found: " + name);
        }

        // The object that the sky map shows selected: the last one found, in coordinates of the date.
        public static double[] Selected;

        // The mount.
        static DateTime SlewEnd;
        public static bool Tracking = true, Parked, PierWest;

        public static bool Slewing { get { AutoFlip(); return DateTime.UtcNow < SlewEnd; } }

        // A tracking mount flips by itself when its object crosses the meridian: a longer slew that
        // ends on the other side of the pier.
        static void AutoFlip()
        {
            if (!Tracking || Parked || DateTime.UtcNow < SlewEnd) return;
            double ra, dec;
            Now(out ra, out dec);
            bool west = Hours(Lst(DateTime.UtcNow, Sim.Longitude) - ra) > 12;
            if (west == PierWest) return;
            PierWest = west;
            SlewEnd = DateTime.UtcNow + TimeSpan.FromSeconds(6);
        }

        public static void Now(out double ra, out double dec)
        {
            ra = Sim.RA;
            dec = Sim.Dec;
            Precess(ref ra, ref dec, false);
        }

        public static double Azimuth
        {
            get
            {
                double ra, dec, az, alt;
                Now(out ra, out dec);
                ToAzAlt(ra, dec, Sim.Latitude, Sim.Longitude, DateTime.UtcNow, out az, out alt);
                return az;
            }
        }

        public static void Slew(double ra, double dec)
        {
            PierWest = Hours(Lst(DateTime.UtcNow, Sim.Longitude) - ra) > 12;  // east of the meridian: the tube looks east
            Sync(ra, dec);
            SlewEnd = DateTime.UtcNow + Move;
        }

        public static void SlewToAzAlt(double az, double alt)
        {
            double ra, dec;
            FromAzAlt(az, alt, Sim.Latitude, Sim.Longitude, out ra, out dec);
            Slew(ra, dec);
        }

        public static void Sync(double ra, double dec)
        {
            Precess(ref ra, ref dec, true);
            Sim.RA = ra;
            Sim.Dec = dec;
        }

        public static void Abort() { SlewEnd = DateTime.UtcNow; }

        public static void Park()
        {
            Slew(Lst(DateTime.UtcNow, Sim.Longitude), 90);
            Parked = true;
            Tracking = false;
        }

        // The dome: park and home are at azimuth 0 and are reached at once; the shutter takes its time.
        public static double DomeAz;
        public static bool DomeParked;
        static bool ShutterOpen;
        static DateTime ShutterEnd;

        public static ShutterState Shutter
        {
            get
            {
                if (DateTime.UtcNow < ShutterEnd)
                    return ShutterOpen ? ShutterState.shutterOpening : ShutterState.shutterClosing;
                return ShutterOpen ? ShutterState.shutterOpen : ShutterState.shutterClosed;
            }
        }

        public static void MoveShutter(bool open)
        {
            if (open != ShutterOpen)
            {
                ShutterOpen = open;
                ShutterEnd = DateTime.UtcNow + Move;
            }
        }

        public static void ParkDome()
        {
            DomeAz = 0;
            DomeParked = true;
        }
    }
}
