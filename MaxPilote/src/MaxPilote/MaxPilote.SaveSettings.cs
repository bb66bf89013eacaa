/*
 * Persists the program configuration to four stores: a positional binary file of per-target and
 * per-filter sequence data, a text settings file of named MAXPILOTE keys, a semicolon-separated
 * list of FTP entries, and the CCD settings file written by Save_CCD_File. Save_All writes them in
 * that order. The binary and text parts share one try block, so a failure there skips what remains
 * of both, but the FTP list and CCD file are still written. The binary file has no field names, so
 * its layout is set purely by the order and types of the Write calls. Values come from form
 * controls and from arrays and fields shared across the partial class.
 */
using System;
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Ports;
using System.Management;
using System.Xml.Serialization;
using ASCOM.Utilities;
using ASCOM.DeviceInterface;
using ASCOM.DriverAccess;
using MaxPiloteDll;

namespace MaxPilote
{
    public partial class MaxPilote : MyFromPage
    {
    #region save_all
/// <summary>
/// Takes no arguments and returns nothing. Exceptions from the binary and text sections, and from
/// the FTP file write, are caught inside. The loop that builds the FTP list sits outside any try,
/// however, so an exception there does reach the caller and stops the CCD file save.
/// </summary>
public void Save_All()
    {
        try
        {
            // When Init_Parsefile is set, the text settings file is deleted and rebuilt holding
            // only the section header. The file that IniParser opens further down then contains
            // nothing but that header.
            if (Init_Parsefile)
            {
                // File.Delete does not throw when the file is absent, so a first save with no
                // existing file still works; File.Create then makes a fresh empty file.
                System.IO.File.Delete(IniFile);
                // This 20-byte buffer is replaced by the array GetBytes returns below, so its
                // initial size has no effect on what is written.
                byte[] bytes = new byte[20];
                ASCIIEncoding encoding = new ASCIIEncoding();                                                       // conversion en ascii
                FileStream fs = System.IO.File.Create(IniFile);                                                     // on le recrée
                string ligne = null;
                //------ ligne de titre ------
                ligne = "[MAXPILOTE]" + "\r\n";
                bytes = encoding.GetBytes(ligne);
                // With ASCII encoding each character is one byte, so ligne.Length equals the byte
                // count. For "[MAXPILOTE]\r\n" that is 13 bytes.
                fs.Write(bytes, 0, ligne.Length);
                // The stream is closed before IniParser opens the same path further down in this
                // method.
                fs.Close();
                fs = null;
            }
            Lit_Cible(ATarget);
            //------- sauvegarde des paramètres en binary ------
            System.IO.File.Delete(IniFile2);                                                                        // on delete l'ancien
            // FileMode.Create creates the file or truncates an existing one. Every Write adds a
            // fixed-size value or a length-prefixed string with no separators, so anything reading
            // this file must consume the same types in exactly this order. Moving, removing or
            // retyping one Write shifts every later value.
            BinaryWriter outputFile = new BinaryWriter(File.Open(IniFile2, FileMode.Create));                       // on crée la BD
            // Targets are indexed 1 to 20, so element 0 of each per-target array is never written
            // and the arrays need at least 21 slots.
            for (int i = 1; i <= 20; i++)
            {
                // BinaryWriter.Write(string) throws on null, so empty target fields are turned
                // into "" first. This also replaces the nulls in the arrays held in memory, not
                // just in the file.
                if (VName[i] == null) VName[i] = "";
                outputFile.Write(VName[i]);
                if (VTT[i] == null) VTT[i] = "";
                outputFile.Write(VTT[i]);
                if (VMag[i] == null) VMag[i] = "";
                outputFile.Write(VMag[i]);
                if (VAngle[i] == null) VAngle[i] = "";
                outputFile.Write(VAngle[i]);
                // These coordinate and flag values are written in whatever type their arrays are
                // declared with, so their byte size follows those declarations; changing an
                // array's type changes the file layout.
                outputFile.Write(VDEC[i]);
                outputFile.Write(VRA[i]);
                outputFile.Write(MCH[i]);
                outputFile.Write(MDEC[i]);
                outputFile.Write(MRA[i]);
                outputFile.Write(CTST[i]);
                // The hour and minute values are cast to int, so each takes four bytes regardless
                // of the array's own type.
                outputFile.Write((int)MTST_HH[i]);
                outputFile.Write((int)MTST_MM[i]);
                //--------------------------------
                try
                {
                    // Filter slots run 1 to 10 with the target as the second array index, giving
                    // 10 records per target. If any Write here throws, the empty catch ends the
                    // loop for this target without a message, and the outer loop moves on to the
                    // next target.
                    for (int j = 1; j <= 10; j++)
                    {
                        outputFile.Write(VFilter[j, i]);
                        outputFile.Write(VBin[j, i]);
                        outputFile.Write((int)VNbr[j, i]);
                        outputFile.Write(VSerie[j, i]);
                        if (VSufix[j, i] == null) VSufix[j, i] = "";
                        outputFile.Write(VSufix[j, i]);
                        // Fractional values are stored as scaled integers, and the cast drops any
                        // remaining fraction. VMapT 2.57 gives 25, VExpT 1.234 gives 123 and
                        // VGuideT 0.5 gives 5, so a reader must divide by the same factor.
                        outputFile.Write((int)(VMapT[j, i] * 10));
                        outputFile.Write((int)VMapE[j, i]);
                        outputFile.Write((int)(VExpT[j, i] * 100));
                        outputFile.Write((int)(VGuideT[j, i] * 10));
                        outputFile.Write(VBeginM[j, i]);
                        outputFile.Write((int)VMagF[j, i]);
                    }
                }
                catch
                {
                }
            }
            // Filter and binning choices are made one-based for the file: the first entry is
            // stored as 1, and no selection (-1) is stored as 0.
            outputFile.Write((Int32)Filter1_5.SelectedIndex + 1);
            outputFile.Write((Int32)Filter2_5.SelectedIndex + 1);
            outputFile.Write((Int32)Filter3_5.SelectedIndex + 1);
            outputFile.Write((Int32)Filter4_5.SelectedIndex + 1);
            outputFile.Write((Int32)Filter5_5.SelectedIndex + 1);
            outputFile.Write((Int32)Bin1_4.SelectedIndex + 1);
            outputFile.Write((Int32)Bin2_4.SelectedIndex + 1);
            outputFile.Write((Int32)Bin3_4.SelectedIndex + 1);
            outputFile.Write((Int32)Bin4_4.SelectedIndex + 1);
            outputFile.Write((Int32)Bin5_4.SelectedIndex + 1);
            outputFile.Write((Int32)Bin6_4.SelectedIndex + 1);
            outputFile.Write((Int32)Bin7_4.SelectedIndex + 1);
            outputFile.Write((Int32)Bin1_5.SelectedIndex + 1);
            outputFile.Write((Int32)Bin2_5.SelectedIndex + 1);
            outputFile.Write((Int32)Bin3_5.SelectedIndex + 1);
            outputFile.Write((Int32)Bin4_5.SelectedIndex + 1);
            outputFile.Write((Int32)Bin5_5.SelectedIndex + 1);
            outputFile.Write((Int32)BinPin.SelectedIndex + 1);
            outputFile.Write((Int32)BING.SelectedIndex + 1);
            // Unlike filters and binning, the Type choices are stored as the raw zero-based
            // SelectedIndex.
            outputFile.Write((Int32)Type1_4.SelectedIndex);
            outputFile.Write((Int32)Type2_4.SelectedIndex);
            outputFile.Write((Int32)Type3_4.SelectedIndex);
            outputFile.Write((Int32)Type4_4.SelectedIndex);
            outputFile.Write((Int32)Type5_4.SelectedIndex);
            outputFile.Write((Int32)Type6_4.SelectedIndex);
            outputFile.Write((Int32)Type7_4.SelectedIndex);
            // Each boolean takes one byte in the binary stream.
            outputFile.Write((Boolean)Serie1_4.Checked);
            outputFile.Write((Boolean)Serie2_4.Checked);
            outputFile.Write((Boolean)Serie3_4.Checked);
            outputFile.Write((Boolean)Serie4_4.Checked);
            outputFile.Write((Boolean)Serie5_4.Checked);
            outputFile.Write((Boolean)Serie6_4.Checked);
            outputFile.Write((Boolean)Serie7_4.Checked);
            outputFile.Write((Boolean)Serie1_5.Checked);
            outputFile.Write((Boolean)Serie2_5.Checked);
            outputFile.Write((Boolean)Serie3_5.Checked);
            outputFile.Write((Boolean)Serie4_5.Checked);
            outputFile.Write((Boolean)Serie5_5.Checked);
            // The counts are cast from Value to Int32, so any fraction in the control's value is
            // dropped.
            outputFile.Write((Int32)Nbr1_4.Value);
            outputFile.Write((Int32)Nbr2_4.Value);
            outputFile.Write((Int32)Nbr3_4.Value);
            outputFile.Write((Int32)Nbr4_4.Value);
            outputFile.Write((Int32)Nbr5_4.Value);
            outputFile.Write((Int32)Nbr6_4.Value);
            outputFile.Write((Int32)Nbr7_4.Value);
            outputFile.Write((Int32)Nbr1_5.Value);
            outputFile.Write((Int32)Nbr2_5.Value);
            outputFile.Write((Int32)Nbr3_5.Value);
            outputFile.Write((Int32)Nbr4_5.Value);
            outputFile.Write((Int32)Nbr5_5.Value);
            // Exposure times are saved in thousandths: 2.5 becomes 2500 and 0.0015 becomes 1.
            // Values above 2147483.647 cannot be represented in Int32.
            outputFile.Write((Int32)(ExpT1_4.Value * 1000));
            outputFile.Write((Int32)(ExpT2_4.Value * 1000));
            outputFile.Write((Int32)(ExpT3_4.Value * 1000));
            outputFile.Write((Int32)(ExpT4_4.Value * 1000));
            outputFile.Write((Int32)(ExpT5_4.Value * 1000));
            outputFile.Write((Int32)(ExpT6_4.Value * 1000));
            outputFile.Write((Int32)(ExpT7_4.Value * 1000));
            outputFile.Write((Int32)(ExpT1_5.Value * 1000));
            outputFile.Write((Int32)(ExpT2_5.Value * 1000));
            outputFile.Write((Int32)(ExpT3_5.Value * 1000));
            outputFile.Write((Int32)(ExpT4_5.Value * 1000));
            outputFile.Write((Int32)(ExpT5_5.Value * 1000));
            // Offset_Filtre is indexed from 0 here, unlike the per-target arrays above, which
            // start at 1.
            outputFile.Write(Offset_Camera2);                                           // offset entre les 2 caméra
            outputFile.Write(Offset_Filtre[0]);
            outputFile.Write(Offset_Filtre[1]);
            outputFile.Write(Offset_Filtre[2]);
            outputFile.Write(Offset_Filtre[3]);
            outputFile.Write(Offset_Filtre[4]);
            outputFile.Write(Offset_Filtre[5]);
            outputFile.Write(Offset_Filtre[6]);
            outputFile.Write(Offset_Filtre[7]);
            outputFile.Write(Offset_Filtre[8]);
            outputFile.Write(Offset_Filtre[9]);
            // DT, and then CTAT with its hour and minute pair, are written as separate 20-entry
            // passes after the control values, so their position in the file depends on everything
            // written before them.
            for (int i = 1; i <= 20; i++)
            {
                outputFile.Write(DT[i]);                                                // durée max d'une mapping
            }
            for (int i = 1; i <= 20; i++)
            {
                outputFile.Write(CTAT[i]);                                              // on mémorise la case à cocher de Arrête la chauffe
                outputFile.Write((int)MTAT_HH[i]);                                      // durée en heure du temps autorisé de la chauffe
                outputFile.Write((int)MTAT_MM[i]);                                      // durée en minute du temps autorisé de la chauffe
            }
            // The maximum exposure times of rows 1 to 5 use the same thousandths scaling as the
            // ExpT values above.
            outputFile.Write((Int32)(ExpT1_5Max.Value * 1000));
            outputFile.Write((Int32)(ExpT2_5Max.Value * 1000));
            outputFile.Write((Int32)(ExpT3_5Max.Value * 1000));
            outputFile.Write((Int32)(ExpT4_5Max.Value * 1000));
            outputFile.Write((Int32)(ExpT5_5Max.Value * 1000));
            // Quality limits are written target-major: all ten filter slots for target 1, then
            // target 2, and so on. FWHM, HFD and SQM limits keep one decimal (3.27 becomes 32),
            // while roundness and background are cut to whole numbers.
            for (int i = 1; i <= 20; i++)
            {
                for (int j = 1; j <= 10; j++)
                {
                    outputFile.Write((Int32)(VMinFWHM[j, i] * 10));
                    outputFile.Write((Int32)(VMaxHFD[j, i] * 10));
                    outputFile.Write((Int32)(VMinSQM[j, i] * 10));
                    outputFile.Write((Int32)(VMaxFWHM[j, i] * 10));
                    outputFile.Write((Int32)VMaxRound[j, i]);
                    outputFile.Write((Int32)VMaxBackG[j, i]);
                }
            }
            //--------------------
            for (int i = 1; i <= 20; i++)
            {
                // VMinHFD forms its own 200-value block after the other limits rather than being
                // written inside the previous loop. It uses the same target-major order and ×10
                // scaling.
                for (int j = 1; j <= 10; j++)
                {
                    outputFile.Write((Int32)(VMinHFD[j, i] * 10));
                }
            }
            // Rows 6 and 7 of the _5 group are appended here rather than next to rows 1 to 5.
            // Their order is: series flags, filters, max times, counts, exposure times, max times
            // again, then binning.
            outputFile.Write((Boolean)Serie6_5.Checked);
            outputFile.Write((Boolean)Serie7_5.Checked);
            outputFile.Write((Int32)Filter6_5.SelectedIndex + 1);
            outputFile.Write((Int32)Filter7_5.SelectedIndex + 1);
            outputFile.Write((Int32)(ExpT6_5Max.Value * 1000));
            outputFile.Write((Int32)(ExpT7_5Max.Value * 1000));
            outputFile.Write((Int32)Nbr6_5.Value);
            outputFile.Write((Int32)Nbr7_5.Value);
            outputFile.Write((Int32)(ExpT6_5.Value * 1000));
            outputFile.Write((Int32)(ExpT7_5.Value * 1000));
            // ExpT6_5Max and ExpT7_5Max are written a second time here, so the layout holds two
            // copies of each and a reader must consume both.
            outputFile.Write((Int32)(ExpT6_5Max.Value * 1000));
            outputFile.Write((Int32)(ExpT7_5Max.Value * 1000));
            outputFile.Write((Int32)Bin6_5.SelectedIndex + 1);
            outputFile.Write((Int32)Bin7_5.SelectedIndex + 1);		
	    // The SN strings close the binary file; null entries are again replaced by "" before
	    // writing.
	    for (int i = 1; i <= 20; i++)
            {
                if (SN[i] == null) SN[i] = "";
                outputFile.Write(SN[i]);
            }
            // Closing flushes and releases the file. An exception anywhere before this point jumps
            // to the outer catch and skips the whole text settings section below.
            outputFile.Close();
            //-----------
            IniParser iniParser = new IniParser(IniFile);                           // sauvegarde des paramètres
            // From here values are queued on IniParser under section MAXPILOTE. They are only
            // committed by SaveSettings at the end of this block.
            if (iniParser != null)
            {
                // Filter names go to keys numbered from 1, so Filtre[0] becomes FILTRE1. The
                // number of keys follows Filtre.Length.
                for (int i = 0; i < Filtre.Length; i++)
                {
                    iniParser.AddSetting("MAXPILOTE", "FILTRE" + (i+1), Filtre[i]);
                }
                // Boolean values pass through Convert.ToString and are stored as "True" or
                // "False". Text boxes are stored exactly as typed, with no parsing here.
                iniParser.AddSetting("MAXPILOTE", "MODE_APN", System.Convert.ToString(Mode_APN));       // image CANON APN
                iniParser.AddSetting("MAXPILOTE", "save_directory", SaveDirectory.Text);                 // répertoire de sauvegarde
                iniParser.AddSetting("MAXPILOTE", "RUBBISH_directory", Rubbish_Dir.Text);                 // répertoire de sauvegarde
                iniParser.AddSetting("MAXPILOTE", "GSC11", GSC.Text);                               // prog GSC 1.1 Tycho 1 et 2
                iniParser.AddSetting("MAXPILOTE", "DELAY", Delay.Text);                             // valeur de Delay du guidage
                iniParser.AddSetting("MAXPILOTE", "MPX", MPX.ToString());                    // vitesse de goto X en 10 ème de seconde par minute
                iniParser.AddSetting("MAXPILOTE", "MPY", MPY.ToString()); 
                iniParser.AddSetting("MAXPILOTE", "VPX2", VPX2.ToString());                  // pression sur raquette fast pour le soleil et la lune
                iniParser.AddSetting("MAXPILOTE", "VPY2", VPY2.ToString());                  // pression sur raquette fast pour le soleil et la lune
                iniParser.AddSetting("MAXPILOTE", "VAPX", VAPX.ToString());
                iniParser.AddSetting("MAXPILOTE", "VAPY", VAPY.ToString());
                iniParser.AddSetting("MAXPILOTE", "VAX", VAX.ToString());
                iniParser.AddSetting("MAXPILOTE", "VAY", VAY.ToString());
                iniParser.AddSetting("MAXPILOTE", "MAP", MapE1.Text);                               // match E1
                iniParser.AddSetting("MAXPILOTE", "HOME_DOME", System.Convert.ToString(FHome_Dome.Checked));                              // flag home dome
                iniParser.AddSetting("MAXPILOTE", "SELSKYMAP", System.Convert.ToString(SelSkyMap.SelectedIndex));
                iniParser.AddSetting("MAXPILOTE", "CPINPOINT", System.Convert.ToString(SelAstroM.SelectedIndex));
                // The guide and plate filter choices are stored one-based, unlike SELSKYMAP and
                // CPINPOINT just above, which keep the raw index.
                iniParser.AddSetting("MAXPILOTE", "SFILG", System.Convert.ToString(FilterG.SelectedIndex + 1));
                iniParser.AddSetting("MAXPILOTE", "SFILP", System.Convert.ToString(FilterP.SelectedIndex + 1));
                iniParser.AddSetting("MAXPILOTE", "TESTE", System.Convert.ToString(TestErrorGuidingMini.Checked));
                iniParser.AddSetting("MAXPILOTE", "PIXERROR", PixErrorMin.Text);
                iniParser.AddSetting("MAXPILOTE", "TRACKD", System.Convert.ToString(TrackD.Checked));
                iniParser.AddSetting("MAXPILOTE", "DITHER", PixelD.Text);
                iniParser.AddSetting("MAXPILOTE", "RASHIFT", RAShift.Text);
                iniParser.AddSetting("MAXPILOTE", "DECSHIFT", DECShift.Text);
                // valeurs IPX800             
                iniParser.AddSetting("MAXPILOTE", "IPX800", IPX800ADR);
                iniParser.AddSetting("MAXPILOTE", "PARKT", System.Convert.ToString(ParkT.Checked));
                iniParser.AddSetting("MAXPILOTE", "PARKD", System.Convert.ToString(CloseDome.Checked));
                iniParser.AddSetting("MAXPILOTE", "CLOSES", System.Convert.ToString(ParkBegin.Checked));
                iniParser.AddSetting("MAXPILOTE", "MAPM", System.Convert.ToString(DITH_After.Checked));
                iniParser.AddSetting("MAXPILOTE", "STAR_FAD", System.Convert.ToString(Star_Fad.Checked));
                // The same RA5/DEC5/RA6/DEC6 values also go into the CCD file through
                // Save_CCD_File at the end of Save_All.
                iniParser.AddSetting("MAXPILOTE", "DEC5", System.Convert.ToString(DEC5));
                iniParser.AddSetting("MAXPILOTE", "RA5", System.Convert.ToString(RA5));
                iniParser.AddSetting("MAXPILOTE", "DEC6", System.Convert.ToString(DEC6));
                iniParser.AddSetting("MAXPILOTE", "RA6", System.Convert.ToString(RA6));
                iniParser.AddSetting("MAXPILOTE", "BORDER", Border.Text);
                // The ASCOM device identifiers come from fields, not controls, so they hold
                // whatever was last assigned to them elsewhere in the class.
                iniParser.AddSetting("MAXPILOTE", "ASCOM", AscomName);
                iniParser.AddSetting("MAXPILOTE", "ASCOMDOME", AscomDomeN);
                iniParser.AddSetting("MAXPILOTE", "ASCOMROTATE", AscomRotateN);
                iniParser.AddSetting("MAXPILOTE", "ASCOMMONITOR", AscomMonitorN);
                iniParser.AddSetting("MAXPILOTE", "EXPP", ExpTP.Text);
                iniParser.AddSetting("MAXPILOTE", "FLIP", System.Convert.ToString(Flip.Checked));
                iniParser.AddSetting("MAXPILOTE", "FOCAL", Focal.Text);
                iniParser.AddSetting("MAXPILOTE", "PIXEL", Pixel.Text);
                // parm CCD
                iniParser.AddSetting("MAXPILOTE", "CCDT", System.Convert.ToString(CCDT.Checked));
                iniParser.AddSetting("MAXPILOTE", "CCDTF", CCDTF.Text);
                iniParser.AddSetting("MAXPILOTE", "CCDTI", CCDTI.Text);
                iniParser.AddSetting("MAXPILOTE", "CCDMM", CCDMM.Text);
                iniParser.AddSetting("MAXPILOTE", "CCDT2", System.Convert.ToString(CCDT2.Checked));
                iniParser.AddSetting("MAXPILOTE", "CCDTF2", CCDTF2.Text);
                iniParser.AddSetting("MAXPILOTE", "CCDTI2", CCDTI2.Text);
                iniParser.AddSetting("MAXPILOTE", "CCDMM2", CCDMM2.Text);
                iniParser.AddSetting("MAXPILOTE", "CCDSHH", CCDSHH.Text);
                iniParser.AddSetting("MAXPILOTE", "CCDSMM", CCDSMM.Text);
                iniParser.AddSetting("MAXPILOTE", "SSHH", SSHH.Text);
                iniParser.AddSetting("MAXPILOTE", "SSMM", SSMM.Text);
                iniParser.AddSetting("MAXPILOTE", "SSHH4", SSHH4.Text);
                iniParser.AddSetting("MAXPILOTE", "SSMM4", SSMM4.Text);
                // meridien   
                iniParser.AddSetting("MAXPILOTE", "MMB", System.Convert.ToString(ExcludeMeridienM.Checked));  // exclure cibles début/fin de session (met supprime cible mer à 00h) 
                iniParser.AddSetting("MAXPILOTE", "AZMMB", AZMMB.Text);       // valeur azimut max début/fin de session
                iniParser.AddSetting("MAXPILOTE", "EDMIN", EDMin.Text);       // egde min dome
                iniParser.AddSetting("MAXPILOTE", "EDMAX", EDMax.Text);       // egde max dome
                iniParser.AddSetting("MAXPILOTE", "OPEND", System.Convert.ToString(OpenD.Checked));      // active ouverture dome après slew
                iniParser.AddSetting("MAXPILOTE", "SAVE_NORMAL", System.Convert.ToString(Save_Nomal.Checked));     // CDD avec format normal ou réduit
                iniParser.AddSetting("MAXPILOTE", "AO", System.Convert.ToString(AO.Checked));          // calibration SBIG pour AO
                iniParser.AddSetting("MAXPILOTE", "DEGFLIP", DegFlip.Text);     // valeur degrés après la méridien pour flip auto
                // The key MAXADU is filled from the MinADU control, so this key name is the one
                // that finds that value.
                iniParser.AddSetting("MAXPILOTE", "MAXADU", MinADU.Text);      // cliping
                iniParser.AddSetting("MAXPILOTE", "MAXGT", MaxGT.Text);        // guider threshold
                iniParser.AddSetting("MAXPILOTE", "OADU", OADU.Text);        // offset adu
                iniParser.AddSetting("MAXPILOTE", "ADUFLAT", ADUFlat1.Text);
                iniParser.AddSetting("MAXPILOTE", "ADUFLAT2", ADUFlat2.Text);
                iniParser.AddSetting("MAXPILOTE", "ADUFLAT3", ADUFlat3.Text);
                iniParser.AddSetting("MAXPILOTE", "ADUFLAT4", ADUFlat4.Text);
                iniParser.AddSetting("MAXPILOTE", "ADUFLAT5", ADUFlat5.Text);                 
                iniParser.AddSetting("MAXPILOTE", "ADUFLAT6", ADUFlat6.Text);                 
                iniParser.AddSetting("MAXPILOTE", "ADUFLAT7", ADUFlat7.Text);                 
                iniParser.AddSetting("MAXPILOTE", "AUTOFLAT", System.Convert.ToString(autoFlat.Checked));    // autoflat
                // The calibration camera choice is stored as "1" when Camera1 is checked and "2"
                // in every other case.
                if (Camera1.Checked) iniParser.AddSetting("MAXPILOTE", "CAMERA1", "1");         // pour la sélection des cameras de calibrations
                else iniParser.AddSetting("MAXPILOTE", "CAMERA1", "2");
                iniParser.AddSetting("MAXPILOTE", "CCDTA", CCDTA.Text);
                iniParser.AddSetting("MAXPILOTE", "CCDTA2", CCDTA2.Text);
                // ENGLISH holds the text of Langue.ToString(), not a True/False from a checkbox.
                iniParser.AddSetting("MAXPILOTE", "ENGLISH", Langue.ToString());                                        // version anglaise
                iniParser.AddSetting("MAXPILOTE", "GOTOT", System.Convert.ToString(GotoT.Checked));                    // goto auto next target    
                iniParser.AddSetting("MAXPILOTE", "HFBMAX", HFDMax.Text);                                           // HFB Max
                // The custom folder-name option is stored as "1"/"0", the same scheme as DNAME_AS
                // in the CCD file.
                if (Perso.Checked) iniParser.AddSetting("MAXPILOTE", "DNAME", "1");                                      // Detail name perso dans Folder path
                else iniParser.AddSetting("MAXPILOTE", "DNAME", "0");
                iniParser.AddSetting("MAXPILOTE", "DETAILNAME", DetailName.Text);                                   // mon nom personnel dans folder path
                iniParser.AddSetting("MAXPILOTE", "COLOR", MonoC.ToString());                                                           // actif color
                iniParser.AddSetting("MAXPILOTE", "ONTOP", System.Convert.ToString(OnTop));                          // always on top
                iniParser.AddSetting("MAXPILOTE", "DREWPOINTCOM", ComDrew.Text);                                        // com drewpoint
                iniParser.AddSetting("MAXPILOTE", "DREWE", System.Convert.ToString(DerwE.Checked));
                iniParser.AddSetting("MAXPILOTE", "SQME", System.Convert.ToString(SQMLE.Checked));                                  
                iniParser.AddSetting("MAXPILOTE", "IPSQM", IPSQM.Text); 
                iniParser.AddSetting("MAXPILOTE", "PORTSQM", PORTSQM.Text);  
                // SERVER_FTP, USER_FTP and PASS_FTP hold the SQM upload values here. The CCD file
                // uses the same key names for its own FTP fields.
                iniParser.AddSetting("MAXPILOTE", "SERVER_FTP", SQMServer_FTP);  
                iniParser.AddSetting("MAXPILOTE", "USER_FTP", SQMUser_FTP); 
                iniParser.AddSetting("MAXPILOTE", "PASS_FTP", SQMPass_FTP); 
                iniParser.AddSetting("MAXPILOTE", "FTP_DIRECTSQM", SQMFTP_Directory); 
                iniParser.AddSetting("MAXPILOTE", "NAME_READING", SQMName_READING); 
                iniParser.AddSetting("MAXPILOTE", "NAME_GRAPH", SQMName_GRAPH); 
                iniParser.AddSetting("MAXPILOTE", "TIMER_FTP_SQM", SQMTimer_FTP.ToString()); 
                iniParser.AddSetting("MAXPILOTE", "FTP_READING", SQMFTP_READING.ToString()); 
                iniParser.AddSetting("MAXPILOTE", "FTP_GRAPH", SQMFTP_GRAPH.ToString()); 
                //---------------------------
                iniParser.AddSetting("MAXPILOTE", "WITHOUTSYNC", System.Convert.ToString(WithoutSync.Checked));                 // ignorer synchro (pour test)
                iniParser.AddSetting("MAXPILOTE", "NOT_SELECT_STAR", System.Convert.ToString(Not_Select_Star.Checked));         // ignorer sélection étoile par clik souris
                iniParser.AddSetting("MAXPILOTE", "TEST_SI_OPEN", System.Convert.ToString(Test_Si_Open.Checked));               // tester si PO déjà ouvert
                iniParser.AddSetting("MAXPILOTE", "SYNC_OLD", System.Convert.ToString(Sync_Old.Checked));                       // synchro avec les anciens PO entrés pas à pas au début
                iniParser.AddSetting("MAXPILOTE", "MEM_OLD_PO", Mem_Old_Po.ToString());                                           // mémo des dates des anciens PO pour le multipo
                // Option groups are written by separate ifs: each checked button writes its code.
                // When no button in a group is checked, this call writes no key for that group.
                if (Mode_Beginner.Checked) iniParser.AddSetting("MAXPILOTE", "SHOWALL", "2");                              // indique si config débutant
                if (Mode_Expert.Checked) iniParser.AddSetting("MAXPILOTE", "SHOWALL", "0");                                // indique si config expert    
                if (Mode_Select.Checked) iniParser.AddSetting("MAXPILOTE", "SHOWALL", "1");                                // indique si config seléctionnée
                // FCLOUD, WSL and RL share one code scheme: 0 for no action, 1 to suspend the
                // session, 2 to stop it.
                if (CloudNone.Checked) iniParser.AddSetting("MAXPILOTE", "FCLOUD", "0");                                // aucune action suspendre la session
                if (CloudSuspend.Checked) iniParser.AddSetting("MAXPILOTE", "FCLOUD", "1");                                // indique suspendre la session
                if (CloudStop.Checked) iniParser.AddSetting("MAXPILOTE", "FCLOUD", "2");                                   // indique arrêter la session 
                if (WSL_None.Checked) iniParser.AddSetting("MAXPILOTE", "WSL", "0");                                
                if (WSL_Suspend.Checked) iniParser.AddSetting("MAXPILOTE", "WSL", "1");                                    
                if (WSL_Stop.Checked) iniParser.AddSetting("MAXPILOTE", "WSL", "2");      
                if (RL_None.Checked) iniParser.AddSetting("MAXPILOTE", "RL", "0");                                
                if (RL_Suspend.Checked) iniParser.AddSetting("MAXPILOTE", "RL", "1");                                    
                if (RL_Stop.Checked) iniParser.AddSetting("MAXPILOTE", "RL", "2");                 
                // Cloud source uses an else-if chain, so one AAG value is always written. It is 3,
                // 2 or 0 for the first checked of CloudAscom, Clarity and AAG, and 1 when none of
                // them is checked.
                if (CloudAscom.Checked) iniParser.AddSetting("MAXPILOTE", "AAG", "3");                
                else if (Clarity.Checked) iniParser.AddSetting("MAXPILOTE", "AAG", "2");                     
                else if (AAG.Checked) iniParser.AddSetting("MAXPILOTE", "AAG", "0");                          
                else iniParser.AddSetting("MAXPILOTE", "AAG", "1");                                    
                iniParser.AddSetting("MAXPILOTE", "FILECLOUD", File_Cloud.Text); 
                // TEMPCOM uses 0, 1 and 2 for the three temperature options. Like the groups
                // above, it is written only when one of them is checked.
                if (Temp_Change.Checked) iniParser.AddSetting("MAXPILOTE", "TEMPCOM", "0");                                // temp au changement filtre
                if (Temp_Live.Checked) iniParser.AddSetting("MAXPILOTE", "TEMPCOM", "1");                                  // temp en live
                if (Temp_EndF.Checked) iniParser.AddSetting("MAXPILOTE", "TEMPCOM", "2");                                  // temp en fin de focus
                iniParser.AddSetting("MAXPILOTE", "STEPS", Steps.Text);                                             // standard steps filtre
                // WSD_MP.Checked is also stored in the CCD file as WSD_MPF, in the True/False
                // form.
                if (WSD_MP.Checked) iniParser.AddSetting("MAXPILOTE", "WSD", "0");                                  // config weather meteo MaxImDL
                if (WSD_WD.Checked) iniParser.AddSetting("MAXPILOTE", "WSD", "1");                                  // config weather meteo WarterDog
                // FILE_FORMAT is 0, 1 or 2 depending on the checked format. With none checked, the
                // key is not written.
                if (FIT_Format.Checked) iniParser.AddSetting("MAXPILOTE", "FILE_FORMAT", "0");                      // fichier en format FIT
                if (TIF_Format.Checked) iniParser.AddSetting("MAXPILOTE", "FILE_FORMAT", "1");                      // fichier en format TIF
                if (RAW_Format.Checked) iniParser.AddSetting("MAXPILOTE", "FILE_FORMAT", "2");                      // fichier en format RAW (only QSI OLDCAM)
                // CALIB_AUTO codes are 2 for WithoutComp, 0 for Calib_Overall and 1 for
                // Calib_Each_Target.
                if (WithoutComp.Checked)  iniParser.AddSetting("MAXPILOTE", "CALIB_AUTO", "2");	                    // Sans compression		
                if (Calib_Overall.Checked) iniParser.AddSetting("MAXPILOTE", "CALIB_AUTO", "0");	                    // Calib par session		
                if (Calib_Each_Target.Checked) iniParser.AddSetting("MAXPILOTE", "CALIB_AUTO", "1");	                // Calib par cible
                iniParser.AddSetting("MAXPILOTE", "STARFAD", Nbr_Fad.Text);                                         // fixer la valeur minimale d'étoiles pour le fading
                // WF_FILE repeats WD_File.Text, which the CCD file also stores under WD_FileF.
                iniParser.AddSetting("MAXPILOTE", "WF_FILE", WD_File.Text);                                         // fichier WardDog
                iniParser.AddSetting("MAXPILOTE", "VWSL", VWSL.Text); 
                iniParser.AddSetting("MAXPILOTE", "VRL", VRL.Text);                                     
                // WEATHERDATA is saved in both this file and the CCD file.
                iniParser.AddSetting("MAXPILOTE", "WEATHERDATA", System.Convert.ToString(WeatherData.Checked));    
                iniParser.AddSetting("MAXPILOTE", "MAXIAGRESS", System.Convert.ToString(MaxiAgress.Checked));       
                iniParser.AddSetting("MAXPILOTE", "CHECKMF", System.Convert.ToString(CheckMF.Checked));             
                iniParser.AddSetting("MAXPILOTE", "DATAW", System.Convert.ToString(DataW_Auto.Checked));             
                iniParser.AddSetting("MAXPILOTE", "AUTOSTAR", System.Convert.ToString(SelectStarForMap.Checked));   
                iniParser.AddSetting("MAXPILOTE", "MINALT", MinAlt.Text); 
                iniParser.AddSetting("MAXPILOTE", "AUTOSTARTSESSION", System.Convert.ToString(Auto_Start_Session.Checked)); 
                //----- 5.0 -----
                iniParser.AddSetting("MAXPILOTE", "RAWTOHDD", System.Convert.ToString(RawToHDD.Checked));                                       // tranfert rawphd2 vers hdd server
                iniParser.AddSetting("MAXPILOTE", "FERME_DOME_B", System.Convert.ToString(Ferme_Dome_Before.Checked));                         // fermeture dome à partir de la position home
                iniParser.AddSetting("MAXPILOTE", "TAKEDARK", System.Convert.ToString(TakeDark.Checked));                                      // take dark at end of session
                iniParser.AddSetting("MAXPILOTE", "TAKEDARKEXPO", TakeDarkExpo.Text);                                                               // time of exposure and value of clip    
                iniParser.AddSetting("MAXPILOTE", "VX_START", VX_Start.ToString());  
                iniParser.AddSetting("MAXPILOTE", "VY_START", VY_Start.ToString());  
                iniParser.AddSetting("MAXPILOTE", "VX_SYNC", VX_Sync.ToString());  
                iniParser.AddSetting("MAXPILOTE", "VY_SYNC", VY_Sync.ToString());  
                iniParser.AddSetting("MAXPILOTE", "VX_IMC", VX_imc.ToString());  
                iniParser.AddSetting("MAXPILOTE", "VY_IMC", VY_imc.ToString());  
                iniParser.AddSetting("MAXPILOTE", "VX_CLOSE", VX_Close.ToString());  
                iniParser.AddSetting("MAXPILOTE", "VY_CLOSE", VY_Close.ToString());
                iniParser.AddSetting("MAXPILOTE", "VX_PRO", VX_Process.ToString());  
                iniParser.AddSetting("MAXPILOTE", "VY_PRO", VY_Process.ToString());  
                iniParser.AddSetting("MAXPILOTE", "ADD_DATE", System.Convert.ToString(Add_Date.Checked));            // ajouter la date
                iniParser.AddSetting("MAXPILOTE", "SOUND", System.Convert.ToString(Sound.Checked));                            // pas de cris Personnage
                iniParser.AddSetting("MAXPILOTE", "DOMESH", DomeSH.Text);                                           // heure limite fermeture dome fin session
                iniParser.AddSetting("MAXPILOTE", "DOMESM", DomeSM.Text);                                           // alttitude mini fermeture dome fin session
                iniParser.AddSetting("MAXPILOTE", "HOMEMOUNT", System.Convert.ToString(HomeMount.Checked));                           // télescope avec sommet de la trajectoire
                iniParser.AddSetting("MAXPILOTE", "PIXELCHAUD", System.Convert.ToString(PixelChaud.Checked));                          // start chauffe pixel CCD1
                iniParser.AddSetting("MAXPILOTE", "AUTOMAXIM", System.Convert.ToString(AutoMaxim.Checked));                           // open form maximdl
                iniParser.AddSetting("MAXPILOTE", "AUTOSKYMAP", System.Convert.ToString(AutoSkyMap.Checked));                         // open form skymap
                iniParser.AddSetting("MAXPILOTE", "AUTOSFOCUS", System.Convert.ToString(AutoFocus.Checked));                          // open form sessfocus
                iniParser.AddSetting("MAXPILOTE", "AUTODOME", System.Convert.ToString(AutoDome.Checked));                             // open form platesolve
                iniParser.AddSetting("MAXPILOTE", "AUTOCLOUD", System.Convert.ToString(AutoCloud.Checked));                           // open form cloudwatcher
                iniParser.AddSetting("MAXPILOTE", "AUTOCAM", System.Convert.ToString(AutoCam.Checked));                               // open form camera
                iniParser.AddSetting("MAXPILOTE", "CENTERAO", System.Convert.ToString(CenterAO.Checked));                             // active test sync si AO
                iniParser.AddSetting("MAXPILOTE", "REFOCFM", System.Convert.ToString(RefocusFM.Checked));                             // activer la refocalisation pendant la session
                iniParser.AddSetting("MAXPILOTE", "LIMITCCD1", System.Convert.ToString(LimitCCD1.Checked));                           // limiteur capture CCD1
                iniParser.AddSetting("MAXPILOTE", "LIMITCCD2", System.Convert.ToString(LimitCCD2.Checked));   
                iniParser.AddSetting("MAXPILOTE", "SQMLU", System.Convert.ToString(SQMLU.Checked));                   
                iniParser.AddSetting("MAXPILOTE", "COMSQM", ComSQM.Text);  
                iniParser.AddSetting("MAXPILOTE", "VLimitCCD1", VLimitCCD1.Text);                                       // temps de capture entre 2 photos
                iniParser.AddSetting("MAXPILOTE", "VLimitCCD2", VLimitCCD2.Text);                                    // temps de capture entre 2 photos
                iniParser.AddSetting("MAXPILOTE", "FOCUS_WAIT", Focus_Wait.Text);
                iniParser.AddSetting("MAXPILOTE", "ASTROMETRY_WAIT", Astrometry_Wait.Text);
                iniParser.AddSetting("MAXPILOTE", "FOCUS_GOTO_WAIT", Focus_Goto_Wait.Text);
                iniParser.AddSetting("MAXPILOTE", "CCDT_WAIT", CCDT_Wait.Text);
                // The imager, guider and focus selections keep the zero-based index, so "-1" means
                // nothing was selected.
                iniParser.AddSetting("MAXPILOTE", "IMAGER", System.Convert.ToString(Imager.SelectedIndex));                                   // référence caméra astrometry pour délégation guide
                iniParser.AddSetting("MAXPILOTE", "SELGUIDER", System.Convert.ToString(SelGuider.SelectedIndex));
                iniParser.AddSetting("MAXPILOTE", "SELFOCUS", System.Convert.ToString(SelFocus.SelectedIndex));
                iniParser.AddSetting("MAXPILOTE", "MANAGE_LED", System.Convert.ToString(ManageLED.Checked));   
                iniParser.AddSetting("MAXPILOTE", "PARK_DOME", System.Convert.ToString(Park_Dome.Checked));  
                iniParser.AddSetting("MAXPILOTE", "MAXTEMP", MaxTemp.Text);  
                iniParser.AddSetting("MAXPILOTE", "CALIBE_TIME", Calibe_Time.Text);
                iniParser.AddSetting("MAXPILOTE", "MAPTEMP", System.Convert.ToString(MAPTemp.Checked));   
                iniParser.AddSetting("MAXPILOTE", "PARKBD", System.Convert.ToString(ParkBD.Checked));   
                iniParser.AddSetting("MAXPILOTE", "AUTODIR", System.Convert.ToString(AutoDir.Checked));   
                iniParser.AddSetting("MAXPILOTE", "MAXISYNC", MaxiSync.Text); 
                iniParser.AddSetting("MAXPILOTE", "STARTFLAT", VBS_StartFlat.Text);
                iniParser.AddSetting("MAXPILOTE", "STOPFLAT", VBS_StopFlat.Text); 
                iniParser.AddSetting("MAXPILOTE", "STARTSESS", VBS_Start_Sess.Text); 
                iniParser.AddSetting("MAXPILOTE", "STOPSESS", VBS_Stop_Sess.Text); 
                iniParser.AddSetting("MAXPILOTE", "STOPALLSESS", VBS_ALLStop_Sess.Text); 
                iniParser.AddSetting("MAXPILOTE", "MINIGOTO", MiniGoto.Text); 
                iniParser.AddSetting("MAXPILOTE", "PARKTARGET", System.Convert.ToString(ParkTarget.Checked));   
                //-----------
                iniParser.AddSetting("MAXPILOTE", "GOTOFLAT", System.Convert.ToString(GotoFlat.Checked));     
                iniParser.AddSetting("MAXPILOTE", "NO_AM_FOCUS", System.Convert.ToString(AM_FOCUS.Checked));                
                iniParser.AddSetting("MAXPILOTE", "STOPTARGET", System.Convert.ToString(StopTarget.Checked)); 
                iniParser.AddSetting("MAXPILOTE", "STARTTARGET", System.Convert.ToString(StartTarget.Checked)); 
                iniParser.AddSetting("MAXPILOTE", "CLOSEMAX", System.Convert.ToString(CloseMax.Checked)); 
                iniParser.AddSetting("MAXPILOTE", "HHSTOP", HHStop.Text); 
                iniParser.AddSetting("MAXPILOTE", "MMSTOP", MMStop.Text); 
                iniParser.AddSetting("MAXPILOTE", "DOMETIMER", DomeCloseTimer.Text); 
                iniParser.AddSetting("MAXPILOTE", "DOMETIMEROPEN", DomeOpenTimer.Text); 
                iniParser.AddSetting("MAXPILOTE", "HOMETIMER", HomeMountTimer.Text); 
                // Crop uses SelectedIndex.ToString(), which gives the same zero-based text that
                // Convert.ToString would.
                iniParser.AddSetting("MAXPILOTE", "CROP", Crop.SelectedIndex.ToString()); 
                iniParser.AddSetting("MAXPILOTE", "STAB", Stability.Text);  
                iniParser.AddSetting("MAXPILOTE", "SYNCFIRST", System.Convert.ToString(SyncOnlyFirst.Checked));  
                iniParser.AddSetting("MAXPILOTE", "EXCLUDEMERID", ExcludMerid.Text);  
                iniParser.AddSetting("MAXPILOTE", "CHECKSYNC", System.Convert.ToString(CheckSyncQuality.Checked)); 
                //-----------
                iniParser.AddSetting("MAXPILOTE", "STOP_EXPOG", System.Convert.ToString(TestErrorGuidingMaxi.Checked)); 
                iniParser.AddSetting("MAXPILOTE", "PIX_ERROR_MAX", PixErrorMax.Text);
                //---------
                iniParser.AddSetting("MAXPILOTE", "SOURCECI", cfg.source);
                iniParser.AddSetting("MAXPILOTE", "PASSWORDCI", cfg.password);
                iniParser.AddSetting("MAXPILOTE", "LOGINCI", cfg.login);
                iniParser.AddSetting("MAXPILOTE", "IRON", cfg.IRON);
                iniParser.AddSetting("MAXPILOTE", "IROFF", cfg.IROFF);
                // MODE_JPG goes through ToString, while the other cfg values are passed as they
                // are held.
                iniParser.AddSetting("MAXPILOTE", "MODEJPG", cfg.MODE_JPG.ToString());
                iniParser.AddSetting("MAXPILOTE", "MODE_MANU", cfg.MODE_MANU);
                //----- 8.4 -----
                iniParser.AddSetting("MAXPILOTE", "FGNS", System.Convert.ToString(FGNS.Checked)); 
                //----- 9.8 -----
                iniParser.AddSetting("MAXPILOTE", "SHUTDOWN", Shutdown.Checked.ToString()); 
                //----- 9.9
                iniParser.AddSetting("MAXPILOTE", "BACKG", Backgroud.Checked.ToString()); 
                //----- 10.7 ------
                iniParser.AddSetting("MAXPILOTE", "DROPBOX", Dropbox.Checked.ToString()); 
                iniParser.AddSetting("MAXPILOTE", "DBDIRECT", DBDirectory.Text);
                //----- 10.8 -------
                iniParser.AddSetting("MAXPILOTE", "WITHSYNC", WithSyncPark.Checked.ToString()); 
                //----- 10.9
                iniParser.AddSetting("MAXPILOTE", "PIERSIDE", ReversePierSide.Checked.ToString()); 
                // DELAYHDD is stored as typed in the text box, while TEND holds the checkbox state
                // as True/False.
                iniParser.AddSetting("MAXPILOTE", "DELAYHDD", DelayHDD.Text); 
                iniParser.AddSetting("MAXPILOTE", "TEND", Transfert_drop_End.Checked.ToString());


                //---------------
                iniParser.SaveSettings();                                                           // fermeture des paramètres
            }
        }
        catch
        {
            // Only a generic message is logged. Values queued on IniParser but not yet saved are
            // lost, and the binary file may already have been rewritten.
            Add_Text(1, "Error save settings");
        }
        // Flag records whether at least one FTP entry was collected.
        bool Flag = false;
        string filterList = "";
        // save list of ftp
        for (int i = 0; i < 30; i++)
        {
            // The list stops at the first null entry or the first entry of two characters or
            // fewer, so later entries are not saved. At most 30 are read, and FTP_list needs that
            // many slots unless a stopping entry comes first, because this loop is outside any
            // try.
            if (FTP_list[i] == null || FTP_list[i].Length<=2) break;
            // Each entry is followed by ";", so entries "abc" and "defg" give "abc;defg;".
            filterList += FTP_list[i] + ";";
            Flag=true;
        }
        // With no entries, the file gets ";;" instead of an empty string.
        if (!Flag) filterList = ";;";
        // Always create a new file, overwriting if necessary.
        try
        {
            // The old list file is deleted and rewritten from scratch. Any failure in this block
            // is silently ignored.
            System.IO.File.Delete(IniFile4);                                            // on supprime le fichier
            StreamWriter writer = null;
            writer = new StreamWriter(IniFile4);
            writer.Write(filterList);
            // Close flushes the buffered text. The file holds only the joined list, with no line
            // break.
            writer.Close();
        }
        catch
        {
        }
        // The CCD file is written last with Dark set to false. It still runs when the binary or
        // text saves above have failed.
        Save_CCD_File(IniFile3,false);                                  // sauve en fichiers texte les réglages CCD
    }  
    #endregion      
    }
}    
