using System;
using System.Threading;
using System.IO;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.Remoting.Messaging;
using System.Diagnostics;
using ASCOM.Astrometry;

//----------------------------------------------------------------------------
// Class MaxPilote (must inherit from MyFromPage)
// This class contains all the instructions for MaxPilote
//-----------------------------------------------------------------------------
namespace MaxPilote
{
  public partial class MaxPilote : MaxPiloteDll.MyFromPage
  {
  	public void LoadA()
  	{
  		TMaxPilote.SelectedIndex=1;
  		try
  		{
  			New_Version();
  		}
  		catch{}
		
  	localDate = DateTime.Now;

		TST.Checked = true;// by default LX200 port
		TAT.Checked =  true;// by default AT

		int k;
		try 
		{
			for(k=0;k<30;k++)
			{
				Val_SQM[k]=-1;
				Time_SQM[k]="";
			}
		} 
		catch{}

		// *********************************************************** 
		// Verify INI file for MAXPILOTE
		// ***********************************************************
		// Obtain access to the file
		try
		{
		MaxPiloteDll.IniParser parser = new MaxPiloteDll.IniParser(IniFile);
			if(parser!=null)
			{
				// Use try and catch to verify ini file
				try
				{//save_direction
					SaveDirectory.Text=parser_GetSetting(parser, "MAXPILOTE", "save_directory");

					Rubbish_Dir.Text=parser_GetSetting(parser, "MAXPILOTE", "RUBBISH_directory");

					// Add mono
					try
					{
						int NP=0;
						for(int j=0;j<100;j++)
						{
							string T1=MinTxt(parser_GetSetting(parser,"MAXPILOTE","FILTRE" + (j+1)));
							if((T1.Length==0)||(T1.CompareTo(" ")==0)||(NP==100)) 
							{
								break;
							}
							NP++;
						}
						if(NP==0)Filtre=new string[]{"No Filter"};
						else
						{
							Filtre=new string[NP];
							for(int j=0;j<NP;j++)
							{
								Filtre[j]=MinTxt(parser_GetSetting(parser,"MAXPILOTE","FILTRE" + (j+1)));
							}
						}
						Update_Filtre(FilterG,2);

						// for cap and Co
						Update_Filtre(FilterP,1);// CAP FW
						Update_Filtre(Filter1,1);// CCD1

						Update_Filtre(Filter2,1);// CCD2
						Update_Filtre(Filter3,1);// CCD3

						Update_Filtre(Filter4,1);// CCD4	
						Update_Filtre(Filter5,1);// CCD5
						Update_Filtre(Filter6,1);// CCD6

						Update_Filtre(Filter7,1);// CCD7
						Update_Filtre(Filter8,1);// CCD8

						Update_Filtre(Filter9,1);// CCD9
						Update_Filtre(Filter10,1);// CCD10

						// for Build 26
						Update_Filtre(Filter1_5,1);// CCD11
						Update_Filtre(Filter2_5,1);// CCD12

						Update_Filtre(Filter3_5,1);// CCD13
						Update_Filtre(Filter4_5,1);// CCD14
						Update_Filtre(Filter5_5,1);// CCD15
						Update_Filtre(Filter6_5,1);// CCD16
						Update_Filtre(Filter7_5,1);// CCD17

					}
					catch{}

							// for cap and Co
					for(int j=1;j<=4;j++)
					{
						string Z=j + "X" + j;

						Bin1.Items.Add(Z);
						Bin2.Items.Add(Z);
						Bin3.Items.Add(Z);
						Bin4.Items.Add(Z);
						Bin5.Items.Add(Z);
						Bin6.Items.Add(Z);
						Bin7.Items.Add(Z);
						Bin8.Items.Add(Z);
						Bin9.Items.Add(Z);
						Bin10.Items.Add(Z);

						// for build >=26
						Bin1_4.Items.Add(Z);
						Bin2_4.Items.Add(Z);
						Bin3_4.Items.Add(Z);
						Bin4_4.Items.Add(Z);
						Bin5_4.Items.Add(Z);
						Bin6_4.Items.Add(Z);
						Bin7_4.Items.Add(Z);
						
						Bin1_5.Items.Add(Z);
						Bin2_5.Items.Add(Z);
						Bin3_5.Items.Add(Z);
						Bin4_5.Items.Add(Z);
						Bin5_5.Items.Add(Z);
						Bin6_5.Items.Add(Z);
						Bin7_5.Items.Add(Z);

						BinPin.Items.Add(Z);
						
						BING.Items.Add(Z);

					}
					
					Crop.Items.Add("100%");
					Crop.Items.Add("50%");
					Crop.Items.Add("25%");


					// For build >=26
					string T2=null;
					for(int j=1;j<=2;j++)
					{
						if(j==1){T2="Bias";}
						if(j==2){T2="Dark";}
						

					Type1_4.Items.Add(T2);
					Type2_4.Items.Add(T2);
					Type3_4.Items.Add(T2);
					Type4_4.Items.Add(T2);
					Type5_4.Items.Add(T2);
					Type6_4.Items.Add(T2);
					Type7_4.Items.Add(T2);
					}					



				}
				catch{}// End of Verify INI file for MAXPILOTE

			// ***********************************************************
			// Obtain access to the file for the 20 objects
				// ***********************************************************
				BinaryReader reader = null;
				try
				{
					reader = new BinaryReader
					(File.Open(IniFile2,FileMode.Open));

					// Fill table used for 20 objects
					for(int j=1;j<=20;j++)
					{
						VName[j]=reader.ReadString();
						VTT[j]=reader.ReadString();
						VMag[j]=reader.ReadString();
						VAngle[j]=reader.ReadString();
						VDEC[j]=reader.ReadDouble();
						VRA[j]=reader.ReadDouble();
						MCH[j]=reader.ReadBoolean();
						MDEC[j]=reader.ReadDouble();
						MRA[j]=reader.ReadDouble();
						CTST[j]=reader.ReadBoolean();
						MTST_HH[j]=reader.ReadInt32();
						MTST_MM[j]=reader.ReadInt32();

						try
						{
							
							for(int Cam=1;Cam<=10;Cam++)
							{
						VFilter[Cam,j]=reader.ReadInt32();
						VBin[Cam,j]=reader.ReadInt32();
						VNbr[Cam,j]=reader.ReadInt32();
						VSerie[Cam,j]=reader.ReadBoolean();
						VSufix[Cam,j]=reader.ReadString();
						VMapT[Cam,j]=reader.ReadInt32();
						
						VMapT[Cam,j]=VMapT[Cam,j]/10;

						VMapE[Cam,j]=reader.ReadInt32();
						VExpT[Cam,j]=reader.ReadInt32();

						VExpT[Cam,j]=VExpT[Cam,j]/100;

						VGuideT[Cam,j]=reader.ReadInt32();

						VGuideT[Cam,j]=VGuideT[Cam,j]/10;

						VBeginM[Cam,j]=reader.ReadBoolean();

				
						VMagF[Cam,j]=reader.ReadInt32();

							}
						}
						catch{}
					}
					// End of fill table used for 20 objects

				// Build 26
				try
				{
					Filter1_5.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Filter2_5.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Filter3_5.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Filter4_5.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Filter5_5.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}

				// Build 26
				try
				{
					Bin1_4.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Bin2_4.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Bin3_4.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Bin4_4.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Bin5_4.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Bin6_4.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Bin7_4.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Bin1_5.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Bin2_5.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Bin3_5.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Bin4_5.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					Bin5_5.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					BinPin.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}
				try
				{
					BING.SelectedIndex=reader.ReadInt32()-1;
				}
				catch{}

				// Build 26
				try
				{
					Type1_4.SelectedIndex=reader.ReadInt32();
				}
				catch{}
				try
				{
					Type2_4.SelectedIndex=reader.ReadInt32();
				}
				catch{}
				try
				{
					Type3_4.SelectedIndex=reader.ReadInt32();
				}
				catch{}
				try
				{
					Type4_4.SelectedIndex=reader.ReadInt32();
				}
				catch{}
				try
				{
					Type5_4.SelectedIndex=reader.ReadInt32();
				}
				catch{}
				try
				{
					Type6_4.SelectedIndex=reader.ReadInt32();
				}
				catch{}
				try
				{
					Type7_4.SelectedIndex=reader.ReadInt32();
				}
				catch{}

					Serie1_4.Checked=reader.ReadBoolean();

					Serie2_4.Checked=reader.ReadBoolean();

					Serie3_4.Checked=reader.ReadBoolean();

					Serie4_4.Checked=reader.ReadBoolean();

					Serie5_4.Checked=reader.ReadBoolean();

					Serie6_4.Checked=reader.ReadBoolean();

					Serie7_4.Checked=reader.ReadBoolean();

					Serie1_5.Checked=reader.ReadBoolean();

					Serie2_5.Checked=reader.ReadBoolean();

					Serie3_5.Checked=reader.ReadBoolean();

					Serie4_5.Checked=reader.ReadBoolean();

					Serie5_5.Checked=reader.ReadBoolean();

					Nbr1_4.Value=reader.ReadInt32();
					Nbr2_4.Value=reader.ReadInt32();
					Nbr3_4.Value=reader.ReadInt32();
					Nbr4_4.Value=reader.ReadInt32();
					Nbr5_4.Value=reader.ReadInt32();
					Nbr6_4.Value=reader.ReadInt32();
					Nbr7_4.Value=reader.ReadInt32();

					Nbr1_5.Value=reader.ReadInt32();
					Nbr2_5.Value=reader.ReadInt32();
					Nbr3_5.Value=reader.ReadInt32();
					Nbr4_5.Value=reader.ReadInt32();
					Nbr5_5.Value=reader.ReadInt32();


					ExpT1_4.Value=reader.ReadInt32()/1000m;
					ExpT2_4.Value=reader.ReadInt32()/1000m;
					ExpT3_4.Value=reader.ReadInt32()/1000m;
					ExpT4_4.Value=reader.ReadInt32()/1000m;
					ExpT5_4.Value=reader.ReadInt32()/1000m;
					ExpT6_4.Value=reader.ReadInt32()/1000m;
					ExpT7_4.Value=reader.ReadInt32()/1000m;


					ExpT1_5.Value=reader.ReadInt32()/1000m;
					ExpT2_5.Value=reader.ReadInt32()/1000m;
					ExpT3_5.Value=reader.ReadInt32()/1000m;
					ExpT4_5.Value=reader.ReadInt32()/1000m;
					ExpT5_5.Value=reader.ReadInt32()/1000m;



					Offset_Camera2=reader.ReadInt32();
					Offset_Filtre[0]=reader.ReadInt32();
					Offset_Filtre[1]=reader.ReadInt32();
					Offset_Filtre[2]=reader.ReadInt32();
					Offset_Filtre[3]=reader.ReadInt32();
					Offset_Filtre[4]=reader.ReadInt32();
					Offset_Filtre[5]=reader.ReadInt32();
					Offset_Filtre[6]=reader.ReadInt32();
					Offset_Filtre[7]=reader.ReadInt32();
					Offset_Filtre[8]=reader.ReadInt32();
					Offset_Filtre[9]=reader.ReadInt32();


					try
					{
						for(int j=1;j<=20;j++)
						{
							DT[j]=reader.ReadBoolean();
						}

						for(int j=1;j<=20;j++)
						{
							CTAT[j]=reader.ReadBoolean();
							MTAT_HH[j]=reader.ReadInt32();
							MTAT_MM[j]=reader.ReadInt32();
						}

						ExpT1_5Max.Value=reader.ReadInt32()/1000m;
						ExpT2_5Max.Value=reader.ReadInt32()/1000m;
						ExpT3_5Max.Value=reader.ReadInt32()/1000m;
						ExpT4_5Max.Value=reader.ReadInt32()/1000m;
						ExpT5_5Max.Value=reader.ReadInt32()/1000m;
					}
					catch{}

					

					try
					{
				

				for(int j=1;j<=20;j++)
				{
					for(int k2=1;k2<=10;k2++)
					{
						
						
						VMinFWHM[k2,j]=reader.ReadInt32();

						VMinFWHM[k2,j]=VMinFWHM[k2,j]/10;
						
						VMaxHFD[k2,j]=reader.ReadInt32();

						VMaxHFD[k2,j]=VMaxHFD[k2,j]/10;

						VMinSQM[k2,j]=reader.ReadInt32();

						VMinSQM[k2,j]=VMinSQM[k2,j]/10;

						VMaxFWHM[k2,j]=reader.ReadInt32();

						VMaxFWHM[k2,j]=VMaxFWHM[k2,j]/10;

						VMaxRound[k2,j]=reader.ReadInt32();

						VMaxBackG[k2,j]=reader.ReadInt32();
						
						
					}					

				}//j

				for(int j=1;j<=20;j++)
				{
					for(int k2=1;k2<=10;k2++)
					{
						VMinHFD[k2,j]=reader.ReadInt32();

						VMinHFD[k2,j]=VMinHFD[k2,j]/10;
						
					}
				}

					}
					catch{}
					// build 28.4

					Serie6_5.Checked=reader.ReadBoolean();
					Serie7_5.Checked=reader.ReadBoolean();

					Filter6_5.SelectedIndex=reader.ReadInt32()-1;
					Filter7_5.SelectedIndex=reader.ReadInt32()-1;

					ExpT6_5.Value=reader.ReadInt32()/1000m;
					ExpT7_5.Value=reader.ReadInt32()/1000m;


					Nbr6_5.Value=reader.ReadInt32();
					Nbr7_5.Value=reader.ReadInt32();

					ExpT6_5.Value=reader.ReadInt32()/1000m;
					ExpT7_5.Value=reader.ReadInt32()/1000m;

					ExpT6_5Max.Value=reader.ReadInt32()/1000m;
					ExpT7_5Max.Value=reader.ReadInt32()/1000m;

					Bin6_5.SelectedIndex=reader.ReadInt32()-1;
					Bin7_5.SelectedIndex=reader.ReadInt32()-1;

					for(int j=1;j<=20;j++)
					{
							SN[j]=reader.ReadString();
					}

					// Close file
					reader.Close();
				}
				catch
				{
					if(reader!=null) reader.Close();
					Init_Parsefile=true;
				}
				// End to fill table used for 20 objects

				Ecr_Cible(1);

				// Filter for guiding
				try
				{
					FilterG.SelectedIndex=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","SFILG"))-1;
				}
				catch{}

				// Filter for planetary
				try
				{
					FilterP.SelectedIndex=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","SFILP"))-1;
				}
				catch{}
				
				try
				{
					if(BinPin.SelectedIndex==-1) BinPin.SelectedIndex=0;
				}
				catch{};
				
				try
				{
					if(BING.SelectedIndex==-1) BING.SelectedIndex=0;
				}
				catch{};
				
				// Test option for max PixError
				TestErrorGuidingMini.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","TESTE"));

				// Get value for max PixError
				PixErrorMin.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","PIXERROR"));


						// Get value for Drew Point com
				ComDrew.Value=CDec(CInt(parser_GetSetting(parser,"MAXPILOTE","DREWPOINTCOM")));

				TrackD.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","TRACKD"));

				// Get delay time between 2 guiding cycle
				Delay.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","DELAY"));

				// Get dither value
				PixelD.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","DITHER"));


				// Put the mount on park at the end of session
				ParkT.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","PARKT"));

				// Close the dome at the end
				CloseDome.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","PARKD"));

				// For park or allsky after the close of dome
				ParkBegin.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","CLOSES"));

				// for dither after meridien
				DITH_After.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","MAPM"));

				// for Star Fader
				Star_Fad.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","STAR_FAD"));

				// for FlipFlat Position
				DEC5=CDouble(parser_GetSetting(parser,"MAXPILOTE","DEC5"));
				RA5=CDouble(parser_GetSetting(parser,"MAXPILOTE","RA5"));
				DEC6=CDouble(parser_GetSetting(parser,"MAXPILOTE","DEC6"));
				RA6=CDouble(parser_GetSetting(parser,"MAXPILOTE","RA6"));


				// for ASCOM
				AscomName=parser_GetSetting(parser,"MAXPILOTE","ASCOM");

				// for ASCOM Dome
				AscomDomeN=parser_GetSetting(parser,"MAXPILOTE","ASCOMDOME");

				// for ASCOM Rotate
				AscomRotateN=parser_GetSetting(parser,"MAXPILOTE","ASCOMROTATE");

				// For GSC
				GSC.Text=parser_GetSetting(parser,"MAXPILOTE","GSC11");

				// For IPX800
				IPX800ADR=parser_GetSetting(parser,"MAXPILOTE","IPX800");


				// For Exposition time for planetary
				ExpTP.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","EXPP"));

				// For image flip
				Flip.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","FLIP"));

				// For Focale Lenth
				Focal.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","FOCAL"));

				// For pixel size
				Pixel.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","PIXEL"));

				// For cooling
				CCDT.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","CCDT"));

				CCDTF.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","CCDTF"));

				CCDTI.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","CCDTI"));

				CCDMM.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","CCDMM"));


				// For cooling
				CCDT2.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","CCDT2"));

				CCDTF2.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","CCDTF2"));

				CCDTI2.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","CCDTI2"));

				CCDMM2.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","CCDMM2"));

				// Start time hour
				CCDSHH.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","CCDSHH"));

				// Start time min
				int HHH=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","CCDSMM")));
				CCDSMM.Text=HHH.ToString("D2");

				// Open the CCD driver
				OpenD.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","OPEND"));

				// Auto Focus
				AO.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","AO"));



				// Temperature 1
				CCDTA.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","CCDTA"));
				// Temperature 2
				CCDTA2.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","CCDTA2"));

				// For goto the target at the end of script
				GotoT.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","GOTOT"));

				// Start time hour
				SSHH.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","SSHH"));

				// Start time min
				SSMM.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","SSMM"));

				// Start time hour
				SSHH4.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","SSHH4"));

				// Start time min
				SSMM4.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","SSMM4"));


				// For Cloud
				int FCloud=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","FCLOUD")));

				if(FCloud==0) CloudNone.Checked=true;
				if(FCloud==1) CloudSuspend.Checked=true;
				if(FCloud==2) CloudStop.Checked=true;


				// For automatic connection
				AutoMaxim.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","AUTOMAXIM"));

				AutoSkyMap.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","AUTOSKYMAP"));

				AutoFocus.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","AUTOSFOCUS"));

				AutoDome.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","AUTODOME"));

				AutoCam.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","AUTOCAM"));

				SelectStarForMap.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","AUTOSTAR"));

				MinAlt.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","MINALT"));

				SelSkyMap.Items.Add("TheSkyX");
				SelSkyMap.Items.Add("TheSky");

				SelSkyMap.Items.Add("Carte du Ciel");
                SelSkyMap.Items.Add("None");
				
				// for SkyMap, position is : 0 for TheSkyx , 1 for TheSky, 2 for CdC, 3 No sky Map
				try
				{
					SelSkyMap.SelectedIndex=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","SELSKYMAP"));
				}
				catch {};
				
				// Automatic aproximative dome position
				AutoCloud.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","AUTOCLOUD"));

				// Indication HFD for auto Focus
				HFDMax.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","HFBMAX"));

				// For refocus with Filter Manager
				RefocusFM.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","REFOCFM"));


				// Add Maxim DL
				Imager.Items.Add("MaximDL");
				Imager.Items.Add("CCDSoft");
				Imager.Items.Add("TheSkyX");

				// for Imager, position is: 
				//   0 for Maxim DL  
				//   1 for CCDSoft
				//   2 for TheSkyX
				try
				{
					Imager.SelectedIndex=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","IMAGER"));
				}
				catch {};


				// Guider Select
				SelGuider.Items.Add("No Guider (Direct Drive)");

				SelGuider.Items.Add("MaximDL");
				SelGuider.Items.Add("CCDSoft");
				SelGuider.Items.Add("TheSkyX");
				SelGuider.Items.Add("PHD Guiding");

				try
				{
					SelGuider.SelectedIndex=Convert.ToInt32(parser.GetSetting("MAXPILOTE","SELGUIDER"));
				}
				catch
				{
					SelGuider.SelectedIndex=Imager.SelectedIndex+1;
				}	
			
				// add for connect only focus
				SelFocus.Items.Add("Focusmax 3/4");
				SelFocus.Items.Add("MaximDL");
				SelFocus.Items.Add("CCDSoft");
				SelFocus.Items.Add("TheSkyX");

				try
				{
					SelFocus.SelectedIndex=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","SELFOCUS"));
				}
				catch {};
				
				// for Automatic Astrometry controle
				SelAstroM.Items.Add("Disable");
				SelAstroM.Items.Add("Pinpoint");
				SelAstroM.Items.Add("TheSkyX");
				SelAstroM.Items.Add("Pinpoint LE");

				try
				{
					SelAstroM.SelectedIndex=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","CPINPOINT"));
				}
				catch {};
				
				// max temp
				MaxTemp.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","MAXTEMP"));
				
				// map temp
				MAPTemp.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","MAPTEMP"));

				// for save directory
				Save_Nomal.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","SAVE_NORMAL"));


				ParkBD.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","PARKBD"));


				// for dynamic dir changed by object
					AutoDir.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","AUTODIR"));



				// For start of flat process
				VBS_StartFlat.Text=parser_GetSetting(parser,"MAXPILOTE","STARTFLAT");

				// For Stop of flat process
				VBS_StopFlat.Text=parser_GetSetting(parser,"MAXPILOTE","STOPFLAT");

				// For start of imaging session
				VBS_Start_Sess.Text=parser_GetSetting(parser,"MAXPILOTE","STARTSESS");

				// For Stop of imaging session
				VBS_Stop_Sess.Text=parser_GetSetting(parser,"MAXPILOTE","STOPSESS");

				// For All Stop of imaging session
				VBS_ALLStop_Sess.Text=parser_GetSetting(parser,"MAXPILOTE","STOPALLSESS");

				// If goto target after flat
				ParkTarget.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","PARKTARGET"));

				GotoFlat.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","GOTOFLAT"));

				// For CCD number
				if(Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","CAMERA1"))==2)
					Camera2.Checked=true;
						else
							Camera1.Checked=true;

				// For number of degrees before flip
				DegFlip.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","DEGFLIP"));


				try
				{
					Crop.SelectedIndex=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","CROP"));
				}
				catch {};
				
				try
				{
					if(Crop.SelectedIndex<0)Crop.SelectedIndex=0;
				}
				catch
				{};


				// For ADU MAX
				MinADU.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","MAXADU"));

				// For GT MAX
				MaxGT.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","MAXGT"));

				// For OADU
				OADU.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","OADU"));

				// For IPS information
				try
				{
					cfg.source=parser_GetSetting(parser,"MAXPILOTE","SOURCECI").ToLower();
					cfg.password=parser_GetSetting(parser,"MAXPILOTE","PASSWORDCI");
					cfg.login=parser_GetSetting(parser,"MAXPILOTE","LOGINCI").ToLower();
					cfg.IROFF=parser_GetSetting(parser,"MAXPILOTE","IROFF").ToLower();
					cfg.IRON=parser_GetSetting(parser,"MAXPILOTE","IRON").ToLower();
					cfg.MODE_JPG=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","MODEJPG"));
					cfg.MODE_MANU=parser_GetSetting(parser,"MAXPILOTE","MODE_MANU").ToLower();
				}
				catch{}
				

				// For cosmetique count for westward.
				Border.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","BORDER"));


				// for home the mount
				HomeMount.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","HOMEMOUNT"));

				PixelChaud.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","PIXELCHAUD"));


				// for start of imaging session
				StartTarget.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","STARTTARGET"));

				// for all stop of imaging session

				StopTarget.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","STOPTARGET"));

				// include Close MaximDL in end session
				CloseMax.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","CLOSEMAX"));

				// Hour of stop of imaging session

				HHStop.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","HHSTOP"));


				// Minute of stop of imaging session

				MMStop.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","MMSTOP"));


				// Time of dome close

				DomeCloseTimer.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","DOMETIMER"));

				// For default name
				int OkName=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","DNAME")));

				if(OkName==1)Perso.Checked=true;else DefaultName.Checked=true;

				if(DefaultName.Checked)
				{
					DetailName.Enabled=false;

					DetailName.Text="%N-%C%S";
				}
					else
				{
					DetailName.Text=parser_GetSetting(parser,"MAXPILOTE","DETAILNAME");
				}




				// For sky stability

				Stability.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","STAB"));

				// For FGNS
				FGNS.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","FGNS"));





				// For Dropbox move
				Dropbox.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","DROPBOX"));

				// For Dropbox directory pointage
				DBDirectory.Text=parser_GetSetting(parser,"MAXPILOTE","DBDIRECT");


				// For Background mode
				Backgroud.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","BACKG"));


				// For AutoFlat
				autoFlat.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","AUTOFLAT"));


				ADUFlat1.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","ADUFLAT"));
				ADUFlat2.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","ADUFLAT2"));
				ADUFlat3.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","ADUFLAT3"));
				ADUFlat4.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","ADUFLAT4"));

				ADUFlat5.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","ADUFLAT5"));

				VPX2=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VPX2"));
				VPY2=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VPY2"));

				// For Auto write data in table
				DataW_Auto.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","DATAW"));


				// For excludem07
				ExcludeMeridienM.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","MMB"));


				AZMMB.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","AZMMB"));

				EDMin.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","EDMIN"));

				EDMax.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","EDMAX"));


				// For use weather data
				WeatherData.Checked=Convert.ToBoolean(
					parser_GetSetting(parser,"MAXPILOTE","WEATHERDATA"));

				// For use FTP weater data
				try
				{
					WD_File.Text=parser_GetSetting(parser,"MAXPILOTE","WF_FILE").ToLower();
				}
					catch{}


				// for windspeed lock
				int Wspl=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","WSL")));

				if(Wspl==0)WSL_None.Checked=true;

				if(Wspl==1)WSL_Suspend.Checked=true;

				if(Wspl==2)WSL_Stop.Checked=true;

				VWSL.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","VWSL"));


				// For Rain Lock
				int Wrl=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","RL")));

				if(Wrl==0)RL_None.Checked=true;

				if(Wrl==1)RL_Suspend.Checked=true;

				if(Wrl==2)RL_Stop.Checked=true;


				VRL.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","VRL"));


				// For Weather Source Daya

				int WSD=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","WSD")));

				if(WSD==0)WSD_MP.Checked=true;else	WSD_WD.Checked=true;

				int TC=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","TEMPCOM")));

				if(TC==0)Temp_Change.Checked=true;

				if(TC==1)Temp_Live.Checked=true;

				if(TC==2)Temp_EndF.Checked=true;



				// For step for new model

				Steps.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","STEPS"));

				// For offset sycn point

				MaxiSync.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","MAXISYNC"));


				// For RAShift

				RAShift.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","RASHIFT"));

				// For DECShift

				DECShift.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","DECSHIFT"));

				// For AGgress mode in gestion of close the dome

				if((VAX<80)||(VAY<50))
				{
					VAX=640;
					VAY=480;
				}



				// for more aggress management of close the dome
				MaxiAgress.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","MAXIAGRESS"));


				// For Output FMIT file

				int UF_Format=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","FILE_FORMAT")));

				if(UF_Format==0)FIT_Format.Checked=true;
				if(UF_Format==1)TIF_Format.Checked=true;
				if(UF_Format==2)RAW_Format.Checked=true;

				// For Option Go Home on the dome after park it

				FHome_Dome.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","HOME_DOME"));

				// For Field of add date at
					Add_Date.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","ADD_DATE"));



				// For sleeping hour for dome
				DomeSH.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","DOMESH"));

				// For sleeping time for dome
				DomeSM.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","DOMESM"));

				// For Automatic FlipFlat Calibration
				int FCAUTO=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","CALIB_AUTO")));
				if(FCAUTO==2)WithoutComp.Checked=true;
				else
					if(FCAUTO==0)Calib_Overall.Checked=true;
					else  Calib_Each_Target.Checked=true;

					// For Sound at the end of session
					Sound.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","SOUND"));
				
				// For Start sesion automatic
				Auto_Start_Session.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","AUTOSTARTSESSION"));


				// For position of the Window
				VX_Start=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VX_START"));
				VY_Start=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VY_START"));

				VX_Sync=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VX_SYNC"));
				VY_Sync=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VY_SYNC"));

				VX_imc=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VX_IMC"));
				VY_imc=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VY_IMC"));

				VX_Close=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VX_CLOSE"));
				VY_Close=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VY_CLOSE"));


				VX_Process=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VX_PRO"));
				VY_Process=Convert.ToInt32(parser_GetSetting(parser,"MAXPILOTE","VY_PRO"));

				// For Start session without dome/mount Sync

				WithoutSync.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","WITHOUTSYNC"));

				// For start session with dome park //mount Sync
				WithSyncPark.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","WITHSYNC"));


				Shutdown.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","SHUTDOWN"));

				// Open time on dome
				DomeOpenTimer.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","DOMETIMEROPEN"));

				// For goto home position after close the dome
				HomeMountTimer.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","HOMETIMER"));

				// If NO automatic focus on meridien fliping
				AM_FOCUS.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","NO_AM_FOCUS"));

				// For no check if the mount is sync or during the the session
				CheckSyncQuality.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","CHECKSYNC"));


				// For Drew Point
				ComDrew.Text=parser_GetSetting(parser,"MAXPILOTE","DREWPOINTCOM");

				//	DerwE
				DerwE.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","DREWE") );


				//;SQM Lock
				SQMLE.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","SQME") );
				IPSQM.Text=parser_GetSetting(parser,"MAXPILOTE","IPSQM");

				PORTSQM.Text=parser_GetSetting(parser,"MAXPILOTE","PORTSQM");

				// For SQM FTP data
				try
				{
					SQMServer_FTP=parser_GetSetting(parser,"MAXPILOTE","SERVER_FTP").ToLower();

					SQMUser_FTP=parser_GetSetting(parser,"MAXPILOTE","USER_FTP").ToLower();
					
					SQMPass_FTP=parser_GetSetting(parser,"MAXPILOTE","PASS_FTP");
					
					SQMFTP_Directory=parser_GetSetting(parser,"MAXPILOTE","FTP_DIRECTSQM").ToLower();
					
					SQMName_READING=parser_GetSetting(parser,"MAXPILOTE","NAME_READING").ToLower();
					
					SQMName_GRAPH=parser_GetSetting(parser,"MAXPILOTE","NAME_GRAPH").ToLower();	
					
					File_Cloud.Text=parser_GetSetting(parser,"MAXPILOTE","FILECLOUD").ToLower();
					
				}
				catch{}


					SQMTimer_FTP=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","TIMER_FTP_SQM")));

				SQMFTP_READING=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","FTP_READING"));
				
				SQMFTP_GRAPH=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","FTP_GRAPH"));

				// For exclusion earlier meridien transit in hour
				ExcludMerid.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","EXCLUDEMERID"));


				//ReversePierSide
				ReversePierSide.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","PIERSIDE"));


				// Transfert_drop_End
				Transfert_drop_End.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","TEND"));




				RawToHDD.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","RAWTOHDD"));

				Mode_APN=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","MODE_APN"));

				
				if(Mode_APN) SMode_APN.Checked=true;else RawToHDD.Checked=false;


				DelayHDD.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","DELAYHDD"));

				// for stop of exposure for guiding
				TestErrorGuidingMaxi.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","STOP_EXPOG"));

				// for Pixerror max for MaximDL
				PixErrorMax.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","PIX_ERROR_MAX"));

				// For AAG Cloud detection

				int AAGCC=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","AAG")));

				if(AAGCC==0)AAG.Checked=true;
				else if(AAGCC==2)Clarity.Checked=true;
				else if(AAGCC==3)CloudAscom.Checked=true;
				else OtherCloud.Checked=true;

				// For MinGoto
				MiniGoto.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","MINIGOTO"));

				// For Star Fader
				Nbr_Fad.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","STARFAD"));

				// For Calibeate time
				Calibe_Time.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","CALIBE_TIME"));


				// for sync only first target after start
				SyncOnlyFirst.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","SYNCFIRST"));


				//For TakeDarkME
				TakeDark.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","TAKEDARK"));


				//For TakeDarkMEExpo
				TakeDarkExpo.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","TAKEDARKEXPO"));


				//For Centre the study
				CenterAO.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","CENTERAO"));

				// For option limit object retain with COD1
				LimitCCD1.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","LIMITCCD1"));

				LimitCCD2.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","LIMITCCD2"));

				// For VLimitCCD1
				VLimitCCD1.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","VLimitCCD1"));

				// For VLimitCCD2
				VLimitCCD2.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","VLimitCCD2"));

				// For use the SQM for stop of lock dome
				SQMLU.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","SQMLU"));

				// For value of com to centre drew
				ComSQM.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","COMSQM"));


				// The Filter is change with App 
				ManageLED.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","MANAGE_LED"));


				// for Maxim DL TreatFirstImage use
				CheckMF.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","CHECKMF"));


				// Focus wait multiplicator
				Focus_Wait.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","FOCUS_WAIT"));

				// Astrometry wait multiplicator
				Astrometry_Wait.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","ASTROMETRY_WAIT"));

// Go to wait multiplicator
				Focus_Goto_Wait.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","FOCUS_GOTO_WAIT"));

// Calibrate CCD wait
				CCDT_Wait.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","CCDT_WAIT"));




				// Park the dome
				Park_Dome.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","PARK_DOME"));

				// Close the dome if windows are close
				Ferme_Dome_Before.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","FERME_DOME_B"));


				AscomMonitorN=parser_GetSetting(parser,"MAXPILOTE","ASCOMMONITOR");


				ADUFlat6.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","ADUFLAT6"));
				ADUFlat7.Value=CDec(parser_GetSetting(parser,"MAXPILOTE","ADUFLAT7"));



				// for latest update
				Not_Select_Star.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","NOT_SELECT_STAR"));

				Test_Si_Open.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","TEST_SI_OPEN"));

				Sync_Old.Checked=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","SYNC_OLD"));
				Mem_Old_Po=Convert.ToDouble(parser_GetSetting(parser,"MAXPILOTE","MEM_OLD_PO"));

			// for latest update

				int GMode=Convert.ToInt32(CInt(parser_GetSetting(parser,"MAXPILOTE","SHOWALL")));
				if(GMode==2)Mode_Beginner.Checked=true;
				else
					if(GMode==1)Mode_Select.Checked=true;
					else Mode_Expert.Checked=true;

				// For Color
				MonoC=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","COLOR"));


				// For OnTop
				OnTop=Convert.ToBoolean(parser_GetSetting(parser,"MAXPILOTE","ONTOP"));



				Aff_RA_DEC();


				// LX200 port Invisible
				TST.Visible=false;

				TST.Checked=false;// by default AT
				FSession=false;


			}}
			catch{}// End of Verify INI file for MAXPILOTE


			// Send information for the data base	
			try
			{
				localDate = DateTime.Now;
				Add_Text(0,"New Session MaxPilote V"+VersionMaxpilote);
				Add_Text(0,"Start at "+localDate.ToString());
				Add_Text(0,"Welcome !!!");
				Add_Text(0," ");
				
				// LED ON
				if(WatchData!=null) WatchData.Send_IPX800("Set161");
			}
			catch{}
			
			// **********************************************************
			// Verivy INI file for MAXPILOTEALL
			// ***********************************************************
			// Obtain access to the file
			try
			{
				MaxPiloteDll.IniParser parser2;
				
				try
				{// create file of not exist
				parser2 = new MaxPiloteDll.IniParser(IniFile3);
				}

				catch
				{
					System.IO.File.Delete(IniFile3);

					byte[] whitespace = new byte[20];
					ASCIIEncoding encoding = new ASCIIEncoding();

					FileStream fs;

					fs = System.IO.File.Create(IniFile3);

					string temp=null;

					temp="[MAXPILOTE]\r\n";

					whitespace = encoding.GetBytes(temp);
					fs.Write(whitespace, 0, temp.Length);

					fs.Close();
					fs=null;

					parser2 = new MaxPiloteDll.IniParser(IniFile3);
				}
						
				if(parser2!=null)
				{// Use try and catch to verify initialisation
						
					try
					{
						// Directory to get snap of all-sky
						SaveDirectory_AS.Text=parser_GetSetting(parser2,"MAXPILOTE","save_directory_AS").ToLower();
					}
					catch{}


				// For picture format
					PicF.Items.Add("bmp");
				PicF.Items.Add("gif");
				PicF.Items.Add("jpg");
				PicF.Items.Add("png");
				PicF.Items.Add("tif");

				PicF.SelectedIndex=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","PICF"));


				// For archive of log file
				Archive.Checked=Convert.ToBoolean(
					parser_GetSetting(parser2,"MAXPILOTE","ARCHIVE"));

				// For archive timer
				TimerArchive.Value=CDec(parser_GetSetting(parser2,"MAXPILOTE","TIMERARCHIVE"));

				// For test Hot pixels
				HotPixel.Checked=Convert.ToBoolean(
					parser_GetSetting(parser2,"MAXPILOTE","HOTPIXEL"));


				// For AO test
				CCD_Flag=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","FLAG1"));

				CCD_FlagFilteW=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","FLAGFW"));

				CCD_Name=parser_GetSetting(parser2,"MAXPILOTE","CAMERA_NAME1");

				CCD_Model=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","CAMERA_MODEL1"));

				CCD_Com=parser_GetSetting(parser2,"MAXPILOTE","COM_AO1");

				CCD_Manuf=parser_GetSetting(parser2,"MAXPILOTE","MANUF1");


				// For FTP    
				try
				{
					CCD_Server_FTP=parser_GetSetting(parser2,"MAXPILOTE","SERVER_FTP").ToLower();
				}
				catch{}

				try
				{
					CCD_User_FTP=parser_GetSetting(parser2,"MAXPILOTE","USER_FTP").ToLower();
				}
				catch{}
				try
				{
					CCD_Pass_FTP=parser_GetSetting(parser2,"MAXPILOTE","PASS_FTP");
				}
				catch{}

				try
				{
					CCD_Name_PIC=parser_GetSetting(parser2,"MAXPILOTE","NAME_PIC").ToLower();
				}
				catch{}

				try
				{
					CCD_Name_SWF=parser_GetSetting(parser2,"MAXPILOTE","NAME_SWF").ToLower();
				}
				catch{}


				CCD_Timer_FTP_PIC=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","TIMER_PIC"));

				CCD_Timer_FTP_SWF=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","TIMER_SWF"));



				CCD_Last_Pic=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","LAST_PIC"));

				CCD_FTP_PIC=Convert.ToBoolean(parser_GetSetting(parser2,"MAXPILOTE","FTP_PIC"));
				
				CCD_FTP_SWF=Convert.ToBoolean(parser_GetSetting(parser2,"MAXPILOTE","FTP_SWF"));

				try
				{
					CCD_FTP_Directory=parser_GetSetting(parser2,"MAXPILOTE","FTP_DIRECT").ToLower();
				}
				catch{}


				// For CCD Quality
				CCD_QUALITY=Convert.ToInt32(CInt(parser_GetSetting(parser2,"MAXPILOTE","QUALITY")));

				// For Exposition time
				MaxiExpo.Value=CDec(parser_GetSetting(parser2,"MAXPILOTE","MAXIEXPO"));

				DurationExpo1.Text=parser_GetSetting(parser2,"MAXPILOTE","DURACCD");

				// for AO obligatory build 25
							for(int j=1;j<=4;j++)
					{
						string Z=j + "X" + j;
						BinExpo1.Items.Add(Z);
					}

				BinExpo1.SelectedIndex=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","BINCCD"))-1;



		
				// For default name
				int OkName2=Convert.ToInt32(CInt(parser_GetSetting(parser2,"MAXPILOTE","DNAME_AS")));

				if(OkName2==1)persoAS.Checked=true;else DefaultNameAS.Checked=true;

				if(DefaultNameAS.Checked)
				{
				// Use %N for site number, %D for Yyyy-mm(_j2000)-dd)
					DetailNameAS.Text="ALLSKY-%D";
				}
					else
				{
					DetailNameAS.Text=parser_GetSetting(parser2,"MAXPILOTE","DETAILNAMEAS");
				}

				// Used for Auto ajust
				AutoAjust.Checked=Convert.ToBoolean(parser_GetSetting(parser2,"MAXPILOTE","AUTOAJUST"));		
				
				
				// X and Y Pixel center of all-sky mire
				Mire.Checked=Convert.ToBoolean(parser_GetSetting(parser2,"MAXPILOTE","MIRE"));

				// Add date
				ADate.Checked=Convert.ToBoolean(parser_GetSetting(parser2,"MAXPILOTE","ADATE"));

				// Add compas rose
				Boussole.Checked=Convert.ToBoolean(parser_GetSetting(parser2,"MAXPILOTE","BOUSSOLE"));

				Auto_Start.Checked=Convert.ToBoolean(parser_GetSetting(parser2,"MAXPILOTE","AUTO_START"));


				// Use for resizer and optimisation for acp
				try
				{
					InfoPerso.Text=parser_GetSetting(parser2,"MAXPILOTE","INFO_PERSO").ToLower();
				}
				catch{}
				
				VAPX=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","VAPX"));
				VAPY=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","VAPY"));

				VAX=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","VAX"));
				VAY=Convert.ToInt32(parser_GetSetting(parser2,"MAXPILOTE","VAY"));

				if((VAX<80)||(VAY<50))
				{
					VAX=640;
					VAY=480;
				}




				// for latest update

				burned_pic.Checked=Convert.ToBoolean(parser_GetSetting(parser2,"MAXPILOTE","BURNED_PIC"));

				Square_Picture.Checked=Convert.ToBoolean(parser_GetSetting(parser2,"MAXPILOTE","SQUAREPICTURE"));

				// for latest update

				MaxiGain.Value=CDec(parser_GetSetting(parser2,"MAXPILOTE","MAXIGAIN"));

				XOffset.Value=CDec(parser_GetSetting(parser2,"MAXPILOTE","XOFSET"));

				DeNoise.Checked=Convert.ToBoolean(parser_GetSetting(parser2,"MAXPILOTE","DEBRUITE"));



					}
			}
				catch{}// End of Verify INI file for MAXPILOTEALL
			

			// **********************************************************
			// Verivy INI file for data base IPS 
			// ***********************************************************
				
			try
			{	
					// Obtain access to the file
			StreamReader streamReader = null;
			streamReader = new StreamReader(IniFile4);
			string Allcont;

			Allcont = streamReader.ReadToEnd();

			String[] substrings = Allcont.Split(';');
       
			int q=0;
			foreach(var substring in substrings)
			{
				if(substring.Length>5)
				{
				FTP_list[q]=(substring);
				}
				q++;
			}
			streamReader.Close();
		
			}
			catch{}
		
		
		
		
		
		
		try
		{
			if(Auto_Start.Checked)
			{
			Process[] pname = Process.GetProcessesByName("allsky");
				if (pname.Length == 0) 
				{
				System.Diagnostics.Process.Start("allsky.exe");
				}
			}
		}
		catch{}


			Phase_Init=false;

			Show_or_not();

			if(AutoCam.Checked)
			{
				Aff_Cam();
			}

  	}
  }
}
