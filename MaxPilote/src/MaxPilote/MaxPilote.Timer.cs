/*
 * Runs the form's periodic work on each timer tick. It advances shared counters and polls the
 * dew-point link, the sky-quality meter, the dome and the cloud sensors. Their readings become
 * WatchData display text and Ordre command codes that suspend, stop or restart a session, while
 * queued console messages move into the list boxes and a history file. Other methods communicate
 * with it through flags and counters (SUpdate, FDewpointComBuf, relitf, FLec, New_Target_ID, PLE,
 * CloseOk), which a later tick consumes and clears. Most blocks sit in their own empty catch, so
 * one failing device does not stop the rest of the tick.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Net;
using System.Text;
using ClarityII;
using AAG_CloudWatcher;
using System.Management;

namespace MaxPilote
{
    public partial class MaxPilote : MaxPiloteDll.MyFromPage // Definition du nom du module
    {
        private void OnTimerEvent(Object sender, EventArgs e)
        {
            int TTTIM = 0;
            long TTTIM_L = 0;
            int VVV;
            int i1;
            Double S1, S2;

            // Everything up to the PLE block sits inside one outer try. An exception that escapes
            // an inner block skips the remaining blocks for this tick only; the click automation
            // and the closing sequence after it still run.
            try
            {
                // The selected device indices are cached on every tick. FSM then decides which
                // telescope object the watchdog below aborts: 0 picks TELTheskyX, 1 picks
                // TELThesky6, and anything else falls to TELAscom.
                try
                {
                    // Selection du type d'appareil
                    FSM = SelSkyMap.SelectedIndex;
                    FIM = Imager.SelectedIndex;
                    FGM = SelGuider.SelectedIndex;
                    FMM = SelFocus.SelectedIndex;
                    PIP = SelAstroM. SelectedIndex;
                }
                catch { }
                // Test secu XX Mn, verif que tout est arreté
                try
                {
                    // Timer_School only counts up. Timer_SF counts down and clears Start_Fad on
                    // the tick it reaches 0; setting Timer_SF to 0 directly from other code leaves
                    // Start_Fad as it is.
                    Timer_School++;
                    if (Timer_SF != 0)
                    {
                        Timer_SF--;
                        if (Timer_SF==0 )
                        {
                            Start_Fad = 0;
                        }
                    }
                    
                    if (TimerSecu != 0) TimerSecu--;
                    // While DrewOn is false, the character F is written to DewpointCom on every
                    // tick. If that write throws, the rest of this inner try (the SUpdate message,
                    // the target refresh and the slew watchdog) is skipped for this tick.
                    if (!DrewOn)
                    {
                        DewpointCom.Write("F");
                    }
                    // Affiche texte fin de lecture
                    if (SUpdate != null)
                    {
                        // A message left in SUpdate is shown once and then cleared, so each value
                        // set by other methods is logged a single time.
                        Add_Text(2, SUpdate);
                        SUpdate = null;
                    }
                    // Affichage heure juste
                    Timer_LectT++;
                    // Timer_LectT rises by one per tick. When it reaches 5 while PhaseSec is 0 and
                    // Lit_T is set, the active target is re-read, the times are redrawn and the
                    // count restarts at 0. Handlers set it to 20 to get that refresh on the very
                    // next tick; during a phase it keeps climbing without effect.
                    if (PhaseSec == 0 && Lit_T && Timer_LectT>=5)
                    {
                        Timer_LectT = 0;
                        Lit_Cible(ATarget);
                        Aff_all_time(false);
                    }
                    // Timer_WD is a watchdog that counts up only after another method has made it
                    // nonzero. Passing 200 logs a long goto, posts Ordre 23 and aborts the slew on
                    // the mount chosen by FSM, ignoring a failed abort. The 30-tick block further
                    // down also sets Timer_WD to 0, which halts this count.
                    if (Timer_WD != 0)
                    {
                        Timer_WD++;
                    }
                    if (Timer_WD > 200)
                    {
                        Timer_WD = 0;
                        Add_Text(0, "Detect long time Goto");
                        Ordre = 23;
                        // When FSM is 0 or 1 but the matching object is null, control falls
                        // through to the TELAscom test, so a connected ASCOM mount is aborted
                        // instead.
                        if (FSM == 0 && TELTheskyX!=null )
                        {
                            try
                            {
                                TELTheskyX.Abort();
                            }
                            catch { }
                        }
                        else if (FSM == 1 && TELThesky6!=null )
                        {
                            try
                            {
                                TELThesky6.Abort();
                            }
                            catch { }
                        }
                        else if ( TELAscom!=null )
                        {
                            try
                            {
                                TELAscom.AbortSlew();
                            }
                            catch { }
                        }
                    }
                }
                catch { }
                // Affichage heure locale
                localDate = System.DateTime.Now;
                LocalT.Text = localDate.Hour.ToString("D2") + ":" + localDate.Minute.ToString("D2") + ":" + localDate.Second.ToString("D2");
                //Ecriture toute les Minutes
                if (MMM != localDate.Minute)
                {
                    // This runs once per minute, on the first tick whose minute differs from MMM.
                    // MMM is updated before the FSession test, so a minute that passes without a
                    // session is not retried. With a session, the start time is compared with the
                    // clock: VSSHH[1] = 22 and VSSMM[1] = 30 start target work at 22:30, provided
                    // Ordre is 0 and Session_Valide is set.
                    MMM = localDate.Minute;
                    if (FSession )
                    {
                        if (PhaseSec == 0 && StartTarget.Checked && localDate.Hour == VSSHH[1] && MMM == VSSMM[1] && Ordre == 0 && Session_Valide)
                        {
                            // In suspend mode the start goes through PhaseSec = 1 instead of
                            // posting Ordre = 1.
                            if (Suspend_Mode )
                            {
                                PhaseSec = 1;
                            }
                            else
                            {
                                Ordre = 1;
                            }
                        }
                        // CCDSHH, CCDSMM, DomeSH and DomeSM must hold integer text; otherwise
                        // Convert.ToInt32 throws and the outer catch skips the rest of the tick's
                        // blocks. A match only raises Time_to_Temp or Time_to_Open_Dome, and
                        // nothing in this handler acts on those flags.
                        if (PhaseSec == 0 && localDate.Hour == Convert.ToInt32(CCDSHH.Text) && MMM == Convert.ToInt32(CCDSMM.Text) && Session_Valide)
                        {
                            Time_to_Temp = true;
                        }
                        // Commande ouverture automatique de la dome
                        if (PhaseSec == 0 && localDate.Hour == Convert.ToInt32(DomeSH.Text) && MMM == Convert.ToInt32(DomeSM.Text) && Session_Valide)
                        {
                            Time_to_Open_Dome = true;
                        }
                    }
                }
                // Gestion station météo
                if (FDewpointComBuf)
                {
                    try
                    {
                        // The flag and the buffer are cleared first, so the same reply is not
                        // parsed twice. The text is split on '=' and must start with Tloc. Fields
                        // 1 to 4 are then cut at '-', which serves as both separator and minus
                        // sign: "12.5-…" yields 12.5, while "-3.2-…" splits into an empty first
                        // part and yields -3.2. Field 1 is the outdoor temperature, field 2 the
                        // optic temperature and field 3 the humidity.
                        FDewpointComBuf = false;
                        String[] MFList = DewpointComBuf.Split(new char[] { '=' });
                        DewpointComBuf = null;
                        if (MFList[0].CompareTo("Tloc") == 0)
                        {
                            Double TOut, THy;
                            TOut = 0;
                            THy = 0;
                            for (int i = 1; i <= 4; i++)
                            {
                                string[] MFList2 = MFList[i].Split(new char[] { '-' });
                                string VF = null;
                                if (MFList2[0].CompareTo("") == 0)
                                {
                                    VF = "-" + MFList2[1];
                                }
                                else
                                {
                                    VF = MFList2[0];
                                }

                                if (i == 1)
                                {
                                    // Ext Temperature
                                    if (WatchData!=null) WatchData.CTExtern = VF;
                                    TOut = CDouble(VF);
                                }
                                if (i == 2)
                                {
                                    // Optic Temperature
                                    if (WatchData != null) WatchData.CTOptic = VF;
                                }
                                if (i == 3 )
                                {
                                    // Humidity
                                    THy = CDouble(VF);
                                }
                            }
                            // Calcul du point de rosée
                            if (THy > 5)
                            {
                                if (WatchData != null)
                                {
                                    WatchData.CHygro = String.Format("{0:0.0}", THy);
                                }
                                // The dew point is computed only for humidity above 5. With TOut
                                // 10 and THy 80: B*T/(T+C) = 176.7/253.5 ≈ 0.697, whose
                                // exponential ≈ 2.008; times A gives ≈ 0.1227 and times 80 gives ≈
                                // 9.82, whose log is ≈ 2.284. DP = (243.5*2.284 - 440.8)/(19.48 -
                                // 2.284) ≈ 115.4/17.2 ≈ 6.7.
                                Double A, B, C, D, E, DP;
                                A = 0.061121;
                                B = 17.67;
                                C = 243.5;
                                D = 440.8;
                                E = 19.48;
                                DP = (C * Math.Log(A * Math.Exp((B * TOut) / (TOut + C)) * THy) - D) / (E - Math.Log(A * Math.Exp((B * TOut) / (TOut + C)) * THy));
                                if (WatchData != null)
                                {
                                    WatchData.CDewV = String.Format("{0:0.00}", DP);
                                }
                                // The heater starts once the outdoor temperature falls within 1
                                // degree of the dew point, for example below 7.7 when DP is 6.7.
                                // Heater is only ever set here, so Set131 goes out through
                                // WatchData.Send_IPX800 once until another method clears the flag.
                                // Without WatchData the flag is still set but nothing is sent.
                                if (TOut < (DP + 1) && !Heater)
                                {
                                    Heater = true ;
                                    Add_Text(0, "T° down of DrewPoint, start Heater");
                                    if (WatchData != null)
                                    {
                                        WatchData.Send_IPX800("Set131");
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                    // The buffer is cleared again after the catch, so a reply that failed to parse
                    // is dropped rather than kept.
                    DewpointComBuf = null;
                }
                // Gestion SQM Lecture
                try
                {
                    // The meter is polled on a 30-tick cycle driven by SQMTimer, whose tests run
                    // before the decrement. At 2 the network client connects, at 1 a read request
                    // goes out, and at 0 the reply is parsed, the client closed and SQMTimer
                    // reloaded to 30, which the same tick lowers to 29. One reading therefore
                    // lands every 30 ticks, two ticks after connecting.
                    if (SQMV)
                    {
                        if (SQMTimer == 2)
                        {
                            if (SQMLE.Checked)
                            {
                                SQM.Client_Connect(IPSQM.Text, Convert.ToInt16(PORTSQM.Text));
                            }
                        }
                        if (SQMTimer == 1)
                        {
                            if (SQMLE.Checked)
                            {
                                if (SQM.Actif)
                                {
                                    SQM.Send_Client_String("rx\r\nrx\r\n");
                                }
                            }
                            if (SQMLU.Checked)
                            {
                                // The serial meter gets the same request, sent once, and its reply
                                // is expected in SQMLUComBuf by the tick SQMTimer reaches 0.
                                SQMLUCom.Write("rx");
                            }
                        }
                        if (SQMTimer == 0)
                        {
                            // Both readers keep only the second field after every 'm' is turned
                            // into ','. For a reply starting "r, 18.52m", the fields are "r", "
                            // 18.52" and so on, so 18.52 goes into Val_SQM[29], the newest slot,
                            // with an HH:MM stamp in Time_SQM[29]. When both readers are on, the
                            // network value, parsed second, replaces the serial one.
                            if (SQMLUComBuf != null)
                            {
                                SQMLUComBuf = SQMLUComBuf.Replace('m', ',');
                                String[] SplitSQM = SQMLUComBuf.Split(new char[] { ',' });
                                Val_SQM[29] = CDouble(SplitSQM[1]);
                                Time_SQM[29] = localDate.Hour.ToString("D2") + ":" + localDate.Minute.ToString("D2");
                                WatchData.SSQM = Val_SQM[29].ToString();
                                SQMLUComBuf = null;
                            }
                            if (SQMLE.Checked)
                            {
                                if (SQM.Actif && SQM.NChaine > 0)
                                {
                                    SQM.Chaine[0] = SQM.Chaine[0].Replace('m', ',');
                                    String[] SplitSQM = SQM.Chaine[0].Split(new char[] { ',' });
                                    Val_SQM[29] = CDouble(SplitSQM[1]);
                                    Time_SQM[29] = localDate.Hour.ToString("D2") + ":" + localDate.Minute.ToString("D2");
                                    WatchData.SSQM = Val_SQM[29].ToString();
                                    SQM.Chaine[0] = "";
                                    SQM.NChaine = 0;
                                }
                                SQM.Client_Close();
                            }
                            SQMTimer = 30;
                        }

                        if (SQMTimer != 0)
                        {
                            SQMTimer--;
                        }
                        // Timer_SQM counts down to the image and upload step. On reaching 0 it is
                        // reloaded first, with SQMTimer_FTP * 60 ticks (5 gives 300). The SQM
                        // folder under the save directory is then created if needed and the
                        // selected images are drawn.
                        if (Timer_SQM != 0)
                        {
                            Timer_SQM--;
                        }
                        if (Timer_SQM == 0)
                        {
                            // Creation standard
                            String Fic;
                            Fic = SaveDirectory.Text + "\\SQM";
                            if (!Directory.Exists(Fic))
                            {
                                Directory.CreateDirectory(Fic);
                            }
                            // SQM image Standard
                            Timer_SQM = SQMTimer_FTP * 60;
                            if (SQMFTP_READING)
                            {
                                // The reading card is a 320 by 180 black image with two grey
                                // boxes: the latest value in the upper one, and the date plus the
                                // reading's HH:MM in the lower one.
                                Bitmap objBitmap = new Bitmap(320, 180, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                                Graphics objGraphics = System.Drawing.Graphics.FromImage(objBitmap);

                                objGraphics.FillRectangle(new SolidBrush(Color.Black), new Rectangle(0, 0, 320, 180));
                                objGraphics.DrawRectangle(new Pen(Color.White), new Rectangle(0, 0, 319, 179));

                                objGraphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle(13, 26, 151, 46));
                                objGraphics.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle(13, 96, 295, 46));
                                objGraphics.DrawRectangle(new Pen(Color.White), new Rectangle(13, 26, 150, 45));
                                objGraphics.DrawRectangle(new Pen(Color.White), new Rectangle(13, 96, 294, 45));

                                using (Font experimentFont = new Font("Arial", 25))
                                {
                                    objGraphics.DrawString(Val_SQM[29].ToString(), experimentFont, Brushes.Black, new PointF(15.0f, 30.0f));
                                    objGraphics.DrawString(localDate.Day.ToString("D2") + "/" + localDate.Month.ToString("D2") + "/" + localDate.Year.ToString("D4") + " - " + Time_SQM[29], experimentFont, Brushes.Black, new PointF(15.0f, 100.0f));
                                }

                                using (Font experimentFont = new Font("Arial", 10))
                                {
                                    objGraphics.DrawString("Mag/Sq Arcsec", experimentFont, Brushes.White, new PointF(15.0f, 6.0f));
                                    objGraphics.DrawString("Reading's Time", experimentFont, Brushes.White, new PointF(15.0f, 76.0f));

                                    objGraphics.DrawString("SQM Last Reading", experimentFont, Brushes.Yellow, new PointF(4.0f, 161.0f));
                                    objGraphics.DrawString("Maxpilote", experimentFont, Brushes.Yellow, new PointF(257.0f, 161.0f));
                                }

                                // The path is built with backslashes and then converted to the
                                // platform's separator character.
                                objBitmap.Save((Fic + "\\" + SQMName_READING).Replace('\\', Path.DirectorySeparatorChar));
                                objGraphics.Dispose();
                                objBitmap.Dispose();
                            }
                            // SQM image Graphe
                            if (SQMFTP_GRAPH)
                            {
                                Bitmap objBitmap2 = new Bitmap(600, 240, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                                Graphics objGraphics2 = System.Drawing.Graphics.FromImage(objBitmap2);
                                objGraphics2.FillRectangle(new SolidBrush(Color.Black), new Rectangle(0, 0, 600, 240));
                                objGraphics2.DrawRectangle(new Pen(Color.White), new Rectangle(0, 0, 599, 239));
                                objGraphics2.FillRectangle(new SolidBrush(Color.LightGray), new Rectangle(12, 8, 575, 177));
                                objGraphics2.DrawRectangle(new Pen(Color.White), new Rectangle(12, 8, 574, 176));
                                using (Font experimentFont = new Font("Arial", 10))
                                {
                                    objGraphics2.DrawString("SQM Graph", experimentFont, Brushes.Yellow, new PointF(3.0f, 220.0f));
                                    objGraphics2.DrawString("Maxpilote", experimentFont, Brushes.Yellow, new PointF(535.0f, 220.0f));
                                    objGraphics2.DrawString(localDate.Day.ToString("D2") + "/" + localDate.Month.ToString("D2") + "/" + localDate.Year.ToString("D4"), experimentFont, Brushes.Yellow, new PointF(280.0f, 220.0f));
                                }
                                // The graph plots the 30-slot history, where -1 marks an empty
                                // slot. S1 and S2 start at 50 and 0 and end as the smallest and
                                // largest stored values, and SMX scales that range to 150 pixels.
                                // With values from 18.0 to 21.0, SMX is 50, so a reading of 19.5
                                // rises 75 pixels: its dot sits at y 175 - 75 and its label at y
                                // 165 - 75. Equal extremes use SMX 1, which avoids dividing by
                                // zero.
                                S1 = 50;
                                S2 = 0;
                                for (int i = 0; i < 30; i++)
                                {
                                    if (Val_SQM[i] != -1)
                                    {
                                        if (S1 > Val_SQM[i])
                                        {
                                            S1 = Val_SQM[i];
                                        }
                                        if (S2 < Val_SQM[i])
                                        {
                                            S2 = Val_SQM[i];
                                        }
                                    }
                                }
                                Double SMX;
                                if (S2 != S1)
                                {
                                    SMX = 150 / (S2 - S1);
                                }
                                else
                                {
                                    SMX = 1;
                                }
                                using (Font experimentFont = new Font("Arial", 8))
                                {
                                    for (int i = 0; i < 30; i++)
                                    {
                                        if (Val_SQM[i] != -1)
                                        {
                                            // Time labels are 19 pixels apart, so odd and even
                                            // slots alternate between rows at y 185 and 197. Slot
                                            // i sits at x 10 + 19*i, which puts slot 29 at 561.
                                            if ((i % 2) != 0)
                                            {
                                                objGraphics2.DrawString(Time_SQM[i].ToString(), experimentFont, Brushes.White, new PointF(10 + i * 19, 185.0f));
                                            }
                                            else
                                            {
                                                objGraphics2.DrawString(Time_SQM[i].ToString(), experimentFont, Brushes.White, new PointF(10 + i * 19, 197.0f));
                                            }
                                        }
                                    }
                                }
                                using (Font experimentFont = new Font("Arial", 6))
                                {
                                    SolidBrush whiteBrush = new SolidBrush(Color.FromArgb(90, 90, 90));

                                    // X2 = -1 means there is no previous point. The first stored
                                    // reading gets only a dot, and each later one also gets a line
                                    // from the previous stored point, so empty slots are bridged
                                    // rather than breaking the line.
                                    int X2, Y2;
                                    X2 = -1;
                                    Y2 = 0;
                                    for (int i = 0; i < 30; i++)
                                    {
                                        if (Val_SQM[i] != -1)
                                        {
                                            Double EC;
                                            EC = Val_SQM[i] - S1;
                                            EC *= SMX;
                                            int EC1;
                                            EC1 = (int)EC;
                                            if ((i % 2) != 0)
                                            {
                                                objGraphics2.DrawString(String.Format("{0:00.00}", Val_SQM[i]), experimentFont, Brushes.Black, new PointF(16 + i * 19, 165 - EC1));
                                            }
                                            else
                                            {
                                                objGraphics2.DrawString(String.Format("{0:00.00}", Val_SQM[i]), experimentFont, whiteBrush, new PointF(16 + i * 19, 165 - EC1));
                                            }
                                            if (X2 != -1)
                                            {
                                                objGraphics2.DrawLine(new Pen(Brushes.Black), new Point(X2, Y2), new Point(25 + i * 19, 176 - EC1));
                                            }
                                            // Each reading gets a 3 by 3 red circle centred near x
                                            // 25 + 19*i; value labels alternate black and dark
                                            // grey by slot parity.
                                            objGraphics2.DrawEllipse(new Pen(Color.Red), new Rectangle(24 + i * 19, 175 - EC1, 3, 3));
                                            X2 = 25 + i * 19;
                                            Y2 = 176 - EC1;
                                        }
                                    }
                                }
                                objBitmap2.Save((Fic + "\\" + SQMName_GRAPH).Replace('\\', Path.DirectorySeparatorChar));
                                objGraphics2.Dispose();
                                objBitmap2.Dispose();

                            }
                            if (SQMFTP_READING || SQMFTP_GRAPH)
                            {
                                thread_FTP2 = new Thread(new ThreadStart(Thread_SQM));
                                thread_FTP2.Start();
                            }
                            // The history shifts one slot left: slot 0 is dropped, and slots 28
                            // and 29 both hold the last reading until the next parse overwrites
                            // slot 29. The shift happens at the image period, not at each reading,
                            // so readings that arrive between two image steps replace one another
                            // in slot 29.
                            for (int i = 0; i < 29; i++)
                            {
                                Val_SQM[i] = Val_SQM[i + 1];
                                Time_SQM[i] = Time_SQM[i + 1];
                            }
                            
                        }
                        
                    }
                    else
                    {
                        // Without a meter (SQMV false), uploads still run on the same period
                        // whenever FTP_list[0] is set, but no images are drawn and Val_SQM does
                        // not move.
                        if (FTP_list[0] != null)
                        {
                            if (Timer_SQM != 0)
                            {
                                Timer_SQM--;
                            }
                            if (Timer_SQM == 0)
                            {
                                Timer_SQM = SQMTimer_FTP * 60;
                                thread_FTP2 = new Thread(new ThreadStart(Thread_SQM));
                                thread_FTP2.Start();
                            }
                        }
                    }
                }
                catch { }
                // Gestion dome et Alerte Weather Station
                if (Timer_AWD != 0)
                {
                    // Timer_AWD cycles from 30 down to 0. After each decrement, values divisible
                    // by 3 (27, 24, down to 3 and 0) poll the dome, which gives ten polls per
                    // cycle. On the tick it reaches 0, the 30-tick block below also runs and
                    // reloads it.
                    Timer_AWD--;
                    if (((Timer_AWD % 3) == 0))
                    {
                        if (WatchData != null)
                        {
                            if (DomeAscom != null)
                            {
                                try
                                {
                                    // FOld_Po is a one-shot request: with Sync_Old checked, the
                                    // dome is synced once to Mem_Old_Po and the flag is cleared.
                                    // On every other poll, Mem_Old_Po is refreshed from the dome's
                                    // azimuth, so it holds the last known position for a later
                                    // resync.
                                    if (FOld_Po && Sync_Old.Checked)
                                    {
                                        FOld_Po = false;
                                        Add_Text(2, "Syncronize Dome with old position :" + String.Format("{0:0.0}", Mem_Old_Po));
                                        DomeAscom.SyncToAzimuth(Mem_Old_Po);
                                    }
                                    else
                                    {
                                        Mem_Old_Po = DomeAscom.Azimuth;
                                    }

                                    WatchData.CDomeP = String.Format("{0:0.0}", Mem_Old_Po);
                                }
                                catch { }
                                // The shutter state is mapped to display text; a state outside
                                // these five leaves CDomeC as it was.
                                try
                                {
                                    if (DomeAscom.ShutterStatus == ASCOM.DeviceInterface.ShutterState.shutterError)
                                    {
                                        WatchData.CDomeC = "Error";
                                    }
                                    if (DomeAscom.ShutterStatus == ASCOM.DeviceInterface.ShutterState.shutterClosed )
                                    {
                                        WatchData.CDomeC = "Closed";
                                    }
                                    if (DomeAscom.ShutterStatus == ASCOM.DeviceInterface.ShutterState.shutterClosing )
                                    {
                                        WatchData.CDomeC = "Closing";
                                    }
                                    if (DomeAscom.ShutterStatus == ASCOM.DeviceInterface.ShutterState.shutterOpen)
                                    {
                                        WatchData.CDomeC = "Open";
                                    }
                                    if (DomeAscom.ShutterStatus == ASCOM.DeviceInterface.ShutterState.shutterOpening)
                                    {
                                        WatchData.CDomeC = "Opening";
                                    }
                                }
                                catch { }
                            }
                            else
                            {
                                // With no ASCOM dome, DomeSky is polled instead. This happens only
                                // when TELTheskyX exists, the open or close option is on and
                                // Test_Dome() returns true. A completed close is checked before a
                                // completed open, and when neither is complete the text is "in
                                // action".
                                if (TELTheskyX != null)
                                {
                                    if (OpenD.Checked || CloseDome.Checked)
                                    {
                                        try
                                        {
                                            if (Test_Dome())
                                            {
                                                if (FOld_Po && Sync_Old.Checked)
                                                {
                                                    FOld_Po = false;
                                                    Add_Text(2, "Syncronize Dome with old position :" + String.Format("{0:0.0}", Mem_Old_Po));
                                                    DomeSky.Sync(Mem_Old_Po, 0);
                                                }
                                                else
                                                {
                                                    DomeSky.GetAzEl();
                                                    Mem_Old_Po = DomeSky.dAz;
                                                }
                                                WatchData.CDomeP = String.Format("{0:0.0}", Mem_Old_Po);
                                                if (DomeSky.IsCloseComplete != 0)
                                                {
                                                    WatchData.CDomeC = "Close";
                                                }
                                                else if (DomeSky.IsOpenComplete != 0)
                                                {
                                                    WatchData.CDomeC = "Open";
                                                }
                                                else
                                                {
                                                    WatchData.CDomeC = "in action";
                                                }
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                }
                // Tous les 30 cycles
                if (Timer_AWD == 0)
                {
                    // Every 30 ticks, both watchdog counters restart, an external stop request is
                    // checked and the focuser is read.
                    Timer_AWD = 30;
                    Timer_WD = 0 ;
                    // Test alerte externe
                    try
                    {
                        // A running process named stopmaxpilote acts as an external stop request.
                        // The first one found is killed, so the request is consumed, and during a
                        // session Ordre 2 is posted, the same code the cloud and weather alerts
                        // use to stop.
                        Process[] processes = Process.GetProcessesByName("stopmaxpilote");
                        if (processes.Length != 0)
                        {
                            Add_Text(1, "External Alerte ! All will be close");
                            processes[0].Kill();
                            if (FSession)
                            {
                                Ordre = 2;
                            }
                        }
                    }
                    catch { }
                    // Lecture focus si focus
                    if (FOCM != null && !FMap)
                    {
                        // MemTempC = -1000 marks that there is no reference yet, so the first
                        // temperature read becomes the reference for the drift checks below.
                        try
                        {
                            MemFocP = FOCM_Position().ToString();
                            float OD;
                            OD = FOCM_Temperature();
                            if (MemTempC == -1000)
                            {
                                MemTempC = OD;
                            }
                            CFHM = String.Format("{0:0.00}", FOCC_HalfFluxDiameter());
                            CFocTemp = String.Format("{0:0.00}", OD);
                            MemFocT = (FOCM_Temperature()).ToString();
                            // The drift checks apply only during a phase (PhaseSec not 0) with
                            // MAPTemp on. Temp_Change compares the drift from the reference with
                            // MaxTemp: a reference of 12.0, a current 10.8 and MaxTemp 1 give 1.2
                            // > 1, so AskMap is set and PasRMAP cleared. While AskMap stays set,
                            // the check is not repeated.
                            if (PhaseSec != 0)
                            {
                                if (MAPTemp.Checked)
                                {
                                    if (Temp_Change.Checked && !AskMap)
                                    {
                                        float AA;
                                        AA = Math.Abs(MemTempC - OD);
                                        Double AAA;
                                        AAA = CDouble(MaxTemp.Text );
                                        if (AA > AAA)
                                        {
                                            Add_Text(0, "T° change more than maxi, ask Focus after expo");
                                            AskMap = true;
                                            PasRMAP = false;
                                        }
                                    }
                                    // Live compensation runs only in phase 3. The drift times
                                    // Steps gives a step count, and nothing moves until it reaches
                                    // 1 step either way, so small drifts build up against the
                                    // unchanged reference. MemPoC keeps the commanded position
                                    // with its fraction and is re-based only when the focuser
                                    // differs from it by 1 or more. Example: with MemPoC 5000.4,
                                    // the focuser at 5000, a drift of -0.5 and Steps 40, the count
                                    // is -20, MemPoC becomes 4980.4 and the focuser moves to 4980.
                                    if (Temp_Live.Checked && (PhaseSec == 3))
                                    {
                                        try
                                        {
                                            float T_Mem, T_Step;
                                            T_Mem = OD - MemTempC;

                                            T_Step = T_Mem * (float)Steps.Value;
                                            if (Math.Abs(T_Step) >= 1)
                                            {
                                                float T_Po;
                                                T_Po = FOCM_Position();

                                                if (Math.Abs(MemPoC - T_Po) >= 1)
                                                {
                                                    MemPoC = T_Po;
                                                }
                                                else
                                                {
                                                    T_Po = MemPoC;
                                                }
                                                Add_Text(0, "Set Focus position T° : " + String.Format("{0:0.00}", T_Mem) + " = " + String.Format("{0:0.00}", T_Step) + " Steps");
                                                MemPoC = MemPoC + T_Step;
                                                Add_Text(0, "Actual position : " + String.Format("{0:0.00}", T_Po) + " New : " + String.Format("{0:0.00}", MemPoC));
                                                FOCC_Move ((int) MemPoC);
                                                MemTempC = OD;
                                            }
                                        }
                                        catch { }
                                    }
                                }
                            }
                            // WatchData gets fresh position, half-flux diameter and temperature
                            // text on each 30-tick read, whether or not a phase runs.
                            if (WatchData != null)
                            {
                                WatchData.CFocP = (FOCM_Position()).ToString();
                                WatchData.CFHM = String.Format("{0:0.00}", FOCC_HalfFluxDiameter());
                                WatchData.CFocTemp = String.Format("{0:0.00}", OD);
                            }
                        }
                        catch { }
                    }
                }
                // Gestion Console texte
                if (aff_t_list[0] != null)
                {
                    // aff_t_list is a 20-slot queue filled by other methods, with slot 0 the
                    // oldest. Up to 19 messages leave per tick, each taken by moving slots 1 to 19
                    // down and nulling slot 19. The first four lines of Console2 are shown without
                    // a time; later lines get an HH:MM:SS> prefix.
                    for (int i = 0; i < 19; i++)
                    {
                        if (aff_t_list[0] == null)
                        {
                            break;
                        }
                        string STime = null;
                        if (Console2.Items.Count < 4)
                        {
                            STime = aff_t_list[0];
                        }
                        else
                        {
                            STime = localDate.Hour.ToString("D2") + ":" + localDate.Minute.ToString("D2") + ":" + localDate.Second.ToString("D2") + "> " + aff_t_list[0];
                        }
                        // Completer Historic
                        try
                        {
                            // Each line is also appended to HISTORIC\MAXPILOTE.TXT under the save
                            // directory when that directory exists, preceded by a block of
                            // asterisks while Console2 is still empty. ASCII encoding turns each
                            // character into one byte, with non-ASCII characters becoming '?', so
                            // the string length equals the byte count written. A failed write
                            // loses only the file copy; the line still reaches both consoles.
                            if (Directory.Exists(SaveDirectory.Text) == true)
                            {
                                string Fic;
                                Fic = SaveDirectory.Text + "\\HISTORIC";
                                if (!Directory.Exists(Fic))
                                {
                                    Directory.CreateDirectory(Fic);
                                }

                                byte[] ByteArray = new byte[200];
                                FileStream fileStream = null;

                                ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
                                Fic = SaveDirectory.Text + "\\HISTORIC\\MAXPILOTE.TXT";
                                if (File.Exists(Fic))
                                {
                                    fileStream = File.Open(Fic, FileMode.Append);
                                }
                                else
                                {
                                    fileStream = File.Create(Fic);
                                }

                                string Nstr = null;
                                if (Console2.Items.Count == 0)
                                {
                                    Nstr = "\r\n\r\n*********************\r\n*********************\r\n";
                                    ByteArray = ascii.GetBytes(Nstr);
                                    fileStream.Write(ByteArray, 0, Nstr.Length);
                                }
                                Nstr = STime + "\r\n";
                                ByteArray = ascii.GetBytes(Nstr);
                                fileStream.Write(ByteArray, 0, Nstr.Length);

                                fileStream.Close();
                                fileStream = null;
                            }
                        }
                        catch { }
                        Console2.Items.Add(STime);
                        Console1.Items.Add(STime);
                        for (int j = 0; j < 19; j++)
                        {
                            aff_t_list[j] = aff_t_list[j + 1];
                        }
                        aff_t_list[19] = null;
                    }
                    // Selecting the last item and then clearing the selection scrolls each console
                    // to its newest line without leaving a line highlighted.
                    Console1.SelectedIndex = Console1.Items.Count - 1;
                    Console1.SelectedIndex = -1;
                    Console2.SelectedIndex = Console2.Items.Count - 1;
                    Console2.SelectedIndex = -1;
                }
                // Timer tempo
                if (tim > 0) tim--;
                // Timer Stabilisation max
                if (Timer_Maxi_Staby != 0)
                {
                    // Timer_Maxi_Staby counts up once another method starts it; past 120 ticks it
                    // resets, posts Ordre 63 and logs that guiding is restarted.
                    Timer_Maxi_Staby++;
                    if (Timer_Maxi_Staby > 120)
                    {
                        Timer_Maxi_Staby = 0;
                        Ordre = 63;
                        Add_Text(0, "Stability time too long, restart guiding");
                    }
                }
                // Timer dome
                if (TrackD.Checked && TimerDome > 0)
                {
                    // TimerDome counts up, but only while dome tracking is on and after the count
                    // has been started.
                    TimerDome++;
                }
                // Timer wait cloud watcher
                if (Timer_Cloud > 0)
                {
                    // These counters are set and tested by other methods; here each loses one per
                    // tick and stops at 0.
                    Timer_Cloud--;
                }
                // Timer wait
                if (Timerphase > 0)
                {
                    Timerphase--;
                }
                // Timer wait end camera
                if (TimerTemp > 0)
                {
                    TimerTemp--;
                }
                // Timer Stab Autofocus
                if (TimerAO > 0)
                {
                    TimerAO--;
                }
                // Timer temp 2
                if (TimerTemp2 > 0)
                {
                    TimerTemp2--;
                }
                // Timer Test ADU
                if (Timer_Test_ADU > 0)
                {
                    Timer_Test_ADU--;
                }
                // Timer Test meridien
                if (Timer_Test_Meriden > 0)
                {
                    Timer_Test_Meriden--;
                }
                // Elapsed exposure seconds are the difference between the seconds since midnight
                // now and at Tim_ExpoT, with 24 hours added when the start hour is 23 and the
                // current hour is 0. A start at 23:59:50 and now at 00:00:20 give 86420 - 86390 =
                // 30, shown as "30/" followed by Mem_ExpoT. Reaching Mem_ExpoT clears it, which
                // blanks the display on the next tick.
                if (Mem_ExpoT != 0)
                {
                    TTTIM = 0;
                    if (Tim_ExpoT.Hour == 23 && localDate.Hour == 0)
                    {
                        TTTIM = 24;
                    }
                    TTTIM_L = localDate.Second + (localDate.Minute * 60) + ((localDate.Hour + TTTIM) * 3600) - (Tim_ExpoT.Second + (Tim_ExpoT.Minute * 60) + (Tim_ExpoT.Hour * 3600));
                    TIM_EXPO.Text = TTTIM_L + "/" + Mem_ExpoT;
                    if (TTTIM_L >= Mem_ExpoT)
                    {
                        Mem_ExpoT = 0;
                    }
                }
                else
                {
                    TIM_EXPO.Text = "";
                }
                // Test Nuage et alerte(xx sec)
                VVV = 0;
                // VVV carries this tick's cloud verdict: 0 none, 1 safe, 2 unsafe confirmed. A
                // source is read only when its object exists and TimerCloud has run down; a
                // Clarity or AAG source with no data ready skips the read. MFList fields by
                // position: 5 ambient temperature, 7 wind, 8 humidity, 9 dew point, 15 cloud, 16
                // wind state, 17 rain, 18 brightness, 20 unsafe flag. The states are 0 for unknown
                // and 1 to 3 from clear, calm, dry or dark to the opposite.
                if (AutoCloud.Checked )
                {
                    if (OtherCloud.Checked || (Clarity.Checked && CloudS2!=null ) || (CloudAscom.Checked && AscomMonitor!=null ) || (AAG.Checked && Cloudw!=null))
                    {
                        if (TimerCloud > 0)
                        {
                            TimerCloud--;
                        }
                        if (Clarity.Checked && (!CloudS2.DataReady()) )
                        {
                            VVV = 0;
                        }
                        else if (AAG.Checked && (!Cloudw.DataReady()) )
                        {
                            VVV = 0;
                        }
                        else if (TimerCloud <= 0 && WatchData!=null)
                        {
                            try
                            {
                                string[] MFList = new string[30];
                                if (OtherCloud.Checked)
                                {
                                    TimerCloud = 30;
                                    // Lecture mesures du nuage
                                    string MsgF = null;
                                    // File_Cloud is tried first as a URL and, if that fails, as a
                                    // local file path. If the last piece after splitting on
                                    // newlines has more than 5 characters it is used, otherwise
                                    // the one before it, which covers a file ending with a
                                    // newline. Ten passes of replacing double spaces shrink any
                                    // run of up to 1024 spaces to one. Spaces, tabs and carriage
                                    // returns then become ';', so "a  b\tc" splits into a, b and
                                    // c.
                                    try
                                    {
                                        WebClient wc = new WebClient();
                                        Stream s = wc.OpenRead(File_Cloud.Text);
                                        StreamReader sr = new StreamReader(s);
                                        MsgF = sr.ReadToEnd();
                                        s.Close();
                                    }
                                    catch
                                    {
                                        StreamReader sr = null;
                                        sr = new StreamReader(File_Cloud.Text);
                                        MsgF = sr.ReadToEnd();
                                        sr.Close();
                                    }
                                    String[] SplitHistory = MsgF.Split(new char[] { '\n' });
                                    int E4 = 0;
                                    if (SplitHistory[SplitHistory.Length - 1].Length > 5)
                                    {
                                        E4 = SplitHistory.Length - 1;
                                    }
                                    else
                                    {
                                        E4 = SplitHistory.Length - 2;
                                    }
                                    for (int f = 0; f < 10; f++)
                                    {
                                        SplitHistory[E4] = SplitHistory[E4].Replace("  ", " ");
                                    }
                                    SplitHistory[E4] = SplitHistory[E4].Replace(" ", ";");
                                    SplitHistory[E4] = SplitHistory[E4].Replace('\t', ';');
                                    SplitHistory[E4] = SplitHistory[E4].Replace('\r', ';');
                                    MFList = SplitHistory[E4].Split(new char[] { ';' });
                                }
                                // Clarity conditions map onto the same codes. A cloud state
                                // outside the three listed stays 1, while unlisted wind, rain and
                                // day states stay 0, and a requested roof close sets the unsafe
                                // flag.
                                if (Clarity.Checked)
                                {
                                    TimerCloud = 30;
                                    // Lecture mesures du nuage
                                    MFList[5] = String.Format("{0:0.0}", CloudS2.AmbientT);
                                    MFList[8] = String.Format("{0:0}", CloudS2.HumidityPercent);
                                    MFList[9] = String.Format("{0:0.0}", CloudS2.DewPointT);
                                    MFList[7] = String.Format("{0:0.0}", CloudS2.Wind);

                                    MFList[15] = "1";
                                    if (CloudS2.CloudCondition == ClarityII.CloudCond.cloudClear)
                                    {
                                        MFList[15] = "1";
                                    }
                                    if (CloudS2.CloudCondition == ClarityII.CloudCond.cloudCloudy)
                                    {
                                        MFList[15] = "2";
                                    }
                                    if (CloudS2.CloudCondition == ClarityII.CloudCond.cloudVeryCloudy)
                                    {
                                        MFList[15] = "3";
                                    }
                                    MFList[16] = "0";
                                    if (CloudS2.WindCondition == ClarityII.WindCond.windCalm)
                                    {
                                        MFList[16] = "1";
                                    }
                                    if (CloudS2.WindCondition == ClarityII.WindCond.windWindy)
                                    {
                                        MFList[16] = "2";
                                    }
                                    if (CloudS2.WindCondition == ClarityII.WindCond.windVeryWindy)
                                    {
                                        MFList[16] = "3";
                                    }
                                    MFList[18] = "0";
                                    if (CloudS2.DayCondition == ClarityII.DayCond.dayVeryLight)
                                    {
                                        MFList[18] = "3";
                                    }
                                    if (CloudS2.DayCondition == ClarityII.DayCond.dayLight)
                                    {
                                        MFList[18] = "2";
                                    }
                                    if (CloudS2.DayCondition == ClarityII.DayCond.dayDark)
                                    {
                                        MFList[18] = "1";
                                    }
                                    MFList[17] = "0";
                                    if (CloudS2.RainCondition == ClarityII.RainCond.rainDry)
                                    {
                                        MFList[17] = "1";
                                    }
                                    if (CloudS2.RainCondition == ClarityII.RainCond.rainWet)
                                    {
                                        MFList[17] = "2";
                                    }
                                    if (CloudS2.RainCondition == ClarityII.RainCond.rainRain)
                                    {
                                        MFList[17] = "3";
                                    }
                                    if (CloudS2.RoofCloseRequested)
                                    {
                                        MFList[20] = "1";
                                    }
                                    else
                                    {
                                        MFList[20] = "0";
                                    }
                                }
                                if (AAG.Checked)
                                {
                                    // AAG uses its own read interval, Cloudw.ReadCycle. Any rain
                                    // state other than dry or wet counts as rain (3), and Safe()
                                    // decides the flag. The wind mapping has its own try, so a
                                    // failing wind query keeps the other values.
                                    TimerCloud = Cloudw.ReadCycle;
                                    // Lecture mesures du nuage
                                    WatchData.SCloudTemp = String.Format("{0:0.0}", Cloudw.AmbientTemperature());

                                    AAG_CloudWatcher.CloudCond Nub = Cloudw.Condition_Cloud();
                                    MFList[15] = "0";
                                    if (Nub == AAG_CloudWatcher.CloudCond.CloudClear)
                                    {
                                        MFList[15] = "1";
                                    }
                                    if (Nub == AAG_CloudWatcher.CloudCond.CloudCloudy)
                                    {
                                        MFList[15] = "2";
                                    }
                                    if (Nub == AAG_CloudWatcher.CloudCond.CloudVeryCloudy)
                                    {
                                        MFList[15] = "3";
                                    }

                                    AAG_CloudWatcher.BrightnessCond Lue = Cloudw.Condition_Brightness();
                                    MFList[18] = "0";
                                    if (Lue == AAG_CloudWatcher.BrightnessCond.BrightnessVerylight)
                                    {
                                        MFList[18] = "3";
                                    }
                                    if (Lue == AAG_CloudWatcher.BrightnessCond.BrightnessLight)
                                    {
                                        MFList[18] = "2";
                                    }
                                    if (Lue == AAG_CloudWatcher.BrightnessCond.BrightnessDark)
                                    {
                                        MFList[18] = "1";
                                    }

                                    AAG_CloudWatcher.RainCond Nuf = Cloudw.Condition_Rain();
                                    MFList[17] = "0";
                                    if (Nuf == AAG_CloudWatcher.RainCond.RainDry)
                                    {
                                        MFList[17] = "1";
                                    }
                                    else if (Nuf == AAG_CloudWatcher.RainCond.RainWet)
                                    {
                                        MFList[17] = "2";
                                    }
                                    else
                                    {
                                        MFList[17] = "3";
                                    }

                                    try
                                    {

                                        AAG_CloudWatcher.WindCond Nuo = Cloudw.Condition_Wind();
                                        if (Nuo == AAG_CloudWatcher.WindCond.WindCalm_or_Unknown)
                                        {
                                            MFList[16] = "0";
                                        }
                                        else if (Nuo == AAG_CloudWatcher.WindCond.WindCalm)
                                        {
                                            MFList[16] = "1";
                                        }
                                        else if (Nuo == AAG_CloudWatcher.WindCond.WindWindy)
                                        {
                                            MFList[16] = "2";
                                        }
                                        else
                                        {
                                            MFList[16] = "3";
                                        }
                                    }
                                    catch { }

                                    if (Cloudw.Safe())
                                    {
                                        MFList[20] = "0";
                                    }
                                    else
                                    {
                                        MFList[20] = "1";
                                    }
                                }
                                // An ASCOM safety monitor supplies only IsSafe, so every condition
                                // is left at 0 (NA).
                                if (CloudAscom.Checked)
                                {
                                    TimerCloud = 30;
                                    MFList[15] = "0";
                                    MFList[16] = "0";
                                    MFList[18] = "0";
                                    MFList[17] = "0";
                                    if (AscomMonitor.IsSafe)
                                    {
                                        MFList[20] = "0";
                                    }
                                    else
                                    {
                                        MFList[20] = "1";
                                    }
                                }
                                // Temperature, humidity and wind text come from MFList only on the
                                // other-source and Clarity paths. Dew point, outdoor temperature
                                // and humidity come from the cloud source only when no DewpointCom
                                // link exists, so the serial dew sensor's values take precedence
                                // when it is present.
                                if (!AAG.Checked && !CloudAscom.Checked)
                                {
                                    WatchData.CWTemp = MFList[5];
                                    WatchData.CWHygro = MFList[8];
                                    WatchData.CWWind = MFList[7];
                                    WatchData.SCloudTemp = MFList[5];
                                    if (DewpointCom == null)
                                    {
                                        WatchData.CDewV = MFList[9];
                                        WatchData.CTExtern = MFList[5];
                                        WatchData.CHygro = MFList[8];
                                    }
                                }
                                // Langue 1 selects French display text and any other value
                                // English; both branches apply the same rules. A safe flag resets
                                // Timer_Cloud_Alerte and gives VVV 1. An unsafe flag on a first
                                // read only arms Timer_Cloud_Alerte, and VVV becomes 2 on the next
                                // read that is still unsafe, so an isolated unsafe read followed
                                // by a safe one triggers nothing.
                                if (Langue == 1)
                                {
                                    // Cloud Condition
                                    if (MFList[15].CompareTo("0") == 0)
                                    {
                                        WatchData.SCloud = "NA";
                                    }
                                    if (MFList[15].CompareTo("1") == 0)
                                    {
                                        WatchData.SCloud = "Claire";
                                    }
                                    if (MFList[15].CompareTo("2") == 0)
                                    {
                                        WatchData.SCloud = "Nuageux";
                                    }
                                    if (MFList[15].CompareTo("3") == 0)
                                    {
                                        WatchData.SCloud = "Couvert";
                                    }
                                    // Brightness
                                    if (MFList[18].CompareTo("0") == 0)
                                    {
                                        WatchData.SBrightness = "NA";
                                    }
                                    if (MFList[18].CompareTo("1") == 0)
                                    {
                                        WatchData.SBrightness = "Nuit";
                                    }
                                    if (MFList[18].CompareTo("2") == 0)
                                    {
                                        WatchData.SBrightness = "Pénombre";
                                    }
                                    if (MFList[18].CompareTo("3") == 0)
                                    {
                                        WatchData.SBrightness = "Jour";
                                    }
                                    // Rain
                                    if (MFList[17].CompareTo("0") == 0)
                                    {
                                        WatchData.SRain = "NA";
                                    }
                                    if (MFList[17].CompareTo("1") == 0)
                                    {
                                        WatchData.SRain = "Sec";
                                    }
                                    if (MFList[17].CompareTo("2") == 0)
                                    {
                                        WatchData.SRain = "Humide";
                                    }
                                    if (MFList[17].CompareTo("3") == 0)
                                    {
                                        WatchData.SRain = "Pluie";
                                    }
                                    // Wind
                                    if (MFList[16].CompareTo("0") == 0)
                                    {
                                        WatchData.SWind = "NA";
                                    }
                                    if (MFList[16].CompareTo("1") == 0)
                                    {
                                        WatchData.SWind = "Calme";
                                    }
                                    if (MFList[16].CompareTo("2") == 0)
                                    {
                                        WatchData.SWind = "Brise";
                                    }
                                    if (MFList[16].CompareTo("3") == 0)
                                    {
                                        WatchData.SWind = "Fort";
                                    }
                                    // Safe or not
                                    if (MFList[20].CompareTo("0") == 0)
                                    {
                                        WatchData.SShutter = "Sécurisé";
                                        Timer_Cloud_Alerte = 0;
                                        VVV = 1;
                                    }
                                    if (MFList[20].CompareTo("1") == 0)
                                    {
                                        WatchData.SShutter = "Risqué";
                                        // entrer le temp verif > 0
                                        if (Timer_Cloud_Alerte == 0)
                                        {
                                            Timer_Cloud_Alerte = 1;
                                        }
                                        else
                                        {
                                            VVV = 2;
                                        }
                                    }
                                }
                                else
                                {
                                    // Cloud Condition
                                    if (MFList[15].CompareTo("0") == 0)
                                    {
                                        WatchData.SCloud = "NA";
                                    }
                                    if (MFList[15].CompareTo("1") == 0)
                                    {
                                        WatchData.SCloud = "Clear";
                                    }
                                    if (MFList[15].CompareTo("2") == 0)
                                    {
                                        WatchData.SCloud = "Cloudy";
                                    }
                                    if (MFList[15].CompareTo("3") == 0)
                                    {
                                        WatchData.SCloud = "Overcast";
                                    }
                                    // Brightness
                                    if (MFList[18].CompareTo("0") == 0)
                                    {
                                        WatchData.SBrightness = "NA";
                                    }
                                    if (MFList[18].CompareTo("1") == 0)
                                    {
                                        WatchData.SBrightness = "Dark";
                                    }
                                    if (MFList[18].CompareTo("2") == 0)
                                    {
                                        WatchData.SBrightness = "Light";
                                    }
                                    if (MFList[18].CompareTo("3") == 0)
                                    {
                                        WatchData.SBrightness = "very light";
                                    }
                                    // Rain
                                    if (MFList[17].CompareTo("0") == 0)
                                    {
                                        WatchData.SRain = "NA";
                                    }
                                    if (MFList[17].CompareTo("1") == 0)
                                    {
                                        WatchData.SRain = "Dry";
                                    }
                                    if (MFList[17].CompareTo("2") == 0)
                                    {
                                        WatchData.SRain = "Wet";
                                    }
                                    if (MFList[17].CompareTo("3") == 0)
                                    {
                                        WatchData.SRain = "Rain";
                                    }
                                    // Wind
                                    if (MFList[16].CompareTo("0") == 0)
                                    {
                                        WatchData.SWind = "NA";
                                    }
                                    if (MFList[16].CompareTo("1") == 0)
                                    {
                                        WatchData.SWind = "Calm";
                                    }
                                    if (MFList[16].CompareTo("2") == 0)
                                    {
                                        WatchData.SWind = "Windy";
                                    }
                                    if (MFList[16].CompareTo("3") == 0)
                                    {
                                        WatchData.SWind = "Very W";
                                    }
                                    // Safe or not
                                    if (MFList[20].CompareTo("0") == 0)
                                    {
                                        WatchData.SShutter = "Safe";
                                        Timer_Cloud_Alerte = 0;
                                        VVV = 1;
                                    }
                                    if (MFList[20].CompareTo("1") == 0)
                                    {
                                        WatchData.SShutter = "Unsafe";
                                        // entrer le temp verif > 0
                                        if (Timer_Cloud_Alerte == 0)
                                        {
                                            Timer_Cloud_Alerte = 1;
                                        }
                                        else
                                        {
                                            VVV = 2;
                                        }
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }
                // Cloud verdicts act only while Session_Valide is set. A safe verdict ends a cloud
                // suspension when CloudSuspend and Suspend_Mode are set, Timer_Cloud has run out,
                // Ordre is not already 21 and FTarget is at most 1. Timer_Cloud = 120 then holds
                // off another resume for 120 ticks. A running phase restarts through Ordre 21;
                // with only a session open, Suspend_Mode is cleared, and Ordre 27 is posted if the
                // dome may open and DomeStatus holds.
                if (VVV != 0 && Session_Valide)
                {
                    if (VVV == 1)
                    {
                        Timer_Cloud_Alerte = 0;
                        // Verification si alerte en cours
                        if (CloudSuspend.Checked && Suspend_Mode && Timer_Cloud == 0 && Ordre != 21 && FTarget <= 1)
                        {
                            Alarme(4);
                            Timer_Cloud = 120;
                            Add_Text(0, "End Alerte Cloudwatcher");
                            if (PhaseSec != 0)
                            {
                                Suspend_Now.Text = "Suspend";
                                Enable_All_Session.BackColor = Color.LightGreen;
                                Suspend_Now.BackColor = Color.LightGray;
                                Add_Text(0, "ReStar session");
                                Ordre = 21;
                            }
                            else if (FSession)
                            {
                                Suspend_Mode = false;
                                if (OpenD.Checked && DomeStatus)
                                {
                                    Ordre = 27;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An unsafe verdict stops the session with Ordre 2 when CloudStop is
                        // checked, and that takes precedence over CloudSuspend. Otherwise, if not
                        // already suspended, the session is suspended and Timer_Cloud is set to
                        // 300, so the earliest resume by a safe verdict is 300 ticks away. A
                        // running phase gets Ordre 20; an idle session gets Ordre 22 only if the
                        // dome may open and DomeStatus holds.
                        if (CloudStop.Checked && (FSession || PhaseSec != 0) && FTarget <= 1)
                        {
                            // Stop for Cloudy
                            Alarme(4);
                            Add_Text(0, "Alerte Cloudwatcher stop session");
                            if (FGNS.Checked )
                            {
                                Env_GNS("Alerte Cloudwatcher stop session", 0);
                            }
                            Ordre = 2;
                        }
                        else if (CloudSuspend.Checked && !Suspend_Mode && FTarget <= 1)
                        {
                            Alarme(4);
                            if (PhaseSec != 0)
                            {
                                Suspend_Mode = true;
                                Timer_Cloud = 300;
                                Add_Text(0, "Alerte Cloudwatcher suspend (wait min 5min)");
                                if (FGNS.Checked)
                                {
                                    Env_GNS("Alerte Cloudwatcher suspend (wait min 5min)", 0);
                                }
                                Suspend_Now.Text = "ReStart";
                                Suspend_Now.BackColor = Color.White;
                                Enable_All_Session.BackColor = Color.LightSkyBlue;
                                Ordre = 20;
                            }
                            else if (FSession)
                            {
                                Suspend_Mode = true;
                                Timer_Cloud = 300;
                                Add_Text(0, "Alerte Cloudwatcher Close (wait min 5min)");
                                if (FGNS.Checked)
                                {
                                    Env_GNS("Alerte Cloudwatcher Close (wait min 5min)", 0);
                                }

                                if (OpenD.Checked && DomeStatus)
                                {
                                    Ordre = 22;
                                }
                            }
                        }
                    }
                    VVV = 0;
                }
                // Gestion Weather Station V1.0
                if (WeatherData.Checked && WatchData != null)
                {
                    // A fresh reading (Load_WData) is checked once against the wind limit VWSL and
                    // the rain limit VRL. This happens only while a session or phase runs, the
                    // session is not suspended and FTarget is 1. Each alert suspends with Ordre 20
                    // or stops with Ordre 2, depending on which option is checked; the None choice
                    // disables it.
                    if (Load_WData && Session_Valide)
                    {
                        Load_WData = false;
                        if (FSession || PhaseSec != 0)
                        {
                            Decimal X1;
                            X1 = CDec(WatchData.CWWind);
                            if (X1 > VWSL.Value && !Suspend_Mode && !WSL_None.Checked && FTarget == 1)
                            {
                                Alarme(4);
                                if (WSL_Suspend.Checked)
                                {
                                    Add_Text(0, "Wind Alerte Weather Station, Suspend session");
                                    if (FGNS.Checked)
                                    {
                                        Env_GNS("Wind Alerte Weather Station, Suspend session", 0);
                                    }
                                    Suspend_Mode = true;
                                    Ordre = 20;
                                }
                                if (WSL_Stop.Checked)
                                {
                                    Add_Text(0, "Wind Alerte Weather Station, stop session");
                                    if (FGNS.Checked)
                                    {
                                        Env_GNS("Wind Alerte Weather Station, stop session", 0);
                                    }
                                    Ordre = 2;
                                }
                            }

                            Decimal X2;
                            X2 = CDec(WatchData.CWRain);
                            if (X2 > VRL.Value && !Suspend_Mode && !RL_None.Checked && FTarget == 1)
                            {
                                Alarme(4);
                                if (RL_Suspend.Checked)
                                {
                                    Add_Text(0, "Rain Alerte Weather Station, Suspend session");
                                    if (FGNS.Checked)
                                    {
                                        Env_GNS("Rain Alerte Weather Station, Suspend session", 0);
                                    }
                                    Suspend_Mode = true;
                                    Ordre = 20;
                                }
                                if (RL_Stop.Checked)
                                {
                                    Add_Text(0, "Rain Alerte Weather Station, stop session");
                                    if (FGNS.Checked)
                                    {
                                        Env_GNS("Rain Alerte Weather Station, stop session", 0);
                                    }
                                    Ordre = 2;
                                }
                            }
                        }
                    }
                    // Reread weather station file
                    if (WeatherDataTimer > 0)
                    {
                        WeatherDataTimer--;
                    }
                    // The station file is re-read on a new thread every 30 ticks. Deja_Weather is
                    // set before the thread starts, so no further read is started while the flag
                    // stays set.
                    if (WeatherDataTimer == 0 && !Deja_Weather)
                    {
                        Deja_Weather = true;
                        WeatherDataTimer = 30;
                        thread_WD = new Thread(new ThreadStart(Tread_Weather));
                        thread_WD.Start();
                    }
                }
                // Test If change done
                if (Aff_Done)
                {
                    // The Done counts refresh only when the running target (VTarget) is also the
                    // one on screen (ATarget); otherwise the flag is simply consumed.
                    Aff_Done = false;
                    if (VTarget == ATarget)
                    {
                        Done1.Text = VDone[1, VTarget].ToString();
                        Done2.Text = VDone[2, VTarget].ToString();
                        Done3.Text = VDone[3, VTarget].ToString();
                        Done4.Text = VDone[4, VTarget].ToString();
                        Done5.Text = VDone[5, VTarget].ToString();
                        Done6.Text = VDone[6, VTarget].ToString();
                        Done7.Text = VDone[7, VTarget].ToString();
                        Done8.Text = VDone[8, VTarget].ToString();
                        Done9.Text = VDone[9, VTarget].ToString();
                        Done10.Text = VDone[10, VTarget].ToString();
                    }
                }
                // Test nouvelle cible global
                if (New_Target_ID != 0)
                {
                    // A pending target change is applied to the Target_Id control and to VTarget
                    // and then cleared, so 0 means nothing is pending.
                    Target_Id.Value = New_Target_ID;
                    VTarget = New_Target_ID;
                    New_Target_ID = 0;
                }
                if (relitf)
                {
                    // relitf requests a reload of the camera lists. With Mode_APN, the ISO list is
                    // rebuilt from FISO with MaxCam.Speed as the selection. Every filter combo is
                    // then refilled, FilterG in mode 2 and all the others in mode 1.
                    relitf = false;
                    // Reload combobox
                    if (Mode_APN)
                    {
                        try
                        {
                            ISO.SelectedIndex = -1;
                            ISO.Items.Clear();
                            for (VVV = 0; VVV < FISO.Length; VVV++)
                            {
                                ISO.Items.Add(FISO[VVV]);
                            }
                            ISO.SelectedIndex = (int)MaxCam.Speed;
                        }
                        catch { }
                    }
                    Update_Filtre((System.Windows.Forms.ComboBox)FilterG, 2);
                    Update_Filtre((System.Windows.Forms.ComboBox)FilterP, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter1, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter2, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter3, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter4, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter5, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter6, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter7, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter8, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter9, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter10, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter1_5, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter2_5, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter3_5, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter4_5, 1);
                    Update_Filtre((System.Windows.Forms.ComboBox)Filter5_5, 1);
                }
                // Raffraichissement entre deux commandes en ligne
                if (FLec)
                {
                    // FLec copies the current control selections into plain fields. Bin boxes
                    // store SelectedIndex + 1, so the first entry means bin 1. For FTarget 1 the
                    // filters come from the running target's table, where the stored filter is one
                    // above the index, so VFilter 3 gives NF 2. FTarget 4 reads bins and types
                    // from seven rows of controls, and FTarget 5 reads filters and bins.
                    FLec = false;
                    VISO = ISO.SelectedIndex;
                    NFG = FilterG.SelectedIndex;
                    NFP = FilterP.SelectedIndex;
                    BinP = BinPin.SelectedIndex + 1;
                    ECrop = Crop.SelectedIndex;
                    NBG = (short)(BING.SelectedIndex + 1);
                    DGF = Convert.ToInt32(DegFlip.Value);
                    // Update parametre image
                    if (FTarget == 1)
                    {
                        if (ATarget == VTarget)
                        {
                            Lit_Cible(ATarget);
                        }
                        for (i1 = 1; i1 <= 10; i1++)
                        {
                            NF[i1] = VFilter[i1, VTarget] - 1;
                            NB[i1] = VBin[i1, VTarget];
                        }
                    }
                    if (FTarget == 4)
                    {
                        NB[1] = Bin1_4.SelectedIndex + 1;
                        NB[2] = Bin2_4.SelectedIndex + 1;
                        NB[3] = Bin3_4.SelectedIndex + 1;
                        NB[4] = Bin4_4.SelectedIndex + 1;
                        NB[5] = Bin5_4.SelectedIndex + 1;
                        NB[6] = Bin6_4.SelectedIndex + 1;
                        NB[7] = Bin7_4.SelectedIndex + 1;
                        TE[1] = Type1_4.SelectedIndex;
                        TE[2] = Type2_4.SelectedIndex;
                        TE[3] = Type3_4.SelectedIndex;
                        TE[4] = Type4_4.SelectedIndex;
                        TE[5] = Type5_4.SelectedIndex;
                        TE[6] = Type6_4.SelectedIndex;
                        TE[7] = Type7_4.SelectedIndex;
                    }
                    if (FTarget == 5)
                    {
                        NF[1] = Filter1_5.SelectedIndex;
                        NB[1] = Bin1_5.SelectedIndex + 1;
                        NF[2] = Filter2_5.SelectedIndex;
                        NB[2] = Bin2_5.SelectedIndex + 1;
                        NF[3] = Filter3_5.SelectedIndex;
                        NB[3] = Bin3_5.SelectedIndex + 1;
                        NF[4] = Filter4_5.SelectedIndex;
                        NB[4] = Bin4_5.SelectedIndex + 1;
                        NF[5] = Filter5_5.SelectedIndex;
                        NB[5] = Bin5_5.SelectedIndex + 1;
                        NF[6] = Filter6_5.SelectedIndex;
                        NB[6] = Bin6_5.SelectedIndex + 1;
                        NF[7] = Filter7_5.SelectedIndex;
                        NB[7] = Bin7_5.SelectedIndex + 1;
                    }
                }
                // Detection flip to calibrate all
                if (TestFlip && !Calibre_All)
                {
                    // Fmove counts consecutive ticks on which the mount reports a slew in
                    // progress; a tick without one resets it, and the fifth in a row sets
                    // Calibre_All. The ASCOM test is the else of the TELThesky6 test, so it runs
                    // whenever TELThesky6 is null, even alongside the TELTheskyX test.
                    if (TELTheskyX != null)
                    {
                        try
                        {
                            if (TELTheskyX.IsSlewComplete == 0)
                            {
                                Fmove++;
                                if (Fmove > 4)
                                {
                                    Calibre_All = true;
                                    Fmove = 0;
                                }
                            }
                            else
                            {
                                Fmove = 0;
                            }
                        }
                        catch { }
                    }
                    if (TELThesky6 != null)
                    {
                        try
                        {
                            if (TELThesky6.IsSlewComplete == 0)
                            {
                                Fmove++;
                                if (Fmove > 4)
                                {
                                    Calibre_All = true;
                                    Fmove = 0;
                                }
                            }
                            else
                            {
                                Fmove = 0;
                            }
                        }
                        catch { }
                    }
                    else if (TELAscom  != null)
                    {
                        try
                        {
                            if (TELAscom.Slewing )
                            {
                                Fmove++;
                                if (Fmove > 4)
                                {
                                    Calibre_All = true;
                                    Fmove = 0;
                                }
                            }
                            else
                            {
                                Fmove = 0;
                            }
                        }
                        catch { }
                    }
                    // detection detection flip
                    if (Calibre_All)
                    {
                        // The enclosing test needs Calibre_All false, so this block runs only on
                        // the tick that sets it. The flip is logged and sent through GNS if
                        // enabled, guiding stops, MemAZ is set to 1000 and Timer_Test_Meriden to
                        // 1800 ticks, and then the flip flags are set and Alarme(5) is called.
                        Add_Text(3, "Meridian Flip detect");
                        if (FGNS.Checked )
                        {
                            Env_GNS("Meridian Flip detect", 500);
                        }
                        Stop_Guider(true, false);
                        MemAZ = 1000;
                        Timer_Test_Meriden = 1800;
                        Deja_Detect_Flip = true;
                        Flit_Fait = true;
                        Alarme(5);
                    }
                }
            }
            catch { }
            // PLE is a one-shot request handled outside the outer try, so it runs even when
            // earlier blocks failed, and it is cleared whether or not it succeeds. It acts only
            // when exactly one process of the given name runs. That window is brought forward,
            // Alt+A and then A are sent, the mouse clicks the Process, Close, imc and Sync
            // positions from the PinpointLE dialog, and Enter follows. The Thread.Sleep calls hold
            // this handler's thread for about 17.2 seconds in total.
            if (PLE)
            {
                try
                {
                    Process[] processes = Process.GetProcessesByName("maxim_dl");
                    if (processes.Length == 1)
                    {
                        // Process ok, enter in it
                        Add_Text(3, "Search target's coord with Pinpoint LE");
                        System.Threading.Thread.Sleep(3000);
                        IntPtr WindowToFind;
                        WindowToFind = processes[0].MainWindowHandle;
                        SetForegroundWindow(WindowToFind);
                        System.Threading.Thread.Sleep(100);
                        SendKeys.Send("%a");
                        System.Threading.Thread.Sleep(100);
                        SendKeys.Send("a");
                        System.Threading.Thread.Sleep(1000);
                        SetCursorPos(VX_Process, VY_Process);
                        mouse_event(MOUSEEVENTF_LEFTDOWN, VX_Process, VY_Process, 0, 0);
                        mouse_event(MOUSEEVENTF_LEFTUP, VX_Process, VY_Process, 0, 0);
                        System.Threading.Thread.Sleep(10000);
                        SetCursorPos(VX_Close, VY_Close);
                        mouse_event(MOUSEEVENTF_LEFTDOWN, VX_Close, VY_Close, 0, 0);
                        mouse_event(MOUSEEVENTF_LEFTUP, VX_Close, VY_Close, 0, 0);
                        System.Threading.Thread.Sleep(1000);
                        SetCursorPos(VX_imc, VY_imc);
                        mouse_event(MOUSEEVENTF_LEFTDOWN, VX_imc, VY_imc, 0, 0);
                        mouse_event(MOUSEEVENTF_LEFTUP, VX_imc, VY_imc, 0, 0);
                        System.Threading.Thread.Sleep(1000);
                        SetCursorPos(VX_Sync, VY_Sync);
                        mouse_event(MOUSEEVENTF_LEFTDOWN, VX_Sync, VY_Sync, 0, 0);
                        mouse_event(MOUSEEVENTF_LEFTUP, VX_Sync, VY_Sync, 0, 0);
                        System.Threading.Thread.Sleep(1000);
                        SendKeys.Send("{ENTER}");
                    }
                }
                catch
                {
                    Add_Text(1, "Error Pinpoint LE");
                }
                PLE = false;
            }
            // Close all
            if (CloseOk && PhaseTemp == 0 && PhaseTemp2 == 0)
            {
                // Closing starts once CloseOk is set and both PhaseTemp and PhaseTemp2 are 0. A
                // stop script path longer than 5 characters is started first, and shorter text
                // counts as none. With CloseMax the form closes. With Shutdown also checked, the
                // three listed helper processes are first killed by lowercase name, and
                // Win32Shutdown is invoked through WMI on each operating-system instance, with
                // privileges enabled on the scope.
                if (VBS_ALLStop_Sess.Text.Length > 5)
                {
                    try
                    {
                        Process.Start(VBS_ALLStop_Sess.Text);
                    }
                    catch { }
                }
                if (CloseMax.Checked)
                {
                    // Close software
                    if (Shutdown.Checked)
                    {
                        // Close Peux etre allsky camip et cloud
                        Process[] aProcesses;
                        aProcesses = Process.GetProcesses();
                        foreach (Process Dal in aProcesses)
                        {
                            string EDF;
                            EDF = Dal.ProcessName;
                            EDF = EDF.ToLower();
                            if (EDF.CompareTo("aag_cloudwatcher") == 0)
                            {
                                Dal.Kill();
                            }
                            if (EDF.CompareTo("allsky") == 0)
                            {
                                Dal.Kill();
                            }
                            if (EDF.CompareTo("camip") == 0)
                            {
                                Dal.Kill();
                            }
                        }

                        ManagementClass mcWin32 = new ManagementClass("Win32_OperatingSystem");
                        mcWin32.Get();

                        mcWin32.Scope.Options.EnablePrivileges = true;
                        ManagementBaseObject mboShutdownParams = mcWin32.GetMethodParameters("Win32Shutdown");

                        mboShutdownParams["Flags"] = "1";
                        mboShutdownParams["Reserved"] = "0";
                        foreach (ManagementObject manObj in mcWin32.GetInstances())
                        {
                            manObj.InvokeMethod("Win32Shutdown", mboShutdownParams, null);
                        }

                    }
                    this.Close();
                }
            }
        }
    }
}
