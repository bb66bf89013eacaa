/*
 * Writes the form's CCD camera, picture, FTP-upload and archive settings into the MAXPILOTE
 * section of a text settings file through IniParser. Save_CCD_File takes the target path and a
 * dark flag. It queues each value with AddSetting and commits them all with a single SaveSettings
 * call at the end. Any exception along the way is caught and reported with Add_Text instead of
 * reaching the caller.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.IO;

using MaxPiloteDll;

using ASCOM;
using ASCOM.Astrometry;

namespace MaxPilote
{
    public partial class MaxPilote:MyFromPage
    {
        //=============================================================================================================
        // Save CCD File
        //=============================================================================================================
        void Save_CCD_File(string IniF, bool Dark)
        {

            try
            {

                // IniF is the full path of the file to update; the @ prefix on an identifier is
                // only the verbatim form and changes nothing about the value.
                IniParser CCD = new IniParser(@IniF);

                if (CCD != null)
                {
                    // Checkbox values pass through Convert.ToString, so they are stored as "True"
                    // or "False". Combo boxes such as PicF are stored as their zero-based
                    // SelectedIndex, so the third entry gives "2".
                    CCD.AddSetting("MAXPILOTE", "save_directory_AS", SaveDirectory_AS.Text);
                    CCD.AddSetting("MAXPILOTE", "PICF", Convert.ToString(PicF.SelectedIndex));
                    CCD.AddSetting("MAXPILOTE", "AUTOAJUST", Convert.ToString(AutoAjust.Checked));
                    CCD.AddSetting("MAXPILOTE", "MIRE", Convert.ToString(Mire.Checked));
                    CCD.AddSetting("MAXPILOTE", "ADATE", Convert.ToString(ADate.Checked));
                    CCD.AddSetting("MAXPILOTE", "BOUSSOLE", Convert.ToString(Boussole.Checked));
                    // These FTP values come from fields rather than controls. The main settings
                    // file written by Save_All uses the same key names for SQM upload values, so
                    // the two files hold different data under SERVER_FTP, USER_FTP and PASS_FTP.
                    CCD.AddSetting("MAXPILOTE", "SERVER_FTP", CCD_Server_FTP);
                    CCD.AddSetting("MAXPILOTE", "USER_FTP", CCD_User_FTP);
                    CCD.AddSetting("MAXPILOTE", "PASS_FTP", CCD_Pass_FTP);
                    CCD.AddSetting("MAXPILOTE", "NAME_PIC", CCD_Name_PIC);
                    CCD.AddSetting("MAXPILOTE", "NAME_SWF", CCD_Name_SWF);
                    CCD.AddSetting("MAXPILOTE", "TIMER_PIC", CCD_Timer_FTP_PIC.ToString());
                    CCD.AddSetting("MAXPILOTE", "TIMER_SWF", CCD_Timer_FTP_SWF.ToString());
                    CCD.AddSetting("MAXPILOTE", "LAST_PIC", CCD_Last_Pic.ToString());
                    CCD.AddSetting("MAXPILOTE", "FTP_PIC", CCD_FTP_PIC.ToString());
                    CCD.AddSetting("MAXPILOTE", "FTP_SWF", CCD_FTP_SWF.ToString());
                    CCD.AddSetting("MAXPILOTE", "FTP_DIRECT", CCD_FTP_Directory);
                    CCD.AddSetting("MAXPILOTE", "INFO_PERSO", InfoPerso.Text);
                    CCD.AddSetting("MAXPILOTE", "MAXIEXPO", MaxiExpo.Text);
                    CCD.AddSetting("MAXPILOTE", "MAXIGAIN", MaxiGain.Text);
                    CCD.AddSetting("MAXPILOTE", "HOTPIXEL", Convert.ToString(HotPixel.Checked));
                    CCD.AddSetting("MAXPILOTE", "ARCHIVE", Convert.ToString(Archive.Checked));
                    CCD.AddSetting("MAXPILOTE", "TIMERARCHIVE", TimerArchive.Text);
                    // The RA5/DEC5 and RA6/DEC6 pairs are also written by Save_All into the main
                    // settings file, so both files carry a copy of these coordinates.
                    CCD.AddSetting("MAXPILOTE", "DEC5", Convert.ToString(DEC5));
                    CCD.AddSetting("MAXPILOTE", "RA5", Convert.ToString(RA5));
                    CCD.AddSetting("MAXPILOTE", "DEC6", Convert.ToString(DEC6));
                    CCD.AddSetting("MAXPILOTE", "RA6", Convert.ToString(RA6));
                    CCD.AddSetting("MAXPILOTE", "QUALITY", CCD_QUALITY.ToString());
                    // This option is stored as "1" or "0" rather than "True"/"False", unlike the
                    // other checkboxes in this section.
                    if (persoAS.Checked) { CCD.AddSetting("MAXPILOTE", "DNAME_AS", "1"); }
                    else { CCD.AddSetting("MAXPILOTE", "DNAME_AS", "0"); }
                    CCD.AddSetting("MAXPILOTE", "DETAILNAMEAS", DetailNameAS.Text);
                    CCD.AddSetting("MAXPILOTE", "BURNED_PIC", Convert.ToString(burned_pic.Checked));
                    CCD.AddSetting("MAXPILOTE", "AUTO_START", Convert.ToString(Auto_Start.Checked));
                    CCD.AddSetting("MAXPILOTE", "FLAG1", Convert.ToString(CCD_Flag));
                    CCD.AddSetting("MAXPILOTE", "FLAGFW", Convert.ToString(CCD_FlagFilteW));
                    CCD.AddSetting("MAXPILOTE", "MANUF1", CCD_Manuf);
                    CCD.AddSetting("MAXPILOTE", "CAMERA_NAME1", CCD_Name);
                    CCD.AddSetting("MAXPILOTE", "CAMERA_MODEL1", Convert.ToString(CCD_Model));
                    CCD.AddSetting("MAXPILOTE", "COM_AO1", CCD_Com);
                    CCD.AddSetting("MAXPILOTE", "DURACCD", DurationExpo1.Text);
                    // Binning is stored one-based: SelectedIndex 0 gives "1" and index 1 gives
                    // "2"; with no selection (-1) the stored value becomes "0".
                    CCD.AddSetting("MAXPILOTE", "BINCCD", (BinExpo1.SelectedIndex + 1).ToString());
                    CCD.AddSetting("MAXPILOTE", "WEATHERDATA", Convert.ToString(WeatherData.Checked));
                    CCD.AddSetting("MAXPILOTE", "WSD_MPF", Convert.ToString(WSD_MP.Checked));
                    CCD.AddSetting("MAXPILOTE", "WD_FileF", WD_File.Text);
                    CCD.AddSetting("MAXPILOTE", "SQUAREPICTURE", Convert.ToString(Square_Picture.Checked));
                    CCD.AddSetting("MAXPILOTE", "XOFSET", XOffset.Text);
                    // DARK comes from the caller's argument, not from a control; Save_All passes
                    // false.
                    CCD.AddSetting("MAXPILOTE", "DARK", Dark.ToString());
                    CCD.AddSetting("MAXPILOTE", "DEBRUITE", Convert.ToString(DeNoise.Checked));
                    // Nothing queued above reaches the file until this call. An exception in any
                    // earlier step skips it entirely.
                    CCD.SaveSettings();
                }
            }
            catch
            {
                // Failures are only reported through Add_Text with the path appended; the caller
                // gets no indication that the save did not happen.
                Add_Text(1, "Error save " + IniF);
            }
        }
    }



}
