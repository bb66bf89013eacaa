/*
 * Stand-in: the sky that the camera stand-ins (MaxIm DL, CCDSoft, TheSkyX) see, not a host of its own.
 * An exposure renders a synthetic star field around the simulated mount's pointing (Sim.RA/Dec): the
 * stars are drawn from seeds fixed by their place on the sky, so two frames of one field show the same
 * stars, shifted when the mount moves; binning, subframe, time and filter set the frame, the focuser
 * (Sim.FocuserPosition away from Sim.BestFocus) widens the stars. Frames are saved as 16-bit FITS whose
 * header records the centre (RA, DEC in degrees), which the plate-solving stand-ins read back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace StandIns
{
    // One exposure: Pixels[x, y], binned, and what its FITS header records (RA in hours, Dec in degrees).
    public class Shot
    {
        public int[,] Pixels;
        public int Width, Height, BinX, BinY, Filter;
        public double Seconds, RA, Dec;
        public DateTime Start;
    }

    public static class StarField
    {
        // Chips in unbinned pixels; both see the sky at Scale arcsec per unbinned pixel, centred on the pointing.
        public const int ImagerWidth = 1536, ImagerHeight = 1024, GuiderWidth = 640, GuiderHeight = 480;
        const double Scale = 2.0;

        // Flux factor per filter index (L, R, G, B, Ha); the others pass everything.
        static readonly double[] FilterFactor = { 1.0, 0.5, 0.6, 0.4, 0.05 };
        public static readonly string[] FilterNames = { "L", "R", "G", "B", "Ha" };

        // A regulated chip sits at its set point; one left alone at the ambient 20 C.
        public static double Temperature(bool on, double setPoint) { return on ? setPoint : 20; }
        public static short CoolerPower(bool on, double setPoint) { return (short)(on ? Math.Min(100, Math.Max(0, (20 - setPoint) * 2)) : 0); }
        const double Cell = 0.25;          // degrees: the sky is cut in cells of StarsPerCell stars each
        const int StarsPerCell = 40;
        const double Bias = 100, SkyRate = 20, Mag10Rate = 100000; // ADU, ADU/s per pixel, ADU/s of a 10th magnitude star
        const double D2R = Math.PI / 180;
        static readonly Random Noise = new Random();

        public static Shot Expose(bool guider, int binX, int binY, int startX, int startY, int numX, int numY,
                                  double seconds, int filter, bool light)
        {
            Shot s = new Shot { Width = numX, Height = numY, BinX = binX, BinY = binY, Filter = filter, Seconds = seconds,
                                RA = Sim.RA, Dec = Sim.Dec, Start = DateTime.Now };
            double factor = filter >= 0 && filter < FilterFactor.Length ? FilterFactor[filter] : 1.0;
            double[,] flux = new double[numX, numY];
            if (light)
            {
                int w = guider ? GuiderWidth : ImagerWidth, h = guider ? GuiderHeight : ImagerHeight;
                double ra0 = s.RA * 15 * D2R, dec0 = s.Dec * D2R;
                double sigma = 1.2 + Math.Abs(Sim.FocuserPosition - Sim.BestFocus) / 100.0, sx = sigma / binX, sy = sigma / binY;
                int box = (int)Math.Ceiling(4 * Math.Max(sx, sy));
                double r = Math.Sqrt(w * w + h * h) / 2 * Scale / 3600 + Cell;
                for (int b = (int)Math.Floor((s.Dec - r + 90) / Cell); b <= (int)Math.Floor((s.Dec + r + 90) / Cell); b++)
                {
                    if (b < 0 || b >= 180 / Cell) continue;
                    double decLow = b * Cell - 90, sinLow = Math.Sin(decLow * D2R), sinHigh = Math.Sin((decLow + Cell) * D2R);
                    int n = Math.Max(1, (int)(360 * Math.Cos((decLow + Cell / 2) * D2R) / Cell));
                    double cw = 360.0 / n, half = r / Math.Cos(Math.Min(89.9, Math.Abs(decLow) + Cell) * D2R);
                    int k0 = (int)Math.Floor((s.RA * 15 - half) / cw), k1 = (int)Math.Floor((s.RA * 15 + half) / cw);
                    if (k1 - k0 >= n) { k0 = 0; k1 = n - 1; }
                    for (int k = k0; k <= k1; k++)
                    {
                        int kk = (k % n + n) % n;
                        Random cell = new Random(b * 100003 + kk);
                        for (int i = 0; i < StarsPerCell; i++)
                        {
                            // evenly spread over the cell's area, also in the cells around the pole
                            double dec = Math.Asin(sinLow + cell.NextDouble() * (sinHigh - sinLow)), da = (kk + cell.NextDouble()) * cw * D2R - ra0;
                            double mag = 9 + 6 * Math.Sqrt(cell.NextDouble());
                            // gnomonic projection on the chip: north towards row 0, east towards column 0
                            double cosc = Math.Sin(dec0) * Math.Sin(dec) + Math.Cos(dec0) * Math.Cos(dec) * Math.Cos(da);
                            if (cosc <= 0) continue;
                            double xi = Math.Cos(dec) * Math.Sin(da) / cosc;
                            double eta = (Math.Cos(dec0) * Math.Sin(dec) - Math.Sin(dec0) * Math.Cos(dec) * Math.Cos(da)) / cosc;
                            double fx = (w / 2.0 - xi / D2R * 3600 / Scale) / binX - startX - 0.5;
                            double fy = (h / 2.0 - eta / D2R * 3600 / Scale) / binY - startY - 0.5;
                            double peak = seconds * factor * Mag10Rate * Math.Pow(10, -0.4 * (mag - 10)) / (2 * Math.PI * sx * sy);
                            for (int x = Math.Max(0, (int)fx - box); x <= Math.Min(numX - 1, (int)fx + box); x++)
                                for (int y = Math.Max(0, (int)fy - box); y <= Math.Min(numY - 1, (int)fy + box); y++)
                                    flux[x, y] += peak * Math.Exp(-(x - fx) * (x - fx) / (2 * sx * sx) - (y - fy) * (y - fy) / (2 * sy * sy));
                        }
                    }
                }
            }
            double sky = Bias + (light ? seconds * factor * SkyRate * binX * binY : 0);
            s.Pixels = new int[numX, numY];
            for (int x = 0; x < numX; x++)
                for (int y = 0; y < numY; y++)
                    s.Pixels[x, y] = (int)Math.Min(65535, sky + flux[x, y] + Noise.Next(-8, 9));
            return s;
        }

        // Guide rate (half the sidereal rate, 7.5"/s) in guider pixels per second, along declination.
        public static double GuideSpeed(int bin)
        {
            return 7.5 / (Scale * bin);
        }

        public static void Save(Shot s, string path)
        {
            StringBuilder h = new StringBuilder();
            Card(h, "SIMPLE", "T"); Card(h, "BITPIX", 16); Card(h, "NAXIS", 2);
            Card(h, "NAXIS1", s.Width); Card(h, "NAXIS2", s.Height); Card(h, "BZERO", 32768); Card(h, "BSCALE", 1);
            Card(h, "EXPTIME", s.Seconds); Card(h, "XBINNING", s.BinX); Card(h, "YBINNING", s.BinY); Card(h, "FILTER", s.Filter);
            Card(h, "DATE-OBS", "'" + s.Start.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'");
            Card(h, "RA", s.RA * 15); Card(h, "DEC", s.Dec);
            h.Append("END".PadRight(80));
            while (h.Length % 2880 != 0) h.Append(' ');
            byte[] data = new byte[(s.Width * s.Height * 2 + 2879) / 2880 * 2880];
            int k = 0;
            for (int y = 0; y < s.Height; y++)
                for (int x = 0; x < s.Width; x++)
                {
                    int v = s.Pixels[x, y] - 32768;
                    data[k++] = (byte)(v >> 8);
                    data[k++] = (byte)v;
                }
            using (FileStream f = new FileStream(path, FileMode.Create))
            {
                byte[] head = Encoding.ASCII.GetBytes(h.ToString());
                f.Write(head, 0, head.Length);
                f.Write(data, 0, data.Length);
            }
        }

        static void Card(StringBuilder h, string key, object value)
        {
            h.Append(string.Format(CultureInfo.InvariantCulture, "{0,-8}= {1,20}", key, value).PadRight(80));
        }

        // The centre that Save recorded: RA in hours, Dec in degrees.
        public static void ReadCentre(string path, out double ra, out double dec)
        {
            ra = double.NaN; dec = double.NaN;
            using (FileStream f = File.OpenRead(path))
            {
                byte[] card = new byte[80];
                while (f.Read(card, 0, 80) == 80)
                {
                    string c = Encoding.ASCII.GetString(card), key = c.Substring(0, 8).Trim();
                    if (key == "END") break;
                    if (key == "RA") ra = double.Parse(c.Substring(10), CultureInfo.InvariantCulture) / 15;
                    if (key == "DEC") dec = double.Parse(c.Substring(10), CultureInfo.InvariantCulture);
                }
            }
            if (double.IsNaN(ra) || double.IsNaN(dec)) throw new InvalidDataException("No RA/DEC in " + path);
        }
    }
}
