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
            while (Loop)
            {
                try
                {
                    int o = Ordre;
                    if (o != 0)
                    {
                        Ordre = 0;
                        Do_Ordre(o);
                    }
                    else
                    {
                        Do_Flags();
                    }
                }
                catch { }
                Thread.Sleep(100);
            }
        }

        private void Do_Ordre(int o)
        {
            switch (o)
            {
                case 6: Get_Sky_Object(); break;
                case 7: Find_Target(); break;
                case 8: Goto_Slot(); break;
                case 9: Solve_Fit_File(); break;
                case 14: Do_Focus(ATarget, Serie, false); break;
                case 22: Close_Dome(); if (!Suspend_Mode) DomeStatus = false; break;
                case 27: Open_Dome_Now(); break;
                case 31: Connect_Rotator(); break;
                case 34: School_Guider(); break;
                case 35: G2V_Calibration(); break;
                case 64: Do_Focus(ATarget, 1, false); break;
                case 66: Read_Mount(); break;
                case 74: Take_Picture_for_MaxSelector(false); MemFile = FileName; break;
            }
        }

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
            Service();
        }

        // A appeler dans chaque attente : rampes de temperature des cameras
        private void Service()
        {
            Timer_WD = 0;
            if (PhaseTemp != 0 && TimerTemp == 0) PhaseTemp = Temp_Step(1, PhaseTemp);
            if (PhaseTemp2 != 0 && TimerTemp2 == 0) PhaseTemp2 = Temp_Step(2, PhaseTemp2);
        }

        private void Connected_Icon(Button b)
        {
            b.BackColor = Color.LightGreen;
            b.Image = new Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_v.png"));
        }

        #region Connexions

        private void Connect_Imager()
        {
            try
            {
                if ((FIM == 0 || FGM == 1) && MaxCam == null)
                {
                    MaxCam = new MaxIm.CCDCamera();
                    MaxCam.LinkEnabled = true;
                    MaxTel = new MaxIm.Application();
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
                if (FIM == 0)
                {
                    string[] names = (string[])MaxCam.FilterNames;
                    Pas_de_Filtre = names == null || names.Length == 0;
                }
                if (FIM == 1) Pas_de_Filtre = CCDS.lNumberFilters == 0;
                if (FIM == 2) Pas_de_Filtre = CCDSTheskyX.lNumberFilters == 0;
                if (FGM == 4 && !PHDGuiding.Actif)
                {
                    PHDGuiding.Client_Connect("127.0.0.1", 4300);
                    Thread.Sleep(200);
                }
                Connected_Icon(CImageur);
                relitf = true;
            }
            catch
            {
                Add_Text(1, "Error : Can not connect to imager");
                FSession = false;
            }
        }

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
                    DewpointCom = new SerialPort("COM" + ComDrew.Value);
                    DewpointCom.DataReceived += DewpointCom_Received;
                    DewpointCom.Open();
                    DrewOn = false;
                }
            }
            catch
            {
                Add_Text(1, "Error Dew point COM" + ComDrew.Value);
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
            if (SQMLE.Checked || SQMLU.Checked) SQMV = true;
        }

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
                bool c1 = cam == 1;
                if (!c1 && FIM != 0) throw new NotSupportedException();
                double fin = (double)(phase == 1 ? (c1 ? CCDTF.Value : CCDTF2.Value) : (c1 ? CCDTA.Value : CCDTA2.Value));
                double pas = Math.Abs((double)(c1 ? CCDTI.Value : CCDTI2.Value));
                bool hold = (c1 ? LimitCCD1.Checked : LimitCCD2.Checked) && Cooler_Power(c1) > (double)(c1 ? VLimitCCD1.Value : VLimitCCD2.Value);
                double consigne;
                if (FIM == 0) consigne = c1 ? MaxCam.TemperatureSetpoint : MaxCam.GuiderTemperatureSetpoint;
                else if (FIM == 1) consigne = CCDS.TemperatureSetPoint;
                else consigne = CCDSTheskyX.TemperatureSetPoint;
                if (phase == 1 && !Cooler_On(c1))
                {
                    consigne = FIM == 0 ? (c1 ? MaxCam.Temperature : MaxCam.GuiderTemperature) : (FIM == 1 ? CCDS.Temperature : CCDSTheskyX.Temperature);
                    Set_Cooler(c1, true, consigne);
                }
                if (phase == 1 && !hold) consigne = Math.Max(fin, consigne - pas);
                if (phase == 2) consigne = Math.Min(fin, consigne + pas);
                Set_Cooler(c1, true, consigne);
                Add_Text(0, "CCD" + cam + " set point : " + String.Format("{0:0.0}", consigne));
                if (consigne == fin)
                {
                    if (phase == 2) Set_Cooler(c1, false, consigne);
                    Add_Text(2, phase == 1 ? "CCD" + cam + " cold" : "CCD" + cam + " warm up done");
                    return 0;
                }
                if (c1) TimerTemp = (int)CCDMM.Value * 60;
                else TimerTemp2 = (int)CCDMM2.Value * 60;
                return phase;
            }
            catch
            {
                Add_Text(1, "Error CCD" + cam + " temperature");
            }
            return 0;
        }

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
                New_Target(Target, de, ra);
            }
            catch
            {
                Add_Text(1, "No object selected in the Sky Map");
            }
        }

        // Ordre 7 : cherche la cible par son nom dans la carte du ciel
        private void Find_Target()
        {
            string name = NameFile1.Text;
            try
            {
                if (FSM == 0)
                {
                    sky6RASCOMTheSky sky = new sky6RASCOMTheSky();
                    sky.Connect();
                    sky.GetObjectRaDec(name);
                    New_Target(1, sky.dObjectDec, sky.dObjectRa);
                }
                else if (FSM == 1)
                {
                    TheSky6Library.TheSkyRASCOMTheSky sky = new TheSky6Library.TheSkyRASCOMTheSky();
                    sky.Connect();
                    sky.GetObjectRaDec(name);
                    New_Target(1, sky.dObjectDec, sky.dObjectRa);
                }
                else
                    Add_Text(1, "Sky Map not connected");
            }
            catch
            {
                Add_Text(0, name + " not found");
            }
        }

        // Ordre 8 : goto de la cible Target
        private void Goto_Slot()
        {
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
                New_Target(1, RE_D, RE_R);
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
                Connect_SkyMAp(true);
                double ra = 0, de = 0;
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
                New_Target(Target, de, ra);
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
            Stop_Guider(true, false);
            TestFlip = false;
            Alarme(3);
            bool move = false;
            if (MCH[kt])
            {
                RAF = MRA[kt];
                DECF = MDEC[kt];
                move = true;
            }
            else if (SelectStarForMap.Checked)
            {
                MagFoc = (int)VMagF[s, kt];
                move = Find_Map_Start(1, VRA[kt], VDEC[kt]);
            }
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
            MemTempC = FOCM_Temperature();
            AskMap = false;
            MemFocP = FOCM_Position().ToString();
            CFHM = String.Format("{0:0.00}", FOCC_HalfFluxDiameter());
            CFocTemp = String.Format("{0:0.00}", MemTempC);
            MemFile = move ? old_start : VName[kt];
            Add_Text(2, "Focus done, position " + MemFocP);
            Add_Map_File(0);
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
            Stop_Guider(true, false);
            GT = (double)VGuideT[1, ATarget];
            if (Calibre_Guider(true)) return;
            try
            {
                Calcul_Vector(false);
                Convert_RD_AZ(VRA[ATarget], VDEC[ATarget]);
                int T = RE_Az < 180 ? 0 : 1;
                Vecteur V = SaveV[T];
                V.MinAz = T * 180;
                V.MaxAz = T * 180 + 180;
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
                if (!Can_Cal_Vector) SaveV[1 - T] = V;
                SaveV[1 - T].MinAz = (1 - T) * 180;
                SaveV[1 - T].MaxAz = (1 - T) * 180 + 180;
                string noucall = Calib_Each_Target.Checked ? "CALIBRATION" + ATarget + ".bin" : "CALIBRATION.bin";
                StructFile monfichier = new StructFile(noucall, typeof(Vecteur));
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
                if (!Find_Map_Start(2, VRA[ATarget], VDEC[ATarget])) return;
                GotoRADEC(RAF, DECF, 1);
                if (PIP != 0) Make_Astrometry(RAF, DECF, false, false);
                double expo = CDouble(ExpTP.Text);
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
    }
}
