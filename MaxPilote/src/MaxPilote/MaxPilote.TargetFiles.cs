/*
 * Saves and loads observing plans as binary files picked through file dialogs, and also holds
 * several setup dialogs and button handlers of the main form. Load_Target and Save_Target mirror
 * each other. The argument T picks both the file extension and the record layout: the current
 * target's ten filter rows for T==3, all twenty targets for T==2, the current target for T==1, and
 * a set of form controls for any other value. The files have no header or version field, so each
 * value is matched only by its position and type. A field added, removed or reordered in one
 * method must be changed the same way in the other. Save calls Lit_Cible(ATarget) before writing,
 * and Load calls Ecr_Cible(ATarget) after reading, so both work through the shared arrays indexed
 * by the current target ATarget.
 */
using System;
using System.Windows.Forms;
using System.Management;
using System.IO;
using ASCOM.Astrometry;
using ASCOM.DriverAccess;

namespace MaxPilote
{
    public partial class MaxPilote : MaxPiloteDll.MyFromPage
    {

        #region target
        /// <summary>
        /// Reads the file chosen by the user into the shared per-target arrays or straight into
        /// form controls, depending on T, and then calls Ecr_Cible for the current target. Values
        /// are read in exactly the order Save_Target writes them for the same T. A file saved with
        /// a different T is read field by field in the wrong layout.
        /// </summary>
        private void Load_Target(int T)
        {
            // Declared outside the try so the outer catch can close the reader if any read fails
            // part way through.
            BinaryReader BR = null;
            try
            {

                OpenFileDialog openFileDialog1 = new OpenFileDialog();

                // The extension chosen here must match the one Save_Target chooses for the same T.
                // T==1 and any value other than 2, 3 or 4 share the .tag filter.
                if (T == 4)
                    openFileDialog1.Filter = "DarkBiasFlat files (*.dbf)|*.dbf";
                else if (T == 3)
                    openFileDialog1.Filter = "Series files (*.srf)|*.srf";
                else if (T == 2)
                    openFileDialog1.Filter = "All Target files (*.atg)|*.atg";
                else
                    openFileDialog1.Filter = "Target files (*.tag)|*.tag";

                openFileDialog1.FilterIndex = 2;
                // RestoreDirectory makes the dialog put the process's current directory back after
                // it closes, so browsing does not change relative paths used elsewhere.
                openFileDialog1.RestoreDirectory = true;

                // If the dialog is cancelled, nothing is read, nothing is logged, and Ecr_Cible is
                // not called.
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // FileMode.Open throws if the file no longer exists or is locked. The outer
                    // catch turns that into the "Error load target" log line.
                    BR = new BinaryReader(File.Open(openFileDialog1.FileName, FileMode.Open));

                    if (T == 3)
                    {
                        // The rows go into the current target, whichever target they were saved
                        // from. A series file can therefore copy one target's filter rows onto
                        // another.
                        int W = ATarget;


                        // If the file ends inside the rows, the read throws, the remaining rows
                        // keep their previous values, and the method still closes the file and
                        // calls Ecr_Cible as for a full load.
                        try
                        {
                            // Rows 1 to 10 are used, so index 0 of the first dimension is never
                            // read or written here. Each row holds 15 Int32 values, 2 Booleans and
                            // one length-prefixed string. With an empty suffix that is 60 + 2 + 1
                            // = 63 bytes, so ten rows take at least 630 bytes.
                            for (int i = 1; i <= 10; i++)
                            {
                                VFilter[i, W] = BR.ReadInt32();
                                VBin[i, W] = BR.ReadInt32();
                                VNbr[i, W] = BR.ReadInt32();
                                VSerie[i, W] = BR.ReadBoolean();
                                VSufix[i, W] = BR.ReadString();
                                VMapT[i, W] = BR.ReadInt32();
                                // Save_Target stores this value multiplied by ten and truncated to
                                // an integer, and this division undoes the scaling. For example,
                                // 25 on disk becomes 2.5, as long as the array holds a fractional
                                // type.
                                VMapT[i, W] = VMapT[i, W] / 10;
                                VMapE[i, W] = BR.ReadInt32();
                                VExpT[i, W] = BR.ReadInt32();
                                // This value is scaled by 100 rather than 10, so two decimals
                                // survive a save and load. For example, 1234 on disk becomes
                                // 12.34.
                                VExpT[i, W] = VExpT[i, W] / 100;
                                VGuideT[i, W] = BR.ReadInt32();
                                VGuideT[i, W] = VGuideT[i, W] / 10;
                                VBeginM[i, W] = BR.ReadBoolean();
                                VMagF[i, W] = BR.ReadInt32();
                                VMinFWHM[i, W] = BR.ReadInt32();
                                VMinFWHM[i, W] = VMinFWHM[i, W] / 10;
                                VMaxHFD[i, W] = BR.ReadInt32();
                                VMaxHFD[i, W] = VMaxHFD[i, W] / 10;
                                VMinHFD[i, W] = BR.ReadInt32();
                                VMinHFD[i, W] = VMinHFD[i, W] / 10;
                                VMinSQM[i, W] = BR.ReadInt32();
                                VMinSQM[i, W] = VMinSQM[i, W] / 10;
                                VMaxFWHM[i, W] = BR.ReadInt32();
                                VMaxFWHM[i, W] = VMaxFWHM[i, W] / 10;
                                VMaxRound[i, W] = BR.ReadInt32();
                                VMaxBackG[i, W] = BR.ReadInt32();

                            }
                        }
                        catch { }

                    }
                    else if (T == 2)
                    {
                        // Every one of the twenty targets is overwritten, including targets that
                        // were empty when saved. Those come back as empty strings, because
                        // Save_Target writes nulls as "".
                        for (int W = 1; W <= 20; W++)
                        {
                            VName[W] = BR.ReadString();
                            VTT[W] = BR.ReadString();
                            VMag[W] = BR.ReadString();
                            VAngle[W] = BR.ReadString();
                            VDEC[W] = BR.ReadDouble();
                            VRA[W] = BR.ReadDouble();
                            MCH[W] = BR.ReadBoolean();
                            MDEC[W] = BR.ReadDouble();
                            MRA[W] = BR.ReadDouble();
                            CTST[W] = BR.ReadBoolean();
                            MTST_HH[W] = BR.ReadInt32();
                            MTST_MM[W] = BR.ReadInt32();

                            // Unlike the series case, if the file ends inside the rows, the read
                            // of SN just after this catch throws too. The outer catch then logs an
                            // error and Ecr_Cible is not called.
                            try
                            {
                                for (int i = 1; i <= 10; i++)
                                {
                                    VFilter[i, W] = BR.ReadInt32();
                                    VBin[i, W] = BR.ReadInt32();
                                    VNbr[i, W] = BR.ReadInt32();
                                    VSerie[i, W] = BR.ReadBoolean();
                                    VSufix[i, W] = BR.ReadString();
                                    VMapT[i, W] = BR.ReadInt32();
                                    VMapT[i, W] = VMapT[i, W] / 10;
                                    VMapE[i, W] = BR.ReadInt32();
                                    VExpT[i, W] = BR.ReadInt32();
                                    VExpT[i, W] = VExpT[i, W] / 100;
                                    VGuideT[i, W] = BR.ReadInt32();
                                    VGuideT[i, W] = VGuideT[i, W] / 10;
                                    VBeginM[i, W] = BR.ReadBoolean();
                                    VMagF[i, W] = BR.ReadInt32();
                                    VMinFWHM[i, W] = BR.ReadInt32();
                                    VMinFWHM[i, W] = VMinFWHM[i, W] / 10;
                                    VMaxHFD[i, W] = BR.ReadInt32();
                                    VMaxHFD[i, W] = VMaxHFD[i, W] / 10;
                                    VMinHFD[i, W] = BR.ReadInt32();
                                    VMinHFD[i, W] = VMinHFD[i, W] / 10;
                                    VMinSQM[i, W] = BR.ReadInt32();
                                    VMinSQM[i, W] = VMinSQM[i, W] / 10;
                                    VMaxFWHM[i, W] = BR.ReadInt32();
                                    VMaxFWHM[i, W] = VMaxFWHM[i, W] / 10;
                                    VMaxRound[i, W] = BR.ReadInt32();
                                    VMaxBackG[i, W] = BR.ReadInt32();
                                }

                            }
                            catch { }

                            SN[W] = BR.ReadString();
                        }

                    }
                    else if (T == 1)
                    {
                        // This layout is the same as one target block inside an .atg file, but it
                        // is written into the current target only.
                        int W = ATarget;
                        VName[W] = BR.ReadString();
                        VTT[W] = BR.ReadString();
                        VMag[W] = BR.ReadString();
                        VAngle[W] = BR.ReadString();
                        VDEC[W] = BR.ReadDouble();
                        VRA[W] = BR.ReadDouble();
                        MCH[W] = BR.ReadBoolean();
                        MDEC[W] = BR.ReadDouble();
                        MRA[W] = BR.ReadDouble();
                        CTST[W] = BR.ReadBoolean();
                        MTST_HH[W] = BR.ReadInt32();
                        MTST_MM[W] = BR.ReadInt32();

                        try
                        {
                            for (int i = 1; i <= 10; i++)
                            {
                                VFilter[i, W] = BR.ReadInt32();
                                VBin[i, W] = BR.ReadInt32();
                                VNbr[i, W] = BR.ReadInt32();
                                VSerie[i, W] = BR.ReadBoolean();
                                VSufix[i, W] = BR.ReadString();
                                VMapT[i, W] = BR.ReadInt32();
                                VMapT[i, W] = VMapT[i, W] / 10;
                                VMapE[i, W] = BR.ReadInt32();
                                VExpT[i, W] = BR.ReadInt32();
                                VExpT[i, W] = VExpT[i, W] / 100;
                                VGuideT[i, W] = BR.ReadInt32();
                                VGuideT[i, W] = VGuideT[i, W] / 10;
                                VBeginM[i, W] = BR.ReadBoolean();
                                VMagF[i, W] = BR.ReadInt32();
                                VMinFWHM[i, W] = BR.ReadInt32();
                                VMinFWHM[i, W] = VMinFWHM[i, W] / 10;
                                VMaxHFD[i, W] = BR.ReadInt32();
                                VMaxHFD[i, W] = VMaxHFD[i, W] / 10;
                                VMinHFD[i, W] = BR.ReadInt32();
                                VMinHFD[i, W] = VMinHFD[i, W] / 10;
                                VMinSQM[i, W] = BR.ReadInt32();
                                VMinSQM[i, W] = VMinSQM[i, W] / 10;
                                VMaxFWHM[i, W] = BR.ReadInt32();
                                VMaxFWHM[i, W] = VMaxFWHM[i, W] / 10;
                                VMaxRound[i, W] = BR.ReadInt32();
                                VMaxBackG[i, W] = BR.ReadInt32();

                            }
                        }
                        catch { }
                        // SN comes after the ten rows, matching the write order in Save_Target.
                        SN[W] = BR.ReadString();
                    }
                    else
                    {
                        // The combo indices are stored 1-based, so each read subtracts one. A
                        // stored 0 becomes -1, which clears the selection. This layout has a fixed
                        // length: 23 + 7 + 14 + 14 Int32 values plus 14 Booleans, 246 bytes in
                        // all.
                        Filter1_5.SelectedIndex = BR.ReadInt32() - 1;
                        Filter2_5.SelectedIndex = BR.ReadInt32() - 1;
                        Filter3_5.SelectedIndex = BR.ReadInt32() - 1;
                        Filter4_5.SelectedIndex = BR.ReadInt32() - 1;
                        Filter5_5.SelectedIndex = BR.ReadInt32() - 1;
                        Filter6_5.SelectedIndex = BR.ReadInt32() - 1;
                        Filter7_5.SelectedIndex = BR.ReadInt32() - 1;

                        Bin1_4.SelectedIndex = BR.ReadInt32() - 1;
                        Bin2_4.SelectedIndex = BR.ReadInt32() - 1;
                        Bin3_4.SelectedIndex = BR.ReadInt32() - 1;
                        Bin4_4.SelectedIndex = BR.ReadInt32() - 1;
                        Bin5_4.SelectedIndex = BR.ReadInt32() - 1;
                        Bin6_4.SelectedIndex = BR.ReadInt32() - 1;
                        Bin7_4.SelectedIndex = BR.ReadInt32() - 1;

                        Bin1_5.SelectedIndex = BR.ReadInt32() - 1;
                        Bin2_5.SelectedIndex = BR.ReadInt32() - 1;
                        Bin3_5.SelectedIndex = BR.ReadInt32() - 1;
                        Bin4_5.SelectedIndex = BR.ReadInt32() - 1;
                        Bin5_5.SelectedIndex = BR.ReadInt32() - 1;
                        Bin6_5.SelectedIndex = BR.ReadInt32() - 1;
                        Bin7_5.SelectedIndex = BR.ReadInt32() - 1;

                        BinPin.SelectedIndex = BR.ReadInt32() - 1;
                        BING.SelectedIndex = BR.ReadInt32() - 1;

                        // The Type controls are stored with their 0-based index unchanged, unlike
                        // the Filter and Bin controls above.
                        Type1_4.SelectedIndex = BR.ReadInt32();
                        Type2_4.SelectedIndex = BR.ReadInt32();
                        Type3_4.SelectedIndex = BR.ReadInt32();
                        Type4_4.SelectedIndex = BR.ReadInt32();
                        Type5_4.SelectedIndex = BR.ReadInt32();
                        Type6_4.SelectedIndex = BR.ReadInt32();
                        Type7_4.SelectedIndex = BR.ReadInt32();

                        Serie1_4.Checked = BR.ReadBoolean();
                        Serie2_4.Checked = BR.ReadBoolean();
                        Serie3_4.Checked = BR.ReadBoolean();
                        Serie4_4.Checked = BR.ReadBoolean();
                        Serie5_4.Checked = BR.ReadBoolean();
                        Serie6_4.Checked = BR.ReadBoolean();
                        Serie7_4.Checked = BR.ReadBoolean();

                        Serie1_5.Checked = BR.ReadBoolean();
                        Serie2_5.Checked = BR.ReadBoolean();
                        Serie3_5.Checked = BR.ReadBoolean();
                        Serie4_5.Checked = BR.ReadBoolean();
                        Serie5_5.Checked = BR.ReadBoolean();
                        Serie6_5.Checked = BR.ReadBoolean();
                        Serie7_5.Checked = BR.ReadBoolean();

                        // Setting a NumericUpDown Value outside its Minimum–Maximum range throws.
                        // The outer catch then reports an error, and every control set before this
                        // point keeps its new value.
                        Nbr1_4.Value = BR.ReadInt32();
                        Nbr2_4.Value = BR.ReadInt32();
                        Nbr3_4.Value = BR.ReadInt32();
                        Nbr4_4.Value = BR.ReadInt32();
                        Nbr5_4.Value = BR.ReadInt32();
                        Nbr6_4.Value = BR.ReadInt32();
                        Nbr7_4.Value = BR.ReadInt32();

                        Nbr1_5.Value = BR.ReadInt32();
                        Nbr2_5.Value = BR.ReadInt32();
                        Nbr3_5.Value = BR.ReadInt32();
                        Nbr4_5.Value = BR.ReadInt32();
                        Nbr5_5.Value = BR.ReadInt32();
                        Nbr6_5.Value = BR.ReadInt32();
                        Nbr7_5.Value = BR.ReadInt32();

                        // The exposure is stored in thousandths. The decimal cast keeps the
                        // division exact, so 1500 on disk becomes 1.5.
                        ExpT1_4.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT2_4.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT3_4.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT4_4.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT5_4.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT6_4.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT7_4.Value = ((decimal)BR.ReadInt32()) / 1000;

                        ExpT1_5.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT2_5.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT3_5.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT4_5.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT5_5.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT6_5.Value = ((decimal)BR.ReadInt32()) / 1000;
                        ExpT7_5.Value = ((decimal)BR.ReadInt32()) / 1000;
                    }

                    // The reader is closed before Ecr_Cible runs. Ecr_Cible is called for every
                    // layout, including the controls-only one.
                    BR.Close();
                    Ecr_Cible(ATarget);
                }
            }
            catch
            {
                // Nothing that was already loaded is rolled back. The arrays or controls read
                // before the failure keep the file's values.
                if (BR != null) BR.Close();
                Add_Text(1, "Error load target");
            }

        }


        /// <summary>
        /// Writes the file chosen by the user in the layout picked by T, mirroring Load_Target
        /// field for field. Any failure is only logged through Add_Text.
        /// </summary>
        private void Save_Target(int T)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                if (T == 4)
                    saveFileDialog1.Filter = "DarkBiasFlat files (*.dbf)|*.dbf";
                else if (T == 3)
                    saveFileDialog1.Filter = "Series files (*.srf)|*.srf";
                else if (T == 2)
                    saveFileDialog1.Filter = "All Target files (*.atg)|*.atg";
                else
                    saveFileDialog1.Filter = "Target files (*.tag)|*.tag";

                saveFileDialog1.FilterIndex = 2;
                saveFileDialog1.RestoreDirectory = true;

                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Lit_Cible(ATarget) runs before the file is opened, so its effect on the
                    // arrays is in place before they are written. For T==2 only the current target
                    // goes through it; the other nineteen are written as they stand in the arrays.
                    Lit_Cible(ATarget);

                    // File.Delete does not throw when the file does not exist, so saving to a new
                    // name also works.
                    File.Delete(saveFileDialog1.FileName);
                    BinaryWriter BW = new BinaryWriter(File.Open(saveFileDialog1.FileName, FileMode.Create));

                    if (T == 3)
                    {
                        int W = ATarget;

                        try
                        {
                            for (int i = 1; i <= 10; i++)
                            {
                                BW.Write(VFilter[i, W]);
                                BW.Write(VBin[i, W]);
                                // The (int) casts make each value a 4-byte Int32, matching the
                                // ReadInt32 calls in Load_Target. Without them, BinaryWriter would
                                // pick the overload for the array's own type, and the sizes would
                                // no longer line up.
                                BW.Write((int)VNbr[i, W]);
                                BW.Write(VSerie[i, W]);
                                // BinaryWriter.Write(string) throws on null, so nulls are replaced
                                // first. This also changes the array itself, so the entry reads as
                                // "" after a save.
                                if (VSufix[i, W] == null) VSufix[i, W] = "";
                                BW.Write(VSufix[i, W]);
                                // Scaling by ten and then casting truncates toward zero. For
                                // example, 2.57 is stored as 25 and loads back as 2.5.
                                BW.Write((int)(VMapT[i, W] * 10));
                                BW.Write((int)VMapE[i, W]);
                                // Scaled by 100, so 12.345 is stored as 1234 and loads back as
                                // 12.34.
                                BW.Write((int)(VExpT[i, W] * 100));
                                BW.Write((int)(VGuideT[i, W] * 10));
                                BW.Write(VBeginM[i, W]);
                                BW.Write((int)VMagF[i, W]);
                                BW.Write((int)(VMinFWHM[i, W] * 10));
                                BW.Write((int)(VMaxHFD[i, W] * 10));
                                BW.Write((int)(VMinHFD[i, W] * 10));
                                BW.Write((int)(VMinSQM[i, W] * 10));
                                BW.Write((int)(VMaxFWHM[i, W] * 10));
                                BW.Write((int)VMaxRound[i, W]);
                                BW.Write((int)VMaxBackG[i, W]);
                            }

                        }
                        catch { }

                    }
                    else if (T == 2)
                    {

                        for (int W = 1; W <= 20; W++)
                        {
                            // Every string field gets the same null-to-"" replacement before it is
                            // written, for the same reason as the suffix rows.
                            if (VName[W] == null) VName[W] = "";
                            BW.Write(VName[W]);

                            if (VTT[W] == null) VTT[W] = "";
                            BW.Write(VTT[W]);

                            if (VMag[W] == null) VMag[W] = "";
                            BW.Write(VMag[W]);

                            if (VAngle[W] == null) VAngle[W] = "";
                            BW.Write(VAngle[W]);

                            // The coordinates are written as 8-byte doubles without scaling and
                            // read back with ReadDouble, so they keep their full precision.
                            BW.Write(VDEC[W]);
                            BW.Write(VRA[W]);
                            BW.Write(MCH[W]);
                            BW.Write(MDEC[W]);
                            BW.Write(MRA[W]);
                            BW.Write(CTST[W]);
                            // These two values are cast to Int32 to match the ReadInt32 calls in
                            // Load_Target.
                            BW.Write((int)MTST_HH[W]);
                            BW.Write((int)MTST_MM[W]);

                            try
                            {
                                for (int i = 1; i <= 10; i++)
                                {
                                    BW.Write(VFilter[i, W]);
                                    BW.Write(VBin[i, W]);
                                    BW.Write((int)VNbr[i, W]);
                                    BW.Write(VSerie[i, W]);
                                    if (VSufix[i, W] == null) VSufix[i, W] = "";
                                    BW.Write(VSufix[i, W]);
                                    BW.Write((int)(VMapT[i, W] * 10));
                                    BW.Write((int)VMapE[i, W]);
                                    BW.Write((int)(VExpT[i, W] * 100));
                                    BW.Write((int)(VGuideT[i, W] * 10));
                                    BW.Write(VBeginM[i, W]);
                                    BW.Write((int)VMagF[i, W]);
                                    BW.Write((int)(VMinFWHM[i, W] * 10));
                                    BW.Write((int)(VMaxHFD[i, W] * 10));
                                    BW.Write((int)(VMinHFD[i, W] * 10));
                                    BW.Write((int)(VMinSQM[i, W] * 10));
                                    BW.Write((int)(VMaxFWHM[i, W] * 10));
                                    BW.Write((int)VMaxRound[i, W]);
                                    BW.Write((int)VMaxBackG[i, W]);
                                }
                            }
                            catch { }

                            // SN is written after the ten rows of each target, the same order
                            // Load_Target reads it in.
                            if (SN[W] == null) SN[W] = "";
                            BW.Write(SN[W]);
                        }

                    }
                    else if (T == 1)
                    {
                        // Same block as one target of the T==2 layout, but only for the current
                        // target.
                        int W = ATarget;
                        if (VName[W] == null) VName[W] = "";
                        BW.Write(VName[W]);

                        if (VTT[W] == null) VTT[W] = "";
                        BW.Write(VTT[W]);

                        if (VMag[W] == null) VMag[W] = "";
                        BW.Write(VMag[W]);

                        if (VAngle[W] == null) VAngle[W] = "";
                        BW.Write(VAngle[W]);

                        BW.Write(VDEC[W]);
                        BW.Write(VRA[W]);
                        BW.Write(MCH[W]);
                        BW.Write(MDEC[W]);
                        BW.Write(MRA[W]);
                        BW.Write(CTST[W]);
                        BW.Write((int)MTST_HH[W]);
                        BW.Write((int)MTST_MM[W]);

                        try
                        {
                            for (int i = 1; i <= 10; i++)
                            {
                                BW.Write(VFilter[i, W]);
                                BW.Write(VBin[i, W]);
                                BW.Write((int)VNbr[i, W]);
                                BW.Write(VSerie[i, W]);
                                if (VSufix[i, W] == null) VSufix[i, W] = "";
                                BW.Write(VSufix[i, W]);
                                BW.Write((int)(VMapT[i, W] * 10));
                                BW.Write((int)VMapE[i, W]);
                                BW.Write((int)(VExpT[i, W] * 100));
                                BW.Write((int)(VGuideT[i, W] * 10));
                                BW.Write(VBeginM[i, W]);
                                BW.Write((int)VMagF[i, W]);
                                BW.Write((int)(VMinFWHM[i, W] * 10));
                                BW.Write((int)(VMaxHFD[i, W] * 10));
                                BW.Write((int)(VMinHFD[i, W] * 10));
                                BW.Write((int)(VMinSQM[i, W] * 10));
                                BW.Write((int)(VMaxFWHM[i, W] * 10));
                                BW.Write((int)VMaxRound[i, W]);
                                BW.Write((int)VMaxBackG[i, W]);
                            }
                        }
                        catch { }

                        if (SN[W] == null) SN[W] = "";
                        BW.Write(SN[W]);
                    }
                    else
                    {
                        // One is added to store a 1-based index. A combo with no selection (-1) is
                        // stored as 0 and comes back as -1 on load.
                        BW.Write(Filter1_5.SelectedIndex + 1);
                        BW.Write(Filter2_5.SelectedIndex + 1);
                        BW.Write(Filter3_5.SelectedIndex + 1);
                        BW.Write(Filter4_5.SelectedIndex + 1);
                        BW.Write(Filter5_5.SelectedIndex + 1);
                        BW.Write(Filter6_5.SelectedIndex + 1);
                        BW.Write(Filter7_5.SelectedIndex + 1);

                        BW.Write(Bin1_4.SelectedIndex + 1);
                        BW.Write(Bin2_4.SelectedIndex + 1);
                        BW.Write(Bin3_4.SelectedIndex + 1);
                        BW.Write(Bin4_4.SelectedIndex + 1);
                        BW.Write(Bin5_4.SelectedIndex + 1);
                        BW.Write(Bin6_4.SelectedIndex + 1);
                        BW.Write(Bin7_4.SelectedIndex + 1);

                        BW.Write(Bin1_5.SelectedIndex + 1);
                        BW.Write(Bin2_5.SelectedIndex + 1);
                        BW.Write(Bin3_5.SelectedIndex + 1);
                        BW.Write(Bin4_5.SelectedIndex + 1);
                        BW.Write(Bin5_5.SelectedIndex + 1);
                        BW.Write(Bin6_5.SelectedIndex + 1);
                        BW.Write(Bin7_5.SelectedIndex + 1);

                        BW.Write(BinPin.SelectedIndex + 1);
                        BW.Write(BING.SelectedIndex + 1);

                        // The Type indices are stored raw, with no +1, to match the reads in
                        // Load_Target.
                        BW.Write(Type1_4.SelectedIndex);
                        BW.Write(Type2_4.SelectedIndex);
                        BW.Write(Type3_4.SelectedIndex);
                        BW.Write(Type4_4.SelectedIndex);
                        BW.Write(Type5_4.SelectedIndex);
                        BW.Write(Type6_4.SelectedIndex);
                        BW.Write(Type7_4.SelectedIndex);

                        BW.Write(Serie1_4.Checked);
                        BW.Write(Serie2_4.Checked);
                        BW.Write(Serie3_4.Checked);
                        BW.Write(Serie4_4.Checked);
                        BW.Write(Serie5_4.Checked);
                        BW.Write(Serie6_4.Checked);
                        BW.Write(Serie7_4.Checked);

                        BW.Write(Serie1_5.Checked);
                        BW.Write(Serie2_5.Checked);
                        BW.Write(Serie3_5.Checked);
                        BW.Write(Serie4_5.Checked);
                        BW.Write(Serie5_5.Checked);
                        BW.Write(Serie6_5.Checked);
                        BW.Write(Serie7_5.Checked);

                        // Casting the decimal Value to int drops any fractional part.
                        BW.Write((int)Nbr1_4.Value);
                        BW.Write((int)Nbr2_4.Value);
                        BW.Write((int)Nbr3_4.Value);
                        BW.Write((int)Nbr4_4.Value);
                        BW.Write((int)Nbr5_4.Value);
                        BW.Write((int)Nbr6_4.Value);
                        BW.Write((int)Nbr7_4.Value);

                        BW.Write((int)Nbr1_5.Value);
                        BW.Write((int)Nbr2_5.Value);
                        BW.Write((int)Nbr3_5.Value);
                        BW.Write((int)Nbr4_5.Value);
                        BW.Write((int)Nbr5_5.Value);
                        BW.Write((int)Nbr6_5.Value);
                        BW.Write((int)Nbr7_5.Value);

                        // Stored in thousandths with truncation, so 2.5005 s is written as 2500
                        // and loads back as 2.5.
                        BW.Write((int)(ExpT1_4.Value * 1000));
                        BW.Write((int)(ExpT2_4.Value * 1000));
                        BW.Write((int)(ExpT3_4.Value * 1000));
                        BW.Write((int)(ExpT4_4.Value * 1000));
                        BW.Write((int)(ExpT5_4.Value * 1000));
                        BW.Write((int)(ExpT6_4.Value * 1000));
                        BW.Write((int)(ExpT7_4.Value * 1000));

                        BW.Write((int)(ExpT1_5.Value * 1000));
                        BW.Write((int)(ExpT2_5.Value * 1000));
                        BW.Write((int)(ExpT3_5.Value * 1000));
                        BW.Write((int)(ExpT4_5.Value * 1000));
                        BW.Write((int)(ExpT5_5.Value * 1000));
                        BW.Write((int)(ExpT6_5.Value * 1000));
                        BW.Write((int)(ExpT7_5.Value * 1000));
                    }

                    // Closing the writer flushes it and closes the file stream, so the file is
                    // complete only after this line.
                    BW.Close();
                }
            }
            catch
            {
                // If a write fails, the file may hold only part of the data.
                Add_Text(1, "Error save target");
            }
        }
        #endregion

        #region setup

        /// <summary>
        /// Hands the camera settings to the setup dialog, shows it modally, and copies the results
        /// back whatever button closed it. Sema is set to 1 before the dialog is shown.
        /// </summary>
        private void SetupCCD1_Click(object sender, EventArgs e)
        {
            MaxPiloteDll.Setup socketForm = new MaxPiloteDll.Setup();
            socketForm.Sema = 1;
            socketForm.Flag = CCD_Flag;
            socketForm.FCamera = CCD_Name;
            socketForm.Com = CCD_Com;
            socketForm.NManuf = CCD_Manuf;
            socketForm.Model = CCD_Model;
            socketForm.ShowDialog();

            // The manufacturer and camera names are stored in upper case, so later comparisons see
            // one case.
            CCD_Manuf = socketForm.NManuf.ToUpper();

            // A null camera name stays null, since calling ToUpper on null would throw.
            if (socketForm.FCamera != null)
            {
                CCD_Name = socketForm.FCamera.ToUpper();
            }
            else
            {
                CCD_Name = null;
            }
            CCD_Model = socketForm.Model;
            CCD_Com = socketForm.Com;
            CCD_Flag = socketForm.Flag;

        }

        /// <summary>
        /// Passes the FTP and picture settings to the upload dialog and copies them back after it
        /// closes. Each copy step has its own catch, so a failure while filling the dialog still
        /// lets it open.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            MaxPiloteDll.SQMFTP SQMForm = new MaxPiloteDll.SQMFTP();

            // FSQM is set to true before any other value is passed in.
            SQMForm.FSQM = true;

            try
            {
                SQMForm.VServer_FTP = CCD_Server_FTP;
                SQMForm.VUser_FTP = CCD_User_FTP;
                SQMForm.VPass_FTP = CCD_Pass_FTP;
                SQMForm.VFTP_Directory = CCD_FTP_Directory;
                SQMForm.VName_READINGS = CCD_Name_PIC;
                SQMForm.VName_Graph = CCD_Name_SWF;
                SQMForm.VFTP_Reading = CCD_FTP_PIC;
                SQMForm.VFTP_Graph = CCD_FTP_SWF;
                SQMForm.VTimer_FTP_SWF = CCD_Timer_FTP_SWF;
                SQMForm.VTimer2 = CCD_Timer_FTP_PIC;
                SQMForm.Quality = CCD_QUALITY;
                SQMForm.VLast_Pic = CCD_Last_Pic;

            }
            catch { }


            try
            {
                // The values are copied back however the dialog was closed, so cancelling still
                // keeps any edits it holds.
                SQMForm.ShowDialog();

                CCD_Server_FTP = SQMForm.VServer_FTP;
                CCD_User_FTP = SQMForm.VUser_FTP;
                CCD_Pass_FTP = SQMForm.VPass_FTP;
                CCD_FTP_Directory = SQMForm.VFTP_Directory;
                CCD_Name_PIC = SQMForm.VName_READINGS;
                CCD_Name_SWF = SQMForm.VName_Graph;
                CCD_FTP_PIC = SQMForm.VFTP_Reading;
                CCD_FTP_SWF = SQMForm.VFTP_Graph;
                CCD_Timer_FTP_SWF = SQMForm.VTimer_FTP_SWF;
                CCD_Timer_FTP_PIC = SQMForm.VTimer2;
                CCD_QUALITY = SQMForm.Quality;
                CCD_Last_Pic = SQMForm.VLast_Pic;


            }
            catch { }
        }

        /// <summary>
        /// Only one way: checking this box also checks the two other boxes, but unchecking it
        /// leaves them as they are.
        /// </summary>
        private void Transfert_drop_End_CheckedChanged_1(object sender, EventArgs e)
        {
            if (Transfert_drop_End.Checked)
            {
                Save_Nomal.Checked = true;
                Dropbox.Checked = true;
            }
        }

        /// <summary>
        /// Copies five X/Y coordinate pairs into the dialog, shows it modally, and reads all ten
        /// values back.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            MaxPiloteDll.PinpointLE socketForm = new MaxPiloteDll.PinpointLE();

            socketForm.VX_Start = VX_Start;
            socketForm.VY_Start = VY_Start;

            socketForm.VX_Sync = VX_Sync;
            socketForm.VY_Sync = VY_Sync;

            socketForm.VX_imc = VX_imc;
            socketForm.VY_imc = VY_imc;

            socketForm.VX_Close = VX_Close;
            socketForm.VY_Close = VY_Close;

            socketForm.VX_Process = VX_Process;
            socketForm.VY_Process = VY_Process;

            // No dialog result is checked, so the pairs are always taken back from the form after
            // it closes.
            socketForm.ShowDialog();

            VX_Start = socketForm.VX_Start;
            VY_Start = socketForm.VY_Start;

            VX_Sync = socketForm.VX_Sync;
            VY_Sync = socketForm.VY_Sync;

            VX_imc = socketForm.VX_imc;
            VY_imc = socketForm.VY_imc;

            VX_Close = socketForm.VX_Close;
            VY_Close = socketForm.VY_Close;

            VX_Process = socketForm.VX_Process;
            VY_Process = socketForm.VY_Process;

        }
        #endregion


        /// <summary>
        /// Keeps Mode_APN equal to the check box state.
        /// </summary>
        private void SMode_APN_CheckedChanged_1(object sender, EventArgs e)
        {
            if (SMode_APN.Checked)
                Mode_APN = true;
            else
                Mode_APN = false;

            // Called after the flag is set, so Show_or_not sees the new value of Mode_APN.
            Show_or_not();
        }



        /// <summary>
        /// Opens the viewer with the current zone and the save directory text. Nothing is read back
        /// from it after it closes.
        /// </summary>
        private void Console3_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            MaxPiloteDll.wiever socketForm = new MaxPiloteDll.wiever();

            socketForm.zone = zone;
            socketForm.SaveDirectory = SaveDirectory.Text;
            socketForm.ShowDialog();

        }

        /// <summary>
        /// Applies Bin1's selected index to Bin2 through Bin10, so every row uses the first row's
        /// binning.
        /// </summary>
        private void button29_Click_1(object sender, EventArgs e)
        {
            Bin2.SelectedIndex = Bin1.SelectedIndex;
            Bin3.SelectedIndex = Bin1.SelectedIndex;
            Bin4.SelectedIndex = Bin1.SelectedIndex;
            Bin5.SelectedIndex = Bin1.SelectedIndex;
            Bin6.SelectedIndex = Bin1.SelectedIndex;
            Bin7.SelectedIndex = Bin1.SelectedIndex;
            Bin7.SelectedIndex = Bin1.SelectedIndex;
            Bin8.SelectedIndex = Bin1.SelectedIndex;
            Bin9.SelectedIndex = Bin1.SelectedIndex;
            Bin10.SelectedIndex = Bin1.SelectedIndex;

        }

        /// <summary>
        /// Copies GuideT1's value into GuideT2 through GuideT10. If GuideT1's value is outside
        /// another control's range, that assignment throws and the controls after it are left
        /// unchanged.
        /// </summary>
        private void button38_Click(object sender, EventArgs e)
        {
            GuideT2.Value = GuideT1.Value;
            GuideT3.Value = GuideT1.Value;
            GuideT4.Value = GuideT1.Value;
            GuideT5.Value = GuideT1.Value;
            GuideT6.Value = GuideT1.Value;
            GuideT7.Value = GuideT1.Value;
            GuideT8.Value = GuideT1.Value;
            GuideT9.Value = GuideT1.Value;
            GuideT10.Value = GuideT1.Value;

        }
    }
}
