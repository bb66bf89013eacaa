/*
 * Loads stored guider calibration vectors and pushes them to the active guider, scaled for
 * declination and pier side. The guider back end is chosen by FGM: 1 is MaxIm, 2 is CCDSoft and 3
 * is TheSkyX. It also takes guide frames, picks a star and orders guider calibration; stops the
 * guider and the imager; moves targets out of meridian and pole zones; and searches the star
 * catalogues for focus or G2V stars. Calibre_Guider calls Take_Guider_Frame and then
 * Take_Calibration, and it raises the shared guide exposure GT when the chosen star is too faint.
 * Waiting loops stop once Loop or All_Is_Ok turns false. Recom_All sets PhaseSec to 6, which makes
 * All_Is_Ok fail, so every such wait here ends after a major error.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Management;

using theskyxLib;
using MaxPiloteDll;
using CCDSoftLib;



namespace MaxPilote
{
    public partial class MaxPilote : MyFromPage
    {

        /// <summary>
        /// Fills SaveV[0] and SaveV[1] from a calibration file and returns whether that succeeded.
        /// With doall false it only loads and reports. With doall true it first stops the guider,
        /// then scales the chosen table and writes it into the guider selected by FGM.
        /// </summary>
        private bool Calcul_Vector(bool doall)
        {
            if (doall)
            {
                Stop_Guider(false, false);
            }
            bool Test_Pos = false;
            // Test_Pos allows declination scaling. It is true when per-target calibration is off,
            // and it is set again when the generic default file is used. A per-target file found
            // below leaves it false, so its vectors are applied unscaled.
            if (!Calib_Each_Target.Checked) Test_Pos = true;

            if (Calib_Each_Target.Checked)
            {
                // Can_Cal_Vector is only cleared in this per-target branch. When per-target
                // calibration is off, the default file below is read only if the flag is already
                // false.
                Can_Cal_Vector = false;
                try
                {
                    // The file name is the target name appended directly to the prefix, in the
                    // working directory; for example, target M31 gives CALIBRATIONM31.bin.
                    string noucall = "CALIBRATION" + VTarget + ".bin";
                    if (File.Exists(noucall))
                    {
                        if (doall) Add_Text(0, "Find : " + noucall);
                        // Reads two fixed-layout Vecteur records in order: the first becomes table
                        // 0 and the second table 1, which Tmode later selects between.
                        StructFile monfichier2 = new StructFile(noucall, typeof(Vecteur));
                        monfichier2.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        try
                        {
                            SaveV[0] = (Vecteur)(monfichier2.GetNextStructureValue());
                            SaveV[1] = (Vecteur)(monfichier2.GetNextStructureValue());
                        }
                        finally
                        {
                            monfichier2.Close();
                        }
                        // Reached only after both records are read. A read error goes to the empty
                        // catch and leaves the flag false, so the default CALIBRATION.bin is tried
                        // next.
                        Can_Cal_Vector = true;
                        monfichier2 = null;
                    }
                }
                catch { }
            }

            // chek default file
            if (Can_Cal_Vector == false)
            {
                try
                {
                    if (File.Exists("CALIBRATION.bin"))
                    {
                        if (doall) Add_Text(0, "Find : CALIBRATION.bin");
                        StructFile monfichier2 = new StructFile("CALIBRATION.bin", typeof(Vecteur));
                        monfichier2.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        try
                        {
                            SaveV[0] = (Vecteur)(monfichier2.GetNextStructureValue());
                            SaveV[1] = (Vecteur)(monfichier2.GetNextStructureValue());
                        }
                        finally
                        {
                            monfichier2.Close();
                        }
                        Can_Cal_Vector = true;
                        // Vectors from the generic file are always eligible for declination
                        // scaling when Calib_Overall is checked.
                        Test_Pos = true;
                        monfichier2 = null;
                    }
                }
                catch { }
            }

            if (Can_Cal_Vector)
            {

                if (doall)
                {
                    Add_Text(0, "Automatique calibrate vector");


                    double tazi = 0;
                    double tdecli = 0;
                    // FSM selects where the mount position comes from: 0 for TheSkyX, 1 for
                    // TheSky6, and any other value for ASCOM when connected. With no source,
                    // azimuth and declination stay 0, so both coefficients below stay 1.
                    if (FSM == 0)
                    {
                        TELTheskyX.GetAzAlt();
                        tazi = TELTheskyX.dAz;
                        TELTheskyX.GetRaDec();
                       
                        tdecli = TELTheskyX.dDec;
                    }
                    else if (FSM == 1)
                    {
                        TELThesky6.GetAzAlt();
                        tazi = TELThesky6.dAz;
                        TELThesky6.GetRaDec();
                
                        tdecli = TELThesky6.dDec;
                    }
                    else
                        if (TELAscom != null)
                        {
                            tdecli = TELAscom.Declination;
                            tazi = TELAscom.Azimuth;
                        }



                    // Both coefficients default to 1, which means no scaling when Test_Pos is
                    // false or Calib_Overall is unchecked.
                    double CoefRaDec = 1;
                    double CoefRaDec2 = 1;
                    Timer_WD = 0;
                    if ((Test_Pos) && (Calib_Overall.Checked))
                    {
                        // Ratio of the arc length of 10 degrees of longitude at the current
                        // declination to the same step at the equator, which is roughly cos(dec).
                        // At dec 60 this gives about 0.0872 / 0.1745 = 0.50.
                        double Dist1 = Cal_Dist(0, 0, 10, 0);
                        double Dist2 = Cal_Dist(0, tdecli, 10, tdecli);

                        CoefRaDec = Dist2 / Dist1;

                        CoefRaDec2 = 5;
                        try
                        {
                            // Scale for the Y vectors. At dec 60 it is 90 / 30 = 3, and at dec 0
                            // it is 1.
                            CoefRaDec2 = 90 / (90 - Math.Abs(tdecli));
                        }
                        catch
                        {
                        }
                    }


                    // Tmode indexes SaveV and defaults to table 1. SidOp stays true while the pier
                    // side is unknown, and that sends the choice to the azimuth test below.
                    int Tmode = 1;
                    bool SidOp = true;
                    try
                    {
                        if (TELAscom != null)
                        {
                            // Without ReversePierSide, pier east selects table 1 and pier west
                            // table 0; the reversed setting swaps them. Any other SideOfPier value
                            // leaves SidOp true.
                            if (ReversePierSide.Checked == false)
                            {
                                if (TELAscom.SideOfPier == ASCOM.DeviceInterface.PierSide.pierEast)
                                {
                                    Tmode = 1;
                                    Add_Text(0, "PierSide : Est");
                                    SidOp = false;
                                }
                                else if (TELAscom.SideOfPier == ASCOM.DeviceInterface.PierSide.pierWest)
                                {
                                    Tmode = 0;
                                    Add_Text(0, "PierSide : WEst");
                                    SidOp = false;
                                }
                            }
                            else
                            {
                                if (TELAscom.SideOfPier == ASCOM.DeviceInterface.PierSide.pierEast)
                                {
                                    Tmode = 0;
                                    Add_Text(0, "PierSide : Est");
                                    SidOp = false;
                                }
                                else if (TELAscom.SideOfPier == ASCOM.DeviceInterface.PierSide.pierWest)
                                {
                                    Tmode = 1;
                                    Add_Text(0, "PierSide : WEst");
                                    SidOp = false;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // A driver that throws on SideOfPier is logged here, and the table is then
                        // chosen by azimuth.
                        Add_Text(0, "PierSide : Unknow , Test coord.");
                    }

                    if (SidOp)
                    {
                        // In the fallback, Flit_Fait forces table 1. Otherwise table 0 is chosen
                        // when the azimuth lies strictly inside SaveV[0].MinAz..MaxAz.
                        if (Flit_Fait == true)
                        {
                            // axe nord-sud
                            Tmode = 1; // forcé
                        }
                        else
                            if (tazi > SaveV[0].MinAz && tazi < SaveV[0].MaxAz)
                            {
                                Tmode = 0; // est
                            }
                        // Inverse_Side overrides everything above by taking the opposite of the
                        // table used in the previous call.
                        if (Inverse_Side)
                        {
                            if (LastV == 1) Tmode = 0;
                            else Tmode = 1;
                        }
                    }
                    // LastV records this choice for the next Inverse_Side flip. Both flags are
                    // cleared even when the pier side decided, so each affects at most one call.
                    LastV = Tmode;
                    Inverse_Side = false;
                    Flit_Fait = false;
                    // Logged 1-based: table 0 shows as 1.
                    Add_Text(0, "value table : " + (Tmode + 1));

                    if ((Test_Pos) && (Calib_Overall.Checked))
                    {
                        Add_Text(0, "Coef reductor : " + String.Format("{0:0.00}", CoefRaDec));
                    }

                    if (FGM == 1) // guiding maxim
                    {

                        // MaxIm takes only the X speed scaled by declination. Y speed and angle
                        // are copied as stored, and CoefRaDec2 is not used for this back end.
                        CoefRaDec *= SaveV[Tmode].GuiderXSpeed;

                        MaxCam.GuiderXSpeed = (float)CoefRaDec;
                        Add_Text(0, "XSpeed : " + String.Format("{0:0.00}", MaxCam.GuiderXSpeed));
                        MaxCam.GuiderYSpeed = SaveV[Tmode].GuiderYSpeed;
                        Add_Text(0, "YSpeed : " + String.Format("{0:0.00}", MaxCam.GuiderYSpeed));
                        MaxCam.GuiderAngle = SaveV[Tmode].GuiderAngle;
                        Add_Text(0, "Angle : " + String.Format("{0:0.00}", SaveV[Tmode].GuiderAngle));
                    }


                    if (FGM == 2) // ccdsoft
                    {
                        // Autoguider = 1 directs the following property writes to the guide
                        // camera; the 200 ms pause comes before they are sent.
                        CCDS.Autoguider = 1;
                        Thread.Sleep(200);
                        // X vector components are multiplied by CoefRaDec and Y components by
                        // CoefRaDec2. At dec 60 the X components are about halved and the Y
                        // components tripled.
                        CCDS.CalibrationVectorXNegativeXComponent = SaveV[Tmode].CalibrationVectorXNegativeXComponent * CoefRaDec;
                        CCDS.CalibrationVectorXPositiveXComponent = SaveV[Tmode].CalibrationVectorXPositiveXComponent * CoefRaDec;
                        CCDS.CalibrationVectorXNegativeYComponent = SaveV[Tmode].CalibrationVectorXNegativeYComponent * CoefRaDec;
                        CCDS.CalibrationVectorXPositiveYComponent = SaveV[Tmode].CalibrationVectorXPositiveYComponent * CoefRaDec;

                        CCDS.CalibrationVectorYNegativeXComponent = SaveV[Tmode].CalibrationVectorYNegativeXComponent * CoefRaDec2;
                        CCDS.CalibrationVectorYPositiveXComponent = SaveV[Tmode].CalibrationVectorYPositiveXComponent * CoefRaDec2;
                        CCDS.CalibrationVectorYNegativeYComponent = SaveV[Tmode].CalibrationVectorYNegativeYComponent * CoefRaDec2;
                        CCDS.CalibrationVectorYPositiveYComponent = SaveV[Tmode].CalibrationVectorYPositiveYComponent * CoefRaDec2;
                       
                    }

                    if (FGM == 3) // theskyx
                    {
                        CCDSTheskyX.Autoguider = 1;
                        Thread.Sleep(200);
                        // Same scaling as the CCDSoft branch, written to the TheSkyX camera
                        // object.
                        CCDSTheskyX.CalibrationVectorXNegativeXComponent = SaveV[Tmode].CalibrationVectorXNegativeXComponent * CoefRaDec;
                        CCDSTheskyX.CalibrationVectorXPositiveXComponent = SaveV[Tmode].CalibrationVectorXPositiveXComponent * CoefRaDec;
                        CCDSTheskyX.CalibrationVectorXNegativeYComponent = SaveV[Tmode].CalibrationVectorXNegativeYComponent * CoefRaDec;
                        CCDSTheskyX.CalibrationVectorXPositiveYComponent = SaveV[Tmode].CalibrationVectorXPositiveYComponent * CoefRaDec;

                        CCDSTheskyX.CalibrationVectorYNegativeXComponent = SaveV[Tmode].CalibrationVectorYNegativeXComponent * CoefRaDec2;
                        CCDSTheskyX.CalibrationVectorYPositiveXComponent = SaveV[Tmode].CalibrationVectorYPositiveXComponent * CoefRaDec2;
                        CCDSTheskyX.CalibrationVectorYNegativeYComponent = SaveV[Tmode].CalibrationVectorYNegativeYComponent * CoefRaDec2;
                        CCDSTheskyX.CalibrationVectorYPositiveYComponent = SaveV[Tmode].CalibrationVectorYPositiveYComponent * CoefRaDec2;
                    }

                }
            }

            // True means vectors were loaded. It does not report whether the guider accepted them.
            if (Can_Cal_Vector) return true;
            return false;

        } // Calcul_Vector

        /// <summary>
        /// Picks a guide star and starts guider calibration. It returns true when something failed
        /// or was cancelled and false otherwise, including when All_Is_Ok stops it before
        /// calibration. With ask true the user confirms the frame and no recovery is triggered.
        /// With ask false the guider is stopped first and failures go to Recom_All.
        /// </summary>
        private bool Calibre_Guider(bool ask)
        {

            double Sub_GT = 0;
            int Min_ADU = 0;
            try
            {
                // If either setting is zero, or reading it throws, the minimum-ADU retry below is
                // turned off.
                Min_ADU = (int)MinADU.Value;
                Sub_GT = (double)(double)MaxGT.Value;

            }
            catch { }

            Timer_WD = 0;
            // stop guider
            if (ask == false)
                Stop_Guider(false, false);
            try
            {
                FindS Star;
                bool Retest = false;

                Timer_WD = 0;
                do
                {
                    Retest = false;
                    try
                    {
                        Star = Take_Guider_Frame();

                        // A star at (0,0) is the default FindS that Take_Guider_Frame returns when
                        // no star was found or no guider is connected.
                        if (Star.x == 0 && Star.y == 0)
                        {
                            if (ask == false)
                                Recom_All(4);
                            else { Add_Text(1, "Problem ?! Find no Star"); }
                            return true;
                        }
                        if (ask)
                        {

                            Add_Text(0, "Select guide star (" + Star.x + "," + Star.y + ") with ADU " + Star.ADU + "  PSF :" + Star.PSF);
                            // Answering No aborts with true. The caller decides whether to start
                            // again.
                            if (Ask_Qualite() == false)
                            {
                                return true;
                            }
                        }
                        else // test adu
                        if (ask == false && Min_ADU != 0 && Sub_GT != 0 && Star.ADU < Min_ADU)
                        {
                            // GT grows by 0.1 s below one second and then to the next whole
                            // second. For example, 0.5 becomes 0.6, and 3 becomes 4. GT is shared,
                            // so the longer exposure persists for later frames.
                            if (GT < 1)
                                GT += 0.1;
                            else
                            {
                                GT = Math.Round(GT + 1, 0);
                            }

                            // Once GT passes MaxGT the faint star is accepted anyway and the loop
                            // ends. GT keeps its raised value.
                            if (GT > Sub_GT)
                            {
                                Add_Text(0, "Select guide star (" + Star.x + "," + Star.y + ") with ADU " + Star.ADU + "  PSF :" + Star.PSF);

                            }
                            else
                            {
                                // Retest repeats the exposure with the longer GT.
                                Retest = true;
                                Add_Text(0, "Min ADU not valid: " + Star.ADU + ", up time guide to " + String.Format("{0:0.00}", GT) + "s");
                            }
                        }
                        else
                            Add_Text(0, "Select guide star (" + Star.x + "," + Star.y + ") with ADU " + Star.ADU + "  PSF :" + Star.PSF);

                    }
                    catch
                    {
                        // An exception while exposing or selecting a star counts as "no guide
                        // star" (error 4) in automatic mode.
                        if (ask == false)
                            Recom_All(4);
                        return true;
                    }

                } while ((Loop) && (Retest == true) && (GT <= Sub_GT) && (All_Is_Ok()));
                // Calibrates on the last star found. It is skipped without an error if the session
                // state changed during the loop.
                if (All_Is_Ok()) Take_Calibration(Star);
            }
            catch
            {
                if (ask == false)
                    Recom_All(5);

                return true;
            }

            return false;

        } // Calibre_Guider


        /// <summary>
        /// Starts guider calibration on the given star with the back end selected by FGM. It waits
        /// one second first.
        /// </summary>
        private void Take_Calibration(FindS Star)
        {
            Thread.Sleep(1000);

            // calibration
            Add_Text(0, "Order guide calibrate");
            if (FGM == 1) // guider maxim
            {

                if (MaxCam != null)
                {
                    try
                    {
                        // Each MaxIm setup call has its own empty catch. A property a driver
                        // rejects is skipped, and calibration still runs.
                        MaxCam.GuiderAutoSelectStar = false;
                    }
                    catch { }
                    try
                    {
                        MaxCam.GuiderSetStarPosition((short)Star.x, (short)Star.y);
                    }
                    catch { }
                    try
                    {
                        MaxCam.GuiderBinning = NBG;
                    }
                    catch { }

                    if (AO.Checked)
                    {
                        // With an adaptive-optics unit the calibration uses the Calibe_Time
                        // setting instead of the guide exposure GT.
                        MaxCam.GuiderCalibrate((double)(double)Calibe_Time.Value);
                    }
                    else
                    {
                        MaxCam.GuiderCalibrate(GT);
                    }

                    // Polls every 100 ms until MaxIm stops calibrating, the sequence loop ends or
                    // the session state changes.
                    while ((Loop) && (MaxCam.GuiderRunning) && (All_Is_Ok()))
                    {
                        Thread.Sleep(100);
                    }
                }
            }

            if (FGM == 2) // ccdsoft 
            {

                if (CCDS != null)
                {
                    CCDS.Autoguider = 1;
                    Timer_WD = 0;
                    Thread.Sleep(200);
                    // Builds a subframe of 90 pixels on each side of the star, clamped to the
                    // sensor and then multiplied by NBG. For example, star (50,300) with NBG 2
                    // gives left 0, top 420, right 280 and bottom 780 when the width is at least
                    // 140.
                    int left = Star.x - 90;
                    if (left < 0)
                        left = 0;
                    left = left * NBG;
                    int top = Star.y - 90;
                    if (top < 0)
                        top = 0;
                    top = top * NBG;
                    int r = Star.x + 90;
                    if (r > CCDS.WidthInPixels)
                        r = CCDS.WidthInPixels;
                    r = r * NBG;
                    int b = Star.y + 90;
                    if (b > CCDS.HeightInPixels)
                        b = CCDS.HeightInPixels;
                    b = b * NBG;

                    CCDS.Subframe = 1;
                    CCDS.SubframeLeft = left;
                    CCDS.SubframeTop = top;
                    CCDS.SubframeRight = r;
                    CCDS.SubframeBottom = b;

                    // Binning and ReverseX are set after the subframe and before Calibrate(0) is
                    // called.
                    CCDS.BinX = NBG;
                    CCDS.BinY = NBG;
                    CCDS.ReverseX = 0;

                    CCDS.Calibrate(0); // calibrate guider

                    Timer_WD = 0;
                }
            }

            if (FGM == 3) // theskyx 
            {

                if (CCDSTheskyX != null)
                {
                    CCDSTheskyX.Autoguider = 1;
                    Timer_WD = 0;
                    Thread.Sleep(200);
                    int left = Star.x - 90;
                    if (left < 0)
                        left = 0;
                    left = left * NBG;
                    int top = Star.y - 90;
                    if (top < 0)
                        top = 0;
                    top = top * NBG;
                    int r = Star.x + 90;
                    if (r > CCDSTheskyX.WidthInPixels)
                        r = CCDSTheskyX.WidthInPixels;
                    r = r * NBG;
                    int b = Star.y + 90;
                    if (b > CCDSTheskyX.HeightInPixels)
                        b = CCDSTheskyX.HeightInPixels;
                    b = b * NBG;

                    CCDSTheskyX.Subframe = 1;
                    CCDSTheskyX.SubframeLeft = left;
                    CCDSTheskyX.SubframeTop = top;
                    CCDSTheskyX.SubframeRight = r;
                    CCDSTheskyX.SubframeBottom = b;

                    CCDSTheskyX.BinX = NBG;
                    CCDSTheskyX.BinY = NBG;
                    CCDSTheskyX.ReverseX = 0;

                    // Same subframe, binning and calibrate sequence as the CCDSoft branch.
                    CCDSTheskyX.Calibrate(0); // calibrate guider



                    Timer_WD = 0;
                    // The TheSkyX branch clears the subframe after calibrating; the CCDSoft branch
                    // leaves it set. Take_Guider_Frame sets Subframe = 0 before every exposure in
                    // both cases.
                    CCDSTheskyX.Subframe = 0;
                }
            }


        } // Take_Calibration

        /// <summary>
        /// Takes one full guide frame, loads its pixels into the shared guider image and returns
        /// the star Find_Start located. When the back end is missing or FGM matches no branch, it
        /// returns the default FindS at (0,0).
        /// </summary>
        private FindS Take_Guider_Frame()
        {
            if (AO.Checked)
            {
                Add_Text(0, "take guide exposure with AO");
            }
            else
            {
                Add_Text(0, "take guide exposure");
            }
            FindS Star = default(FindS);
            Timer_WD = 0;

            if (FGM == 1) // guider maxim
            {
                if (MaxCam != null)
                {
                    try
                    {
                        MaxCam.GuiderBinning = NBG;
                    }
                    catch { }
                    // Unless Not_Select_Star is checked, automatic star selection is switched off
                    // and the star position reset to (0,0). When it is checked, multi-star guiding
                    // is enabled instead.
                    if (Not_Select_Star.Checked == false)
                    {
                        try
                        {
                            MaxCam.GuiderAutoSelectStar = false;
                        }
                        catch { }
                        try
                        {
                            MaxCam.GuiderSetStarPosition(0, 0);
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            MaxCam.MultiStarGuiding = true;
                        }
                        catch { }
                    }

                    if (AO.Checked)
                    {
                        // Only the MaxIm branch uses Calibe_Time for AO; the CCDSoft and TheSkyX
                        // branches always expose for GT.
                        MaxCam.GuiderExpose((double)(double)Calibe_Time.Value);
                    }
                    else
                    {
                        MaxCam.GuiderExpose(GT);
                    }

                    while ((Loop) && (MaxCam.GuiderRunning) && (All_Is_Ok()))
                    {
                        Thread.Sleep(100);
                    }

                    // Pauses 500 ms after the guider stops running, then reads GuiderArray.
                    Thread.Sleep(500);

                    // last image
                    Timer_WD = 0;

                    // ChargeGI receives MaxIm's two-dimensional pixel array with its size before
                    // Find_Start scans it.
                    ChargeGI((object[,])MaxCam.GuiderArray, MaxCam.GuiderXSize, MaxCam.GuiderYSize);

                    Star = Find_Start(MaxCam.GuiderXSize, MaxCam.GuiderYSize, false, false);
                }
            }

            if (FGM == 2) // ccdsoft
            {
                if (CCDS != null)
                {
                    CCDS.Autoguider = 1;
                    CCDS.ReverseX = 0;
                    CCDS.BinX = NBG;
                    CCDS.BinY = NBG;
                    // The frame is full size: any subframe left by an earlier calibration is
                    // cleared here.
                    CCDS.Subframe = 0;

                    CCDS.ExposureTime = GT;

                    CCDS.AutoguiderExposureTime = GT;
                    CCDS.lAsynchronous = 0;
                    CCDS.Frame = CdImageFrame.cdLight;
                    CCDS.TakeImage();
                    Thread.Sleep(500);


                    // last image
                    Timer_WD = 0;

                    CCDS.Autoguider = 1;
                    CCDSoftLib.Image MaxImage = new CCDSoftLib.Image();
                    // The image object attaches to the autoguider's last image. Its DataArray is
                    // cast to int[,] and stored directly as GuiderImage.
                    MaxImage.AttachToActiveAutoguider();
                    GuiderImage = (int[,])MaxImage.DataArray;

                    Star = Find_Start(MaxImage.Width, MaxImage.Height, false, false);
                    MaxImage = null;
                }

            }

            if (FGM == 3) // theskyx
            {
                if (CCDSTheskyX != null)
                {
                    CCDSTheskyX.Autoguider = 1;
                    CCDSTheskyX.ReverseX = 0;
                    CCDSTheskyX.BinX = NBG;
                    CCDSTheskyX.BinY = NBG;

                    CCDSTheskyX.Subframe = 0;

                    CCDSTheskyX.ExposureTime = GT;
                    CCDSTheskyX.Frame = theskyxLib.ccdsoftImageFrame.cdLight;
                    CCDSTheskyX.AutoguiderExposureTime = GT;
                    CCDSTheskyX.lAsynchronous = 0;
                    CCDSTheskyX.TakeImage();

                    Thread.Sleep(500);


                    // last image
                    Timer_WD = 0;

                    CCDSTheskyX.Autoguider = 1;
                    theskyxLib.ccdsoftImage MaxImage = new theskyxLib.ccdsoftImage();
                    MaxImage.AttachToActiveAutoguider();
                    // TheSkyX returns its pixels as a flat object[], which ChargeGI3 loads using
                    // the width and height.
                    ChargeGI3((object[])MaxImage.DataArray, MaxImage.WidthInPixels, MaxImage.HeightInPixels);

                    Star = Find_Start(MaxImage.WidthInPixels, MaxImage.HeightInPixels, false, false);
                    MaxImage = null;
                }

            }

            // Background subtraction clamps at zero. For example, ADU 1200 with background 200
            // gives 1000, and background 1500 gives 0. This adjusted ADU is what Calibre_Guider
            // compares with MinADU.
            if (Backgroud.Checked)
            {
                if (Star.ADU > Star.Backg)
                    Star.ADU = Star.ADU - Star.Backg;
                else
                    Star.ADU = 0;
                if (Star.Backg == 0)
                {
                    // A zero background is reported with message level 2 and the ADU is left
                    // unchanged.
                    Add_Text(2, "Background is 0, you have a calibrate problem !");
                    Add_Text(0, "Star ADU : " + Star.ADU);
                }
                else
                    Add_Text(0, "Subtract Background : " + Star.Backg + " new ADU : " + Star.ADU);
            }

            Timer_WD = 0;
            Thread.Sleep(500);
            return Star;
        }


        /// <summary>
        /// Shows a Yes/No box asking whether the frame is good enough for calibration. The French
        /// text is used when Langue is 1, and only No returns false.
        /// </summary>
        private bool Ask_Qualite()
        {
            // the sequencer's thread asks through the interface's: Mono's window system can hang on a
            // message box shown from a second thread
            if (pnl.InvokeRequired) return (bool)pnl.Invoke(new Func<bool>(Ask_Qualite));
            string respons;
            if (Langue == 1) respons = "Cette image est bonne pour la calibration ? ''Oui'\nou Non et ca relance";
            else
                respons = "this picture is good for calibrate ? 'Yes'\nor 'No' to restart";
            Timer_WD = 0;
            if (MessageBox.Show(respons, "The Question",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return false;
            else
                return true;

        }


        /// <summary>
        /// Stops guiding and, when expo is true, also aborts the imaging camera. Every device error
        /// is swallowed. Mem_ExpoT is reset on every call, even when no guider is configured.
        /// </summary>
        private void Stop_Guider(bool message, bool expo)
        {
            if (FGM != 0)
            {
                if (message) Add_Text(0, "Stop Guider");
                try
                {
                    // An active PHD connection takes priority: it is sent command byte 1, and the
                    // FGM back ends are then not touched.
                    if (PHDGuiding.Actif)
                        PHDGuiding.Send_Client_Byte(1);  //stop capture
                    else
                        if (FGM == 1)  // Guider maxim
                        {
                            if (MaxCam != null)
                            {
                                MaxCam.GuiderStop();
                            }

                        }
                        else
                            if (FGM == 2)  // ccdsoft
                            {
                                if (CCDS != null)
                                {
                                    CCDS.Autoguider = 1;
                                    Timer_WD = 0;
                                    // Abort is sent twice, each followed by a 500 ms pause, with
                                    // Autoguider = 1 so the command reaches the guide camera.
                                    CCDS.Abort();
                                    Thread.Sleep(500);
                                    CCDS.Abort();
                                    Thread.Sleep(500);

                                }

                            }
                            else
                                if (FGM == 3)  // theskyx
                                {
                                    if (CCDSTheskyX != null)
                                    {
                                        CCDSTheskyX.Autoguider = 1;
                                        Timer_WD = 0;
                                        CCDSTheskyX.Abort();
                                        Thread.Sleep(500);
                                        CCDSTheskyX.Abort();
                                        Thread.Sleep(500);

                                    }

                                }

                }
                catch { }
            }
            Mem_ExpoT = 0;
            if (expo)
            {
                try
                {
                    // The imaging camera index FIM is numbered differently from FGM: 0 is MaxIm, 1
                    // is CCDSoft and 2 is TheSkyX.
                    if (FIM == 0)  //  or maxim
                    {
                        if (MaxCam != null)
                        {
                            Thread.Sleep(200);
                            MaxCam.AbortExposure();
                        }
                    }
                    else
                        if (FIM == 1)  //   or ccdsoft
                        {
                            if (CCDS != null)
                            {
                                // Autoguider = 0 switches the camera object back to the imaging
                                // camera before the two Abort calls.
                                CCDS.Autoguider = 0;
                                Thread.Sleep(200);
                                Timer_WD = 0;
                                CCDS.Abort();
                                Thread.Sleep(200);
                                CCDS.Abort();

                            }

                        }
                        else
                            if (FIM == 2)  //   theskyx
                            {
                                if (CCDSTheskyX != null)
                                {
                                    CCDSTheskyX.Autoguider = 0;
                                    Thread.Sleep(200);
                                    Timer_WD = 0;
                                    CCDSTheskyX.Abort();
                                    Thread.Sleep(200);
                                    CCDSTheskyX.Abort();
                                }

                            }
                }
                catch { }
            }
        }

        /// <summary>
        /// Converts a target to azimuth and altitude and slews to a shifted position if it falls in
        /// the meridian or pole zone. It returns true only when a slew was ordered, and false
        /// otherwise or on any exception.
        /// </summary>
        private bool Test_Zone(double RAT, double DECT, bool go)
        {
            try
            {
                // With AZMMB = 10, the meridian zone is azimuth 170..190 and the pole zone is
                // azimuth up to 10 or from 350. Both zones apply only for altitudes from EDMin to
                // EDMax.
                double Zone_MinAZ = 180 - (double)(double)AZMMB.Value;
                double Zone_MaxAZ = 180 + (double)(double)AZMMB.Value;
                double Zone_SmAZ = (double)(double)AZMMB.Value;
                double Zone_BigAZ = 360 - (double)(double)AZMMB.Value;
                double Zone_MinAL = (double)(double)EDMin.Value;
                double Zone_MaxAL = (double)(double)EDMax.Value;

                bool TE = false;
                Timer_WD = 0;
                double t1 = 0;
                double t2 = 0;
                if (FSM == 0)
                {
                    sky6Utils Sky = new sky6Utils();
                    Sky.ConvertRADecToAzAlt(RAT, DECT);
                    t1 = Sky.dOut0;
                    t2 = Sky.dOut1;
                }
                else
                    if (FSM == 1) // thesky6
                    {
                        var Sky = new TheSky6Library.Utils();
                        Object o = Sky.ConvertRADecToAzAlt(RAT, DECT);
                        Object[] o2 = (object[])o;
                        t1 = CDouble(o2[0].ToString());
                        t2 = CDouble(o2[1].ToString());
                    }
                    else
                        if (TELAscom != null)
                        {


                            // The ASCOM path computes topocentric azimuth and elevation from the
                            // site latitude, longitude and elevation.
                            ASCOM.Astrometry.Transform.Transform TransForm = new ASCOM.Astrometry.Transform.Transform();
                            TransForm.SiteLatitude = SiteLatitude;
                            TransForm.SiteLongitude = SiteLongitude;
                            TransForm.SiteElevation = SiteElevation;
                            TransForm.SetTopocentric(RAT, DECT);
                            TransForm.Refresh();
                            t1 = TransForm.AzimuthTopocentric;
                            t2 = TransForm.ElevationTopocentric;                              

                        }

                if ((t1 >= Zone_MinAZ) && (t1 <= Zone_MaxAZ))  // zone mer
                {
                    if ((t2 >= Zone_MinAL) && (t2 <= Zone_MaxAL))
                    {
                        // In the meridian zone the azimuth is moved back by three zone widths.
                        // With AZMMB = 10, azimuth 185 at altitude 50 becomes 155.
                        t1 -= (double)(double)AZMMB.Value * 3;
                        TE = true;
                    }
                }

                if ((t1 <= Zone_SmAZ) || (t1 >= Zone_BigAZ))  // pole
                {
                    if ((t2 >= Zone_MinAL) && (t2 <= Zone_MaxAL))
                    {
                        TE = true;
                        // Near the pole the shift points away from north: azimuth 5 becomes 35 and
                        // 355 becomes 325 when AZMMB is 10.
                        if (t1 <= Zone_SmAZ)
                        {
                            t1 += (double)(double)AZMMB.Value * 3;
                        }
                        else
                        {
                            t1 -= (double)(double)AZMMB.Value * 3;
                        }
                    }
                }

                if (TE)
                {
                    // The slew uses the shifted azimuth and the original altitude.
                    GotoALAZ(t1, t2);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }


        private string parser_GetSetting(IniParser p, string t1, string t2)
        {
            try
            {
                // A lookup that throws yields an empty string rather than an exception.
                return p.GetSetting(t1, t2);
            }
            catch
            {
                return "";
            }
        }

      
        private double Cal_Dist(double lon1, double lat1, double lon2, double lat2)
        {
            // Spherical law of cosines: inputs in degrees, result as a great-circle angle in
            // radians. For example, (0,0) to (10,0) gives about 0.1745.
            return Math.Acos(Math.Sin(lat1 * Math.PI / 180) * Math.Sin(lat2 * Math.PI / 180) + Math.Cos((lon2) * Math.PI / 180 - (lon1) * Math.PI / 180) * Math.Cos(lat1 * Math.PI / 180) * Math.Cos(lat2 * Math.PI / 180));
        }


        /// <summary>
        /// Creates the TheSky dome object on first use and connects it if needed. It returns false
        /// only when one of these calls throws.
        /// </summary>
        private bool Test_Dome()
        {
            try
            {
                if (DomeSky == null)
                    DomeSky = new sky6Dome();
                if (DomeSky.IsConnected == 0)
                    DomeSky.Connect();
            }
            catch
            {
                return false;
            }

            return true;


        }


        /// <summary>
        /// Chooses a star from a catalogue file. With cat 1 it picks a focus star of magnitude
        /// MagFoc or fainter; with cat 2 it picks a G2V star that only has to clear the minimum
        /// altitude. On success it sets RAF, DECF and MAGF, remembers the name in old_start and
        /// returns true.
        /// </summary>
        private bool Find_Map_Start(int cat, double Ra, double De)
        {
            try
            {
                int ok = 0;
                double od = 0;
                double ad = 0;
                double ed = 0;
                double eda = 0;
                double edb = 0;
                double Min_ED = (double)(double)MinAlt.Value;
                int Act_Mag = MagFoc;
                double Zone_MinAZ = 0;
                double Zone_MaxAZ = 0;
                double Zone_SmAZ = 0;
                double Zone_BigAZ = 0;
                double Zone_MinAL = 0;
                double Zone_MaxAL = 0;
                double Decal = 0;
                double Zone_Ap_M = 0;
                double Zone_Ap_P = 0;
                Decal = (double)(double)ExcludMerid.Value;
                // The ExcludMerid value is divided by 60. The RA of the point at azimuth 180 and
                // altitude 45 is then taken from Convert_AZ_RD, and the band Zone_Ap_M..Zone_Ap_P
                // around it is compared with catalogue RA values. For example, with a setting of
                // 30 and a meridian RA of 10, the band is 9.5..10.5.
                Decal /= 60;
                Convert_AZ_RD(180, 45);
                Zone_Ap_M = RE_R - Decal;
                Zone_Ap_P = RE_R + Decal;
                //zone merid
                if (ExcludeMeridienM.Checked)
                {
                    try
                    {
                        Zone_MinAZ = 180 - (double)(double)AZMMB.Value;
                        Zone_MaxAZ = 180 + (double)(double)AZMMB.Value;
                        Zone_SmAZ = (double)(double)AZMMB.Value;
                        Zone_BigAZ = 360 - (double)(double)AZMMB.Value;
                        Zone_MinAL = (double)(double)EDMin.Value;
                        Zone_MaxAL = (double)(double)EDMax.Value;
                    }
                    catch { }
                }

                // start free
                Convert_RD_AZ(Ra, De);
                od = RE_Az;

                Convert_RD_AZ(RAF, DECF);
                ad = RE_Az;
                ed = RE_Al;

                // Candidates must lie in the same half of the sky as the target: azimuth 181..350
                // when the target is at 180 or beyond, or after Flit_Fait; otherwise 10..179.
                if ((od >= 180) || (Flit_Fait))
                {
                    edb = 181;
                    eda = 350;
                }
                else
                {
                    edb = 10;
                    eda = 179;
                }
                if (cat == 1)
                {
                    // The current focus star is kept when its magnitude still matches and it is
                    // inside the azimuth window and above MinAlt.
                    if (((int)MAGF == Act_Mag) && (ad < eda) && (ad >= edb) && (ed > Min_ED))  // mag min
                    {
                        Add_Text(0, "Actual Focus Target is good");
                        // select this target
                        return true;
                    }
                }
                if (cat == 1)
                {
                    Add_Text(0, "Find a new Start for Focus Target");
                    Add_Text(0, "With mag " + Act_Mag);
                }
                else
                {
                    Add_Text(0, "Find a G2V Start for calivrate Filter");
                }
                Add_Text(0, "Calculate all limite");

                Add_Text(0, "Search in star database, please wait...");

                // new start, find in star database
                StreamReader txtFile = null;
                if (cat == 1)
                {
                    txtFile = new StreamReader("star.csv");
                }
                else
                {
                    txtFile = new StreamReader("g2v.csv");
                }
                // The whole file is read at once. Row 0 is skipped as a header, and each row is
                // read as name;magnitude;RA;Dec.
                string s = txtFile.ReadToEnd();
                txtFile.Close();
                string[] lines = s.Split('\n');
                bool Fainter;  // a fainter star is left for the next magnitude
                do
                {
                    Fainter = false;
                    for (int i = 1; i < lines.Length; i++)
                    {
                        Timer_WD = 0;
                        string[] tab = lines[i].Split(';');
                        // Rows with fewer than four fields, and the star picked last time, are
                        // skipped, so a new search never returns the same name twice in a row.
                        if ((tab.Length > 3) && (old_start != tab[0]))  // not last start
                        {
                            // Fainter records that some row has a magnitude above the current one.
                            // Without such a row there is no point widening the search.
                            if ((int)CDouble(tab[1]) > Act_Mag) Fainter = true;
                            if ((cat == 2) || (Act_Mag == (int)CDouble(tab[1]))) // mag
                            {
                                double DF = CDouble(tab[2]);

                                Convert_RD_AZ(DF, CDouble(tab[3]));
                                ad = RE_Az;
                                ed = RE_Al;

                                if ((ExcludeMeridienM.Checked) && (ad >= Zone_MinAZ) && (ad <= Zone_MaxAZ) &&
                                    (ed >= Zone_MinAL) && (ed <= Zone_MaxAL))
                                {
                                    // Zero is below every window's lower bound of 10 or 181, so a
                                    // star in the meridian zone can never pass the later window
                                    // test.
                                    ad = 0;
                                }
                                else
                                {
                                    if (ExcludeMeridienM.Checked)
                                    {
                                        if ((ad <= Zone_SmAZ) || (ad >= Zone_BigAZ))
                                        {
                                            if ((ed >= Zone_MinAL) && (ed <= Zone_MaxAL))
                                            {
                                                ad = 0;
                                                continue;
                                            }
                                        }
                                    }
                                    if ((Decal != 0) && (DF > Zone_Ap_M) && (DF < Zone_Ap_P))
                                    {
                                        ad = 0;
                                    }
                                    else
                                    {
                                        if (cat == 2)  // not mag
                                        {
                                            // G2V stars are accepted at the first row above the
                                            // minimum altitude, with no azimuth window.
                                            if (ed > Min_ED)  // test alt only
                                            {
                                                ok = i;
                                                break;
                                            }
                                            // else continue
                                        }
                                        if ((ed > Min_ED) && (ad < eda) && (ad >= edb))
                                        {
                                            ok = i;
                                            break;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // When a pass finds nothing, the magnitude is widened by one. Only cat 1
                    // repeats, and only while fainter rows remain: MagFoc 5 tries 5, then 6, and
                    // so on.
                    if (ok == 0) Act_Mag++;
                } while ((Loop) && (ok == 0) && (cat == 1) && (Fainter));

                if (ok != 0)
                {
                    Timer_WD = 0;
                    // ok is a row index and is never 0 after a success, because row 0 is the
                    // header.
                    string[] tab = lines[ok].Split(';');
                    MAGF = CDouble(tab[1]);
                    DECF = CDouble(tab[3]);
                    RAF = CDouble(tab[2]);
                    Add_Text(0, "Find Start : " + tab[0]);
                    old_start = tab[0];

                    // change to J2000
                    try
                    {
                        // Catalogue coordinates go through Convert_J2000_RD. If that throws, the
                        // raw catalogue values are kept.
                        Convert_J2000_RD(RAF, DECF);
                        RAF = RE_R;
                        DECF = RE_D;
                    }
                    catch { }
                    // test nom star, relance capture
                    try
                    {
                        if (FSM == 0)
                        {
                            if (TELTheskyX != null)
                            {

                                // When the planetarium is connected, the star is looked up by name
                                // and its coordinates replace the catalogue ones. A failed lookup
                                // keeps the converted values.
                                sky6RASCOMTheSky SKY6 = new sky6RASCOMTheSky();
                                SKY6.Connect();
                                SKY6.GetObjectRaDec(tab[0]);
                                DECF = SKY6.dObjectDec;
                                RAF = SKY6.dObjectRa;

                            }
                            else
                                Add_Text(0, "Sky Map not connected");

                        }
                        else
                            if (FSM == 1)
                            {
                                if (TELThesky6 != null)
                                {

                                    TheSky6Library.TheSkyRASCOMTheSky Sky6 = new TheSky6Library.TheSkyRASCOMTheSky();
                                    Sky6.Connect();
                                    Sky6.GetObjectRaDec(tab[0]);
                                    DECF = Sky6.dObjectDec;
                                    RAF = Sky6.dObjectRa;

                                }
                                else
                                    Add_Text(0, "Sky Map not connected");

                            }
                    }

                    catch { }

                    return true;
                }
            }
            catch
            {
                // Any exception, including a missing star.csv or g2v.csv, is reported with this
                // one message and returns false.
                Add_Text(0, "Erreur File Star.csv");
            }

            return false;
        }

        /// <summary>
        /// Logs the message for error codes 1..12; other codes get only the generic line. It then
        /// sets Timer_Test_ADU to 60, puts the sequence in phase 6 and stops both the guider and
        /// the imager.
        /// </summary>
        private void Recom_All(int Error)
        {
            if (Error == 1) Add_Text(1, "Error during goto session");
            if (Error == 2) Add_Text(1, "Error during  Select Filter");
            if (Error == 3) Add_Text(1, "Error during  Focus session");
            if (Error == 4) Add_Text(1, "Error Find no guiding Star");
            if (Error == 5) Add_Text(1, "Error during  starting Guiding");
            if (Error == 6) Add_Text(1, "Error when take picture with imager");
            if (Error == 7) Add_Text(1, "Timer security time, stop exposure");
            if (Error == 8) Add_Text(1, "Star Fad, Error Guider Stop Exposure");
            if (Error == 9) Add_Text(1, "Error guiding too big ,Stop Exposure");
            if (Error == 10) Add_Text(1, "Lost guide star, Stop Exposure");
            if (Error == 11) Add_Text(1, "Error when wait end of frame");
            if (Error == 12) Add_Text(1, "Error during Astrometry session");
            Add_Text(2, "Major Error, Wait 60 sec and try to restart");
            Timer_Test_ADU = 60;

            PhaseSec = 6;
            Stop_Guider(false, true);
        }

        private bool All_Is_Ok()
        {
            // True only while a session runs, Ordre is neither 2 nor 23, suspend mode is off and
            // the sequence is not in error phase 6.
            if ((Ordre != 2) && (Ordre != 23) &&
                (!Suspend_Mode) && (PhaseSec != 6) && (FSession))
                return true;
            return false;
        }

    }
 
}
