/*
 * Takes dark frames and plate-solving exposures through one of three camera back ends, chosen by
 * FIM (0 uses MaxCam, 1 uses CCDS, 2 uses CCDSTheskyX), and saves them as numbered FITS files
 * under the Dark or Pinpoint subfolders of SaveDirectory. Each capture method writes the shared
 * FileName field, and Make_Astrometry then reads it to solve the picture with the engine chosen by
 * PIP. It converts the solved J2000 centre to current-epoch coordinates, measures the pointing
 * error with Calcul_Erreur, and either syncs the mount or offsets the target before slewing again.
 * Timer_WD is set back to 0 after most blocking steps. Every wait loop also stops as soon as Loop
 * turns false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using System.Drawing.Text;
using System.Management;
using System.Resources;
using ASCOM.DeviceInterface; 
using ASCOM.DriverAccess;

namespace MaxPilote
{
    public partial class MaxPilote : MaxPiloteDll.MyFromPage 
    {
        public delegate void CameraEvents_NotifyEventHandler(short EventCode);





        /// <summary>
        /// Takes one dark exposure of TakeDarkExpo seconds and saves it as Dark&lt;numDD&gt;.fit,
        /// returning true once it is saved. It returns false if a stale file cannot be deleted, if
        /// the CCDS or TheSkyX exposure throws, or if anything else throws. If no branch matches,
        /// because FIM is not 0–2 or the chosen camera object is null, it returns true without
        /// taking an image.
        /// </summary>
        private bool Take_un_Dark()
        {
            Timer_WD = 0;
            try
            {
                // Camera branch. Settings that some cameras reject, such as ISO speed and readout
                // mode, are wrapped in empty catches so the dark is still taken without them.
                if (FIM == 0 && MaxCam != null)
                {
                    {
                        Add_Text(3, "Take Dark for afterglow");
                        try
                        {
                            // Mode_APN selects the ISO index VISO. FISO is indexed by the same
                            // value to log its label.
                            if (Mode_APN)
                            {
                                MaxCam.Speed = (short)VISO;
                                Add_Text(4, "Select ISO " + FISO[VISO]);
                            }
                            Timer_WD = 0;
                        }
                        catch
                        {
                        }
                        // TakeDarkExpo.Value is a decimal, so it is converted to double here for
                        // Expose.
                        double t = (double)(double)TakeDarkExpo.Value;


                        // The dark is taken at the camera's largest binning over the full sensor,
                        // whatever binning the previous exposure used.
                        MaxCam.BinX = MaxCam.MaxBinX;
                        MaxCam.BinY = MaxCam.MaxBinY;
                        MaxCam.SetFullFrame();
                        try
                        {
                            if (Mode_APN)
                            {
                                MaxCam.ReadoutMode = (short)Mem_Mode_RAWMONO;
                            }
                        }
                        catch
                        {
                        }
                        // The second argument is 0 here, while the light exposures below pass 1.
                        MaxCam.Expose(t, 0);
                        // The fixed one-second pause runs before the ImageReady polling begins.
                        System.Threading.Thread.Sleep(1000);
                        Timer_WD = 0;
                        // Polls every 100 ms until the image is ready. If Loop turns false the
                        // wait ends and the method still goes on to save.
                        while (Loop && MaxCam.ImageReady == false)
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                        System.Threading.Thread.Sleep(1000);
                        Timer_WD = 0;
                        // Creates the Dark folder on first use. CreateDirectory also builds any
                        // missing parent folders.
                        String Repertoire = SaveDirectory.Text + "\\Dark";
                        if (!Directory.Exists(Repertoire))
                            Directory.CreateDirectory(Repertoire);
                        // numDD is bumped even if the following delete fails, so the next call
                        // moves on to the next number. For example, numDD = 3 gives Dark3.fit and
                        // leaves numDD at 4.
                        FileName = SaveDirectory.Text + "\\Dark\\Dark" + numDD + ".fit";
                        numDD++;
                        try
                        {
                            // File.Delete does not throw when the file is absent. An exception
                            // here means an existing file could not be removed, and the method
                            // gives up before exposing over it.
                            File.Delete(FileName);
                        }
                        catch
                        {
                            return false;
                        }
                        Add_Text(0, "Save " + FileName);


                        try
                        {
                            if (Mode_APN)
                            {
                                // In APN mode the image is converted to mono before saving, which
                                // matches the RAW-mono readout mode set above.
                                MaxCam.Document.ConvertToMono();
                            }
                        }
                        catch
                        {
                        }


                        MaxCam.SaveImage(FileName);

                        // The document's display name is set to the saved path so the open image
                        // shows the file name.
                        MaxCam.Document.DisplayName = FileName;
                        Timer_WD = 0;

                        return true;
                    }
                }


                // CCDS branch. Unlike the first branch, there is no ISO or readout handling and no
                // ImageReady polling; TakeImage is called with lAsynchronous set to 0.
                if (FIM == 1 && CCDS != null)
                {
                    {
                        Add_Text(3, "Take Dark for afterglow");

                        // Sets Autoguider to 0, pauses 100 ms and aborts any running exposure
                        // before the frame settings are changed.
                        CCDS.Autoguider = 0;
                        System.Threading.Thread.Sleep(100);
                        CCDS.Abort();
                        Timer_WD = 0;
                        double t = (double)(double)TakeDarkExpo.Value;


                        // The frame type is set to dark through the library's enum, not through an
                        // argument to the exposure call.
                        CCDS.Frame = CCDSoftLib.CdImageFrame.cdDark;
                        try
                        {
                            // Asks for 4×4 binning first. If the camera throws, it falls back to
                            // 2×2.
                            CCDS.BinX = 4;
                            CCDS.BinY = 4;
                        }
                        catch
                        {
                            CCDS.BinX = 2;
                            CCDS.BinY = 2;
                        }
                        CCDS.Subframe = 0;
                        CCDS.ExposureTime = t;
                        CCDS.lAsynchronous = 0;
                        try
                        {
                            CCDS.TakeImage();
                        }
                        catch
                        {
                            return false;
                        }
                        // Waits one second after TakeImage returns before the file is handled.
                        System.Threading.Thread.Sleep(1000);
                        Timer_WD = 0;
                        String Repertoire = SaveDirectory.Text + "\\Dark";
                        if (!Directory.Exists(Repertoire))
                            Directory.CreateDirectory(Repertoire);
                        FileName = SaveDirectory.Text + "\\Dark\\Dark" + numDD + ".fit";
                        numDD++;
                        try
                        {
                            File.Delete(FileName);
                        }
                        catch
                        {
                            return false;
                        }
                        Add_Text(0, "Save " + FileName);

                        // Saving goes through a separate Image object attached to the active
                        // imager. Path must be set before Save. The object is closed and released
                        // after each save.
                        CCDSoftLib.Image image32obj = new CCDSoftLib.Image();
                        image32obj.AttachToActiveImager();
                        image32obj.Path = FileName;
                        image32obj.Save();
                        image32obj.Close();
                        image32obj = null;
                        Timer_WD = 0;
                        return true;
                    }
                }

                // TheSkyX branch. It follows the CCDS steps line for line with the theskyxLib
                // types, except that the save path is logged before the stale file is deleted.
                if (FIM == 2 && CCDSTheskyX != null)
                {
                    {
                        Add_Text(3, "Take Dark for afterglow");

                        CCDSTheskyX.Autoguider = 0;
                        System.Threading.Thread.Sleep(100);
                        CCDSTheskyX.Abort();
                        Timer_WD = 0;
                        double t = (double)(double)TakeDarkExpo.Value;


                        CCDSTheskyX.Frame = theskyxLib.ccdsoftImageFrame.cdDark;
                        try
                        {
                            // Same 4×4 then 2×2 fallback as in the CCDS branch.
                            CCDSTheskyX.BinX = 4;
                            CCDSTheskyX.BinY = 4;
                        }
                        catch
                        {
                            CCDSTheskyX.BinX = 2;
                            CCDSTheskyX.BinY = 2;
                        }
                        CCDSTheskyX.Subframe = 0;
                        CCDSTheskyX.ExposureTime = t;
                        CCDSTheskyX.lAsynchronous = 0;
                        try
                        {
                            CCDSTheskyX.TakeImage();
                        }
                        catch
                        {
                            return false;
                        }
                        System.Threading.Thread.Sleep(1000);
                        Timer_WD = 0;
                        String Repertoire = SaveDirectory.Text + "\\Dark";
                        if (!Directory.Exists(Repertoire))
                        {
                            Directory.CreateDirectory(Repertoire);
                        }
                        FileName = SaveDirectory.Text + "\\Dark\\Dark" + numDD + ".fit";
                        numDD++;
                        Add_Text(0, "Save " + FileName);

                        try
                        {
                            File.Delete(FileName);
                        }
                        catch
                        {
                            return false;
                        }

                        // The image is saved through a ccdsoftImage attached to the active imager,
                        // in the same order as the CCDS branch: attach, set Path, Save, Close.
                        theskyxLib.ccdsoftImage image32obj = new theskyxLib.ccdsoftImage();
                        image32obj.AttachToActiveImager();
                        image32obj.Path = FileName;
                        image32obj.Save();
                        image32obj.Close();
                        image32obj = null;
                        Timer_WD = 0;
                        return true;
                    }
                }
            }
            catch
            {
                // Any exception not caught inside a branch, including one from directory creation
                // or saving, makes the method return false.
                return false;
            }

            return true;
        }


        /// <summary>
        /// Takes a light frame into the Pinpoint folder using the camera's current exposure
        /// settings, either over the full frame or, when VCrop is true, over the central half of
        /// each axis. It shares the numPP counter and the PinP file prefix with
        /// Take_Picture_for_Pinpoint. It returns true after saving and false on any failure or when
        /// no back end matches.
        /// </summary>
        private bool Take_Picture_for_MaxSelector(bool VCrop)
        {
            try
            {
                Timer_WD = 0;
                Add_Text(2, "Take exposure for MaxSector");
                String Repertoire = SaveDirectory.Text + "\\Pinpoint";
                if (!Directory.Exists(Repertoire))
                    Directory.CreateDirectory(Repertoire);
                // The file name is fixed before the back end is chosen, so FileName is updated
                // even when the method later returns false.
                FileName = SaveDirectory.Text + "\\Pinpoint\\PinP" + numPP + ".fit";
                numPP++;

                try
                {
                    File.Delete(FileName);
                }
                catch
                {
                    return false;
                }

                if (FIM == 0 && MaxCam != null)
                {
                    {
                        // Reuses the camera's last ExposureTime, and the binning is left
                        // unchanged. In the other two branches the exposure time and binning are
                        // not set at all.
                        double t = MaxCam.ExposureTime;
                        if (VCrop == false)
                        {
                            MaxCam.SetFullFrame();
                        }
                        else
                        {
                            // Centre crop in binned pixels. For example, CameraXSize 3000 at BinX
                            // 2 gives Larg 1500, so StartX is 375 and NumX is 750, covering
                            // columns 375 to 1125.
                            int Larg = (short)(MaxCam.CameraXSize / MaxCam.BinX);
                            int Haut = (short)(MaxCam.CameraYSize / MaxCam.BinY);
                            MaxCam.StartX = (short)(Larg / 4);
                            MaxCam.StartY = (short)(Haut / 4);
                            MaxCam.NumX = (short)(Larg / 2);
                            MaxCam.NumY = (short)(Haut / 2);
                        }
                        // The second argument is 1 here, against 0 in the dark capture.
                        MaxCam.Expose(t, 1);
                        System.Threading.Thread.Sleep(1000);
                        Timer_WD = 0;
                        // Same polling as the dark capture. If Loop turns false, the image is
                        // saved without waiting for it to be ready.
                        while (Loop && MaxCam.ImageReady == false)
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                        MaxCam.SaveImage(FileName);
                        MaxCam.Document.DisplayName = FileName;
                        Timer_WD = 0;
                        return true;
                    }
                }


                if (FIM == 1 && CCDS != null)
                {
                    {
                        CCDS.Autoguider = 0;
                        System.Threading.Thread.Sleep(100);
                        CCDS.Abort();
                        // The frame is forced to light because the dark capture leaves CCDS set to
                        // dark.
                        CCDS.Frame = CCDSoftLib.CdImageFrame.cdLight;
                        CCDS.lAsynchronous = 0;
                        if (VCrop == false)
                        {
                            CCDS.Subframe = 0;
                        }
                        else
                        {
                            CCDS.Subframe = 1;
                            // The subframe is computed from WidthInPixels multiplied by BinP. For
                            // example, width 1000 and BinP 2 give Larg 2000, so Left is 500 and
                            // Right is 500 + 1000 = 1500. Top and bottom follow the same way from
                            // the height.
                            int Larg = CCDS.WidthInPixels * BinP;
                            int Haut = CCDS.HeightInPixels * BinP;
                            CCDS.SubframeLeft = Larg / 4;
                            CCDS.SubframeTop = Haut / 4;
                            CCDS.SubframeRight = CCDS.SubframeLeft + Larg / 2;
                            CCDS.SubframeBottom = CCDS.SubframeTop + Haut / 2;
                        }

                        try
                        {
                            CCDS.TakeImage();
                        }
                        catch
                        {
                            return false;
                        }
                        // A failed TakeImage returns before this point, so the save below only
                        // runs after TakeImage has completed without throwing.
                        Timer_WD = 0;
                        CCDSoftLib.Image image32obj = new CCDSoftLib.Image();
                        image32obj.AttachToActiveImager();
                        image32obj.Path = FileName;
                        image32obj.Save();
                        image32obj.Close();
                        image32obj = null;
                        Timer_WD = 0;
                        return true;
                    }
                }

                // TheSkyX version of the CCDS branch, with identical subframe arithmetic and save
                // steps.
                if (FIM == 2 && CCDSTheskyX != null)
                {
                    {
                        CCDSTheskyX.Autoguider = 0;
                        System.Threading.Thread.Sleep(100);
                        CCDSTheskyX.Abort();
                        CCDSTheskyX.Frame = theskyxLib.ccdsoftImageFrame.cdLight;
                        CCDSTheskyX.lAsynchronous = 0;
                        if (VCrop == false)
                        {
                            CCDSTheskyX.Subframe = 0;
                        }
                        else
                        {
                            CCDSTheskyX.Subframe = 1;
                            int Larg = CCDSTheskyX.WidthInPixels * BinP;
                            int Haut = CCDSTheskyX.HeightInPixels * BinP;
                            CCDSTheskyX.SubframeLeft = Larg / 4;
                            CCDSTheskyX.SubframeTop = Haut / 4;
                            CCDSTheskyX.SubframeRight = CCDSTheskyX.SubframeLeft + Larg / 2;
                            CCDSTheskyX.SubframeBottom = CCDSTheskyX.SubframeTop + Haut / 2;
                        }

                        try
                        {
                            CCDSTheskyX.TakeImage();
                        }
                        catch
                        {
                            return false;
                        }

                        Timer_WD = 0;
                        theskyxLib.ccdsoftImage image32obj = new theskyxLib.ccdsoftImage();
                        image32obj.AttachToActiveImager();
                        image32obj.Path = FileName;
                        image32obj.Save();
                        image32obj.Close();
                        image32obj = null;
                        Timer_WD = 0;
                        return true;

                    }
                }
            }
            catch
            {
            }

            // Reached when no back end matched or when an exception was swallowed by the outer
            // catch.
            return false;
        }




        /// <summary>
        /// Takes the exposure used for plate solving. It applies the ISO and filter NFP (unless
        /// Pas_de_Filtre), exposure time ExpTP, binning BinP and crop ECrop to the active back end,
        /// and saves to Pinpoint\PinP&lt;numPP&gt;.fit in FileName. Make_Astrometry later attaches
        /// that file to the solver. It returns true once saved and false if the stale file cannot
        /// be deleted, if TakeImage throws, or if no back end matches.
        /// </summary>
        private bool Take_Picture_for_Pinpoint()
        {
            Timer_WD = 0;
            String Repertoire = SaveDirectory.Text + "\\Pinpoint";
            if (!Directory.Exists(Repertoire))
                Directory.CreateDirectory(Repertoire);
            // The extension is appended after the counter is bumped. The result matches the
            // PinP<n>.fit pattern used by Take_Picture_for_MaxSelector, and both methods draw
            // numbers from numPP.
            FileName = SaveDirectory.Text + "\\Pinpoint\\PinP" + numPP;

            numPP++;
            FileName += ".fit";
            try
            {
                File.Delete(FileName);
            }
            catch
            {
                return false;
            }

            if (FIM == 0 && MaxCam != null)
            {
                {
                    // Unlike Take_un_Dark, this method has no outer catch, so an exception in an
                    // unguarded step propagates to the caller. Make_Astrometry catches such
                    // exceptions and retries.
                    Add_Text(0, "Take exposure for astrometry");

                    try
                    {
                        if (Mode_APN)
                        {
                            MaxCam.Speed = (short)VISO;
                            Add_Text(4, "Select ISO " + FISO[VISO]);
                        }
                    }
                    catch
                    {
                    }
                    try
                    {
                        // The filter index is written twice with a one-second pause after each
                        // write. Any error is swallowed, so a filter failure does not stop the
                        // exposure.
                        if (Pas_de_Filtre == false)
                        {
                            MaxCam.Filter = (short)NFP;
                            System.Threading.Thread.Sleep(1000);
                            MaxCam.Filter = (short)NFP;
                            System.Threading.Thread.Sleep(1000);
                            Add_Text(0, "Select Filter " + Filtre[NFP]);
                        }
                        Timer_WD = 0;
                    }
                    catch
                    {
                    }

                    // The exposure length is parsed with CDouble from the ExpTP text box on every
                    // call.
                    double t = CDouble(ExpTP.Text);
                    MaxCam.BinX = (short)BinP;
                    MaxCam.BinY = (short)BinP;

                    Timer_WD = 0;
                    // ECrop 0 exposes the full frame, 1 the central half of each axis, and any
                    // other value the central quarter.
                    if (ECrop == 0)
                    {
                        MaxCam.SetFullFrame();
                    }
                    else
                    {
                        // The sizes are in binned pixels because BinX and BinY were just set to
                        // BinP.
                        int Larg = (short)(MaxCam.CameraXSize / MaxCam.BinX);
                        int Haut = (short)(MaxCam.CameraYSize / MaxCam.BinY);
                        if (ECrop == 1)
                        {
                            MaxCam.StartX = (short)(Larg / 4);
                            MaxCam.StartY = (short)(Haut / 4);
                            MaxCam.NumX = (short)(Larg / 2);
                            MaxCam.NumY = (short)(Haut / 2);
                        }
                        else
                        {
                            // For the quarter crop, a start at 0.375 of the width plus a width of
                            // 0.25 ends at 0.625, which keeps the window centred. For example,
                            // Larg 1600 gives StartX 600 and NumX 400, covering 600 to 1000.
                            MaxCam.StartX = (short)(Larg * 0.375);
                            MaxCam.StartY = (short)(Haut * 0.375);
                            MaxCam.NumX = (short)(Larg / 4);
                            MaxCam.NumY = (short)(Haut / 4);
                        }
                    }

                    Timer_WD = 0;
                    try
                    {
                        if (Mode_APN)
                        {
                            MaxCam.ReadoutMode = (short)Mem_Mode_RAWMONO;
                        }
                    }
                    catch
                    {
                    }


                    MaxCam.Expose(t, 1);
                    System.Threading.Thread.Sleep(1000);
                    Timer_WD = 0;
                    while (Loop && MaxCam.ImageReady == false)
                    {
                        System.Threading.Thread.Sleep(100);
                    }

                    // Conversion to mono runs after the wait loop and before saving, as in the
                    // dark capture.
                    try
                    {
                        if (Mode_APN)
                        {
                            MaxCam.Document.ConvertToMono();
                        }
                    }
                    catch
                    {
                    }

                    MaxCam.SaveImage(FileName);
                    MaxCam.Document.DisplayName = FileName;
                    Timer_WD = 0;
                    return true;
                }
            }

            if (FIM == 1 && CCDS != null)
            {
                {
                    Add_Text(0, "Take exposure for astrometry");

                    CCDS.Autoguider = 0;
                    System.Threading.Thread.Sleep(100);
                    CCDS.Abort();
                    // The filter is set once here through the zero-based index. Failures are
                    // swallowed and the exposure goes ahead.
                    if (Pas_de_Filtre == false)
                    {
                        try
                        {
                            CCDS.FilterIndexZeroBased = (short)NFP;
                            Add_Text(0, "Select Filter " + Filtre[NFP]);
                        }
                        catch
                        {
                        }
                        Timer_WD = 0;
                    }

                    double t = CDouble(ExpTP.Text);
                    CCDS.Frame = CCDSoftLib.CdImageFrame.cdLight;

                    CCDS.BinX = (short)BinP;
                    CCDS.BinY = (short)BinP;

                    Timer_WD = 0;
                    if (ECrop == 0)
                    {
                        CCDS.Subframe = 0;
                    }
                    else
                    {
                        CCDS.Subframe = 1;
                        // Same centring arithmetic as the camera branch, but on WidthInPixels
                        // multiplied by BinP. In the quarter case, Left is the floor of 0.375 of
                        // Larg, so Right is Left + Larg/4.
                        int Larg = CCDS.WidthInPixels * BinP;
                        int Haut = CCDS.HeightInPixels * BinP;
                        if (ECrop == 1)
                        {

                            CCDS.SubframeLeft = Larg / 4;
                            CCDS.SubframeTop = Haut / 4;
                            CCDS.SubframeRight = CCDS.SubframeLeft + Larg / 2;
                            CCDS.SubframeBottom = CCDS.SubframeTop + Haut / 2;
                        }
                        else
                        {
                            CCDS.SubframeLeft = (int)(Larg * 0.375);
                            CCDS.SubframeTop = (int)(Haut * 0.375);
                            CCDS.SubframeRight = CCDS.SubframeLeft + Larg / 4;
                            CCDS.SubframeBottom = CCDS.SubframeTop + Haut / 4;
                        }
                    }
                    // The exposure time is set after the frame, binning and subframe.
                    CCDS.ExposureTime = t;
                    CCDS.lAsynchronous = 0;
                    try
                    {
                        CCDS.TakeImage();
                    }
                    catch
                    {
                        return false;
                    }

                    Timer_WD = 0;
                    CCDSoftLib.Image image32obj = new CCDSoftLib.Image();
                    image32obj.AttachToActiveImager();
                    image32obj.Path = FileName;
                    image32obj.Save();
                    image32obj.Close();
                    image32obj = null;
                    Timer_WD = 0;
                    return true;
                }
            }

            // TheSkyX version of the CCDS branch with the same filter, crop and save steps.
            if (FIM == 2 && CCDSTheskyX != null)
            {
                {
                    Add_Text(0, "Take exposure for astrometry");

                    CCDSTheskyX.Autoguider = 0;
                    System.Threading.Thread.Sleep(100);
                    CCDSTheskyX.Abort();
                    if (Pas_de_Filtre == false)
                    {
                        try
                        {
                            CCDSTheskyX.FilterIndexZeroBased = (short)NFP;
                            Add_Text(0, "Select Filter " + Filtre[NFP]);
                        }
                        catch
                        {
                        }
                        Timer_WD = 0;
                    }
                    double t = CDouble(ExpTP.Text);
                    CCDSTheskyX.Frame = theskyxLib.ccdsoftImageFrame.cdLight;
                    CCDSTheskyX.BinX = (short)BinP;
                    CCDSTheskyX.BinY = (short)BinP;

                    Timer_WD = 0;
                    if (ECrop == 0)
                    {
                        CCDSTheskyX.Subframe = 0;
                    }
                    else
                    {
                        CCDSTheskyX.Subframe = 1;
                        int Larg = CCDSTheskyX.WidthInPixels * BinP;
                        int Haut = CCDSTheskyX.HeightInPixels * BinP;
                        if (ECrop == 1)
                        {

                            CCDSTheskyX.SubframeLeft = Larg / 4;
                            CCDSTheskyX.SubframeTop = Haut / 4;
                            CCDSTheskyX.SubframeRight = CCDSTheskyX.SubframeLeft + Larg / 2;
                            CCDSTheskyX.SubframeBottom = CCDSTheskyX.SubframeTop + Haut / 2;
                        }
                        else
                        {
                            CCDSTheskyX.SubframeLeft = (int)(Larg * 0.375);
                            CCDSTheskyX.SubframeTop = (int)(Haut * 0.375);
                            CCDSTheskyX.SubframeRight = CCDSTheskyX.SubframeLeft + Larg / 4;
                            CCDSTheskyX.SubframeBottom = CCDSTheskyX.SubframeTop + Haut / 4;
                        }
                    }

                    CCDSTheskyX.ExposureTime = t;
                    CCDSTheskyX.lAsynchronous = 0;
                    try
                    {
                        CCDSTheskyX.TakeImage();
                    }
                    catch
                    {
                        return false;
                    }
                    Timer_WD = 0;
                    theskyxLib.ccdsoftImage image32obj = new theskyxLib.ccdsoftImage();
                    image32obj.AttachToActiveImager();
                    image32obj.Path = FileName;
                    image32obj.Save();
                    image32obj.Close();
                    image32obj = null;
                    Timer_WD = 0;
                    return true;
                }
            }
            // Reached when FIM is not 0–2 or the selected camera object is null.
            return false;
        }



        /// <summary>
        /// Centres the mount on Raa/Deca by plate solving. Each pass takes a picture, solves it
        /// with PIP's engine, converts the result to current-epoch RE_R/RE_D and measures the error
        /// against the target. It then either syncs the mount and slews back to the target, or
        /// shifts the slew target by the error. The do–while repeats while RecomDem is set, Loop is
        /// true, PIP is not 3 and All_Is_Ok() holds. verif turns on a verification pass, and
        /// Test_Flit turns on the meridian-flip check by position angle.
        /// </summary>
        private void Make_Astrometry(double Raa, double Deca, bool verif, bool Test_Flit)
        {
            // RA and Dec are working copies. The no-sync mode moves them away from Raa/Deca, while
            // the errors are always measured against the unchanged Raa/Deca.
            double RA = Raa, Dec = Deca;
            bool RecomDem = false, First = true;
            int Num = 0;
            double RA_Solved = 0.0;
            double DEC_Solved = 0.0;
            double Ang = 0.0;
            // Stop_Guider is called once before the first pass.
            Stop_Guider(false, true);
            do
            {
                RecomDem = false;
                try
                {
                    Num++;
                    // Once the attempt count passes 6 with verif, or 3 without it, Recom_All(12)
                    // is called instead of taking a new picture. In the verif catch, Num is
                    // increased again, so each failed pass counts twice toward the limit.
                    if (verif && Num > 6)
                    {
                        Recom_All(12);
                    }
                    else if (verif == false && Num > 3)
                    {
                        Recom_All(12);
                    }
                    else
                    {
                        // The return value is not checked. The All_Is_Ok() test below decides
                        // whether solving proceeds.
                        Take_Picture_for_Pinpoint();
                    }

                    if (All_Is_Ok())
                    {
                        // With PIP 3 the method sets PLE and waits in 10 ms steps until PLE is
                        // cleared elsewhere or Loop turns false. It then slews with mode 2, and
                        // the loop condition stops after this single pass.
                        if (PIP == 3)
                        {
                            PLE = true;
                            while (Loop == true && PLE == true)
                            {
                                System.Threading.Thread.Sleep(10);
                            }
                            GotoRADEC(RA, Dec, 2);
                        }
                        else
                        {
                            if (PIP == 1)  // Pinpoint
                            {
                                // The solver is given the mount's current position as its starting
                                // hint. The source is TheSkyX when FSM is 0, TheSky6 when FSM is
                                // 1, and otherwise the ASCOM telescope if one is connected.
                                PinPoint.Plate PP = new PinPoint.Plate();
                                PP.AttachFITS(FileName);
                                if (FSM == 0 && TELTheskyX != null)
                                {
                                    TELTheskyX.GetRaDec();
                                    PP.RightAscension = TELTheskyX.dRa;
                                    PP.Declination = TELTheskyX.dDec;
                                }
                                else if (FSM == 1 && TELThesky6 != null)
                                {
                                    TELThesky6.GetRaDec();
                                    PP.RightAscension = TELThesky6.dRA;
                                    PP.Declination = TELThesky6.dDec;
                                }
                                else
                                {
                                    if (TELAscom != null)
                                    {
                                        PP.Declination = TELAscom.Declination;
                                        PP.RightAscension = TELAscom.RightAscension;
                                    }
                                }
                                PP.CatalogPath = GSC.Text;
                                // Echant is used as the pixel scale on both axes.
                                PP.ArcsecPerPixelHoriz = Echant;
                                PP.ArcsecPerPixelVert = Echant;
                                Add_Text(0, "Search target's coord with Pinpoint");
                                PP.Solve();
                                RA_Solved = PP.RightAscension;
                                DEC_Solved = PP.Declination;
                                Ang = PP.PositionAngle;
                                PP.DetachFITS();
                                // The FITS file is deleted right after solving. The delete at the
                                // end of the pass then finds no file, which File.Delete ignores.
                                File.Delete(FileName);
                            }
                            else   // Skyx Express
                            {
                                // ImageLink is run on the saved file at scale Echant. The centre
                                // and angle are read from a fresh ImageLinkResults object after
                                // execute().
                                theskyxLib.ImageLink IL = new theskyxLib.ImageLink();
                                IL.pathToFITS = FileName;
                                IL.scale = Echant;

                                Add_Text(0, "Search target's coord with TheskyX");
                                IL.execute();
                                theskyxLib.ImageLinkResults IL2 = new theskyxLib.ImageLinkResults();
                                RA_Solved = IL2.imageCenterRAJ2000;
                                DEC_Solved = IL2.imageCenterDecJ2000;
                                Ang = IL2.imagePositionAngle;
                            }
                            Add_Text(0, "Coord J2000 ra:" + HMS(RA_Solved) + " dec:" + DMS(DEC_Solved));
                            Add_Text(0, "Angl:" + String.Format("{0:0.00}", Ang));
                            Add_Text(0, "Convert to coord Jnow");

                            if (All_Is_Ok())
                            {
                                // Flip detection runs only when Test_Flit is set, Deja_Detect_Flip
                                // is false and Lancement is true. Lancement becomes true at the
                                // end of the first completed call, so the first call never
                                // compares angles.
                                if (Test_Flit && Deja_Detect_Flip == false)
                                {
                                    if (Lancement == true)
                                    {
                                        // ANGLE1 stores the previous position angle and is
                                        // overwritten with the new one. For example, an old value
                                        // of 10.00 and a new one of 190.50 differ by 180.5, which
                                        // is more than 160 and is treated as a flip.
                                        double Ang2 = CDouble(ANGLE1.Text);
                                        ANGLE1.Text = String.Format("{0:0.00}", Ang);

                                        if (Math.Abs(Ang2 - Ang) > 160)
                                        {
                                            Alarme(5);
                                            MemAZ = 1000;
                                            // When pre_pose is false, a detected flip sets
                                            // Timer_Test_Meriden to 1800, clears Need_Reverse,
                                            // sets Flit_Fait, and sets Calibre_All when FGM is
                                            // nonzero. Stop_Guider runs in both cases, and
                                            // pre_pose is cleared afterwards.
                                            if (pre_pose == false)
                                            {
                                                Timer_Test_Meriden = 1800;
                                                Add_Text(3, "Meridian Flip detect with previous picture");
                                                Need_Reverse = false;
                                                if (FGM != 0)
                                                {
                                                    Calibre_All = true;
                                                }
                                                Flit_Fait = true;
                                            }
                                            Stop_Guider(true, false);
                                            Timer_WD = 0;
                                        }
                                        pre_pose = false;
                                        Deja_Detect_Flip = false;
                                    }
                                }
                            }

                            // Convert_J2000_RD leaves the current-epoch coordinates in the RE_R
                            // and RE_D fields, which are read just below.
                            Convert_J2000_RD(RA_Solved, DEC_Solved);

                            Add_Text(0, "Coord Now ra:" + HMS(RE_R) + " dec:" + DMS(RE_D));
                            // Calcul_Erreur returns arcminutes, so the 1800 limit below is 30°,
                            // which matches the message.
                            double Erreur = Calcul_Erreur(RE_R, RE_D, Raa, Deca);
                            // The offsets are signed, in hours for RA and degrees for Dec. For
                            // example, a target RA of 10.000 h solved at 10.010 h gives AjRa
                            // 0.010, and the no-sync branch then aims at 9.990 h.
                            double AjRa = RE_R - Raa;
                            double AjDec = RE_D - Deca;
                            Add_Text(2, "Sync Disparity : " + MS(Erreur));
                            if (All_Is_Ok() == false)
                            {
                                Ang = 0;
                            }
                            else
                            {
                                if (CheckSyncQuality.Checked == true && Erreur > 1800)
                                {
                                    Add_Text(0, "Error ! Sync out of maxi 30°");
                                    Add_Text(0, "See your mount or adjust \"Security Maxi Synchro\"");
                                }
                                else
                                {
                                    // With SyncOnlyFirst unchecked, this_is_first is cleared
                                    // before the test below, so WithoutSync applies from the first
                                    // pass. With it checked, the first pass syncs and every later
                                    // pass only offsets the target.
                                    if (SyncOnlyFirst.Checked == false)
                                    {
                                        this_is_first = false;
                                    }
                                    if (WithoutSync.Checked == true && this_is_first == false)
                                    {
                                        Add_Text(0, "Picture Coord Now ra:" + HMS(RE_R) + " dec:" + DMS(RE_D));
                                        Add_Text(0, "Correct Target without sync");
                                        RA = RA - AjRa;
                                        Dec = Dec - AjDec;
                                        Timer_WD = 150;
                                        // The no-sync slew is skipped when the error is below
                                        // VMiniGoto. The sync branch instead needs the error to be
                                        // strictly greater than VMiniGoto.
                                        if (Erreur >= VMiniGoto)
                                        {
                                            GotoRADEC(RA, Dec, 1);
                                        }
                                        else
                                        {
                                            Add_Text(2, "sync Disparity < Mini, not remake goto");
                                        }
                                    }
                                    else
                                    {
                                        this_is_first = false;
                                        if (Erreur > VMiniGoto)
                                        {
                                            Add_Text(0, "Sync to ra:" + HMS(RE_R) + " dec:" + DMS(RE_D));
                                            Timer_WD = 150;
                                            // The sync goes to ASCOM if it is connected, otherwise
                                            // to TheSkyX or TheSky6 by FSM, followed by a
                                            // five-second pause. A failed sync is only logged, and
                                            // the slew back to Raa/Deca still runs.
                                            try
                                            {
                                                if (TELAscom != null)
                                                    TELAscom.SyncToCoordinates(RE_R, RE_D);
                                                else
                                                {
                                                    if (FSM == 0 && TELTheskyX != null)
                                                    {
                                                        TELTheskyX.Sync(RE_R, RE_D, null);
                                                    }
                                                    else if (FSM == 1 && TELThesky6 != null)
                                                    {
                                                        TELThesky6.Sync(RE_R, RE_D, null);
                                                    }
                                                }
                                                System.Threading.Thread.Sleep(5000);
                                            }
                                            catch
                                            {
                                                Add_Text(1, "Error sync mount");
                                            }
                                            Timer_WD = 150;
                                            GotoRADEC(Raa, Deca, 1);
                                        }
                                        else
                                        {
                                            Add_Text(2, "sync Disparity < Mini, not remake Sync & goto");
                                        }
                                    }

                                    // Verification runs only when both CheckSyncQuality and verif
                                    // are set. The first such pass always asks for one more pass.
                                    // Later passes repeat only while VMaxiSync is nonzero and the
                                    // error is at least both VMaxiSync and VMiniGoto.
                                    if (CheckSyncQuality.Checked == true)
                                    {
                                        if (verif == true)
                                        {
                                            if (First == true)
                                            {
                                                Add_Text(3, "Verify Astrometry");
                                                RecomDem = true;
                                                First = false;
                                            }
                                            else if (VMaxiSync != 0 && Erreur >= VMaxiSync && Erreur >= VMiniGoto)
                                            {
                                                Add_Text(2, "Sync Disparity  > Maxi, remake Astrometry");
                                                RecomDem = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    try
                    {
                        File.Delete(FileName);
                    }
                    catch
                    {
                    }
                }
                catch
                {
                    // Any exception during a pass is logged and forces another pass. The loop
                    // still ends once Loop is false or All_Is_Ok() fails.
                    Add_Text(1, "Astrometry Error");
                    Timer_WD = 0;
                    RecomDem = true;
                    if (verif == true)
                    {
                        Num++;
                    }
                }
            } while (Loop == true && PIP != 3 && RecomDem == true && All_Is_Ok());
            // After the first completed call, later calls with Test_Flit can compare position
            // angles against ANGLE1.
            Lancement = true;
        }


        /// <summary>
        /// Returns the angular distance between two positions in arcminutes, with RA in hours and
        /// Dec in degrees. It tries the planetarium utility chosen by FSM first, then the spherical
        /// law of cosines, then the larger of the raw RA and Dec differences. Each fallback runs
        /// only while the result is still -1.
        /// </summary>
        public double Calcul_Erreur(double NRA1, double NDec1, double NRA2, double NDec2)
        {
            // -1 marks "not computed yet". Any exception in the FSM 0 or FSM 1 call leaves it at
            // -1 so the next method is tried.
            double DDec = -1;
            try
            {
                if (FSM == 0)
                {
                    theskyxLib.sky6Utils SU = new theskyxLib.sky6Utils();
                    Timer_WD = 0;
                    SU.ComputeAngularSeparation(NRA1, NDec1, NRA2, NDec2);
                    DDec = SU.dOut0;
                }
                else
                {
                    if (FSM == 1)
                    {
                        TheSky6Library.Utils SU = new TheSky6Library.Utils();
                        // The TheSky6 utility returns an object array. The first element holds the
                        // separation and is parsed with CDouble.
                        Object[] Param = (Object[])SU.ComputeAngularSeparation(NRA1, NDec1, NRA2, NDec2);
                        DDec = CDouble(Param[0].ToString());
                    }
                }
            }
            catch
            {
            }
            if (DDec == -1)
            {
                try
                {
                    // RA is converted from hours to degrees (×360/24) before the cosine formula.
                    // For example, with both Decs at 0 and RAs one hour apart, the value is cos
                    // 15°, acos gives 15°, and the result is 15 × 60 = 900 arcminutes.
                    DDec = Math.Sin(NDec1 * 3.141592653589793 / 180.0) * Math.Sin(NDec2 * 3.141592653589793 / 180.0) +
                    Math.Cos(NDec1 * 3.141592653589793 / 180.0) * Math.Cos(NDec2 * 3.141592653589793 / 180.0) * Math.Cos((NRA1 * 360.0 / 24.0 - NRA2 * 360.0 / 24.0) * 3.141592653589793 / 180.0);
                    DDec = Math.Acos(DDec) * 180.0 / 3.141592653589793;
                }
                catch
                {
                }
            }
            if (DDec == -1)
            {
                // This last fallback takes the larger absolute difference without any unit
                // conversion.
                double NRA3 = Math.Abs(NRA1 - NRA2);
                double NDec3 = Math.Abs(NDec1 - NDec2);
                if (NRA3 > NDec3)
                {
                    DDec = NRA3;
                }
                else
                {
                    DDec = NDec3;
                }
            } 
            // The result is converted from degrees to arcminutes for the thresholds and the MS
            // display in Make_Astrometry.
            DDec *= 60;
            return DDec;
        }
    }
}
