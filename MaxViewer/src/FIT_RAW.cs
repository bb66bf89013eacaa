/*
 * The image of the MaxViewer page. Lit_File reads a FITS file (16-bit integers, BZERO and BSCALE
 * applied) into pixelImage[x,y], its header cards into FIT_Header (ended by null, FIT_Header_Flag
 * raised) and the image scale into Echant when the header gives the pixel size and focal length
 * (206 * XPIXSZ / FOCALLEN, arcsec per pixel, as MaxPilote computes it). Before display it subtracts
 * the bias and dark masters named in File_Bias and File_Dark; each master is read once, BiasOK and
 * DarkOK telling it is in memory (the page clears them to have them read again). It then removes
 * hot pixels when HotPixelFilter is on and builds the pictures with the levels of the V_STF preset.
 * Create_Main_Picture draws MainPicture in grey between MinHistoC (black) and MaxHistoC (white),
 * and the histogram in HistoPicture. Any other file is read as a picture through System.Drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace MaxPilote
{
    public class FIT_RAW
    {
        public int[,] pixelImage;
        public Bitmap MainPicture;
        public Bitmap OriginalPicture;
        public Bitmap HistoPicture;
        public string[] FIT_Header;
        public bool FIT_Header_Flag;
        public double Echant = 1;
        public double MinHistoC;
        public double MaxHistoC;
        /// <summary>
        /// Stretch preset: 0 Normal, 1 Med, 2 High. Black is set 2.8 sigma below the median of the
        /// image, white 40, 15 or 5 sigma above it (sigma from the median absolute deviation).
        /// </summary>
        public int V_STF;
        public bool CreateHisto;
        public bool HotPixelFilter;
        public string File_Bias;
        public string File_Dark;
        public bool BiasOK;
        public bool DarkOK;
        private int[,] Bias;
        private int[,] Dark;

        /// <summary>
        /// A file that cannot be read leaves the previous image in place.
        /// </summary>
        public void Lit_File(string path)
        {
            try
            {
                string[] header;
                int[,] pix = Lit_FIT(path, out header);
                if (pix != null)
                {
                    Calibre(pix);
                    pixelImage = pix;
                    if (HotPixelFilter) Kill_Hot_Pixel();
                    double pixel = Carte(header, "XPIXSZ"), focale = Carte(header, "FOCALLEN");
                    Echant = (pixel > 0 && focale > 0) ? 206 * pixel / focale : 1;
                    Create_Main_Picture(true);
                }
                else
                {
                    using (Image image = Image.FromFile(Fichier(path)))
                        MainPicture = new Bitmap(image);
                    OriginalPicture = MainPicture;
                    pixelImage = null;
                    header = new string[1];
                }
                FIT_Header = header;
                FIT_Header_Flag = true;
            }
            catch { }
        }

        /// <summary>
        /// With stf, MinHistoC and MaxHistoC are first set from the V_STF preset; otherwise the
        /// levels in place are used. Then MainPicture (also OriginalPicture, the 1:1 picture) and,
        /// with CreateHisto, HistoPicture are built again from pixelImage.
        /// </summary>
        public void Create_Main_Picture(bool stf)
        {
            int[,] pix = pixelImage;
            if (pix == null) return;
            int w = pix.GetLength(0), h = pix.GetLength(1);
            int[] histo = new int[65536];
            foreach (int v in pix) histo[v]++;

            if (stf)
            {
                long half = (long)w * h / 2, n = 0;
                int median = 0, mad = 0;
                while ((n += histo[median]) <= half) median++;
                for (n = histo[median]; n <= half; mad++)
                {
                    if (median + mad + 1 < 65536) n += histo[median + mad + 1];
                    if (median - mad - 1 >= 0) n += histo[median - mad - 1];
                }
                double sigma = Math.Max(1.4826 * mad, 1);
                double k = V_STF == 2 ? 5 : V_STF == 1 ? 15 : 40;
                MinHistoC = Math.Max(0, (int)(median - 2.8 * sigma));
                MaxHistoC = Math.Min(65535, (int)(median + k * sigma));
            }

            double black = MinHistoC, span = Math.Max(MaxHistoC - MinHistoC, 1);
            int[] argb = new int[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int g = (int)Math.Min(255, Math.Max(0, (pix[x, y] - black) * 255 / span));
                    argb[y * w + x] = unchecked((int)0xFF000000) | g << 16 | g << 8 | g;
                }
            Bitmap picture = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            BitmapData data = picture.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(argb, 0, data.Scan0, argb.Length);
            picture.UnlockBits(data);
            MainPicture = picture;
            OriginalPicture = picture;

            if (CreateHisto) HistoPicture = Histogramme(histo);
        }

        /// <summary>
        /// Counts from half the displayed range below the black level to half above the white one,
        /// on 256 columns in log scale; the levels are the red lines at columns 64 and 192.
        /// </summary>
        private Bitmap Histogramme(int[] histo)
        {
            double span = Math.Max(MaxHistoC - MinHistoC, 1), lo = MinHistoC - span / 2, top = 1;
            double[] col = new double[256];
            for (int i = Math.Max(0, (int)lo); i <= Math.Min(65535, (int)(MaxHistoC + span / 2)); i++)
                col[Math.Min(255, Math.Max(0, (int)((i - lo) * 128 / span)))] += histo[i];
            for (int x = 0; x < 256; x++) top = Math.Max(top, col[x] = Math.Log(1 + col[x]));

            Bitmap b = new Bitmap(256, 100);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.Black);
                for (int x = 0; x < 256; x++)
                    g.DrawLine(Pens.White, x, 99, x, 99 - (int)(99 * col[x] / top));
                g.DrawLine(Pens.Red, 64, 0, 64, 99);
                g.DrawLine(Pens.Red, 192, 0, 192, 99);
            }
            return b;
        }

        /// <summary>
        /// A pixel more than twice as bright as the brightest of its 8 neighbours is hot: it takes
        /// their median. A star spreads over its neighbours and is kept.
        /// </summary>
        public void Kill_Hot_Pixel()
        {
            int[,] pix = pixelImage;
            if (pix == null) return;
            int[] v = new int[8];
            for (int x = 1; x < pix.GetLength(0) - 1; x++)
                for (int y = 1; y < pix.GetLength(1) - 1; y++)
                {
                    int n = 0, max = 0;
                    for (int i = -1; i <= 1; i++)
                        for (int j = -1; j <= 1; j++)
                            if (i != 0 || j != 0) max = Math.Max(max, v[n++] = pix[x + i, y + j]);
                    if (pix[x, y] <= 2 * max) continue;
                    Array.Sort(v);
                    pix[x, y] = (v[3] + v[4]) / 2;
                }
        }

        /// <summary>
        /// Subtracts the bias, then the dark (a master with its bias already removed), each clipped
        /// at 0. A master that cannot be read or is not the image's size is left out.
        /// </summary>
        private void Calibre(int[,] pix)
        {
            string[] header;
            try
            {
                if (File_Bias != null && !BiasOK) { Bias = Lit_FIT(File_Bias, out header); BiasOK = true; }
            }
            catch { }
            try
            {
                if (File_Dark != null && !DarkOK) { Dark = Lit_FIT(File_Dark, out header); DarkOK = true; }
            }
            catch { }
            if (File_Bias != null && BiasOK) Soustrait(pix, Bias);
            if (File_Dark != null && DarkOK) Soustrait(pix, Dark);
        }

        private static void Soustrait(int[,] pix, int[,] master)
        {
            if (master == null || master.GetLength(0) != pix.GetLength(0) || master.GetLength(1) != pix.GetLength(1)) return;
            for (int x = 0; x < pix.GetLength(0); x++)
                for (int y = 0; y < pix.GetLength(1); y++)
                    pix[x, y] = Math.Max(0, pix[x, y] - master[x, y]);
        }

        /// <summary>
        /// Reads the header cards (the 80-character lines before END, then null) and the 16-bit
        /// image, its first row at y = 0. Returns null when the file is not a 16-bit FITS.
        /// </summary>
        private static int[,] Lit_FIT(string path, out string[] header)
        {
            header = null;
            List<string> cards = new List<string>();
            using (BinaryReader file = new BinaryReader(File.OpenRead(Fichier(path))))
            {
                bool end = false;
                while (!end)
                {
                    byte[] block = file.ReadBytes(2880);
                    if (block.Length < 2880) return null;
                    for (int i = 0; i < 36 && !end; i++)
                    {
                        string card = Encoding.ASCII.GetString(block, i * 80, 80).TrimEnd();
                        if (cards.Count == 0 && !card.StartsWith("SIMPLE")) return null;
                        if (card == "END") end = true;
                        else cards.Add(card);
                    }
                }
                cards.Add(null);
                header = cards.ToArray();
                if (Carte(header, "BITPIX") != 16) return null;
                int w = (int)Carte(header, "NAXIS1"), h = (int)Carte(header, "NAXIS2");
                double bzero = Carte(header, "BZERO"), bscale = Carte(header, "BSCALE");
                if (double.IsNaN(bzero)) bzero = 0;
                if (double.IsNaN(bscale)) bscale = 1;
                byte[] raw = file.ReadBytes(w * h * 2);
                int[,] pix = new int[w, h];
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                    {
                        int i = 2 * (y * w + x);
                        double v = bzero + bscale * (short)(raw[i] << 8 | raw[i + 1]);
                        pix[x, y] = (int)Math.Min(65535, Math.Max(0, Math.Round(v)));
                    }
                return pix;
            }
        }

        /// <summary>
        /// Numeric value of a header card, NaN when the card is missing.
        /// </summary>
        private static double Carte(string[] header, string key)
        {
            foreach (string card in header)
            {
                if (card == null || card.Length < 10 || card.Substring(0, 8).Trim() != key || card[8] != '=') continue;
                string value = card.Substring(10);
                int slash = value.IndexOf('/');
                if (slash >= 0) value = value.Substring(0, slash);
                double d;
                if (double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
            }
            return double.NaN;
        }

        /// <summary>
        /// The page builds its file names in upper case and reads the calibration names in lower
        /// case, which Windows finds whatever the case. Where the name is not found as written, each
        /// part of the path is matched on the disk whatever its case.
        /// </summary>
        private static string Fichier(string path)
        {
            if (File.Exists(path)) return path;
            string[] parts = path.Replace('\\', '/').Split('/');
            string found = parts[0] == "" ? "/" : parts[0];
            for (int i = 1; i < parts.Length; i++)
            {
                if (parts[i].Length == 0) continue;
                string next = null;
                foreach (string entry in Directory.GetFileSystemEntries(found))
                    if (string.Equals(Path.GetFileName(entry), parts[i], StringComparison.OrdinalIgnoreCase)) next = entry;
                if (next == null) return path;
                found = next;
            }
            return found;
        }
    }
}
