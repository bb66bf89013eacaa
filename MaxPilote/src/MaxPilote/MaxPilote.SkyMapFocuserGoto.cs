/*
 * Mount, dome and focuser plumbing for the MaxPilote form, plus the series-selection logic of the
 * imaging sequence. FSM picks the sky-map back end: 0 uses TheSkyX, 1 uses TheSky6, and 2 uses a
 * local client connection. When a name is set, an ASCOM telescope is connected as well; it takes
 * precedence for slews and supplies the site coordinates that the ASCOM transform branches use.
 * Coordinate conversions leave their results in the shared fields RE_R, RE_D, RE_Az and RE_Al, so
 * callers read those fields right after a true return. FocusMax is driven late-bound through
 * reflection, and FOCC_Connect must create FOCC_O and FOCM_O before any other FOCC_ or FOCM_
 * helper is used.
 */
namespace MaxPilote {
	using System;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;
	using theskyxLib;
	using TheSky6Library;
	using ASCOM;
	using ASCOM.Utilities;
	using ASCOM.DeviceInterface;
	using ASCOM.DriverAccess;
	using ASCOM.Astrometry;
	using ASCOM.Astrometry.Transform;

	public partial class MaxPilote : MaxPiloteDll.MyFromPage {

		/// <summary>
		/// The whole body is skipped while Telescope_Ok is true. With modeO false, only the sky-map
		/// link is made; the telescope itself (TheSky scope or ASCOM) is connected only when modeO
		/// is true. Every failure path clears FSession.
		/// </summary>
		private void Connect_SkyMAp(bool modeO) {

			if (!Telescope_Ok) {
				try {
					// tt records that TheSky reported the scope as not tracking; the ASCOM block
					// below parks the mount in that case.
					bool tt = false;
					if (FSM == 0) {					// TheSkyX
						if (TELTheskyX == null) {
							TELTheskyX = new sky6RASCOMTele();
							if (TELTheskyX == null) {
								Add_Text(1, "Error : Can not connect to TheSkyX");
								FSession = false;
							} else {
								Add_Text(0, "Connected to TheSkyX");

								// On regarde si il faut changer les horaires de session
								try {
									// When Auto_Start_Session is checked, the session time boxes
									// are overwritten with twilight times read from TheSkyX;
									// errors here are swallowed so the connection still stands.
									if (Auto_Start_Session.Checked) {
										sky6RASCOMTheSky TS = new sky6RASCOMTheSky();
										TS.Connect();
										// Looks up the Sun first, so that the object-information
										// properties read next refer to it.
										TS.GetObjectRaDec("Sun");
										TS.Disconnect();
										TS = null;
										sky6ObjectInformation ON = new sky6ObjectInformation();
										ON.Property(Sk6ObjectInformationProperty.sk6ObjInfoProp_TWIL_ASTRON_START);
										// Splits decimal hours into hours and minutes. For
										// example, 5.75 gives hh 5, and 0.75 times 60 gives mm 45,
										// so the boxes show 05 and 45; the % 100 leaves any minute
										// value below 100 unchanged.
										double dd = (double)ON.ObjInfoPropOut;
										int hh = (int)dd;
										dd = dd - (double)hh;
										dd *= 60;
										int mm = (int)(dd % 100);

										// The start of astronomical twilight becomes the session
										// stop time.
										HHStop.Text = hh.ToString("D2");
										MMStop.Text = mm.ToString("D2");
										Add_Text(0, "Twillight Astronomy begin on Stop Session Time : " + hh.ToString("D2") + "H" + mm.ToString("D2"));

										ON.Property(Sk6ObjectInformationProperty.sk6ObjInfoProp_TWIL_ASTRON_END);
										dd = (double)ON.ObjInfoPropOut;
										hh = (int)dd;
										dd = dd - (double)hh;
										dd *= 60;
										mm = (int)(dd % 100);

										// The end of astronomical twilight becomes the session
										// start time; the start of civil twilight, below, fills
										// the flat-session time boxes.
										SSHH.Text = hh.ToString("D2");
										SSMM.Text = mm.ToString("D2");
										Add_Text(0, "Twillight Astronomy end on Start Session Time : " + hh.ToString("D2") + "H" + mm.ToString("D2"));

										ON.Property(Sk6ObjectInformationProperty.sk6ObjInfoProp_TWIL_CIVIL_START);
										dd = (double)ON.ObjInfoPropOut;
										hh = (int)dd;
										dd = dd - (double)hh;
										dd *= 60;
										mm = (int)(dd % 100);

										SSHH4.Text = hh.ToString("D2");
										SSMM4.Text = mm.ToString("D2");
										Add_Text(0, "Twillight Civil start on Flat Session Time : " + hh.ToString("D2") + "H" + mm.ToString("D2"));
									}
								} catch { }
							}
						}
						if (TELTheskyX != null) {
							if (modeO) {
								try {
									Add_Text(0, "Connected to telescope in TheSkyX");
									//  Connexion au scope
									if (TELTheskyX.IsConnected == 0) {
										TELTheskyX.Connect();
									}
									if (TELTheskyX.IsTracking == 0) {
										tt = true;
									}
									try {
										if (TrackD.Checked) {
											Sky = new sky6Raven();
										}
									} catch { }

									// Setting Telescope_Ok here stops later calls from connecting
									// again.
									Telescope_Ok = true;
									CSkyMap.BackColor = System.Drawing.Color.LightGreen;
									CSkyMap.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_v.png"));
								} catch {
									// On failure the TheSkyX object is dropped, so the next call
									// creates it again.
									TELTheskyX = null;
									Add_Text(1, "Error : connect to TheSkyX but not to the scope");
									FSession = false;
								}
							}
						}
					}
					if (FSM == 1) {					// Theksy6
						if (TELThesky6 == null) {
							TELThesky6 = new TheSkyRASCOMTele();
							if (TELThesky6 != null) {
								Add_Text(0, "Connected to TheSky");
							} else {
								Add_Text(1, "Error : Can not connect to TheSky");
								FSession = false;
							}
						}
						if (TELThesky6 != null) {
							if (modeO) {
								try {
									//  Connexion au scope
									if (TELThesky6.IsConnected == 0) {
										TELThesky6.Connect();
									}
									Add_Text(0, "Connected to telescope in TheSky");
									if (TELThesky6.IsTracking == 0) {
										tt = true;
									}
									try {
										if (TrackD.Checked) {
											Sky6 = new Raven();
										}
									} catch { }

									Telescope_Ok = true;
									CSkyMap.BackColor = System.Drawing.Color.LightGreen;
									CSkyMap.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_v.png"));
								} catch {
									TELThesky6 = null;
									Add_Text(1, "Error : connect to TheSky but not to the scope");
									FSession = false;
								}
							}
						}
					}
					if (FSM == 2) {					// CARTE 
						if (!Sky_Map.Actif) {
							// Connects as a client to the local host; the 200 ms wait gives Actif
							// time to change before it is tested.
							Sky_Map.Client_Connect("127.0.0.1", 3292);
							System.Threading.Thread.Sleep(200);
							if (Sky_Map.Actif) {
								CSkyMap.BackColor = System.Drawing.Color.LightGreen;
								CSkyMap.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_v.png"));
								Add_Text(0, "Connected to Carte du Ciel");
							} else {
								Add_Text(1, "Not Connected to Carte du Ciel");
								FSession = false;
							}
						}
					}
					// The ASCOM telescope is tried for any FSM value, provided AscomName is
					// non-empty, no ASCOM object exists yet and modeO is true.
					if (AscomName != null)
						if (AscomName.Length > 0)
							if (TELAscom == null) {
								if (modeO) {
									try {
										if (TELAscom == null) {
											TELAscom = new Telescope(AscomName);
											TELAscom.Connected = true;
											Add_Text(0, "Connected to ASCOM Telescope");
											CSkyMap.BackColor = System.Drawing.Color.LightGreen;
											CSkyMap.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_v.png"));
											// The site latitude, longitude and elevation are taken
											// from the mount for the ASCOM Transform branches of
											// the Convert_ methods.
											SiteLatitude = TELAscom.SiteLatitude;
											SiteLongitude = TELAscom.SiteLongitude;
											SiteElevation = TELAscom.SiteElevation;
											if (tt) {
												TELAscom.Park();    // On parke le scope s'il ne track pas
											}
											Telescope_Ok = true;
										}
									} catch {
										Add_Text(0, "ASCOM Connect Fail!");
										Telescope_Ok = false;
										FSession = false;
									}
								}
							}
				} catch {
					// The outer catch only logs and advises administrator mode; objects created
					// before the failure are kept.
					Add_Text(0, "SkyMap Connect Fail!");
					Add_Text(2, "Please execute Thesky(X) in administrater mode");
					FSession = false;
				}

			}
		}


		/// <summary>
		/// When FTarget is 1, the count comes from VDone for the current series and target, and
		/// writes are ignored; otherwise it is a plain stored value.
		/// </summary>
		public int Nbr_Serie {
			get {
				if (FTarget == 1) {
					return VDone[Serie, VTarget];
				} else {
					return VNbr_Serie;
				}
			}
			set {
				if (FTarget != 1) {
					VNbr_Serie = value;
				}
			}
		}
		/// <summary>
		/// Copies the row [Serie, VTarget] into the working fields that Select_Next_Serie and
		/// Test_SQM compare against; it must run again whenever Serie or VTarget changes.
		/// </summary>
		private void Lit_Serie() {
			// traite les variables des series
			IsCheck = VSerie[Serie, VTarget];
			ToDo = System.Convert.ToInt32(VNbr[Serie, VTarget]);
			Done = VDone[Serie, VTarget];

			MinSQM = (double)VMinSQM[Serie, VTarget];
			MinFWHM = (double)VMinFWHM[Serie, VTarget];
			MinHFD = (double)VMinHFD[Serie, VTarget];
			MaxHFD = (double)VMaxHFD[Serie, VTarget];
			MaxFWHM = (double)VMaxFWHM[Serie, VTarget];
			MaxRound = (int)VMaxRound[Serie, VTarget];
			MaxBackG = (int)VMaxBackG[Serie, VTarget];
		}

		/// <summary>
		/// Steps forward from the current series, looking for one that is checked, not yet
		/// complete, and within the limits for a measured value. A zero HFD, FWHM or SQM argument
		/// means that value is not tested, and a zero maximum means no upper limit.
		/// </summary>
		private bool Select_Next_Serie(double HFD, double FWHM, double SQM) {
			// selectionne une nouvelle série
			int f = Serie;
			Add_Text(0, "try to Change serie");
			// The loop stops on a match, on returning to the starting series, or after one step
			// when Loop is false.
			do {
				// Series numbers run from 1 to 10 and wrap, so starting from 9 the order is 10, 1,
				// 2 and so on back to 9.
				Serie++;
				if (Serie == 11) {
					Serie = 1;
				}
				Lit_Serie();
				if (IsCheck) {
					if (Done < ToDo) {
						// One passing measurement is enough: HFD 3.2 with MinHFD 2 and MaxHFD 0
						// selects the series, whatever the FWHM is.
						if (HFD != 0) {
							if ((HFD > MinHFD) && ((MaxHFD == 0) || (HFD < MaxHFD)))
								break;
						}
						if (FWHM != 0) {
							if ((FWHM > MinFWHM) && ((MaxFWHM == 0) || (FWHM < MaxFWHM)))
								break;
						}
						if (SQM != 0) {
							if (SQM > MinSQM)
								break;
						}
					}
				}
			} while (Loop && (Serie != f));

			// Any series other than the starting one counts as found, and only then are
			// Timer_Test_ADU and PhaseSec set and true returned; a return to the starting series
			// gives false.
			if (Serie != f) {
				Add_Text(3, "find better serie : " + Serie);
				Timer_Test_ADU = 2;
				PhaseSec = 6;
				return true;
			} else {
				Add_Text(0, "No better serie");
			}
			return false;
		}

		/// <summary>
		/// Runs only when SQMV is set. It compares the element at index 29 of Val_SQM with the
		/// current series' MinSQM, and skips the test for a reading of 0 or below or a MinSQM of 0.
		/// </summary>
		private void Test_SQM() {
			// test SQM
			if (SQMV) {
				Lit_Serie();
				if (Val_SQM[29] > 0 && MinSQM != 0) {
					if (Val_SQM[29] < MinSQM) {
						Add_Text(1, "SQM value not good :  " + Val_SQM[29] + " (mini " + MinSQM + ")");
						// Only the SQM value is passed, so the switch is decided on SQM alone; the
						// result of Select_Next_Serie is not used here.
						Select_Next_Serie(0, 0, Val_SQM[29]);
						return;
					} else
						Add_Text(0, "SQM value OK :  " + Val_SQM[29] + " (mini " + MinSQM + ")");
				}
			}
		}


		/// <summary>
		/// Appends one line per call to MAP.csv under SaveDirectory\MAP, creating the folder and
		/// writing the header row when the file is new.
		/// </summary>
		private void Add_Map_File(int flag) {
			// Ecrit le fichier map.txt
			try {
				byte[] tmp = new byte[200];
				FileStream Fs = null;
				System.Text.ASCIIEncoding ec = new System.Text.ASCIIEncoding();
				string pas = SaveDirectory.Text + "\\MAP";
				if (!Directory.Exists(pas)) {
					Directory.CreateDirectory(pas);     // celui ci n'exute que s'il n'existe pas   
				}

				string add = SaveDirectory.Text + "\\MAP\\MAP.csv";

				string ligne = null;
				if (File.Exists(add)) {
					// Append mode keeps earlier rows, so the header is written only into a newly
					// created file.
					Fs = File.Open(add, FileMode.Append);
				} else {
					Fs = File.Create(add);
					ligne = "File;Filter;Position;HFD;Temp;Date;Heure;FWHM;Aspect;Curvature\r\n";
					tmp = ec.GetBytes(ligne);
					Fs.Write(tmp, 0, ligne.Length);
				}
				string filtm;
				// The filter column holds "No Filter" when Pas_de_Filtre is set, otherwise the
				// entry at MemFiltre in Filtre.
				if (Pas_de_Filtre)
					filtm = "No Filter";
				else
					filtm = Filtre[MemFiltre];

				// Flag 1 adds RFWHM, RRound and RCurve to fill the FWHM, Aspect and Curvature
				// columns; any other flag leaves those columns off.
				if (flag == 1) {     // line double mais avec fwhm
					ligne = MemFile + ";" + filtm + ";" + MemFocP + ";" + CFHM + ";" + CFocTemp + ";" + localDate.Month.ToString("D2") + "-" + localDate.Day.ToString("D2") + ";" + localDate.Hour.ToString("D2") + "H" + localDate.Minute.ToString("D2") + ";" + RFWHM + ";" + RRound + ";" + RCurve + "\r\n";
				} else {
					ligne = MemFile + ";" + filtm + ";" + MemFocP + ";" + CFHM + ";" + CFocTemp + ";" + localDate.Month.ToString("D2") + "-" + localDate.Day.ToString("D2") + ";" + localDate.Hour.ToString("D2") + "H" + localDate.Minute.ToString("D2") + "\r\n";
				}
				// Fields are separated by semicolons, so commas from a decimal-comma locale become
				// dots, for example 2,35 becomes 2.35.
				ligne = ligne.Replace(",", ".");
				tmp = ec.GetBytes(ligne);
				Fs.Write(tmp, 0, ligne.Length);
				Fs.Close();
				Fs = null;
			} catch { }
		}

		/// <summary>
		/// Precesses J2000 coordinates to the current epoch into RE_R and RE_D, which are zeroed
		/// first so a false return leaves zeros. FSM 0 uses the TheSkyX utilities, FSM 1 uses
		/// TheSky6, and any other value uses the ASCOM Transform with the site coordinates and
		/// reads its topocentric output.
		/// </summary>
		private bool Convert_J2000_RD(double RA_6, double DEC_6) {
			//Convert coordonnée from 2000 to Jnow
			bool DoOut = false;
			RE_R = 0; RE_D = 0;
			try {
				if (FSM == 0) {
					sky6Utils utils = new sky6Utils();
					Timer_WD = 0;
					utils.Precess2000ToNow(RA_6, DEC_6);
					RE_R = utils.dOut0;
					RE_D = utils.dOut1;
					return true;
				} else if (FSM == 1) {
					Utils utils = new Utils();
					// TheSky6 returns the pair as an object array, and each element passes through
					// its string form into CDouble.
					object[] pp = (object[])utils.Precess2000ToNow(RA_6, DEC_6);
					RE_R = CDouble(pp[0].ToString());
					RE_D = CDouble(pp[1].ToString());
					return true;
				} else {
					// DoOut marks the ASCOM branch, so only a failure there logs the DLL message.
					DoOut = true;
					ASCOM.Astrometry.Transform.Transform pp2 = new ASCOM.Astrometry.Transform.Transform();
					pp2.SiteLatitude = SiteLatitude;
					pp2.SiteLongitude = SiteLongitude;
					pp2.SiteElevation = SiteElevation;
					pp2.SetJ2000(RA_6, DEC_6);
					pp2.Refresh();
					RE_R = pp2.RATopocentric;
					RE_D = pp2.DECTopocentric;
					return true;
				}
			} catch {
				if (DoOut)
					Add_Text(0, "Erreur ASCOM.Astrometry.dll, install DLL v6.0.0.0");
			}
			return false;
		}

		/// <summary>
		/// Converts RA/Dec to azimuth and altitude in RE_Az and RE_Al, zeroed first, with the same
		/// FSM branching; the ASCOM branch treats the input as topocentric.
		/// </summary>
		private bool Convert_RD_AZ(double Ra, double De) {
			bool DoOut = false;
			RE_Az = 0; RE_Al = 0;
			try {
				if (FSM == 0) {
					sky6Utils utils = new sky6Utils();
					utils.ConvertRADecToAzAlt(Ra, De);
					RE_Az = utils.dOut0;
					RE_Al = utils.dOut1;
				} else if (FSM == 1) {
					Utils utils = new Utils();
					object[] pp = (object[])utils.ConvertRADecToAzAlt(Ra, De);
					RE_Az = CDouble(pp[0].ToString());
					RE_Al = CDouble(pp[1].ToString());
				} else {
					DoOut = true;
					ASCOM.Astrometry.Transform.Transform pp = new ASCOM.Astrometry.Transform.Transform();
					pp.SiteLatitude = SiteLatitude;
					pp.SiteLongitude = SiteLongitude;
					pp.SiteElevation = SiteElevation;
					pp.SetTopocentric(Ra, De);
					pp.Refresh();
					RE_Az = pp.AzimuthTopocentric;
					RE_Al = pp.ElevationTopocentric;
				}
				return true;
			} catch {
				if (DoOut)
					Add_Text(0, "Erreur ASCOM.Astrometry.dll, install DLL v6.0.0.0");
			}
			return false;
		}

		/// <summary>
		/// The reverse conversion writes RE_R and RE_D without zeroing them first, and a failure in
		/// any branch logs the ASCOM DLL message.
		/// </summary>
		private bool Convert_AZ_RD(double Az, double El) {
			try {
				if (FSM == 0) {
					sky6Utils utils = new sky6Utils();
					utils.ConvertAzAltToRADec(Az, El);
					RE_R = utils.dOut0;
					RE_D = utils.dOut1;
				} else if (FSM == 1) {
					Utils utils = new Utils();
					object[] pp = (object[])utils.ConvertAzAltToRADec(Az, El);
					RE_R = CDouble(pp[0].ToString());
					RE_D = CDouble(pp[1].ToString());
				} else {
					ASCOM.Astrometry.Transform.Transform pp = new ASCOM.Astrometry.Transform.Transform();
					pp.SiteLatitude = SiteLatitude;
					pp.SiteLongitude = SiteLongitude;
					pp.SiteElevation = SiteElevation;
					pp.SetAzimuthElevation(Az, El);
					pp.Refresh();
					RE_R = pp.RATopocentric;
					RE_D = pp.DECTopocentric;
				}
				return true;
			} catch {
				Add_Text(0, "Erreur ASCOM.Astrometry.dll, install DLL v6.0.0.0");
			}
			return false;
		}
		/// <summary>
		/// Connects the ASCOM dome named AscomDomeN if none exists, pausing half a second after
		/// creating it and after connecting it; AbortSlew then stops any movement in progress. On
		/// failure DomeAscom is reset to null so the next call tries again.
		/// </summary>
		private void Connect_Dome() {
			try {
				if (DomeAscom == null) {
					DomeAscom = new Dome(AscomDomeN);
					System.Threading.Thread.Sleep(500);
					DomeAscom.Connected = true;
					System.Threading.Thread.Sleep(500);
					Timer_WD = 0;
					DomeAscom.AbortSlew();
					Add_Text(0, "Connected to Ascom Dome");
					CDome.BackColor = System.Drawing.Color.LightGreen;
					CDome.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_v.png"));
				}
			} catch {
				Add_Text(1, "Error Ascom Dome");
				DomeAscom = null;
			}
		}

		/// <summary>
		/// Creates the FocusMax FocusControl and Focuser objects from their types and keeps each
		/// Type with its instance for the reflection calls below. Reading Version both tests the
		/// link and is logged. The method is skipped whenever FOCC is already set.
		/// </summary>
		private void FOCC_Connect() {
			try {
				if (FOCC == null) {
					FOCC = typeof(FocusMax.FocusControl);
					FOCC_O = Activator.CreateInstance(FOCC);

					FOCM = typeof(FocusMax.Focuser);
					FOCM_O = Activator.CreateInstance(FOCM);

					string Ver = (string)FOCC.InvokeMember("Version", BindingFlags.GetProperty, null, FOCC_O, null);

					Add_Text(0, "Connected to FocusMax " + Ver);
					Timer_WD = 0;
					Timer_AWD = 2;
					CFocusMax.BackColor = System.Drawing.Color.LightGreen;
					CFocusMax.Image = new System.Drawing.Bitmap(myAssembly.GetManifestResourceStream("MaxPilote.Png.con_v.png"));
				}
			} catch {
				FSession = false;
				Add_Text(0, "Error FocusMax");
				Add_Text(0, "Please execute FocusMax in administrater mode");
			}
		}
		/// <summary>
		/// Runs a FocusMax focus and returns its result, with FMap true for the duration; there is
		/// no try block, so exceptions reach the caller.
		/// </summary>
		private bool FOCC_Focus() {
			bool test = true;
			FMap = true;
			test = (bool)FOCC.InvokeMember("Focus", BindingFlags.InvokeMethod, null, FOCC_O, new Object[] { });
			FMap = false;
			return test;
		}
		/// <summary>
		/// This setter and the next swallow errors, so a failed set changes nothing and logs
		/// nothing.
		/// </summary>
		private void FOCC_Exposure(double MT) {
			try {
				FOCC.InvokeMember("Exposure", BindingFlags.SetProperty, null, FOCC_O, new Object[] { MT });
			} catch { }
		}
		private void FOCC_FocusRoutineMaxHFD(float HF) {
			try {
				FOCC.InvokeMember("FocusRoutineMaxHFD", BindingFlags.SetProperty, null, FOCC_O, new Object[] { HF });
			} catch { }
		}
		/// <summary>
		/// Returns the focuser position, or 0 if the call fails, which cannot be told apart from a
		/// real position of 0.
		/// </summary>
		private int FOCM_Position() {
			try {
				int j = (int)FOCM.InvokeMember("Position", BindingFlags.GetProperty, null, FOCM_O, null);
				return j;
			} catch { }
			return 0;
		}
		private void FOCC_Move(long po) {
			try {
				FOCC.InvokeMember("Move", BindingFlags.InvokeMethod, null, FOCC_O, new Object[] { po });
			} catch { }
		}
		/// <summary>
		/// HalfFluxDiameter is tried first as a property and then as a method; 0 means both
		/// attempts failed.
		/// </summary>
		private float FOCC_HalfFluxDiameter() {
			try {
				float jj = (float)FOCC.InvokeMember("HalfFluxDiameter", BindingFlags.GetProperty, null, FOCC_O, null);
				return jj;
			} catch {
				try {
					float jj = (float)FOCC.InvokeMember("HalfFluxDiameter", BindingFlags.InvokeMethod, null, FOCC_O, null);
					return jj;
				} catch { }
			}
			return 0;
		}
		/// <summary>
		/// Reads Temperature through the FocusControl instance FOCC_O and returns 0 on failure.
		/// </summary>
		private float FOCM_Temperature() {
			try {
				float jj = (float)FOCC.InvokeMember("Temperature", BindingFlags.GetProperty, null, FOCC_O, null);
				return jj;
			} catch { }
			return 0;
		}
		/// <summary>
		/// Folder picker rooted at My Computer, without a new-folder button; returns null on
		/// cancel.
		/// </summary>
		private string Choose_Dir() {
			FolderBrowserDialog fd = new FolderBrowserDialog();
			fd.RootFolder = Environment.SpecialFolder.MyComputer;
			fd.ShowNewFolderButton = false;
			DialogResult res = fd.ShowDialog();

			if (res == DialogResult.OK)
				return fd.SelectedPath;
			else
				return null;
		}
		/// <summary>
		/// With an ASCOM mount, the azimuth/altitude target is converted to RA/Dec and sent through
		/// GotoRADEC; otherwise TheSkyX or TheSky6 slews to it directly. Any exception falls back
		/// to the RA/Dec path, and exceptions raised there are not caught.
		/// </summary>
		private void GotoALAZ(double RAA, double DECA) {
			Connect_SkyMAp(true);
			Add_Text(0, "Slew to Target az:" + HMS(RAA) + " alt:" + DMS(DECA));
			try {
				if (TELAscom != null) {
					Timer_WD = 0;
					Convert_AZ_RD(RAA, DECA);
					GotoRADEC(RE_R, RE_D, 1);
				} else {
					if (FSM == 0) {
						if (TELTheskyX != null) {
							Timer_WD = 0;
							TELTheskyX.SlewToAzAlt(RAA, DECA, null);
						} else
							Add_Text(0, "Sky Map not connected");
					} else if (FSM == 1) {
						if (TELThesky6 != null) {
							Timer_WD = 0;
							TELThesky6.SlewToAzAlt(RAA, DECA, null);
						} else
							Add_Text(0, "Sky Map not connected");
					}
				}
			} catch {
				Add_Text(0, "Erreur Goto ALT AZ try with RA DEC");
				Convert_AZ_RD(RAA, DECA);
				GotoRADEC(RE_R, RE_D, 1);
			}
		}
		/// <summary>
		/// Connects if needed and logs a message chosen by flag: 1 gives coordinates, 2 the focus
		/// target and 3 the flat target, while any other value logs nothing. It then slews with the
		/// ASCOM mount if present, otherwise with the TheSky mount that FSM selects.
		/// </summary>
		private void GotoRADEC(double RAA, double DECA, int flag) {
			Connect_SkyMAp(true);
			string st = "";
			if (TELAscom != null) {
				st = "(ascom)";
			}
			if (flag == 1) {
				Add_Text(0, "Goto " + st + " ra:" + HMS(RAA) + " dec:" + DMS(DECA));
			}
			if (flag == 2) {
				Add_Text(0, "Goto " + st + " Focus's Target"); ;
			}
			if (flag == 3) {
				Add_Text(0, "Slew " + st + " to Flat Target az:" + HMS(RAA) + " dec:" + DMS(DECA));
			}
			// goto
			if (TELAscom != null) {
				// The slew is issued twice with a one-second pause between, and Timer_WD is set to
				// 150 before the second call.
				TELAscom.SlewToCoordinates(RAA, DECA);
				System.Threading.Thread.Sleep(1000);
				Timer_WD = 150;
				TELAscom.SlewToCoordinates(RAA, DECA);
			} else {
				if (FSM == 0) {
					if (TELTheskyX != null) {
						TELTheskyX.SlewToRaDec(RAA, DECA, null);
						System.Threading.Thread.Sleep(1000);
						Timer_WD = 150;
						TELTheskyX.SlewToRaDec(RAA, DECA, null);
					}
				}
				if (FSM == 1) {
					if (TELThesky6 != null) {
						TELThesky6.SlewToRaDec(RAA, DECA, null);
						System.Threading.Thread.Sleep(1000);
						Timer_WD = 150;
						TELThesky6.SlewToRaDec(RAA, DECA, null);
					}
				}
			}
			// Timer_WD is cleared before and after Pause_Mount; this method catches no exceptions,
			// so a slew error reaches the caller.
			Timer_WD = 0;
			Pause_Mount();
			Timer_WD = 0;
		}

	}
}
