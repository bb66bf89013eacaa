/*
 * Stand-in: the state that the simulated observatory's devices share (not a host of its own).
 * The mount stand-ins (ASCOM Telescope, TheSkyX and TheSky6 telescopes) keep the site and the
 * pointing here; the camera stand-ins read the pointing, the focuser's position and the filter to
 * compute their star field.
 */
namespace StandIns
{
    public static class Sim
    {
        // Site, degrees (east longitude positive) and metres.
        public static double Latitude = 44.0, Longitude = 5.0, Elevation = 500.0;

        // Where the mount points now: right ascension in hours, declination in degrees (J2000).
        public static double RA = 0.0, Dec = 90.0;

        // Focuser position, in steps, and the position where the stars are sharpest.
        public static int FocuserPosition = 5000;
        public static int BestFocus = 5200;
    }
}
