/*
 * Per-target settings live in arrays indexed by target number, and one set of form controls shows
 * whichever target is selected. When the target number changes, the handler saves the controls
 * into the old target's slot with Lit_Cible, switches ATarget, and loads the new slot with
 * Ecr_Cible. CloseW shuts the form's links down in turn: it stops Loop, keeps WatchData's
 * position, closes ports and clients, releases device objects, stops the cloud device, and calls
 * Save_All last.
 */
using System;
using System.Windows.Forms;
using MaxPiloteDll;

namespace MaxPilote
{
	public partial class MaxPilote : MyFromPage
	{
		/// <summary>
		/// The order is required: Lit_Cible must run while ATarget still holds the old number. If
		/// ATarget changed first, the on-screen edits would be written into the new target's slot
		/// and the old target's edits would be lost.
		/// </summary>
		private void numericUpDown3_ValueChanged(object sender, EventArgs e)
		{
			// Lit_T stays false for the whole save-and-load and becomes true again only after the
			// new target's values are on screen.
			Lit_T = false;
			// ATarget is still the target being left, so this stores the current control contents
			// under that target's index.
			Lit_Cible(ATarget);
			// Convert.ToInt32 on a decimal rounds to the nearest integer, with ties going to the
			// even number. For a control with no decimal places this is simply the shown number.
			ATarget = Convert.ToInt32(Target_Id.Value);
			Ecr_Cible(ATarget);
			Lit_T = true;
			// This runs after Ecr_Cible, so it overrides the loaded value. Switching to target 1
			// with CTST[1] true still shows TST unchecked, and the next switch away stores CTST[1]
			// as false.
			if (ATarget == 1)
			{
				TST.Visible = false;
				TST.Checked = false;
				return;
			}
			TST.Visible = true;
		}
		
		/// <summary>
		/// Copies slot c of every per-target array into the controls. Setting NumericUpDown.Value
		/// outside the control's Minimum or Maximum throws. The outer catch then skips every later
		/// assignment, so the screen holds a mix of the new target and whatever was shown before.
		/// </summary>
		private void Ecr_Cible(int c)
		{
			try
			{
				TST_HH.Value = MTST_HH[c];
				TST_MM.Value = MTST_MM[c];
				TST.Checked = CTST[c];
				
				TAT_HH.Value = MTAT_HH[c];
				TAT_MM.Value = MTAT_MM[c];
				TAT.Checked = this.CTAT[c];
				
				NameFile1.Text = VName[c];
				TT1.Text = VTT[c];
				STAR_NAME.Text = SN[c];
				MAG1.Text = VMag[c];
				ANGLE1.Text = VAngle[c];
				
				GotoFMAP.Checked = MCH[c];
				DisableTarget.Checked = DT[c];
				
				// Combo choices are stored 1-based and shown 0-based. A stored 3 selects the
				// fourth item, and a stored 0 gives SelectedIndex -1, which clears the selection.
				// A value below 0 or past the item count throws. This inner catch then skips only
				// the remaining combos, and loading resumes with the Nbr controls.
				try
				{
					// Rows 1 to 10 of the first dimension map to the ten numbered sequence rows;
					// row 0 is not read here.
					Filter1.SelectedIndex = VFilter[1, c] - 1;
					Filter2.SelectedIndex = VFilter[2, c] - 1;
					Filter3.SelectedIndex = VFilter[3, c] - 1;
					Filter4.SelectedIndex = VFilter[4, c] - 1;
					Filter5.SelectedIndex = VFilter[5, c] - 1;
					Filter6.SelectedIndex = VFilter[6, c] - 1;
					Filter7.SelectedIndex = VFilter[7, c] - 1;
					Filter8.SelectedIndex = VFilter[8, c] - 1;
					Filter9.SelectedIndex = VFilter[9, c] - 1;
					Filter10.SelectedIndex = VFilter[10, c] - 1;
					
					Bin1.SelectedIndex = VBin[1, c] - 1;
					Bin2.SelectedIndex = VBin[2, c] - 1;
					Bin3.SelectedIndex = VBin[3, c] - 1;
					Bin4.SelectedIndex = VBin[4, c] - 1;
					Bin5.SelectedIndex = VBin[5, c] - 1;
					Bin6.SelectedIndex = VBin[6, c] - 1;
					Bin7.SelectedIndex = VBin[7, c] - 1;
					Bin8.SelectedIndex = VBin[8, c] - 1;
					Bin9.SelectedIndex = VBin[9, c] - 1;
					Bin10.SelectedIndex = VBin[10, c] - 1;
				}
				catch
				{ }
				
				Nbr1.Value = VNbr[1, c];
				Nbr2.Value = VNbr[2, c];
				Nbr3.Value = VNbr[3, c];
				Nbr4.Value = VNbr[4, c];
				Nbr5.Value = VNbr[5, c];
				Nbr6.Value = VNbr[6, c];
				Nbr7.Value = VNbr[7, c];
				Nbr8.Value = VNbr[8, c];
				Nbr9.Value = VNbr[9, c];
				Nbr10.Value = VNbr[10, c];
				
				MagF1.Value = VMagF[1, c];
				MagF2.Value = VMagF[2, c];
				MagF3.Value = VMagF[3, c];
				MagF4.Value = VMagF[4, c];
				MagF5.Value = VMagF[5, c];
				MagF6.Value = VMagF[6, c];
				MagF7.Value = VMagF[7, c];
				MagF8.Value = VMagF[8, c];
				MagF9.Value = VMagF[9, c];
				MagF10.Value = VMagF[10, c];
				
				Serie1.Checked = VSerie[1, c];
				Serie2.Checked = VSerie[2, c];
				Serie3.Checked = VSerie[3, c];
				Serie4.Checked = VSerie[4, c];
				Serie5.Checked = VSerie[5, c];
				Serie6.Checked = VSerie[6, c];
				Serie7.Checked = VSerie[7, c];
				Serie8.Checked = VSerie[8, c];
				Serie9.Checked = VSerie[9, c];
				Serie10.Checked = VSerie[10, c];
				
				// VSufix holds the text shown in the Name1 to Name10 boxes, one per sequence row.
				Name1.Text = VSufix[1, c];
				Name2.Text = VSufix[2, c];
				Name3.Text = VSufix[3, c];
				Name4.Text = VSufix[4, c];
				Name5.Text = VSufix[5, c];
				Name6.Text = VSufix[6, c];
				Name7.Text = VSufix[7, c];
				Name8.Text = VSufix[8, c];
				Name9.Text = VSufix[9, c];
				Name10.Text = VSufix[10, c];
				
				MapT1.Value = VMapT[1, c];
				MapT2.Value = VMapT[2, c];
				MapT3.Value = VMapT[3, c];
				MapT4.Value = VMapT[4, c];
				MapT5.Value = VMapT[5, c];
				MapT6.Value = VMapT[6, c];
				MapT7.Value = VMapT[7, c];
				MapT8.Value = VMapT[8, c];
				MapT9.Value = VMapT[9, c];
				MapT10.Value = VMapT[10, c];
				
				MapE1.Value = VMapE[1, c];
				MapE2.Value = VMapE[2, c];
				MapE3.Value = VMapE[3, c];
				MapE4.Value = VMapE[4, c];
				MapE5.Value = VMapE[5, c];
				MapE6.Value = VMapE[6, c];
				MapE7.Value = VMapE[7, c];
				MapE8.Value = VMapE[8, c];
				MapE9.Value = VMapE[9, c];
				MapE10.Value = VMapE[10, c];
				
				ExpT1.Value = VExpT[1, c];
				ExpT2.Value = VExpT[2, c];
				ExpT3.Value = VExpT[3, c];
				ExpT4.Value = VExpT[4, c];
				ExpT5.Value = VExpT[5, c];
				ExpT6.Value = VExpT[6, c];
				ExpT7.Value = VExpT[7, c];
				ExpT8.Value = VExpT[8, c];
				ExpT9.Value = VExpT[9, c];
				ExpT10.Value = VExpT[10, c];
				
				GuideT1.Value = VGuideT[1, c];
				GuideT2.Value = VGuideT[2, c];
				GuideT3.Value = VGuideT[3, c];
				GuideT4.Value = VGuideT[4, c];
				GuideT5.Value = VGuideT[5, c];
				GuideT6.Value = VGuideT[6, c];
				GuideT7.Value = VGuideT[7, c];
				GuideT8.Value = VGuideT[8, c];
				GuideT9.Value = VGuideT[9, c];
				GuideT10.Value = VGuideT[10, c];
				
				BeginM1.Checked = VBeginM[1, c];
				BeginM2.Checked = VBeginM[2, c];
				BeginM3.Checked = VBeginM[3, c];
				BeginM4.Checked = VBeginM[4, c];
				BeginM5.Checked = VBeginM[5, c];
				BeginM6.Checked = VBeginM[6, c];
				BeginM7.Checked = VBeginM[7, c];
				BeginM8.Checked = VBeginM[8, c];
				BeginM9.Checked = VBeginM[9, c];
				BeginM10.Checked = VBeginM[10, c];
				
				// VDone is only displayed as text. Lit_Cible never writes it back, so editing a
				// Done box does not change the stored count.
				Done1.Text = Convert.ToString(VDone[1, c]);
				Done2.Text = Convert.ToString(VDone[2, c]);
				Done3.Text = Convert.ToString(VDone[3, c]);
				Done4.Text = Convert.ToString(VDone[4, c]);
				Done5.Text = Convert.ToString(VDone[5, c]);
				Done6.Text = Convert.ToString(VDone[6, c]);
				Done7.Text = Convert.ToString(VDone[7, c]);
				Done8.Text = Convert.ToString(VDone[8, c]);
				Done9.Text = Convert.ToString(VDone[9, c]);
				Done10.Text = Convert.ToString(VDone[10, c]);
				
				MaxiHFD1.Value = VMaxHFD[1, c];
				MaxiHFD2.Value = VMaxHFD[2, c];
				MaxiHFD3.Value = VMaxHFD[3, c];
				MaxiHFD4.Value = VMaxHFD[4, c];
				MaxiHFD5.Value = VMaxHFD[5, c];
				MaxiHFD6.Value = VMaxHFD[6, c];
				MaxiHFD7.Value = VMaxHFD[7, c];
				MaxiHFD8.Value = VMaxHFD[8, c];
				MaxiHFD9.Value = VMaxHFD[9, c];
				MaxiHFD10.Value = VMaxHFD[10, c];
				
				MiniHFD1.Value = VMinHFD[1, c];
				MiniHFD2.Value = VMinHFD[2, c];
				MiniHFD3.Value = VMinHFD[3, c];
				MiniHFD4.Value = VMinHFD[4, c];
				MiniHFD5.Value = VMinHFD[5, c];
				MiniHFD6.Value = VMinHFD[6, c];
				MiniHFD7.Value = VMinHFD[7, c];
				MiniHFD8.Value = VMinHFD[8, c];
				MiniHFD9.Value = VMinHFD[9, c];
				MiniHFD10.Value = VMinHFD[10, c];
				
				MiniSQM1.Value = VMinSQM[1, c];
				MiniSQM2.Value = VMinSQM[2, c];
				MiniSQM3.Value = VMinSQM[3, c];
				MiniSQM4.Value = VMinSQM[4, c];
				MiniSQM5.Value = VMinSQM[5, c];
				MiniSQM6.Value = VMinSQM[6, c];
				MiniSQM7.Value = VMinSQM[7, c];
				MiniSQM8.Value = VMinSQM[8, c];
				MiniSQM9.Value = VMinSQM[9, c];
				MiniSQM10.Value = VMinSQM[10, c];
				
				MinFWHM1.Value = VMinFWHM[1, c];
				MinFWHM2.Value = VMinFWHM[2, c];
				MinFWHM3.Value = VMinFWHM[3, c];
				MinFWHM4.Value = VMinFWHM[4, c];
				MinFWHM5.Value = VMinFWHM[5, c];
				MinFWHM6.Value = VMinFWHM[6, c];
				MinFWHM7.Value = VMinFWHM[7, c];
				MinFWHM8.Value = VMinFWHM[8, c];
				MinFWHM9.Value = VMinFWHM[9, c];
				MinFWHM10.Value = VMinFWHM[10, c];
				
				MaxFWHM1.Value = VMaxFWHM[1, c];
				MaxFWHM2.Value = VMaxFWHM[2, c];
				MaxFWHM3.Value = VMaxFWHM[3, c];
				MaxFWHM4.Value = VMaxFWHM[4, c];
				MaxFWHM5.Value = VMaxFWHM[5, c];
				MaxFWHM6.Value = VMaxFWHM[6, c];
				MaxFWHM7.Value = VMaxFWHM[7, c];
				MaxFWHM8.Value = VMaxFWHM[8, c];
				MaxFWHM9.Value = VMaxFWHM[9, c];
				MaxFWHM10.Value = VMaxFWHM[10, c];
				
				MaxRound1.Value = VMaxRound[1, c];
				MaxRound2.Value = VMaxRound[2, c];
				MaxRound3.Value = VMaxRound[3, c];
				MaxRound4.Value = VMaxRound[4, c];
				MaxRound5.Value = VMaxRound[5, c];
				MaxRound6.Value = VMaxRound[6, c];
				MaxRound7.Value = VMaxRound[7, c];
				MaxRound8.Value = VMaxRound[8, c];
				MaxRound9.Value = VMaxRound[9, c];
				MaxRound10.Value = VMaxRound[10, c];
				
				MaxBackG1.Value = VMaxBackG[1, c];
				MaxBackG2.Value = VMaxBackG[2, c];
				MaxBackG3.Value = VMaxBackG[3, c];
				MaxBackG4.Value = VMaxBackG[4, c];
				MaxBackG5.Value = VMaxBackG[5, c];
				MaxBackG6.Value = VMaxBackG[6, c];
				MaxBackG7.Value = VMaxBackG[7, c];
				MaxBackG8.Value = VMaxBackG[8, c];
				MaxBackG9.Value = VMaxBackG[9, c];
				MaxBackG10.Value = VMaxBackG[10, c];
				
			}
			catch
			{}
			// Aff_RA_DEC is outside the try, so it runs even when the load above stopped partway.
			Aff_RA_DEC();
		}

		/// <summary>
		/// The mirror of Ecr_Cible: it copies every control back into slot c. A combo with no
		/// selection (-1) is stored as 0, which Ecr_Cible turns back into -1, so the round trip
		/// holds. If an assignment throws, for example because c is past an array's length, the
		/// fields already written keep their new values and the rest keep their old ones.
		/// </summary>
		private void Lit_Cible(int c)
		{
			try
			{
				MTST_HH[c] = TST_HH.Value;
				MTST_MM[c] = TST_MM.Value;
				CTST[c] = TST.Checked;
				
				MTAT_HH[c] = TAT_HH.Value;
				MTAT_MM[c] = TAT_MM.Value;
				CTAT[c] = TAT.Checked;
				
				VName[c] = NameFile1.Text;
				VTT[c] = TT1.Text;
				VMag[c] = MAG1.Text;
				VAngle[c] = ANGLE1.Text;
				SN[c] = STAR_NAME.Text;
				
				MCH[c] = GotoFMAP.Checked;
				DT[c] = DisableTarget.Checked;
				
				// Adding 1 keeps the stored filter and bin numbers 1-based, matching the -1 in
				// Ecr_Cible.
				VFilter[1, c] = Filter1.SelectedIndex + 1;
				VFilter[2, c] = Filter2.SelectedIndex + 1;
				VFilter[3, c] = Filter3.SelectedIndex + 1;
				VFilter[4, c] = Filter4.SelectedIndex + 1;
				VFilter[5, c] = Filter5.SelectedIndex + 1;
				VFilter[6, c] = Filter6.SelectedIndex + 1;
				VFilter[7, c] = Filter7.SelectedIndex + 1;
				VFilter[8, c] = Filter8.SelectedIndex + 1;
				VFilter[9, c] = Filter9.SelectedIndex + 1;
				VFilter[10, c] = Filter10.SelectedIndex + 1;
				
				VBin[1, c] = Bin1.SelectedIndex + 1;
				VBin[2, c] = Bin2.SelectedIndex + 1;
				VBin[3, c] = Bin3.SelectedIndex + 1;
				VBin[4, c] = Bin4.SelectedIndex + 1;
				VBin[5, c] = Bin5.SelectedIndex + 1;
				VBin[6, c] = Bin6.SelectedIndex + 1;
				VBin[7, c] = Bin7.SelectedIndex + 1;
				VBin[8, c] = Bin8.SelectedIndex + 1;
				VBin[9, c] = Bin9.SelectedIndex + 1;
				VBin[10, c] = Bin10.SelectedIndex + 1;
				
				// The NumericUpDown values are stored as read, with no clamping, so whatever range
				// the control allows is what Ecr_Cible must accept later.
				VNbr[1, c] = Nbr1.Value;
				VNbr[2, c] = Nbr2.Value;
				VNbr[3, c] = Nbr3.Value;
				VNbr[4, c] = Nbr4.Value;
				VNbr[5, c] = Nbr5.Value;
				VNbr[6, c] = Nbr6.Value;
				VNbr[7, c] = Nbr7.Value;
				VNbr[8, c] = Nbr8.Value;
				VNbr[9, c] = Nbr9.Value;
				VNbr[10, c] = Nbr10.Value;
				
				VMagF[1, c] = MagF1.Value;
				VMagF[2, c] = MagF2.Value;
				VMagF[3, c] = MagF3.Value;
				VMagF[4, c] = MagF4.Value;
				VMagF[5, c] = MagF5.Value;
				VMagF[6, c] = MagF6.Value;
				VMagF[7, c] = MagF7.Value;
				VMagF[8, c] = MagF8.Value;
				VMagF[9, c] = MagF9.Value;
				VMagF[10, c] = MagF10.Value;

				VSerie[1, c] = Serie1.Checked;
				VSerie[2, c] = Serie2.Checked;
				VSerie[3, c] = Serie3.Checked;
				VSerie[4, c] = Serie4.Checked;
				VSerie[5, c] = Serie5.Checked;
				VSerie[6, c] = Serie6.Checked;
				VSerie[7, c] = Serie7.Checked;
				VSerie[8, c] = Serie8.Checked;
				VSerie[9, c] = Serie9.Checked;
				VSerie[10, c] = Serie10.Checked;
				
				VSufix[1, c] = Name1.Text;
				VSufix[2, c] = Name2.Text;
				VSufix[3, c] = Name3.Text;
				VSufix[4, c] = Name4.Text;
				VSufix[5, c] = Name5.Text;
				VSufix[6, c] = Name6.Text;
				VSufix[7, c] = Name7.Text;
				VSufix[8, c] = Name8.Text;
				VSufix[9, c] = Name9.Text;
				VSufix[10, c] = Name10.Text;
				
				VMapT[1, c] = MapT1.Value;
				VMapT[2, c] = MapT2.Value;
				VMapT[3, c] = MapT3.Value;
				VMapT[4, c] = MapT4.Value;
				VMapT[5, c] = MapT5.Value;
				VMapT[6, c] = MapT6.Value;
				VMapT[7, c] = MapT7.Value;
				VMapT[8, c] = MapT8.Value;
				VMapT[9, c] = MapT9.Value;
				VMapT[10, c] = MapT10.Value;
				
				VMapE[1, c] = MapE1.Value;
				VMapE[2, c] = MapE2.Value;
				VMapE[3, c] = MapE3.Value;
				VMapE[4, c] = MapE4.Value;
				VMapE[5, c] = MapE5.Value;
				VMapE[6, c] = MapE6.Value;
				VMapE[7, c] = MapE7.Value;
				VMapE[8, c] = MapE8.Value;
				VMapE[9, c] = MapE9.Value;
				VMapE[10, c] = MapE10.Value;
				
				VExpT[1, c] = ExpT1.Value;
				VExpT[2, c] = ExpT2.Value;
				VExpT[3, c] = ExpT3.Value;
				VExpT[4, c] = ExpT4.Value;
				VExpT[5, c] = ExpT5.Value;
				VExpT[6, c] = ExpT6.Value;
				VExpT[7, c] = ExpT7.Value;
				VExpT[8, c] = ExpT8.Value;
				VExpT[9, c] = ExpT9.Value;
				VExpT[10, c] = ExpT10.Value;
				
				VGuideT[1, c] = GuideT1.Value;
				VGuideT[2, c] = GuideT2.Value;
				VGuideT[3, c] = GuideT3.Value;
				VGuideT[4, c] = GuideT4.Value;
				VGuideT[5, c] = GuideT5.Value;
				VGuideT[6, c] = GuideT6.Value;
				VGuideT[7, c] = GuideT7.Value;
				VGuideT[8, c] = GuideT8.Value;
				VGuideT[9, c] = GuideT9.Value;
				VGuideT[10, c] = GuideT10.Value;
				
				// VBeginM stores the BeginM check state for each of the ten rows.
				VBeginM[1, c] = BeginM1.Checked;
				VBeginM[2, c] = BeginM2.Checked;
				VBeginM[3, c] = BeginM3.Checked;
				VBeginM[4, c] = BeginM4.Checked;
				VBeginM[5, c] = BeginM5.Checked;
				VBeginM[6, c] = BeginM6.Checked;
				VBeginM[7, c] = BeginM7.Checked;
				VBeginM[8, c] = BeginM8.Checked;
				VBeginM[9, c] = BeginM9.Checked;
				VBeginM[10, c] = BeginM10.Checked;

				VMaxHFD[1, c] = MaxiHFD1.Value;
				VMaxHFD[2, c] = MaxiHFD2.Value;
				VMaxHFD[3, c] = MaxiHFD3.Value;
				VMaxHFD[4, c] = MaxiHFD4.Value;
				VMaxHFD[5, c] = MaxiHFD5.Value;
				VMaxHFD[6, c] = MaxiHFD6.Value;
				VMaxHFD[7, c] = MaxiHFD7.Value;
				VMaxHFD[8, c] = MaxiHFD8.Value;
				VMaxHFD[9, c] = MaxiHFD9.Value;
				VMaxHFD[10, c] = MaxiHFD10.Value;
				
				VMinHFD[1, c] = MiniHFD1.Value;
				VMinHFD[2, c] = MiniHFD2.Value;
				VMinHFD[3, c] = MiniHFD3.Value;
				VMinHFD[4, c] = MiniHFD4.Value;
				VMinHFD[5, c] = MiniHFD5.Value;
				VMinHFD[6, c] = MiniHFD6.Value;
				VMinHFD[7, c] = MiniHFD7.Value;
				VMinHFD[8, c] = MiniHFD8.Value;
				VMinHFD[9, c] = MiniHFD9.Value;
				VMinHFD[10, c] = MiniHFD10.Value;

				VMinSQM[1, c] = MiniSQM1.Value;
				VMinSQM[2, c] = MiniSQM2.Value;
				VMinSQM[3, c] = MiniSQM3.Value;
				VMinSQM[4, c] = MiniSQM4.Value;
				VMinSQM[5, c] = MiniSQM5.Value;
				VMinSQM[6, c] = MiniSQM6.Value;
				VMinSQM[7, c] = MiniSQM7.Value;
				VMinSQM[8, c] = MiniSQM8.Value;
				VMinSQM[9, c] = MiniSQM9.Value;
				VMinSQM[10, c] = MiniSQM10.Value;
				
				VMinFWHM[1, c] = MinFWHM1.Value;
				VMinFWHM[2, c] = MinFWHM2.Value;
				VMinFWHM[3, c] = MinFWHM3.Value;
				VMinFWHM[4, c] = MinFWHM4.Value;
				VMinFWHM[5, c] = MinFWHM5.Value;
				VMinFWHM[6, c] = MinFWHM6.Value;
				VMinFWHM[7, c] = MinFWHM7.Value;
				VMinFWHM[8, c] = MinFWHM8.Value;
				VMinFWHM[9, c] = MinFWHM9.Value;
				VMinFWHM[10, c] = MinFWHM10.Value;

				VMaxFWHM[1, c] = MaxFWHM1.Value;
				VMaxFWHM[2, c] = MaxFWHM2.Value;
				VMaxFWHM[3, c] = MaxFWHM3.Value;
				VMaxFWHM[4, c] = MaxFWHM4.Value;
				VMaxFWHM[5, c] = MaxFWHM5.Value;
				VMaxFWHM[6, c] = MaxFWHM6.Value;
				VMaxFWHM[7, c] = MaxFWHM7.Value;
				VMaxFWHM[8, c] = MaxFWHM8.Value;
				VMaxFWHM[9, c] = MaxFWHM9.Value;
				VMaxFWHM[10, c] = MaxFWHM10.Value;
				
				VMaxRound[1, c] = MaxRound1.Value;
				VMaxRound[2, c] = MaxRound2.Value;
				VMaxRound[3, c] = MaxRound3.Value;
				VMaxRound[4, c] = MaxRound4.Value;
				VMaxRound[5, c] = MaxRound5.Value;
				VMaxRound[6, c] = MaxRound6.Value;
				VMaxRound[7, c] = MaxRound7.Value;
				VMaxRound[8, c] = MaxRound8.Value;
				VMaxRound[9, c] = MaxRound9.Value;
				VMaxRound[10, c] = MaxRound10.Value;

				VMaxBackG[1, c] = MaxBackG1.Value;
				VMaxBackG[2, c] = MaxBackG2.Value;
				VMaxBackG[3, c] = MaxBackG3.Value;
				VMaxBackG[4, c] = MaxBackG4.Value;
				VMaxBackG[5, c] = MaxBackG5.Value;
				VMaxBackG[6, c] = MaxBackG6.Value;
				VMaxBackG[7, c] = MaxBackG7.Value;
				VMaxBackG[8, c] = MaxBackG8.Value;
				VMaxBackG[9, c] = MaxBackG9.Value;
				VMaxBackG[10, c] = MaxBackG10.Value;
				
			}
			catch
			{}
		}
		
		
		/// <summary>
		/// Tears down each link the form holds and then saves. Most steps sit in their own try with
		/// an empty catch, so one failing device does not stop the rest from being released.
		/// </summary>
		public void CloseW()
		{
			// Cleared first, so any loop that tests Loop can stop before the objects it uses are
			// released below.
			Loop = false;

			if (WatchData != null)
			{
				try
				{
					// The WatchData position is copied into VPX2 and VPY2 before the window is
					// closed, so the values are still held after WatchData shuts.
					VPX2 = WatchData.VPX;
					VPY2 = WatchData.VPY;
					if (WatchData != null) WatchData.Close();
				}
				catch
				{}
			}
			// Only the references are dropped here; nothing is called on these objects.
			try
			{
				FOCC = null;
				FOCC_O = null;
				FOCM = null;
				FOCM_O = null;
			}
			catch
			{}
			try
			{
				// The serial-style links SQMLUCom and DewpointCom each get their own try, so a
				// failing Close on one still lets the other close.
				if (SQMLUCom != null)
				{
					SQMLUCom.Close();
				}
			}
			catch
			{}
			try
			{
				if (DewpointCom != null)
				{
					DewpointCom.Close();
				}
			}
			catch
			{}
			try
			{
				// These three calls share one try, so an exception from an earlier call skips the
				// later ones.
				PHDGuiding.Client_Close();
				Sky_Map.Client_Close();
				SQM.Client_Close();
			}
			catch
			{}
			try
			{
				// The CCDS and CCDSTheskyX references are released without calling anything on
				// them.
				CCDS = null;
				CCDSTheskyX = null;
			}
			catch
			{}
			try
			{
				if (MaxCam != null)
				{
					// EventMask is set to 0 before the reference is dropped. MaxTel is cleared
					// only inside this branch, so when MaxCam is already null MaxTel keeps its
					// reference.
					MaxCam.EventMask = 0;
					MaxCam = null;
					MaxTel = null;
				}
			}
			catch
			{}
			// AscomMonitor is set to null only after Dispose returns. If Dispose throws, the field
			// keeps the disposed object.
			if (AscomMonitor != null)
			{
				try
				{
					AscomMonitor.Dispose();
					AscomMonitor = null;
				}
				catch
				{}
			}
			// The two stop calls are in separate trys, so Device_Stop still runs when
			// AAG_DeviceStop throws.
			if (Cloudw != null)
			{
				try
				{
					Cloudw.AAG_DeviceStop();
				}
				catch
				{}
				try
				{
					Cloudw.Device_Stop();
				}
				catch
				{}
			}
			// These references are cleared whether or not the stop calls succeeded.
			Cloudw = null;
			CloudS2 = null;
			// Save_All runs last and outside any try, so an exception from it reaches CloseW's
			// caller. By then VPX2 and VPY2 already hold the WatchData position.
			Save_All();
		}

	}
}
