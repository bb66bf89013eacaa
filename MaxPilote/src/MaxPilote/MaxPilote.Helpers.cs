/*
 * Helpers for the autoguiding form: converting camera image arrays into the shared GuiderImage
 * grid, finding the brightest star in it, and taking a short binned test exposure through one of
 * three camera back ends chosen by FIM. Take_Exposure_ADU fills GuiderImage through ChargeGI,
 * ChargeGI2, ChargeGI3 or a direct cast, then calls Find_Start on it, so Find_Start must only run
 * after GuiderImage holds a frame of at least sizeX by sizeY. The file also holds coordinate
 * parsing and formatting (toRA, toDE, toDECD, HMS, DMS), timed pauses that keep zeroing the
 * Timer_WD counter, event handling, sounds and console output.
 */
using System;
using ASCOM;
using ASCOM.DeviceInterface;
using ASCOM.DriverAccess;
using ASCOM.Utilities;
using System.Runtime.InteropServices;
using System.Media;
using System.Threading;
using System.Management;
using System.Windows.Forms;

namespace MaxPilote
{
   public partial class MaxPilote : MaxPiloteDll.MyFromPage
   {
        /// <summary>
        /// Replaces GuiderImage with a new x by y grid and copies a boxed 2-D array into it.
        /// foreach over a 2-D array walks the second index fastest, so j runs 0..y-1 before i
        /// advances and each source cell lands at the same [i,j]. Unboxing with (int)o throws if
        /// the elements are not boxed ints.
        /// </summary>
        private void ChargeGI(object[,] intarray, int x, int y)
        {
            GuiderImage = null; GuiderImage = new int[x, y];
            int i = 0, j = 0, val;
            foreach (object o in intarray)
            {
                val = (int)o;
                GuiderImage[i, j++] = (int)val;
                if (j == y)
                { j = 0; if (i < x) i++; }
            }
        }
        /// <summary>
        /// Same copy as ChargeGI for an int[,] source; Take_Exposure_ADU falls back to it when the
        /// camera image cannot be cast to object[,].
        /// </summary>
        private void ChargeGI2(int[,] intarray, int x, int y)
        {
            GuiderImage = null;
            GuiderImage = new int[x, y];
            int i = 0, j = 0, val;
            foreach (int o in intarray)
            {
                val = (int)o;
                GuiderImage[i, j++] = (int)val;
                if (j == y)
                { j = 0; if (i < x) i++; }
            }
        }
        /// <summary>
        /// Fills GuiderImage from a flat array with the first index running fastest: element k goes
        /// to [k % x, k / x]. For example, with x = 4, element 5 lands at [1,1].
        /// </summary>
        private void ChargeGI3(object[] intarray, int x, int y)
        {
            GuiderImage = null;
            GuiderImage = new int[x, y];
            int i = 0, j = 0;
            foreach (int o in intarray)
            {
                GuiderImage[i++, j] = o;
                if (i == x)
                { i = 0; if (j < y) j++; }
            }
        }
        /// <summary>
        /// Returns the integer mean of the array's values, summed in a long so large frames do not
        /// overflow; intarray must not be empty or the division throws.
        /// </summary>
        private int ChargeGI4(object[] intarray)
        {
            long i = 0;
            long nb = intarray.Length;
            foreach (int o in intarray)
            { i += o; }
            i /= nb;
            return (int)i;
        }

        /// <summary>
        /// Result of Find_Start: position, raw and filtered brightness of the chosen star, a
        /// background estimate, and whether the target-ADU search replaced the brightest star.
        /// </summary>
        private struct FindS // structure pour le photocentre
        {
            /// <summary>
            /// True only when the second pass in Find_Start picked a star closer to the target ADU.
            /// </summary>
            public bool opti;
            /// <summary>
            /// Filter response at the chosen pixel (valeur in the first pass, arrayPSF in the
            /// second).
            /// </summary>
            public int PSF;
            /// <summary>
            /// Raw GuiderImage value at the chosen pixel, not the median-filtered one.
            /// </summary>
            public int ADU;
            /// <summary>
            /// x holds the first array index and y the second, because Find_Start's loop variables
            /// are swapped.
            /// </summary>
            public int x, y;
            /// <summary>
            /// Lowest 69-pixel local mean seen in the search area.
            /// </summary>
            public int Backg;
        }
        
        /// <summary>
        /// Scans GuiderImage for the pixel with the strongest star-shaped filter response. With
        /// ChercheO, it may then move to a fainter peak whose ADU is closer to the OADU setting.
        /// Returns position (0,0) and ADU 0 when no pixel gives a positive response, for example on
        /// a perfectly flat frame.
        /// </summary>
        private FindS Find_Start(int sizeX, int sizeY, bool ChercheO, bool all_aera)
        {
            FindS FS = new FindS();
            FS.opti = false; FS.x = 0; FS.y = 0; FS.ADU = 0; double s1, s2, s3, s4, s5, s6, s6b, s6c, s7, valeur;

            // Weights for the centre pixel and for each ring of pixels around it, out to radius 4.
            // They are positive for the inner five rings and negative for the outer four.
            double[] Hexa = { 0.906, 0.584, 0.365, 0.117, 0.049, -0.05, -0.064, -0.074, -0.094 };
            double val_med; double val_max = 0;
            Timer_WD = 0;
            // arrayPSF keeps each pixel's positive filter response for the second pass; arrayCV is
            // the possibly median-filtered copy of the image that the filter reads.
            int[,] arrayPSF = new int[sizeX, sizeY];
            int[,] arrayCV = new int[sizeX, sizeY];
           
            int[] Quart = { 0, 0, 0, 0, 0, 0, 0, 0, 0 };

            // Without hot-pixel filtering the image is copied as is. The last row and column are
            // left out and stay 0, but the border margin keeps the search clear of them.
            if (!PixelChaud.Checked)
                for (int x = 0; x < sizeY - 1; x++)
                    for (int y = 0; y < sizeX - 1; y++)
                        arrayCV[y, x] = GuiderImage[y, x];
               
            else
            {
                // 3x3 median filter: sorting the nine neighbours and taking Quart[4] removes
                // single hot pixels. The one-pixel frame stays 0.
                for (int x = 1; x < sizeY - 1; x++)
                    for (int y = 1; y < sizeX - 1; y++)
                    {
                        Timer_WD = 0;
                        Quart[0] = GuiderImage[y - 1, x - 1];
                        Quart[1] = GuiderImage[y, x - 1];
                        Quart[2] = GuiderImage[y + 1, x - 1];
                        Quart[3] = GuiderImage[y - 1, x];
                        Quart[4] = GuiderImage[y, x];
                        Quart[5] = GuiderImage[y + 1, x];
                        Quart[6] = GuiderImage[y - 1, x + 1];
                        Quart[7] = GuiderImage[y, x + 1];
                        Quart[8] = GuiderImage[y + 1, x + 1];
                        Array.Sort(Quart);
                        arrayCV[y, x] = Quart[4];
                    }
            }
            // The kernel reaches 4 pixels from its centre, so a border of at least 6 keeps every
            // read inside the array; the full-area mode uses exactly 6.
            int Border2;
            if (all_aera)
                Border2 = 6;
            else
                Border2 = (int)Border.Value;
            if (Border2 < 6) Border2 = 6;
            FS.Backg = 65535;
            // The loop variable x walks the second index (bounded by sizeY) and y walks the first
            // (bounded by sizeX).
            for (int x = Border2; x < sizeY - Border2; x++)
                for (int y = Border2; y < sizeX - Border2; y++)
                {
                    s3 = arrayCV[y, x];
                    s1 = arrayCV[y, x - 1] + arrayCV[y, x + 1] + arrayCV[y + 1, x] + arrayCV[y - 1, x];
                    s2 = arrayCV[y - 1, x - 1] + arrayCV[y + 1, x + 1] + arrayCV[y - 1, x + 1] + arrayCV[y + 1, x - 1];
                    s4 = arrayCV[y, x - 2] + arrayCV[y, x + 2] + arrayCV[y + 2, x] + arrayCV[y - 2, x];
                    s5 = arrayCV[y - 1, x - 2] + arrayCV[y + 1, x - 2] + arrayCV[y + 1, x + 2] + arrayCV[y - 1, x + 2] +
                           arrayCV[y - 2, x - 1] + arrayCV[y + 2, x - 1] + arrayCV[y + 2, x + 1] + arrayCV[y - 2, x + 1];
                    s6 = arrayCV[y - 2, x - 2] + arrayCV[y + 2, x + 2] + arrayCV[y + 2, x - 2] + arrayCV[y - 2, x + 2];
                    s6b = arrayCV[y, x - 3] + arrayCV[y, x + 3] + arrayCV[y + 3, x] + arrayCV[y - 3, x];
                    s6c = arrayCV[y - 1, x - 3] + arrayCV[y + 1, x - 3] + arrayCV[y + 1, x + 3] + arrayCV[y - 1, x + 3] +
                        arrayCV[y - 3, x - 1] + arrayCV[y + 3, x - 1] + arrayCV[y + 3, x + 1] + arrayCV[y - 3, x + 1];
                    s7 = arrayCV[y - 2, x - 4] + arrayCV[y - 1, x - 4] + arrayCV[y, x - 4] + arrayCV[y + 1, x - 4] + arrayCV[y + 2, x - 4] +
                        arrayCV[y - 3, x - 3] + arrayCV[y - 2, x - 3] + arrayCV[y + 2, x - 3] + arrayCV[y + 3, x - 3] +
                        arrayCV[y - 4, x - 2] + arrayCV[y - 3, x - 2] + arrayCV[y + 3, x - 2] + arrayCV[y + 4, x - 2] +
                        arrayCV[y - 4, x - 1] + arrayCV[y + 4, x - 1] +
                        arrayCV[y - 4, x] + arrayCV[y + 4, x] +
                        arrayCV[y - 4, x + 1] + arrayCV[y + 4, x + 1] +
                        arrayCV[y - 4, x + 2] + arrayCV[y - 3, x + 2] + arrayCV[y + 3, x + 2] + arrayCV[y + 4, x + 2] +
                        arrayCV[y - 3, x + 3] + arrayCV[y - 2, x + 3] + arrayCV[y + 2, x + 3] + arrayCV[y + 3, x + 3] +
                        arrayCV[y - 2, x + 4] + arrayCV[y - 1, x + 4] + arrayCV[y, x + 4] + arrayCV[y + 1, x + 4] + arrayCV[y + 2, x + 4];
                    // 1+4+4+4+8+4+4+8+32 = 69 pixels, so val_med is the mean of the whole radius-4
                    // disk.
                    val_med = (s3 + s1 + s2 + s4 + s5 + s6 + s6b + s6c + s7) / 69;
                    if (val_med < FS.Backg) FS.Backg = (int)val_med;
                    // Each ring sum has its pixel count times the local mean taken off, so a
                    // uniform patch gives 0. If all 69 pixels equal 100, every bracket is 0 and
                    // valeur = 0.
                    valeur = Hexa[0] * (s3 - val_med) + Hexa[1] * (s1 - 4 * val_med) + Hexa[2] * (s2 - 4 * val_med) + Hexa[3] * (s4 - 4 * val_med) +
                             Hexa[4] * (s5 - 8 * val_med) + Hexa[5] * (s6 - 4 * val_med) + Hexa[6] * (s6b - 4 * val_med) +
                             Hexa[7] * (s6c - 8 * val_med) + Hexa[8] * (s7 - 32 * val_med);


                    // Only strictly larger responses replace the best, so on ties the first pixel
                    // in scan order wins.
                    if (valeur > val_max)
                    {
                        val_max = valeur;
                        FS.ADU = GuiderImage[y, x];
                        FS.PSF = (int)valeur;
                        FS.x = y; FS.y = x;
                    }
                    if (valeur > 0) arrayPSF[y, x] = (int)valeur; else arrayPSF[y, x] = 0;

                }
            int ADU_O = 0, Min_ADU = 0;
            // If either control value cannot be read, both stay 0 and the ADU_O check below skips
            // the second pass.
            try { ADU_O = (int)OADU.Value; Min_ADU = (int)MinADU.Value; } catch { }
            // The second pass runs only when the brightest star is above both the minimum ADU and
            // the target ADU.
            if (ChercheO && ADU_O != 0 && FS.ADU > Min_ADU && FS.ADU > ADU_O)
            {
                // val2 is the best distance to the target so far; it shrinks with each accepted
                // pixel, so the last one accepted is the closest. A pixel qualifies when its
                // filter response is above 800, higher than its four direct neighbours, and its
                // median value is above Min_ADU.
                int val2 = Math.Abs(FS.ADU - ADU_O);
                for (int x = Border2; x < sizeY - Border2; x++)
                    for (int y = Border2; y < sizeX - Border2; y++)
                        if (((arrayCV[y, x] > Min_ADU) && (Math.Abs(GuiderImage[y, x] - ADU_O) < val2))
                            && ((arrayPSF[y, x] > 800) && arrayPSF[y, x] > arrayPSF[y + 1, x] && arrayPSF[y, x] > arrayPSF[y - 1, x]
                            && arrayPSF[y, x] > arrayPSF[y, x + 1] && arrayPSF[y, x] > arrayPSF[y, x - 1]))
                        {
                            FS.ADU = GuiderImage[y, x];
                            FS.PSF = arrayPSF[y, x];
                            FS.x = y; FS.y = x;
                            val2 = Math.Abs(FS.ADU - ADU_O);
                            FS.opti = true;
                        }
            }
            Timer_WD = 0;
            return FS;

        }

        /// <summary>
        /// Takes one test frame with filter fil on the back end chosen by FIM (0, 1 or 2) and
        /// returns the raw ADU of the brightest star found over the whole frame. Returns 0 when the
        /// selected back end object is null, FIM matches none, or the exposure call fails.
        /// </summary>
        private int Take_Exposure_ADU(double expo, int fil)
        {
            Timer_WD = 0;
            FindS FS = new FindS();
            if ((FIM == 0) && (MaxCam != null))
            {
                Add_Text(0, "Take exposure");
                if (!Pas_de_Filtre)
                    try
                    {
                        // The filter is set twice, a second apart, with any error ignored.
                        MaxCam.Filter = (short)fil;
                        Thread.Sleep(1000);
                        MaxCam.Filter = (short)fil;
                        Thread.Sleep(1000);
                        Add_Text(0, "Select Filter " + Filtre[fil]);
                        Timer_WD = 0;
                    }
                    catch { }

                MaxCam.BinX = 2; MaxCam.BinY = 2; Timer_WD = 0;
                // The subframe is the central quarter in each axis: it starts at 3/8 of the binned
                // size and spans 1/4. For example, a binned width of 1024 gives StartX 384 and
                // NumX 256, centred on 512.
                short X = (short)(MaxCam.CameraXSize / MaxCam.BinX), Y = (short)(MaxCam.CameraYSize / MaxCam.BinY);

                MaxCam.StartX = (short)(X * 0.375);
                MaxCam.StartY = (short)(Y * 0.375);
                MaxCam.NumX = (short)(X / 4);
                MaxCam.NumY = (short)(Y / 4);
                Timer_WD = 0;
                if (Mode_APN) MaxCam.ReadoutMode = (short)Mem_Mode_RAWMONO;
                MaxCam.Expose(expo, 1);
                Thread.Sleep(1000);
                Timer_WD = 0;
                // Polls every 100 ms until the image is ready or Loop is cleared.
                while (Loop && (!MaxCam.ImageReady))
                {
                    Thread.Sleep(100);

                }


                // The cast to object[,] throws when the camera returns int[,], and the catch
                // retries with ChargeGI2.
                try
                {
                    ChargeGI((object[,])MaxCam.ImageArray, MaxCam.NumX, MaxCam.NumY);
                }
                catch
                { ChargeGI2((int[,])MaxCam.ImageArray, MaxCam.NumX, MaxCam.NumY); }
                // ChercheO false and all_aera true: pick the brightest star with a 6-pixel border
                // and no target-ADU search.
                FS = Find_Start(MaxCam.NumX, MaxCam.NumY, false, true);
                Timer_WD = 0;
                return FS.ADU;
            }

            if (FIM == 1 && CCDS != null)
            {
                Add_Text(0, "Take exposure");
                // Turns the autoguider off and aborts any running exposure before reconfiguring
                // the camera.
                CCDS.Autoguider = 0;
                Thread.Sleep(100);
                CCDS.Abort();

                if (!Pas_de_Filtre)
                {
                    try
                    {
                        CCDS.FilterIndexZeroBased = (short)fil;
                        Add_Text(0, "Select Filter " + Filtre[fil]);
                        Thread.Sleep(200);
                        CCDS.FilterIndexZeroBased = (short)fil;
                    }
                    catch { }
                    Timer_WD = 0;
                }
                CCDS.Frame = CCDSoftLib.CdImageFrame.cdLight;
                CCDS.BinX = 2; CCDS.BinY = 2; Timer_WD = 0;
                CCDS.Subframe = 1;
                // Width and height are doubled before the 3/8 and 1/4 fractions are applied, so
                // the subframe bounds are computed on twice the reported size.
                int X = CCDS.WidthInPixels * 2, Y = CCDS.HeightInPixels * 2;

                CCDS.SubframeLeft = (int)(X * 0.375);
                CCDS.SubframeTop = (int)(Y * 0.375);
                CCDS.SubframeRight = CCDS.SubframeLeft + X / 4;
                CCDS.SubframeBottom = CCDS.SubframeTop + Y / 4;
                CCDS.ExposureTime = expo;

                // Asynchronous mode is off before TakeImage, so the image is read only after the
                // call returns.
                CCDS.lAsynchronous = 0;
                try { CCDS.TakeImage(); }
                catch
                {
                    Add_Text(1, "Error take exposure");
                    return 0;
                }
                CCDSoftLib.Image image = new CCDSoftLib.Image();
                Timer_WD = 0;
                image.AttachToActiveAutoguider();
                // This back end's DataArray is cast straight to int[,] and becomes GuiderImage
                // with no copy helper.
                GuiderImage = (int[,])image.DataArray;
                FS = Find_Start(image.Width, image.Height, false, true);
                image = null;
                Timer_WD = 0;
                return FS.ADU;

            }
            // Same sequence as the FIM 1 branch, except that the image data comes back flat and is
            // unpacked with ChargeGI3.
            if (FIM == 2 && CCDSTheskyX != null)
            {
                Add_Text(0, "Take exposure");
                CCDSTheskyX.Autoguider = 0;
                Thread.Sleep(100);
                CCDSTheskyX.Abort();

                if (!Pas_de_Filtre)
                {
                    try
                    {
                        CCDSTheskyX.FilterIndexZeroBased = (short)fil;
                        Add_Text(0, "Select Filter " + Filtre[fil]);
                        Thread.Sleep(200);
                        CCDSTheskyX.FilterIndexZeroBased = (short)fil;
                    }
                    catch { }
                    Timer_WD = 0;
                }

                CCDSTheskyX.Frame = theskyxLib.ccdsoftImageFrame.cdLight;
                CCDSTheskyX.BinX = 2; CCDSTheskyX.BinY = 2; Timer_WD = 0;
                CCDSTheskyX.Subframe = 1;
                int X = CCDSTheskyX.WidthInPixels * 2, Y = CCDSTheskyX.HeightInPixels * 2;

                CCDSTheskyX.SubframeLeft = (int)(X * 0.375);
                CCDSTheskyX.SubframeTop = (int)(Y * 0.375);
                CCDSTheskyX.SubframeRight = CCDSTheskyX.SubframeLeft + X / 4;
                CCDSTheskyX.SubframeBottom = CCDSTheskyX.SubframeTop + Y / 4;
                CCDSTheskyX.ExposureTime = expo;

                CCDSTheskyX.lAsynchronous = 0;
                try { CCDSTheskyX.TakeImage(); }
                catch
                {
                    Add_Text(1, "Error take exposure");
                    return 0;
                }

                theskyxLib.ccdsoftImage image = new theskyxLib.ccdsoftImage();
               
                Timer_WD = 0;
                image.AttachToActiveAutoguider();
                ChargeGI3((object[])image.DataArray, image.WidthInPixels, image.HeightInPixels);
                FS = Find_Start(image.WidthInPixels, image.HeightInPixels, false, true);
                image = null;
                Timer_WD = 0;
                return FS.ADU;
            }
            // Reached when FIM matches no branch or the selected back end object is null.
            return 0;
        }

        /// <summary>
        /// Posts a message and its timeout to GNSMess; any exception is swallowed.
        /// </summary>
        private void Env_GNS(string text, int timeout)
        {
            try
            {
                GNSMess.NewMsg = text;
                GNSMess.NewTimeout = timeout;
            }
            catch { }
        }

        /// <summary>
        /// Handles events from the camera software. Code 15 is logged as a disconnect: the link is
        /// cycled, the telescope reconnected, and, when CCDT is checked, PhaseSec is nonzero and
        /// the cooler is off, the cooler is switched off and on again.
        /// </summary>
        void MaxEven(short EventCode)
        { 
            if (EventCode == 15)
            {
                Add_Text(0, "Maxim Dl Disconnect, Reconnect it");
                try
                {
                    MaxCam.LinkEnabled = false;
                    MaxCam.LinkEnabled = true;
                    if (!MaxTel.TelescopeConnected)
                        MaxTel.TelescopeConnected = true;
                    if (CCDT.Checked && !MaxCam.CoolerOn && PhaseSec != 0)
                    {
                        MaxCam.CoolerOn = false;
                        Thread.Sleep(1000);
                        MaxCam.CoolerOn = true;
                    }
                }
                catch { }
            }
            // In PhaseSec 3, event 7 resets Start_Fad to the configured count and event 9
            // increments it and arms Timer_SF with three times GT.
            if (Star_Fad.Checked)
            {
                if ((EventCode == 7) && (PhaseSec == 3)) { Start_Fad = (int)Nbr_Fad.Value; }
                if ((EventCode == 9) && (PhaseSec == 3))
                { Start_Fad++; Add_Text(0, "Star Fad Detect"); Timer_SF = (int)(GT * 3); }
            }

        }

        /// <summary>
        /// Waits up to Stability seconds, one second at a time, and stops early as soon as
        /// All_Is_Ok turns false; no wait happens if it is already false.
        /// </summary>
        private void Pause_Mount()
        { 
            int Q = (int)Stability.Value;
            if (All_Is_Ok() && (Q != 0))
            {
                Add_Text(0, "Wait " + Q + "sec for mount quality");
                for (int i = 0; i < Q; i++)
                {
                    Timer_WD = 0;
                    Thread.Sleep(1000);
                    if (!All_Is_Ok()) break;
                }
            }
        }
        /// <summary>
        /// Blocks the calling thread for HomeMountTimer seconds, zeroing Timer_WD each second; 0
        /// means no wait.
        /// </summary>
        private void Pause_Home()
        {
            int Q = (int)HomeMountTimer.Value;
            if (Q != 0)
            {
                Add_Text(0, "Wait " + Q + "sec for Home mount");
                for (int i = 0; i < Q; i++)
                { Timer_WD = 0; Thread.Sleep(1000); }
            }
        }
        /// <summary>
        /// Same fixed wait as Pause_Home, using DomeCloseTimer.
        /// </summary>
        private void Pause_Close_Dome()
        {
            int Q = (int)DomeCloseTimer.Value;
            if (Q != 0)
            {
                Add_Text(0, "Wait " + Q + "sec to close Dome");
                for (int i = 0; i < Q; i++)
                { Timer_WD = 0; Thread.Sleep(1000); }
            }
        }
        /// <summary>
        /// Same fixed wait as Pause_Home, using DomeOpenTimer.
        /// </summary>
        private void Pause_Open_Dome()
        {
            int Q = (int)DomeOpenTimer.Value;
            if (Q != 0)
            {
                Add_Text(0, "Wait " + Q + "sec in open Dome sequence");
                for (int i = 0; i < Q; i++)
                { Timer_WD = 0; Thread.Sleep(1000); }
            }
        }

        /// <summary>
        /// Parses a decimal after switching the separator according to zone (true turns commas into
        /// dots, false turns dots into commas), so "12,5" becomes "12.5" when zone is true.
        /// Convert.ToDecimal uses the current culture. Null, empty or unparsable text all give 0.
        /// </summary>
        private decimal CDec(string test)
        {
            try
            {
                if (test == null || test == "") { return 0; }
                string FL;
                if (zone)
                    FL = test.Replace(",", ".");
                else
                    FL = test.Replace(".", ",");
                return Convert.ToDecimal(FL);
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Parses hours, minutes and seconds separated by h, m, s or spaces into decimal hours; pl
        /// skips that many leading fields. "12h30m36s" splits into 12, 30, 36 and gives 12 + 30/60
        /// + 36/3600 = 12.51. Any error gives 0.
        /// </summary>
        double toRA(string de, int pl)
        {
            string toto;
            string[] sp;
            double heure, minute, seconde, val;
            try
            {
                toto = de.Replace('h', ';');
                toto = toto.Replace('m', ';');
                toto = toto.Replace('s', ';');
                toto = toto.Replace(' ', ';');
                sp = toto.Split(';');
                heure = CDouble(sp[0 + pl]);
                minute = CDouble(sp[1 + pl]);
                seconde = CDouble(sp[2 + pl]);
                val = seconde + (minute * 60) + (heure * 3600);
                val /= 3600;
                return val;
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Same parse for degrees, with '?', quote and double-quote as separators. A leading '-'
        /// subtracts minutes and seconds from the negative degrees: "-12 30 00" gives (-43200 -
        /// 1800)/3600 = -12.5.
        /// </summary>
        double toDE(string de)
        {
            string toto;
            string[] sp;
            double heure, minute, seconde, val;
            try
            {
                toto = de.Replace('?', ';');
                toto = toto.Replace('\'', ';');
                toto = toto.Replace('"', ';');
                toto = toto.Replace(' ', ';');
                sp = toto.Split(';');
                heure = CDouble(sp[0]);
                minute = CDouble(sp[1]);
                seconde = CDouble(sp[2]);
                val = 0;
                if (!sp[0].Contains("-"))  // -00 is south too
                    val = seconde + (minute * 60) + (heure * 3600);
                else
                    val = heure * 3600 - (seconde + (minute * 60));
                val /= 3600;
                return val;
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Same as toDE, but with d, m and s as separators.
        /// </summary>
        double toDECD(string de)
        {
            string toto;
            string[] sp;
            double heure, minute, seconde, val;
            try
            {
                toto = de.Replace('d', ';');
                toto = toto.Replace('m', ';');
                toto = toto.Replace('s', ';');
                toto = toto.Replace(' ', ';');
                sp = toto.Split(';');
                heure = CDouble(sp[0]);
                minute = CDouble(sp[1]);
                seconde = CDouble(sp[2]);
                val = 0;
                if (!sp[0].Contains("-"))  // -00 is south too
                    val = seconde + (minute * 60) + (heure * 3600);
                else
                    val = heure * 3600 - (seconde + (minute * 60));
                val /= 3600;
                return val;
            }
            catch { }
            return 0;
        }



        /// <summary>
        /// Formats a value in minutes as mm'm'ss.fff's', truncating rather than rounding: 1.5 gives
        /// "01m30.000s".
        /// </summary>
        private string MS(double val)
        {
            double r = val;

            r *= 60000;
            int mn = (int)(r / 60000); r %= 60000;
            int s = (int)(r / 1000); r %= 1000;
            int ms = (int)r;

            return mn.ToString("D2") + "m" + s.ToString("D2") + "." + ms.ToString("D3") + "s";
        }
        /// <summary>
        /// Formats decimal hours with truncated fields: 12.51 gives h 12, then 0.51*3600000 =
        /// 1836000 ms splits into 30 min and 36 s, giving "12h30m36.000s".
        /// </summary>
        private string HMS(double val)
        {
            double r = val;
            int h = (int)r; r -= h;
            r *= 3600000;
            int mn = (int)(r / 60000); r %= 60000;
            int s = (int)(r / 1000); r %= 1000;
            int ms = (int)r;

            return h.ToString("D2") + "h" + mn.ToString("D2") + "m" + s.ToString("D2") + "." + ms.ToString("D3") + "s";
        }
        /// <summary>
        /// Formats decimal degrees. Casting to int truncates toward zero, so the leftover fraction
        /// is negative for negative input and the minute, second and millisecond fields are made
        /// positive. For d = 0 the sign would be lost, so "-" is added by hand: -0.5 gives
        /// "-00d30'00.000\"", while -12.5 gives "-12d30'00.000\"" from the negative D2 format.
        /// </summary>
        private string DMS(double val)
        {
            double r = val;
            int d = (int)r; r -= d;
            r *= 3600000;
            int dg = (int)(r / 60000); r %= 60000;
            int s = (int)(r / 1000); r %= 1000;
            int ms = (int)r;
            string S = null; if (val >= 0) S = "+"; else if (d == 0) S = "-";
            if (dg < 0) dg = -dg;
            if (s < 0) s = -s;
            if (ms < 0) ms = -ms;
            return S + d.ToString("D2") + "d" + dg.ToString("D2") + "'" + s.ToString("D2") + "." + ms.ToString("D3") + "\"";
        }

        /// <summary>
        /// Refreshes the four coordinate label pairs for the current ATarget. Slots 5 and 6 use
        /// degree format for both values.
        /// </summary>
        private void Aff_RA_DEC()
        {
            RAH1.Text = HMS(VRA[ATarget]);
            DECH1.Text = DMS(VDEC[ATarget]);

            RAH2.Text = HMS(MRA[ATarget]);
            DECH2.Text = DMS(MDEC[ATarget]);

            RAH5.Text = DMS(RA5);
            DECH5.Text = DMS(DEC5);

            RAH6.Text = DMS(RA6);
            DECH6.Text = DMS(DEC6);

        }

        /// <summary>
        /// Lets the user pick a .fit file; on OK it stores the path and sets Ordre to 9, and
        /// cancelling changes neither.
        /// </summary>
        void Dem_Fit_File()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "fit files (*.fit)|*.fit";
            dlg.InitialDirectory = SaveDirectory.Text;
            dlg.Title = "Select a FIT file";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                FileName = dlg.FileName; Ordre = 9;
            }
        }


        /// <summary>
        /// Returns a single space for null or empty text, otherwise the text unchanged.
        /// </summary>
        string MinTxt(string val)
        {
            if (val == null || val == "") return " ";
            return val;
        }

        /// <summary>
        /// Stores coordinates in target slot 1, 2, 5 or 6; any other Tar stores nothing but still
        /// refreshes the labels.
        /// </summary>
        void New_Target(int Tar, double de, double ra)
        {
            if (Tar == 1) { VDEC[ATarget] = de; VRA[ATarget] = ra; }
            if (Tar == 2) { MDEC[ATarget] = de; MRA[ATarget] = ra; }
            if (Tar == 5) { DEC5 = de; RA5 = ra; }
            if (Tar == 6) { DEC6 = de; RA6 = ra; }

            // Must run before the log lines below, because they read the freshly formatted label
            // text.
            Aff_RA_DEC();
            // Setting (0,0) clears a slot without logging.
            if ((de != 0) || (ra != 0))
            {

                if (Tar == 1) Add_Text(0, "New Target ra:" + RAH1.Text + " dec:" + DECH1.Text);
                if (Tar == 2) Add_Text(0, "New Target ra:" + RAH2.Text + " dec:" + DECH2.Text);
                if (Tar == 5) Add_Text(0, "New Target ra:" + RAH5.Text + " dec:" + DECH5.Text);
                if (Tar == 6) Add_Text(0, "New Target az:" + RAH6.Text + " alt:" + DECH6.Text);
            }
        }

        /// <summary>
        /// Plays one of six wav files by relative path when sound is enabled; other codes set no
        /// file, and any error is swallowed.
        /// </summary>
        void Alarme(int son)
        {
            if (Sound.Checked)
                try
                {
                    SoundPlayer song = new SoundPlayer();
                    if (son == 1) song.SoundLocation = "dome.wav";
                    if (son == 2) song.SoundLocation = "stop.wav";
                    if (son == 3) song.SoundLocation = "map.wav";
                    if (son == 4) song.SoundLocation = "cloud.wav";
                    if (son == 5) song.SoundLocation = "flip.wav";
                    if (son == 6) song.SoundLocation = "newf.wav";
                    song.Play();
                }
                catch { }
        }
        /// <summary>
        /// Appends a console line and records its colour in ColorB at ptrColorB, then advances the
        /// pointer. Selecting the new last item scrolls it into view, and resetting to -1 clears
        /// the highlight.
        /// </summary>
        private void ecr_console(string st, int col)
        {

            Console2.Items.Add(st);
            ColorB[ptrColorB++] = col;
            Console2.SelectedIndex = Console2.Items.Count - 1; Console2.SelectedIndex = -1;

        }

   }

}
