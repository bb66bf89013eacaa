/*
 * Runs the night's automation on a background loop. Thread_MaxPilote polls every 100 ms and runs
 * one posted Ordre code through Do_Ordre; when no order is waiting, it serves the connection and
 * timer flags in Do_Flags and the camera temperature ramps in Service. An imaging session goes
 * down through Run_Session, Run_Target, Run_Serie and Take_Light, over targets up to 20 and series
 * up to 10, and each level returns early when All_Is_Ok is false: 2 means interrupted and 3 means
 * end of night. Devices are chosen by shared selectors: FIM for the imager, FGM for the guider,
 * FMM for the focuser, FSM for the sky map and PIP for astrometry. Shared fields such as Serie,
 * PhaseSec, FTarget, Calibre_All and VDone are also used by the form's timer, which this thread
 * waits on through FLec and New_Target_ID, and every wait loop calls Service so the ramps keep
 * moving during long exposures.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using ASCOM.DriverAccess;
using MaxPiloteDll;
using theskyxLib;

namespace MaxPilote
{
    public partial class MaxPilote : MyFromPage
    {
        // Sequenceur de la nuit : les boutons et le timer ne font que poster un Ordre ou lever un
        // drapeau (F_Init*, FStart*, Time_to_*), le thread les execute ici.
        private void Thread_MaxPilote()
        {
            // la fin de nuit (CloseOk) est servie une fois : le tick qui l'a executee la referme
            timer1.Tick += delegate { if (CloseOk && PhaseTemp == 0 && PhaseTemp2 == 0) CloseOk = false; };
            // les reglages de l'astrometrie (BinP, NFP, ECrop) avant la premiere
            Read_Settings();
            // Clearing Loop is the only way out of this loop, and it also ends every wait loop
            // below that tests it.
            while (Loop)
            {
                // Any exception from an order or a flag is caught here so the loop keeps running;
                // the next pass starts 100 ms later.
                try
                {
                    // Ordre is read once and cleared before the order runs. An order posted while
                    // this one runs is therefore kept for the next pass, and long handlers such as
                    // the session also read Ordre themselves between frames.
                    int o = Ordre;
                    if (o != 0)
                    {
                        Ordre = 0;
                        Do_Ordre(o);
                    }
                    else
                    {
                        // Flags are served only on passes where no order is waiting, so a waiting
                        // order always takes priority.
                        Do_Flags();
                        // reprise apres Recom_All ou Select_Next_Serie
                        if (PhaseSec == 6 && Timer_Test_ADU == 0 && FSession && !Suspend_Mode && FTarget == 1)
                            Run_Session(VTarget, true);
                    }
                }
                catch { }
                // This pause sets the polling rate for both orders and flags.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Maps an order code to its action, and an unknown code does nothing. Codes 1 and 84 start
        /// a session from target 1 or from ATarget, while 21 and 23 resume at VTarget only when
        /// FTarget is 1.
        /// </summary>
        private void Do_Ordre(int o)
        {
            switch (o)
            {
                case 1: Run_Session(1, false); break;
                case 2: End_Of_Night(); break;
                case 20: Suspend_Session(); break;
                case 21: Restart_Session(); break;
                // Stops the guider and then resumes the current target; when FTarget is not 1,
                // only the guider is stopped.
                case 23:
                    Stop_Guider(true, true);
                    if (FTarget == 1) Run_Session(VTarget, true);
                    break;
                case 84: Run_Session(ATarget, false); break;
                case 101: Calibration_Frames(); break;
                case 6: Get_Sky_Object(); break;
                case 7: Find_Target(); break;
                case 8: Goto_Slot(); break;
                case 9: Solve_Fit_File(); break;
                case 14: Do_Focus(ATarget, Serie, false); break;
                // DomeStatus is left true while Suspend_Mode is set, so Restart_Session, which
                // reopens only when DomeStatus is true, will open the dome again.
                case 22: Close_Dome(); if (!Suspend_Mode) DomeStatus = false; break;
                case 27: Open_Dome_Now(); break;
                case 31: Connect_Rotator(); break;
                case 34: School_Guider(); break;
                case 35: G2V_Calibration(); break;
                case 64: Do_Focus(ATarget, 1, false); break;
                case 66: Read_Mount(); break;
                // The frame just taken becomes MemFile, the same field that Take_Light and
                // Do_Focus set after their own frames.
                case 74: Take_Picture_for_MaxSelector(false); MemFile = FileName; break;
            }
        }

        /// <summary>
        /// Each F_Init flag comes from a button, and each FStart flag comes from start-up and is
        /// gated by its Auto checkbox. Either one triggers one connection and is cleared. FStart2,
        /// FStart3 and FStart4 are cleared on every pass even when their checkbox is off, so an
        /// ignored start-up request is dropped, not kept.
        /// </summary>
        private void Do_Flags()
        {
            if (F_Init1 == 1 || (FStart2 && AutoMaxim.Checked))
            {
                F_Init1 = 0;
                Connect_Imager();
            }
            FStart2 = false;
            if (F_Init2 == 1 || (FStart3 && AutoSkyMap.Checked))
            {
                F_Init2 = 0;
                Connect_SkyMAp(true);
            }
            FStart3 = false;
            if (F_Init3 == 1 || (FStart4 && AutoFocus.Checked))
            {
                F_Init3 = 0;
                Connect_Focuser();
            }
            FStart4 = false;
            if (FStart6)
            {
                FStart6 = false;
                Connect_Weather();
            }
            if (FStart31)
            {
                FStart31 = false;
                if (AutoRotator.Checked) Connect_Rotator();
            }
            // Starts the cool-down ramp (phase 1) on whichever cameras have CCDT or CCDT2 checked.
            if (Time_to_Temp)
            {
                Time_to_Temp = false;
                Start_Temp(1);
            }
            if (Time_to_Open_Dome)
            {
                Time_to_Open_Dome = false;
                Open_Dome_Now();
            }
            // Service runs last, so the ramps move on every idle pass as well as inside the
            // session's wait loops.
            Service();
        }

        // A appeler dans chaque attente : rampes de temperature des cameras
        private void Service()
        {
            // Timer_WD is reset on every call, so only loops that call Service keep it at zero.
            Timer_WD = 0;
            // A ramp step runs only when its phase is non-zero and its countdown is 0. Temp_Step
            // returns the next phase (0 ends the ramp) and re-arms TimerTemp or TimerTemp2 itself.
            if (PhaseTemp != 0 && TimerTemp == 0) PhaseTemp = Temp_Step(1, PhaseTemp);
            if (PhaseTemp2 != 0 && TimerTemp2 == 0) PhaseTemp2 = Temp_Step(2, PhaseTemp2);
        }

        // Le timer relit les reglages des series (FLec) : guidage, binning, filtres, temps
        private void Read_Settings()
        {
            // Blocks this thread, polling every 100 ms, until FLec is cleared elsewhere or Loop
            // goes false. Callers can therefore use the series settings as soon as it returns.
            FLec = true;
            while (Loop && FLec) Thread.Sleep(100);
        }

        /// <summary>
        /// Turns a connection button light green and gives it the connected icon from the
        /// assembly's embedded resources; a new Bitmap is created on each call.
        /// </summary>
        private void Connected_Icon(Button b)
        {
            b.BackColor = Color.LightGreen;
            b.Image = new Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_v.png"));
        }

        #region Connexions

        /// <summary>
        /// Connects each camera program needed by the imager selector FIM (0 MaxIm DL, 1 CCDSoft, 2
        /// TheSkyX) or the guider selector FGM (1, 2, 3 for the same programs), skipping any object
        /// already created. It then reads whether the imager has filters. FGM 4 opens the PHD
        /// client instead. Any failure logs an error and clears FSession, so Run_Session returns at
        /// once.
        /// </summary>
        private void Connect_Imager()
        {
            try
            {
                if ((FIM == 0 || FGM == 1) && MaxCam == null)
                {
                    MaxCam = new MaxIm.CCDCamera();
                    MaxCam.LinkEnabled = true;
                    MaxTel = new MaxIm.Application();
                    // From here on, MaxEven receives the MaxIm camera's Notify events.
                    MaxCam.Notify += new MaxIm._CameraEvents_NotifyEventHandler(MaxEven);
                    MaxCam.EventMask = 128 | 512 | 32768;
                    Add_Text(0, "Connected to MaxIm DL");
                }
                if ((FIM == 1 || FGM == 2) && CCDS == null)
                {
                    CCDS = new CCDSoftLib.CCDSoftCamera();
                    CCDS.Connect();
                    Add_Text(0, "Connected to CCDSoft");
                }
                if ((FIM == 2 || FGM == 3) && CCDSTheskyX == null)
                {
                    CCDSTheskyX = new ccdsoftCamera();
                    CCDSTheskyX.Connect();
                    Add_Text(0, "Connected to TheSkyX camera");
                }
                // Pas_de_Filtre is true when the imager reports no filter names or zero filters.
                // Later, Expose then never sets a filter, and G2V and series labels use a single
                // unfiltered entry.
                if (FIM == 0)
                {
                    string[] names = (string[])MaxCam.FilterNames;
                    Pas_de_Filtre = names == null || names.Length == 0;
                }
                if (FIM == 1) Pas_de_Filtre = CCDS.lNumberFilters == 0;
                if (FIM == 2) Pas_de_Filtre = CCDSTheskyX.lNumberFilters == 0;
                // The PHD client is connected only when PHDGuiding.Actif is false, and it is given
                // 200 ms before the method continues.
                if (FGM == 4 && !PHDGuiding.Actif)
                {
                    PHDGuiding.Client_Connect("127.0.0.1", 4300);
                    Thread.Sleep(200);
                }
                if (MaxCam != null || CCDS != null || CCDSTheskyX != null) Connected_Icon(CImageur);
                // relitf is set only on the success path; the catch leaves it unchanged.
                relitf = true;
            }
            catch
            {
                Add_Text(1, "Error : Can not connect to imager");
                FSession = false;
            }
        }

        /// <summary>
        /// FMM 0 goes through FOCC_Connect. FMM 2 and 3 use the focuser of the CCDSoft or TheSkyX
        /// camera object, and any other value throws so it lands in the error message. If that
        /// camera object is still null, the call throws and the same error is logged.
        /// </summary>
        private void Connect_Focuser()
        {
            if (FMM == 0)
            {
                FOCC_Connect();
                return;
            }
            try
            {
                if (FMM == 2) CCDS.focConnect();
                else if (FMM == 3) CCDSTheskyX.focConnect();
                else throw new NotSupportedException();
                Add_Text(0, "Connected to focuser");
                Connected_Icon(CFocusMax);
            }
            catch
            {
                Add_Text(1, "Error Focuser");
            }
        }

        /// <summary>
        /// Uses three separate try blocks, so a failing cloud sensor does not stop the dew-point or
        /// SQM-LU ports from opening. Each device is created only when its box is checked and its
        /// field is still null, so repeated calls keep the existing connection.
        /// </summary>
        private void Connect_Weather()
        {
            try
            {
                if (AutoCloud.Checked)
                {
                    if (AAG.Checked && Cloudw == null) Cloudw = new AAG_CloudWatcher.CloudWatcher();
                    if (Clarity.Checked && CloudS2 == null) CloudS2 = new ClarityII.CloudSensorII();
                    if (CloudAscom.Checked && AscomMonitor == null)
                    {
                        AscomMonitor = new SafetyMonitor(AscomMonitorN);
                        AscomMonitor.Connected = true;
                    }
                }
            }
            catch
            {
                Add_Text(1, "Error cloud sensor");
            }
            try
            {
                if (DerwE.Checked && DewpointCom == null)
                {
                    // The port name is COM followed by the ComDrew value, e.g. 3 gives COM3.
                    // DewpointCom_Received is attached before the port is opened.
                    DewpointCom = new SerialPort("COM" + ComDrew.Value);
                    DewpointCom.DataReceived += DewpointCom_Received;
                    DewpointCom.Open();
                    DrewOn = false;
                }
            }
            catch
            {
                Add_Text(1, "Error Dew point COM" + ComDrew.Value);
                // Resetting the field to null on failure lets the next call try again.
                DewpointCom = null;
            }
            try
            {
                if (SQMLU.Checked && SQMLUCom == null)
                {
                    SQMLUCom = new SerialPort("COM" + ComSQM.Value);
                    SQMLUCom.DataReceived += SQMLUCom_Received;
                    SQMLUCom.Open();
                }
            }
            catch
            {
                Add_Text(1, "Error SQM-LU COM" + ComSQM.Value);
                SQMLUCom = null;
            }
            // SQMV is set whenever either SQM box is checked, even if the SQM-LU port failed to
            // open above.
            if (SQMLE.Checked || SQMLU.Checked) SQMV = true;
        }

        /// <summary>
        /// Connects the ASCOM rotator named by AscomRotateN once. After a failure RotateAscom is
        /// set back to null, so order 31 or FStart31 can retry.
        /// </summary>
        private void Connect_Rotator()
        {
            try
            {
                if (RotateAscom == null)
                {
                    RotateAscom = new Rotator(AscomRotateN);
                    RotateAscom.Connected = true;
                    Add_Text(0, "Connected to Ascom Rotator");
                    Connected_Icon(ConnectRotator);
                }
            }
            catch
            {
                Add_Text(1, "Error Ascom Rotator");
                RotateAscom = null;
            }
        }

        #endregion

        #region Temperature et dome

        // Mise en froid (phase 1) ou rechauffement (phase 2) de la camera 1 et de la camera 2
        private void Start_Temp(int phase)
        {
            // Only cameras whose CCDT box is checked get a ramp. Setting the countdown to 0 makes
            // Service run the first step on its next call.
            if (CCDT.Checked)
            {
                PhaseTemp = phase;
                TimerTemp = 0;
            }
            if (CCDT2.Checked)
            {
                PhaseTemp2 = phase;
                TimerTemp2 = 0;
            }
        }

        // Un pas de la rampe : la consigne descend (ou monte) de CCDTI toutes les CCDMM minutes
        // jusqu'a CCDTF (ou CCDTA). Rend la phase suivante, 0 quand la rampe est finie.
        private int Temp_Step(int cam, int phase)
        {
            try
            {
                // c1 selects camera 1. Camera 2 is reached only through MaxIm's guider chip, so
                // camera 2 with FIM other than 0 throws, logs an error and ends that ramp with 0.
                bool c1 = cam == 1;
                if (!c1 && FIM != 0) throw new NotSupportedException();
                // fin is CCDTF for phase 1 (cold) or CCDTA for phase 2 (warm). The step is taken
                // as an absolute value, so a negative entry still moves in the right direction.
                double fin = (double)(phase == 1 ? (c1 ? CCDTF.Value : CCDTF2.Value) : (c1 ? CCDTA.Value : CCDTA2.Value));
                double pas = Math.Abs((double)(c1 ? CCDTI.Value : CCDTI2.Value));
                // hold is true when the power limit box is checked and cooler power is above its
                // limit. The set point is then not lowered this step, so the cool-down waits until
                // power drops.
                bool hold = (c1 ? LimitCCD1.Checked : LimitCCD2.Checked) && Cooler_Power(c1) > (double)(c1 ? VLimitCCD1.Value : VLimitCCD2.Value);
                double consigne;
                if (FIM == 0) consigne = c1 ? MaxCam.TemperatureSetpoint : MaxCam.GuiderTemperatureSetpoint;
                else if (FIM == 1) consigne = CCDS.TemperatureSetPoint;
                else consigne = CCDSTheskyX.TemperatureSetPoint;
                // A cooler that is off is first switched on at the chip's current temperature, so
                // the ramp starts from where the sensor actually is and not from an old set point.
                if (phase == 1 && !Cooler_On(c1))
                {
                    consigne = FIM == 0 ? (c1 ? MaxCam.Temperature : MaxCam.GuiderTemperature) : (FIM == 1 ? CCDS.Temperature : CCDSTheskyX.Temperature);
                    Set_Cooler(c1, true, consigne);
                }
                // Example: set point -5, step 2 and target -20 give -7. From -19 the next step is
                // clamped to -20, because Math.Max and Math.Min stop the set point at fin instead
                // of going past it.
                if (phase == 1 && !hold) consigne = Math.Max(fin, consigne - pas);
                if (phase == 2) consigne = Math.Min(fin, consigne + pas);
                Set_Cooler(c1, true, consigne);
                Add_Text(0, "CCD" + cam + " set point : " + String.Format("{0:0.0}", consigne));
                // Exact equality works because the clamp assigns fin itself. After a warm-up the
                // cooler is switched off at the final set point.
                if (consigne == fin)
                {
                    if (phase == 2) Set_Cooler(c1, false, consigne);
                    Add_Text(2, phase == 1 ? "CCD" + cam + " cold" : "CCD" + cam + " warm up done");
                    return 0;
                }
                // The next step waits CCDMM minutes, e.g. 2 gives a 120-second countdown.
                if (c1) TimerTemp = (int)CCDMM.Value * 60;
                else TimerTemp2 = (int)CCDMM2.Value * 60;
                return phase;
            }
            catch
            {
                Add_Text(1, "Error CCD" + cam + " temperature");
            }
            // Reached only after an error; returning 0 stops that camera's ramp.
            return 0;
        }

        /// <summary>
        /// With CCDSoft and TheSkyX, regulation is an int where non-zero means on.
        /// </summary>
        private bool Cooler_On(bool c1)
        {
            if (FIM == 0) return c1 ? MaxCam.CoolerOn : MaxCam.GuiderCoolerOn;
            return (FIM == 1 ? CCDS.RegulateTemperature : CCDSTheskyX.RegulateTemperature) != 0;
        }

        private double Cooler_Power(bool c1)
        {
            if (FIM == 0) return c1 ? MaxCam.CoolerPower : MaxCam.GuiderCoolerPower;
            return FIM == 1 ? CCDS.ThermalElectricCoolerPower : CCDSTheskyX.ThermalElectricCoolerPower;
        }

        /// <summary>
        /// Writes the set point and then the on/off state to the camera chosen by FIM. For MaxIm,
        /// c1 false targets the guider chip; for the other two programs c1 is ignored.
        /// </summary>
        private void Set_Cooler(bool c1, bool on, double consigne)
        {
            if (FIM == 0 && c1)
            {
                MaxCam.TemperatureSetpoint = consigne;
                MaxCam.CoolerOn = on;
            }
            else if (FIM == 0)
            {
                MaxCam.GuiderTemperatureSetpoint = consigne;
                MaxCam.GuiderCoolerOn = on;
            }
            else if (FIM == 1)
            {
                CCDS.TemperatureSetPoint = consigne;
                CCDS.RegulateTemperature = on ? 1 : 0;
            }
            else
            {
                CCDSTheskyX.TemperatureSetPoint = consigne;
                CCDSTheskyX.RegulateTemperature = on ? 1 : 0;
            }
        }

        /// <summary>
        /// Connects the ASCOM dome first when one is named and not yet connected. With Test_Si_Open
        /// checked, a dome already reported open is not sent Open again. DomeStatus is set true
        /// whatever happened before.
        /// </summary>
        private void Open_Dome_Now()
        {
            if (DomeAscom == null && AscomDomeN != "") Connect_Dome();
            if (!(Test_Si_Open.Checked && Is_Dome_Open())) Open_Dome();
            DomeStatus = true;
        }

        #endregion

        #region Commandes simples

        // Ordre 6 : l'objet selectionne dans la carte du ciel va dans la cible Target (6 : az/alt)
        private void Get_Sky_Object()
        {
            // FSM 0 reads the selected object through TheSkyX and FSM 1 through TheSky6. For
            // target 6 the two values read are azimuth and altitude instead of RA and Dec, carried
            // in the same ra and de variables.
            try
            {
                double ra, de;
                if (FSM == 0)
                {
                    sky6ObjectInformation ON = new sky6ObjectInformation();
                    ON.Property(Target == 6 ? Sk6ObjectInformationProperty.sk6ObjInfoProp_AZM : Sk6ObjectInformationProperty.sk6ObjInfoProp_RA_NOW);
                    ra = (double)ON.ObjInfoPropOut;
                    ON.Property(Target == 6 ? Sk6ObjectInformationProperty.sk6ObjInfoProp_ALT : Sk6ObjectInformationProperty.sk6ObjInfoProp_DEC_NOW);
                    de = (double)ON.ObjInfoPropOut;
                }
                else if (FSM == 1)
                {
                    TheSky6Library.ObjectInformation ON = new TheSky6Library.ObjectInformation();
                    ON.Property(Target == 6 ? TheSky6Library.SkObjectInformationProperty.skObjInfoProp_AZM : TheSky6Library.SkObjectInformationProperty.skObjInfoProp_RA_NOW);
                    ra = (double)ON.ObjInfoPropOut;
                    ON.Property(Target == 6 ? TheSky6Library.SkObjectInformationProperty.skObjInfoProp_ALT : TheSky6Library.SkObjectInformationProperty.skObjInfoProp_DEC_NOW);
                    de = (double)ON.ObjInfoPropOut;
                }
                else
                {
                    Add_Text(1, "Sky Map not connected");
                    return;
                }
                // Show_Target takes Dec before RA.
                Show_Target(Target, de, ra);
            }
            catch
            {
                // Any exception, including the case where nothing is selected, logs this one
                // message.
                Add_Text(1, "No object selected in the Sky Map");
            }
        }

        // La cible trouvee est ecrite et affichee par le thread de l'interface, avec la cible affichee a
        // ce moment : le timer et les clics sur Target_Id lisent et ecrivent la meme cible
        private void Show_Target(int tar, double de, double ra)
        {
            // Invoke blocks this thread until New_Target has run on the UI thread, so the target
            // is written before the caller goes on.
            pnl.Invoke((MethodInvoker)delegate { New_Target(tar, de, ra); });
        }

        // Ordre 7 : cherche la cible par son nom dans la carte du ciel
        private void Find_Target()
        {
            // The name is read from the text box on this thread. A found object always goes into
            // target 1, whatever Target is selected.
            string name = NameFile1.Text;
            try
            {
                if (FSM == 0)
                {
                    sky6RASCOMTheSky sky = new sky6RASCOMTheSky();
                    sky.Connect();
                    sky.GetObjectRaDec(name);
                    Show_Target(1, sky.dObjectDec, sky.dObjectRa);
                }
                else if (FSM == 1)
                {
                    TheSky6Library.TheSkyRASCOMTheSky sky = new TheSky6Library.TheSkyRASCOMTheSky();
                    sky.Connect();
                    sky.GetObjectRaDec(name);
                    Show_Target(1, sky.dObjectDec, sky.dObjectRa);
                }
                else
                    Add_Text(1, "Sky Map not connected");
            }
            catch
            {
                // Any exception, including a failed lookup by name, is reported as not found.
                Add_Text(0, name + " not found");
            }
        }

        // Ordre 8 : goto de la cible Target
        private void Goto_Slot()
        {
            // TestFlip is cleared before moving. Targets 1 and 2 use VRA/VDEC and MRA/MDEC at
            // index ATarget, 5 uses RA5/DEC5, and 6 is an alt-az goto with RA6/DEC6; any other
            // Target value moves nothing.
            TestFlip = false;
            try
            {
                if (Target == 1) GotoRADEC(VRA[ATarget], VDEC[ATarget], 1);
                if (Target == 2) GotoRADEC(MRA[ATarget], MDEC[ATarget], 2);
                if (Target == 5) GotoRADEC(RA5, DEC5, 3);
                if (Target == 6) GotoALAZ(RA6, DEC6);
            }
            catch
            {
                Add_Text(1, "Error during goto");
            }
        }

        // Ordre 9 : coordonnees de la cible 1 par astrometrie du fichier FIT choisi
        private void Solve_Fit_File()
        {
            // PIP 2 solves with ImageLink and any other value with PinPoint; both receive Echant
            // as the scale. The J2000 result passes through Convert_J2000_RD, whose RE_D and RE_R
            // go into target 1, and the position angle goes to ANGLE1 with two decimals.
            try
            {
                double ra, de, ang;
                Add_Text(0, "Search coord of " + FileName);
                if (PIP == 2)
                {
                    ImageLink IL = new ImageLink();
                    IL.pathToFITS = FileName;
                    IL.scale = Echant;
                    IL.execute();
                    // A new ImageLinkResults object reads the result of the last execute, because
                    // execute itself returns nothing here.
                    ImageLinkResults IL2 = new ImageLinkResults();
                    ra = IL2.imageCenterRAJ2000;
                    de = IL2.imageCenterDecJ2000;
                    ang = IL2.imagePositionAngle;
                }
                else
                {
                    PinPoint.Plate PP = new PinPoint.Plate();
                    PP.AttachFITS(FileName);
                    PP.CatalogPath = GSC.Text;
                    PP.ArcsecPerPixelHoriz = Echant;
                    PP.ArcsecPerPixelVert = Echant;
                    PP.Solve();
                    ra = PP.RightAscension;
                    de = PP.Declination;
                    ang = PP.PositionAngle;
                    PP.DetachFITS();
                }
                Convert_J2000_RD(ra, de);
                Show_Target(1, RE_D, RE_R);
                ANGLE1.Text = String.Format("{0:0.00}", ang);
            }
            catch
            {
                Add_Text(1, "Astrometry Error");
            }
        }

        // Ordre 66 : la position du telescope va dans la cible Target
        private void Read_Mount()
        {
            try
            {
                // The sky map connection is made first so the TheSkyX or TheSky6 telescope object
                // can exist.
                Connect_SkyMAp(true);
                double ra = 0, de = 0;
                // The first telescope object available in this order is used: TheSkyX when FSM is
                // 0, TheSky6 when FSM is 1, otherwise ASCOM. With none, 0/0 is sent to the target.
                if (FSM == 0 && TELTheskyX != null)
                {
                    TELTheskyX.GetRaDec();
                    ra = TELTheskyX.dRa;
                    de = TELTheskyX.dDec;
                }
                else if (FSM == 1 && TELThesky6 != null)
                {
                    TELThesky6.GetRaDec();
                    ra = TELThesky6.dRA;
                    de = TELThesky6.dDec;
                }
                else if (TELAscom != null)
                {
                    ra = TELAscom.RightAscension;
                    de = TELAscom.Declination;
                }
                Show_Target(Target, de, ra);
            }
            catch
            {
                Add_Text(1, "Error read telescope position");
            }
        }

        // Mise au point (ordres 14 et 64, et pendant la session) : sur l'etoile de MAP de la cible,
        // ou une etoile de star.csv de la magnitude de la serie, ou sur place.
        private bool Do_Focus(int kt, int s, bool back)
        {
            // Returns true when a focus run completes. kt is the target and s the series, which
            // sets the exposure and star magnitude. back true means it runs inside a session: a
            // failure then goes to Recom_All(3), and success slews back to the target with
            // astrometry.
            Stop_Guider(true, false);
            TestFlip = false;
            Alarme(3);
            bool move = false;
            // A manual focus star (MCH) comes first. Otherwise, with SelectStarForMap,
            // Find_Map_Start picks a star near the target that RAF and DECF then point to. If
            // neither applies, focus runs where the scope is.
            if (MCH[kt])
            {
                RAF = MRA[kt];
                DECF = MDEC[kt];
                move = true;
            }
            else if (SelectStarForMap.Checked)
            {
                // The series' focus magnitude is truncated to an integer for the star search.
                MagFoc = (int)VMagF[s, kt];
                move = Find_Map_Start(1, VRA[kt], VDEC[kt]);
            }
            // ok stays false when no focuser branch matches, for example FMM 0 with FOCC null, so
            // that case counts as a failure too.
            bool ok = false;
            try
            {
                if (move)
                {
                    GotoRADEC(RAF, DECF, 2);
                    if (AM_FOCUS.Checked && PIP != 0) Make_Astrometry(RAF, DECF, false, false);
                }
                Add_Text(0, "Start Focus");
                if (FMM == 0 && FOCC != null)
                {
                    FOCC_Exposure((double)VMapT[s, kt]);
                    FOCC_FocusRoutineMaxHFD((float)HFDMax.Value);
                    ok = FOCC_Focus();
                }
                else if (FMM == 2 && CCDS != null)
                {
                    CCDS.FocusExposureTime = (double)VMapT[s, kt];
                    CCDS.AtFocus();
                    ok = true;
                }
                else if (FMM == 3 && CCDSTheskyX != null)
                {
                    CCDSTheskyX.FocusExposureTime = (double)VMapT[s, kt];
                    CCDSTheskyX.AtFocus();
                    ok = true;
                }
            }
            catch { }
            if (!ok)
            {
                if (back) Recom_All(3);
                else Add_Text(1, "Error during  Focus session");
                return false;
            }
            // After success the temperature, position and HFD are recorded for Add_Map_File.
            // Clearing AskMap cancels a pending refocus request that Run_Serie checks.
            MemTempC = FOCM_Temperature();
            AskMap = false;
            int pos;
            float hfd;
            if (FMM == 2)
            {
                pos = CCDS.focPosition();
                hfd = (float)CCDS.HalfFluxDiameter;
            }
            else if (FMM == 3)
            {
                pos = CCDSTheskyX.focPosition();
                hfd = (float)CCDSTheskyX.HalfFluxDiameter;
            }
            else
            {
                pos = FOCM_Position();
                hfd = FOCC_HalfFluxDiameter();
            }
            MemFocP = pos.ToString();
            CFHM = String.Format("{0:0.00}", hfd);
            CFocTemp = String.Format("{0:0.00}", MemTempC);
            // MemFile names the focus star (old_start) when the scope moved, otherwise the target
            // itself.
            MemFile = move ? old_start : VName[kt];
            Add_Text(2, "Focus done, position " + MemFocP);
            Add_Map_File(0);
            // Returns to the target only if focus moved away from it; the sync quality check
            // follows CheckSyncQuality.
            if (back && move)
            {
                GotoRADEC(VRA[kt], VDEC[kt], 1);
                if (PIP != 0) Make_Astrometry(VRA[kt], VDEC[kt], CheckSyncQuality.Checked, false);
            }
            return true;
        }

        // Ordre 34 : apprend la calibration du guidage et l'ecrit dans CALIBRATION.bin (ou
        // CALIBRATION<cible>.bin), que Calcul_Vector relit ; table 0 a l'est, 1 a l'ouest.
        private void School_Guider()
        {
            // Stops guiding and refreshes the series settings so GT is the guide exposure of
            // series 1 of ATarget.
            Stop_Guider(true, false);
            Read_Settings();
            GT = (double)VGuideT[1, ATarget];
            // A true result from Calibre_Guider ends the order without writing anything;
            // Start_Guide treats the same result as a failed start.
            if (Calibre_Guider(true)) return;
            try
            {
                // Calcul_Vector(false) runs first so SaveV holds the stored tables before one side
                // is replaced.
                Calcul_Vector(false);
                double tazi = 0;
                if (FSM == 0 && TELTheskyX != null)
                {
                    TELTheskyX.GetAzAlt();
                    tazi = TELTheskyX.dAz;
                }
                else if (FSM == 1 && TELThesky6 != null)
                {
                    TELThesky6.GetAzAlt();
                    tazi = TELThesky6.dAz;
                }
                else if (TELAscom != null)
                    tazi = TELAscom.Azimuth;
                // Azimuth below 180 selects table 0 (0 to 180) and otherwise table 1 (180 to 360),
                // e.g. azimuth 250 gives T 1. With no telescope object tazi stays 0, so table 0 is
                // used.
                int T = tazi < 180 ? 0 : 1;
                Vecteur V = SaveV[T];
                V.MinAz = T * 180;
                V.MaxAz = T * 180 + 180;
                // FGM 1 stores MaxIm's guide speeds and angle, while 2 and 3 store the eight
                // calibration vector components. Any other guider leaves those fields as loaded.
                if (FGM == 1)
                {
                    V.GuiderXSpeed = MaxCam.GuiderXSpeed;
                    V.GuiderYSpeed = MaxCam.GuiderYSpeed;
                    V.GuiderAngle = MaxCam.GuiderAngle;
                }
                else if (FGM == 2)
                {
                    V.CalibrationVectorXPositiveXComponent = CCDS.CalibrationVectorXPositiveXComponent;
                    V.CalibrationVectorXPositiveYComponent = CCDS.CalibrationVectorXPositiveYComponent;
                    V.CalibrationVectorXNegativeXComponent = CCDS.CalibrationVectorXNegativeXComponent;
                    V.CalibrationVectorXNegativeYComponent = CCDS.CalibrationVectorXNegativeYComponent;
                    V.CalibrationVectorYPositiveXComponent = CCDS.CalibrationVectorYPositiveXComponent;
                    V.CalibrationVectorYPositiveYComponent = CCDS.CalibrationVectorYPositiveYComponent;
                    V.CalibrationVectorYNegativeXComponent = CCDS.CalibrationVectorYNegativeXComponent;
                    V.CalibrationVectorYNegativeYComponent = CCDS.CalibrationVectorYNegativeYComponent;
                }
                else if (FGM == 3)
                {
                    V.CalibrationVectorXPositiveXComponent = CCDSTheskyX.CalibrationVectorXPositiveXComponent;
                    V.CalibrationVectorXPositiveYComponent = CCDSTheskyX.CalibrationVectorXPositiveYComponent;
                    V.CalibrationVectorXNegativeXComponent = CCDSTheskyX.CalibrationVectorXNegativeXComponent;
                    V.CalibrationVectorXNegativeYComponent = CCDSTheskyX.CalibrationVectorXNegativeYComponent;
                    V.CalibrationVectorYPositiveXComponent = CCDSTheskyX.CalibrationVectorYPositiveXComponent;
                    V.CalibrationVectorYPositiveYComponent = CCDSTheskyX.CalibrationVectorYPositiveYComponent;
                    V.CalibrationVectorYNegativeXComponent = CCDSTheskyX.CalibrationVectorYNegativeXComponent;
                    V.CalibrationVectorYNegativeYComponent = CCDSTheskyX.CalibrationVectorYNegativeYComponent;
                }
                SaveV[T] = V;
                // When Can_Cal_Vector is false, both tables get this calibration. In every case
                // the other table's azimuth range is reset to its own half.
                if (!Can_Cal_Vector) SaveV[1 - T] = V;
                SaveV[1 - T].MinAz = (1 - T) * 180;
                SaveV[1 - T].MaxAz = (1 - T) * 180 + 180;
                // With Calib_Each_Target the file name carries the target number, e.g.
                // CALIBRATION3.bin for target 3.
                string noucall = Calib_Each_Target.Checked ? "CALIBRATION" + ATarget + ".bin" : "CALIBRATION.bin";
                StructFile monfichier = new StructFile(noucall, typeof(Vecteur));
                // FileMode.Create replaces any earlier file; table 0 is always written before
                // table 1.
                monfichier.Open(FileMode.Create, FileAccess.Write, FileShare.None);
                monfichier.WriteStructure(SaveV[0]);
                monfichier.WriteStructure(SaveV[1]);
                monfichier.Close();
                Add_Text(2, "Save calibration " + noucall + ", table " + (T + 1));
            }
            catch
            {
                Add_Text(1, "Error save calibration");
            }
        }

        // Ordre 35 : sur une etoile G2V (g2v.csv), l'ADU de chaque filtre
        private void G2V_Calibration()
        {
            try
            {
                // Find_Map_Start with 2 looks for a G2V star near the current target; if none is
                // found the order ends with no message.
                if (!Find_Map_Start(2, VRA[ATarget], VDEC[ATarget])) return;
                GotoRADEC(RAF, DECF, 1);
                if (PIP != 0) Make_Astrometry(RAF, DECF, false, false);
                double expo = CDouble(ExpTP.Text);
                // Without filters one unfiltered exposure is taken; otherwise one per entry of
                // Filtre, all with the ExpTP time, stopping early if Loop goes false.
                int n = Pas_de_Filtre ? 1 : Filtre.Length;
                for (int f = 0; f < n && Loop; f++)
                {
                    int adu = Take_Exposure_ADU(expo, f);
                    Add_Text(2, (Pas_de_Filtre ? "No Filter" : Filtre[f]) + " ADU " + adu);
                }
            }
            catch
            {
                Add_Text(1, "Error G2V calibration");
            }
        }

        #endregion

        #region Session

        // Session d'imagerie (ordres 1 et 84) ou sa reprise (21, 23, apres erreur) sur la cible et
        // la serie en cours. Rend la main des qu'un ordre l'interrompt (All_Is_Ok faux).
        private void Run_Session(int first, bool resume)
        {
            // Nothing runs unless FSession is set, and Connect_Imager clears it when it fails.
            if (!FSession) return;
            // l'attente apres une erreur (Recom_All) est finie
            if (resume && PhaseSec == 6) PhaseSec = 2;
            // A fresh start resets the phase, target and series and runs the start script and
            // connections. It also arms Calibre_All so the first guide start calibrates.
            if (!resume)
            {
                // les connexions demandees avant le depart (Enable_All_Session, boutons)
                Do_Flags();
                PhaseSec = 1;
                // FTarget 1 is what order 23, Restart_Session and the resume test in the main loop
                // check before resuming at VTarget.
                FTarget = 1;
                Serie = 1;
                Add_Text(3, "Start session");
                if (FGNS.Checked) Env_GNS("Start session", 0);
                Run_Script(VBS_Start_Sess.Text);
                if (MaxCam == null && CCDS == null && CCDSTheskyX == null) Connect_Imager();
                Connect_SkyMAp(true);
                UnPark_Scope();
                if (OpenD.Checked && !DomeStatus) Open_Dome_Now();
                this_is_first = true;
                Lancement = false;
                TimerDome = 1;
                MemAZ = 1000;
                Calibre_All = true;
            }
            // Targets are tried in order up to 20. On a resume, only the first target skips its
            // start-time wait and initial goto.
            for (int kt = first; kt <= 20; kt++)
            {
                if (!All_Is_Ok()) return;
                // Skipped targets are those flagged in DT, those whose RA and Dec are both 0, and
                // those with no checked series left to take.
                if (DT[kt] || (VRA[kt] == 0 && VDEC[kt] == 0) || !Target_To_Do(kt)) continue;
                // Run_Target returning 2 leaves without ending the night so the session can be
                // resumed, and 3 breaks out to End_Of_Night. 0 and 1 go on to the next target with
                // Serie back at 1.
                int r = Run_Target(kt, resume && kt == first);
                if (r == 2) return;
                if (r == 3) break;
                Serie = 1;
            }
            // Reached after the last target or when the night's stop time is hit.
            End_Of_Night();
        }

        private bool Target_To_Do(int kt)
        {
            // True when any checked series from 1 to 10 has fewer frames done than requested. For
            // example, VDone 5 with VNbr 5 counts as finished.
            for (int s = 1; s <= 10; s++)
                if (VSerie[s, kt] && VDone[s, kt] < VNbr[s, kt]) return true;
            return false;
        }

        // Rend 0 (encore du temps), 1 (fin de la cible) ou 3 (fin de la nuit)
        private int Time_Over(int kt)
        {
            // The night's stop time is tested before the target's own end time, so it wins when
            // both have passed.
            if (StopTarget.Checked && Time_Reached((int)HHStop.Value, (int)MMStop.Value)) return 3;
            if (CTAT[kt] && Time_Reached((int)MTAT_HH[kt], (int)MTAT_MM[kt])) return 1;
            return 0;
        }

        // L'heure hh:mm est passee, les heures avant midi etant celles de la fin de la nuit
        private bool Time_Reached(int hh, int mm)
        {
            // Times are minutes since midnight, and anything before noon is moved to the next day,
            // so one night runs from 720 to 2160. Example: stop at 02:30 is 150 + 1440 = 1590; at
            // 23:50, now is 1430 and not reached; at 02:31, now is 1591 and reached.
            DateTime n = DateTime.Now;
            int now = n.Hour * 60 + n.Minute, t = hh * 60 + mm;
            if (now < 720) now += 1440;
            if (t < 720) t += 1440;
            return now >= t;
        }

        // Une cible : attente de son heure, goto, astrometrie, puis ses series. Rend 0 (cible
        // faite), 1 (son heure de fin), 2 (interrompue) ou 3 (fin de la nuit).
        private int Run_Target(int kt, bool resume)
        {
            // Asks the UI timer to show target kt, then blocks until New_Target_ID is set back to
            // 0 elsewhere.
            New_Target_ID = kt;
            while (Loop && New_Target_ID != 0) Thread.Sleep(100);
            Add_Text(3, "Target " + kt + " : " + VName[kt]);
            // On a resume, the early goto and the wait for the target's start time are both
            // skipped.
            if (!resume)
            {
                if (GotoT.Checked) GotoRADEC(VRA[kt], VDEC[kt], 1);
                // When CTST is set, waits for the target's start time while still serving the
                // ramps; an interruption returns 2.
                while (Loop && CTST[kt] && !Time_Reached((int)MTST_HH[kt], (int)MTST_MM[kt]))
                {
                    if (!All_Is_Ok()) return 2;
                    Service();
                    Thread.Sleep(100);
                }
            }
            TestFlip = false;
            PhaseSec = 2;
            if (ExcludeMeridienM.Checked) Test_Zone(VRA[kt], VDEC[kt], true);
            GotoRADEC(VRA[kt], VDEC[kt], 1);
            if (!All_Is_Ok()) return 2;
            pre_pose = true;
            if (PIP != 0) Make_Astrometry(VRA[kt], VDEC[kt], CheckSyncQuality.Checked, true);
            if (!All_Is_Ok()) return 2;
            // With one calibration per target, each new target arms Calibre_All again.
            if (Calib_Each_Target.Checked) Calibre_All = true;
            // Serie is a shared field, not a local. A resume therefore continues from the series
            // in progress, and only Run_Session resets it to 1 after a target.
            for (; Serie <= 10; Serie++)
            {
                int r = Run_Serie(kt);
                if (r != 0) return r;
            }
            Stop_Guider(true, false);
            return 0;
        }

        private int Run_Serie(int kt)
        {
            Lit_Serie();
            if (!IsCheck || Done >= ToDo) return 0;
            Read_Settings();
            // The log line reads, for example, Serie 2 : Ha 300s x 10, with no filter name when
            // there are no filters.
            Add_Text(3, "Serie " + Serie + " : " + (Pas_de_Filtre ? "" : Filtre[NF[Serie]] + " ") + VExpT[Serie, kt] + "s x " + ToDo);
            Test_SQM();
            if (!All_Is_Ok()) return 2;
            GT = (double)VGuideT[Serie, kt];
            // A series marked for focus at its start (VBeginM) focuses first, and a failure
            // interrupts with 2.
            if (VBeginM[Serie, kt] && !Do_Focus(kt, Serie, true)) return 2;
            // When the filter changes, the focuser moves by the difference of the filter offsets.
            // Example: position 10000, new offset 50 and old offset 20 give 10030.
            if (FOCC != null && !Pas_de_Filtre && NF[Serie] != MemFiltre)
                FOCC_Move(FOCM_Position() + Offset_Filtre[NF[Serie]] - Offset_Filtre[MemFiltre]);
            // MemFiltre is updated even without a FOCC focuser, so the next offset difference
            // starts from the filter actually in use.
            MemFiltre = NF[Serie];
            if (!Start_Guide()) return 2;
            int nmap = 0;
            while (Loop && VDone[Serie, kt] < VNbr[Serie, kt])
            {
                // Stop times are checked only between frames, so a frame already running is never
                // cut short by them.
                int t = Time_Over(kt);
                if (t != 0) return t;
                // Take_Light returning false means its own error path has already run.
                if (!All_Is_Ok() || !Take_Light(kt)) return 2;
                nmap++;
                Serve_Inline(kt);
                // If Calibre_All is set after a frame, Flip_Reaction slews back and restarts
                // guiding, and that restart recalibrates.
                if (Calibre_All && !Flip_Reaction(kt)) return 2;
                // hfd is 0 without FOCC, which turns off both HFD tests below.
                float hfd = FOCC != null ? FOCC_HalfFluxDiameter() : 0;
                // Refocus starts on an AskMap request, after VMapE frames since the last focus
                // (e.g. 10 means every 10th frame), or when RefocusFM is checked and HFD is above
                // HFDMax.
                if (AskMap || (VMapE[Serie, kt] > 0 && nmap >= VMapE[Serie, kt]) || (RefocusFM.Checked && HFDMax.Value > 0 && hfd > (float)HFDMax.Value))
                {
                    if (!Do_Focus(kt, Serie, true) || !Start_Guide()) return 2;
                    nmap = 0;
                }
                // An HFD below MinHFD or above MaxHFD (MaxHFD 0 means no upper limit) goes to
                // Select_Next_Serie, and its true result interrupts with 2.
                if (hfd != 0 && (hfd < MinHFD || (MaxHFD != 0 && hfd > MaxHFD)) && Select_Next_Serie(hfd, 0, 0)) return 2;
                if (Flip.Checked && Timer_Test_Meriden == 0)
                {
                    Convert_RD_AZ(VRA[kt], VDEC[kt]);
                    // The flip window is a target azimuth between 180 + DGF and 270, e.g. DGF 5
                    // flips between 185 and 270. Timer_Test_Meriden at 1800 blocks another test
                    // until it is 0 again.
                    if (RE_Az > 180 + DGF && RE_Az < 270)
                    {
                        Add_Text(3, "Meridian Flip");
                        Flit_Fait = true;
                        Calibre_All = true;
                        Timer_Test_Meriden = 1800;
                        if (!Flip_Reaction(kt)) return 2;
                    }
                }
                // Dithering with MaxIm guiding: the guide star moves by a random offset of up to
                // PixelD pixels in x and y, skipped after the last frame of the series. Guiding
                // must then settle again.
                if (PixelD.Value > 0 && FGM == 1 && VDone[Serie, kt] < VNbr[Serie, kt])
                {
                    Random rnd = new Random();
                    MaxCam.GuiderMoveStar((rnd.NextDouble() * 2 - 1) * (double)PixelD.Value, (rnd.NextDouble() * 2 - 1) * (double)PixelD.Value);
                    if (!Settle()) return 2;
                }
            }
            return 0;
        }

        // Les ordres servis entre deux poses sans quitter la session
        private void Serve_Inline(int kt)
        {
            // Only these orders are served between frames. Any other order stays in Ordre until
            // the session returns to the main loop.
            int o = Ordre;
            // 63 only restarts guiding, while 14 refocuses first and then restarts guiding.
            if (o == 63 || o == 14)
            {
                Ordre = 0;
                Timer_Maxi_Staby = 0;
                if (o == 14) Do_Focus(kt, Serie, true);
                Start_Guide();
            }
            // Dome close, dome open and rotator connection run through Do_Ordre without leaving
            // the series.
            if (o == 22 || o == 27 || o == 31)
            {
                Ordre = 0;
                Do_Ordre(o);
            }
        }

        // Apres un flip : retour sur la cible, astrometrie, calibration et guidage sur l'autre cote
        private bool Flip_Reaction(int kt)
        {
            // Returns false when interrupted or when guiding fails to restart on the new side.
            Stop_Guider(true, true);
            TestFlip = false;
            GotoRADEC(VRA[kt], VDEC[kt], 1);
            if (PIP != 0) Make_Astrometry(VRA[kt], VDEC[kt], CheckSyncQuality.Checked, true);
            return All_Is_Ok() && Start_Guide();
        }

        // Calibration si besoin, choix de l'etoile et depart du guidage, puis stabilisation
        private bool Start_Guide()
        {
            // FGM 0 means no guider: the start succeeds at once and any pending calibration is
            // dropped.
            if (FGM == 0)
            {
                Calibre_All = false;
                return true;
            }
            if (FGM == 4)
            {
                // PHD guide seul : choix de l'etoile (14) et depart du guidage (20) par sa socket
                Calibre_All = false;
                Add_Text(0, "Start Guiding");
                PHDGuiding.Send_Client_Byte(14);
                PHDGuiding.Send_Client_Byte(20);
                return Settle();
            }
            // Calibration runs only when armed. If Calcul_Vector(true) succeeds, the saved tables
            // are used and live calibration is skipped; otherwise a true from Calibre_Guider
            // aborts the start.
            if (Calibre_All)
            {
                if (!Calcul_Vector(true) && Calibre_Guider(false)) return false;
                Calibre_All = false;
            }
            FindS Star = Take_Guider_Frame();
            if (!All_Is_Ok()) return false;
            // A star at (0, 0) counts as none found, which goes to Recom_All(4).
            if (Star.x == 0 && Star.y == 0)
            {
                Recom_All(4);
                return false;
            }
            try
            {
                Add_Text(0, "Start Guiding");
                if (FGM == 1)
                {
                    // With Not_Select_Star checked, MaxIm keeps the guide star it chooses itself.
                    if (!Not_Select_Star.Checked) MaxCam.GuiderSetStarPosition((short)Star.x, (short)Star.y);
                    MaxCam.GuiderTrack(GT);
                }
                if (FGM == 2)
                {
                    CCDS.Autoguider = 1;
                    CCDS.GuideStarX = Star.x;
                    CCDS.GuideStarY = Star.y;
                    CCDS.AutoguiderExposureTime = GT;
                    // Autoguiding starts asynchronously so this thread can go on to Settle while
                    // it runs.
                    CCDS.lAsynchronous = 1;
                    CCDS.Autoguide();
                }
                if (FGM == 3)
                {
                    CCDSTheskyX.Autoguider = 1;
                    CCDSTheskyX.GuideStarX = Star.x;
                    CCDSTheskyX.GuideStarY = Star.y;
                    CCDSTheskyX.AutoguiderExposureTime = GT;
                    CCDSTheskyX.lAsynchronous = 1;
                    CCDSTheskyX.Autoguide();
                }
            }
            catch
            {
                // Any exception while starting the guider goes to Recom_All(5).
                Recom_All(5);
                return false;
            }
            return Settle();
        }

        // Attente de la stabilite du guidage : erreur sous PixErrorMin, ou Delay secondes
        private bool Settle()
        {
            // With TestErrorGuidingMini checked, waits until the larger axis error is at or below
            // PixErrorMin. An order 63 received during the wait restarts guiding through
            // Start_Guide, which calls Settle again.
            if (TestErrorGuidingMini.Checked)
            {
                Timer_Maxi_Staby = 1;
                while (Loop && All_Is_Ok() && Ordre != 63 && Guide_Error() > (double)PixErrorMin.Value)
                {
                    Service();
                    Thread.Sleep(100);
                }
                Timer_Maxi_Staby = 0;
                if (Ordre == 63)
                {
                    Ordre = 0;
                    Stop_Guider(false, false);
                    return Start_Guide();
                }
            }
            else
            {
                Add_Text(0, "Wait " + Delay.Value + "sec for guiding");
                // Otherwise waits a fixed Delay seconds, which ends early on an interruption.
                DateTime end = DateTime.Now.AddSeconds((double)Delay.Value);
                while (Loop && All_Is_Ok() && DateTime.Now < end)
                {
                    Service();
                    Thread.Sleep(100);
                }
            }
            return All_Is_Ok();
        }

        /// <summary>
        /// Returns the larger absolute error of the two axes, e.g. X -0.8 and Y 0.5 give 0.8. It
        /// returns 0 for FGM 0 or 4 or on an exception, which ends the settle wait at once for any
        /// non-negative PixErrorMin.
        /// </summary>
        private double Guide_Error()
        {
            try
            {
                if (FGM == 1) return Math.Max(Math.Abs(MaxCam.GuiderXError), Math.Abs(MaxCam.GuiderYError));
                if (FGM == 2) return Math.Max(Math.Abs(CCDS.GuideErrorX), Math.Abs(CCDS.GuideErrorY));
                if (FGM == 3) return Math.Max(Math.Abs(CCDSTheskyX.GuideErrorX), Math.Abs(CCDSTheskyX.GuideErrorY));
            }
            catch { }
            return 0;
        }

        // Une pose de la serie en cours, puis son enregistrement
        private bool Take_Light(int kt)
        {
            // TimerSecu is the frame's time limit, exposure plus 60 s, e.g. 300 s gives 360; when
            // it reaches 0 the frame fails with error 7.
            double exp = (double)VExpT[Serie, kt];
            PhaseSec = 3;
            TestFlip = true;
            Start_Fad = 0;
            Mem_ExpoT = (int)exp;
            Tim_ExpoT = DateTime.Now;
            TimerSecu = exp + 60;
            SET_IR_OFF();
            if (!Expose(exp, NB[Serie], NF[Serie], 2)) return false;
            // Failure checks run in this order: interruption (-1, which only stops the guider),
            // time limit 7, guide error above PixErrorMax 9, star fade count 8. Any positive code
            // goes to Recom_All.
            while (Loop && !Image_Ready())
            {
                int err = 0;
                if (!All_Is_Ok()) err = -1;
                else if (TimerSecu == 0) err = 7;
                else if (TestErrorGuidingMaxi.Checked && Guide_Error() > (double)PixErrorMax.Value) err = 9;
                else if (Star_Fad.Checked && Start_Fad >= Nbr_Fad.Value) err = 8;
                if (err != 0)
                {
                    TestFlip = false;
                    if (err > 0) Recom_All(err);
                    else Stop_Guider(false, true);
                    return false;
                }
                Service();
                Thread.Sleep(100);
            }
            TestFlip = false;
            Mem_ExpoT = 0;
            PhaseSec = 2;
            try
            {
                string dir = SaveDirectory.Text;
                // With AutoDir each target saves into a sub-folder named after it, created if
                // missing.
                if (AutoDir.Checked) dir += "\\" + VName[kt];
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                // In the name pattern, %N becomes the target name, %C the filter name (empty
                // without filters) and %S the series suffix.
                string name = DetailName.Text.Replace("%N", VName[kt]).Replace("%C", Pas_de_Filtre ? "" : Filtre[NF[Serie]]).Replace("%S", VSufix[Serie, kt]);
                if (Add_Date.Checked) name += "_" + DateTime.Now.ToString("yyyyMMdd");
                // Numbering starts at frames done plus one, e.g. the fourth frame tries 4 first
                // and moves up until a free name is found.
                FileName = Free_Name(dir + "\\" + name, VDone[Serie, kt] + 1);
                Save_Image(FileName);
            }
            catch
            {
                Recom_All(6);
                return false;
            }
            Add_Text(0, "Save " + FileName);
            // A frame counts only after it is saved. A save error goes to Recom_All(6) and returns
            // false without counting it.
            VDone[Serie, kt]++;
            Aff_Done = true;
            MemFile = FileName;
            Alarme(6);
            if (Dropbox.Checked)
            {
                try
                {
                    string db = DBDirectory.Text + "\\" + Path.GetFileName(FileName);
                    // With deferred transfer, up to 200 file pairs are queued for End_Of_Night;
                    // once the queue is full, later frames are copied at once.
                    if (Transfert_drop_End.Checked && Ptr_File_To_Save < 200)
                    {
                        File_To_Save[Ptr_File_To_Save, 0] = FileName;
                        File_To_Save[Ptr_File_To_Save++, 1] = db;
                    }
                    else
                    {
                        File.Copy(FileName, db);
                        // The local file is deleted after the copy unless Save_Nomal is checked.
                        if (!Save_Nomal.Checked) File.Delete(FileName);
                    }
                }
                catch
                {
                    Add_Text(1, "Error copy to " + DBDirectory.Text);
                }
            }
            // End_Of_Night also calls SET_IR_ON, which covers frames that ended on an error path.
            SET_IR_ON();
            return true;
        }

        // Le premier nom libre base + n (n, n+1, ...) avec l'extension du format choisi : rien n'est ecrase
        private string Free_Name(string bas, int n)
        {
            // The extension is .tif or .raw when chosen, otherwise .fit. Example: base M31_ and n
            // 1, with M31_1.fit present, returns M31_2.fit.
            string ext = TIF_Format.Checked ? ".tif" : (RAW_Format.Checked ? ".raw" : ".fit");
            while (File.Exists(bas + n + ext)) n++;
            return bas + n + ext;
        }

        // Pose sur l'imageur choisi (frame : 0 bias, 1 dark, 2 light, 3 flat)
        private bool Expose(double exp, int bin, int fil, int frame)
        {
            try
            {
                // light is true for light and flat frames. Only these set the filter, and only
                // these are exposed as light frames in MaxIm.
                bool light = frame >= 2;
                if (FIM == 0)
                {
                    MaxCam.BinX = (short)bin;
                    MaxCam.BinY = (short)bin;
                    MaxCam.SetFullFrame();
                    if (light && !Pas_de_Filtre) MaxCam.Filter = (short)fil;
                    // In APN mode the MaxIm speed and readout mode come from VISO and
                    // Mem_Mode_RAWMONO.
                    if (Mode_APN)
                    {
                        MaxCam.Speed = (short)VISO;
                        MaxCam.ReadoutMode = (short)Mem_Mode_RAWMONO;
                    }
                    MaxCam.Expose(exp, (short)(light ? 1 : 0));
                }
                else if (FIM == 1)
                {
                    CCDS.Autoguider = 0;
                    CCDS.Frame = (CCDSoftLib.CdImageFrame)(frame == 0 ? 2 : (frame == 1 ? 3 : frame - 1));
                    CCDS.BinX = bin;
                    CCDS.BinY = bin;
                    CCDS.Subframe = 0;
                    CCDS.ExposureTime = exp;
                    if (light && !Pas_de_Filtre) CCDS.FilterIndexZeroBased = fil;
                    // The exposure runs asynchronously, so callers poll Image_Ready.
                    CCDS.lAsynchronous = 1;
                    CCDS.TakeImage();
                }
                else
                {
                    CCDSTheskyX.Autoguider = 0;
                    CCDSTheskyX.Frame = (ccdsoftImageFrame)(frame == 0 ? 2 : (frame == 1 ? 3 : frame - 1));
                    CCDSTheskyX.BinX = bin;
                    CCDSTheskyX.BinY = bin;
                    CCDSTheskyX.Subframe = 0;
                    CCDSTheskyX.ExposureTime = exp;
                    if (light && !Pas_de_Filtre) CCDSTheskyX.FilterIndexZeroBased = fil;
                    CCDSTheskyX.lAsynchronous = 1;
                    CCDSTheskyX.TakeImage();
                }
                return true;
            }
            catch
            {
                // Errors go to Recom_All(6) here, so callers, including the calibration frames,
                // only need to return false.
                Recom_All(6);
            }
            return false;
        }

        private bool Image_Ready()
        {
            if (FIM == 0) return MaxCam.ImageReady;
            return (FIM == 1 ? CCDS.IsExposureComplete : CCDSTheskyX.IsExposureComplete) != 0;
        }

        /// <summary>
        /// MaxIm saves FITS through the camera and TIFF or RAW through its document. CCDSoft and
        /// TheSkyX attach to the active image, then save TIFF with SaveAs or otherwise with Save.
        /// </summary>
        private void Save_Image(string file)
        {
            if (FIM == 0)
            {
                if (FIT_Format.Checked) MaxCam.SaveImage(file);
                else MaxCam.Document.SaveFile(file, TIF_Format.Checked ? MaxIm.ImageFormatType.mxTIFF : MaxIm.ImageFormatType.mxRAW, false);
                MaxCam.Document.DisplayName = file;
            }
            else if (FIM == 1)
            {
                CCDSoftLib.Image image = new CCDSoftLib.Image();
                image.AttachToActiveImager();
                image.Path = file;
                if (TIF_Format.Checked) image.SaveAs(CCDSoftLib.CdSaveAs.cd48BitTIF);
                else image.Save();
                image.Close();
            }
            else
            {
                ccdsoftImage image = new ccdsoftImage();
                image.AttachToActiveImager();
                image.Path = file;
                if (TIF_Format.Checked) image.SaveAs((int)CCDSoftLib.CdSaveAs.cd48BitTIF);
                else image.Save();
                image.Close();
            }
        }

        private void Run_Script(string script)
        {
            // A path of 5 characters or fewer counts as no script. Process.Start does not wait for
            // the script to finish.
            if (script.Length > 5)
            {
                try
                {
                    System.Diagnostics.Process.Start(script);
                }
                catch
                {
                    Add_Text(1, "Error script " + script);
                }
            }
        }

        // Ordre 20 : suspend, la session reste en cours (PhaseSec 1)
        private void Suspend_Session()
        {
            // The dome is closed but DomeStatus stays true, so Restart_Session opens it again.
            Stop_Guider(true, true);
            TestFlip = false;
            PhaseSec = 1;
            if (OpenD.Checked && DomeStatus) Close_Dome();
        }

        // Ordre 21 : reprend la session suspendue, ou la demarre si elle attendait son heure
        private void Restart_Session()
        {
            // FTarget 1 means a session was in progress and resumes at VTarget; otherwise a new
            // session starts from target 1.
            Suspend_Mode = false;
            if (OpenD.Checked && DomeStatus) Open_Dome();
            if (FTarget == 1) Run_Session(VTarget, true);
            else Run_Session(1, false);
        }

        // Fin de nuit (ordre 2, derniere cible, heure de fin) : les choix du dialogue Stop valent
        // pour cette fin seulement.
        private void End_Of_Night()
        {
            Stop_Guider(true, true);
            TestFlip = false;
            PhaseSec = 5;
            Add_Text(3, "End of session");
            Alarme(2);
            if (FGNS.Checked) Env_GNS("End of session", 0);
            Run_Script(VBS_Stop_Sess.Text);
            // Pas_Park_Scope, Pas_close_Dome and Pas_Warmup skip their step for this night only,
            // and all three are reset at the end.
            bool park = ParkT.Checked && !Pas_Park_Scope;
            // ParkBD parks before the dome closes, otherwise the scope parks after it;
            // Ferme_Dome_Before likewise puts the dome's home before or after closing.
            if (park && ParkBD.Checked) Park_Scope();
            if (CloseDome.Checked && !Pas_close_Dome)
            {
                if (Ferme_Dome_Before.Checked) Home_Dome();
                Close_Dome();
                if (!Ferme_Dome_Before.Checked) Home_Dome();
                DomeStatus = false;
            }
            if (park && !ParkBD.Checked) Park_Scope();
            if (HomeMount.Checked) Pause_Home();
            if (TakeDark.Checked && !Mode_APN) Take_un_Dark();
            // Queued transfers are copied now. A failed copy is skipped with no message, and the
            // queue is emptied.
            for (int i = 0; i < Ptr_File_To_Save; i++)
            {
                try
                {
                    File.Copy(File_To_Save[i, 0], File_To_Save[i, 1]);
                    if (!Save_Nomal.Checked) File.Delete(File_To_Save[i, 0]);
                }
                catch { }
            }
            Ptr_File_To_Save = 0;
            // The warm-up only starts here and then runs through Service after this method
            // returns.
            if (!Pas_Warmup) Start_Temp(2);
            SET_IR_ON();
            PhaseSec = 0;
            FTarget = 0;
            Suspend_Mode = false;
            Pas_Park_Scope = Pas_close_Dome = Pas_Warmup = false;
            // CloseOk stays true until the timer sees both ramps idle.
            CloseOk = true;
        }

        // Ordre 101 : les series de bias/dark (_4) puis de flats (_5)
        private void Calibration_Frames()
        {
            // Index i - 1 in these control arrays matches series i of TE, NB and NF, which start
            // at 1.
            CheckBox[] S4 = { Serie1_4, Serie2_4, Serie3_4, Serie4_4, Serie5_4, Serie6_4, Serie7_4 };
            NumericUpDown[] N4 = { Nbr1_4, Nbr2_4, Nbr3_4, Nbr4_4, Nbr5_4, Nbr6_4, Nbr7_4 };
            NumericUpDown[] E4 = { ExpT1_4, ExpT2_4, ExpT3_4, ExpT4_4, ExpT5_4, ExpT6_4, ExpT7_4 };
            CheckBox[] S5 = { Serie1_5, Serie2_5, Serie3_5, Serie4_5, Serie5_5, Serie6_5, Serie7_5 };
            NumericUpDown[] N5 = { Nbr1_5, Nbr2_5, Nbr3_5, Nbr4_5, Nbr5_5, Nbr6_5, Nbr7_5 };
            NumericUpDown[] E5 = { ExpT1_5, ExpT2_5, ExpT3_5, ExpT4_5, ExpT5_5, ExpT6_5, ExpT7_5 };
            NumericUpDown[] M5 = { ExpT1_5Max, ExpT2_5Max, ExpT3_5Max, ExpT4_5Max, ExpT5_5Max, ExpT6_5Max, ExpT7_5Max };
            NumericUpDown[] A5 = { ADUFlat1, ADUFlat2, ADUFlat3, ADUFlat4, ADUFlat5, ADUFlat6, ADUFlat7 };
            // PhaseSec 4 covers the whole order, while FTarget 4 marks darks and FTarget 5 flats.
            PhaseSec = 4;
            FTarget = 4;
            Read_Settings();
            for (int i = 1; i <= 7 && All_Is_Ok(); i++)
            {
                if (!S4[i - 1].Checked) continue;
                // Nbr_Serie restarts at 0 for each series, so its file numbers start at 1 and move
                // up past existing files.
                Nbr_Serie = 0;
                for (int n = 0; n < N4[i - 1].Value && All_Is_Ok(); n++)
                    if (!Take_Calib(TE[i], (double)E4[i - 1].Value, NB[i], 0, "Dark", TE[i] == 0 ? "Bias" : "Dark")) return;
            }
            FTarget = 5;
            Read_Settings();
            Run_Script(VBS_StartFlat.Text);
            // With GotoFlat checked, the scope slews to the flat position RA5/DEC5 before any
            // flat.
            if (GotoFlat.Checked) GotoRADEC(RA5, DEC5, 3);
            for (int i = 1; i <= 7 && All_Is_Ok(); i++)
            {
                if (!S5[i - 1].Checked) continue;
                Nbr_Serie = 0;
                Tps_Flat = (double)E5[i - 1].Value;
                string filtre = Pas_de_Filtre ? "" : "_" + Filtre[NF[i]];
                for (int n = 0; n < N5[i - 1].Value && All_Is_Ok(); n++)
                {
                    // A failed flat or dark ends the whole order at once.
                    if (!Take_Calib(3, Tps_Flat, NB[i], NF[i], "Flat", "Flat" + filtre)) return;
                    if (autoFlat.Checked)
                    {
                        // le temps suivant vise ADUFlat, dans [ExpT_5, ExpT_5Max]
                        int adu = Mean_ADU();
                        Add_Text(0, "Flat ADU " + adu + " for " + String.Format("{0:0.00}", Tps_Flat) + "s");
                        // Example: a 2 s flat at 15000 ADU with a 30000 target gives 4 s, clamped
                        // between ExpT_5 and ExpT_5Max. An ADU of 0 keeps the time unchanged.
                        if (adu > 0) Tps_Flat = Math.Min((double)M5[i - 1].Value, Math.Max((double)E5[i - 1].Value, Tps_Flat * (double)A5[i - 1].Value / adu));
                    }
                }
            }
            Run_Script(VBS_StopFlat.Text);
            FTarget = 0;
            PhaseSec = 0;
        }

        private bool Take_Calib(int frame, double exp, int bin, int fil, string sub, string name)
        {
            // Returns false when exposing, waiting or saving fails; Nbr_Serie increases only after
            // a successful save.
            if (!Expose(exp, bin, fil, frame)) return false;
            while (Loop && !Image_Ready())
            {
                if (!All_Is_Ok()) return false;
                Service();
                Thread.Sleep(100);
            }
            try
            {
                string dir = SaveDirectory.Text + "\\" + sub;
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                FileName = Free_Name(dir + "\\" + name + "_", Nbr_Serie + 1);
                Save_Image(FileName);
                Add_Text(0, "Save " + FileName);
                Nbr_Serie++;
                return true;
            }
            catch
            {
                Add_Text(1, "Error save " + name);
            }
            return false;
        }

        // Moyenne de la derniere image de l'imageur
        private int Mean_ADU()
        {
            // Pixel values are flattened into one list whatever the array's rank, and ChargeGI4
            // gives the returned value. Any error returns 0, which the flat loop ignores.
            try
            {
                object data;
                if (FIM == 0) data = MaxCam.ImageArray;
                else if (FIM == 1)
                {
                    CCDSoftLib.Image image = new CCDSoftLib.Image();
                    image.AttachToActiveImager();
                    data = image.DataArray;
                }
                else
                {
                    ccdsoftImage image = new ccdsoftImage();
                    image.AttachToActiveImager();
                    data = image.DataArray;
                }
                System.Collections.ArrayList all = new System.Collections.ArrayList();
                foreach (object v in (System.Collections.IEnumerable)data) all.Add(v);
                return ChargeGI4(all.ToArray());
            }
            catch { }
            return 0;
        }

        #endregion
    }
}
