/*
 * Recomputes which option controls on the settings form are enabled and which are visible. It
 * works from the current checkbox, combo box and numeric values, plus the Phase_Init, Mode_APN and
 * AutoCalib_With_Vector fields. Show_or_not first applies enable and lock rules between dependent
 * options, then makes nearly the whole option set visible. In beginner mode it then hides advanced
 * options, clears them and resets several numbers; in selection mode it hides every option that is
 * off, together with its labels and inputs. Because hiding comes after the broad visible pass, a
 * control hidden on one call reappears on a later call once its option or the mode changes. It
 * also stores the guider and astrometry selector indexes in the FGM and PIP fields.
 */
using Microsoft.Win32;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using ASCOM.DriverAccess;
using ASCOM.Utilities;

using MaxPiloteDll;

namespace MaxPilote
{
    public partial class MaxPilote : MyFromPage
    {
        /// <summary>
        /// Returns false, without touching any control or field, while Phase_Init is set, and true
        /// after a full pass. The three stages must stay in order: enable rules, then the
        /// unconditional visible pass, then mode-specific hiding. If hiding ran before the visible
        /// pass, the visible pass would undo it.
        /// </summary>
        private bool Show_or_not()
        {

            // An early exit leaves FGM, PIP and every control exactly as they were, and the caller
            // receives false.
            if (Phase_Init) return false;
            // FGM is a field, so the guider index read here stays stored after the method returns.
            // Only the value 0 is tested below; any other index counts the same and enables the
            // guiding controls.
            FGM = SelGuider.SelectedIndex;
            // Without Dropbox, Save_Nomal is forced checked and greyed out. With Dropbox it is
            // only unlocked and keeps its current state. These enable rules read values as they
            // stand on entry. If the beginner block further down unchecks Dropbox, that change
            // shows up here only on the next call.
            if (!Dropbox.Checked)
            {
                Save_Nomal.Checked = true;
                Save_Nomal.Enabled = false;
            }
            else
            {
                Save_Nomal.Enabled = true;
            }



            // When GotoFMAP is checked, all five MagF inputs are greyed out. Their values are not
            // changed, so unchecking GotoFMAP makes them editable again with the same contents.
            if (GotoFMAP.Checked)
            {
                MagF1.Enabled = false;
                MagF2.Enabled = false;
                MagF3.Enabled = false;
                MagF4.Enabled = false;
                MagF5.Enabled = false;
            }
            else
            {
                MagF1.Enabled = true;
                MagF2.Enabled = true;
                MagF3.Enabled = true;
                MagF4.Enabled = true;
                MagF5.Enabled = true;
            }

            // While Shutdown is checked, CloseMax is forced on and locked. Unchecking Shutdown
            // only unlocks CloseMax and leaves it checked, so the user must clear it by hand if
            // wanted.
            if (Shutdown.Checked)
            {
                CloseMax.Checked = true;
                CloseMax.Enabled = false;
            }
            else
            {
                CloseMax.Enabled = true;
            }



            // The folder box and picker button follow the Dropbox checkbox exactly. With Dropbox
            // off they stay visible but disabled in the default mode; beginner and selection modes
            // hide them further down.
            if (Dropbox.Checked)
            {
                DBDirectory.Enabled = true;
                SelectDB.Enabled = true;
            }
            else
            {

                DBDirectory.Enabled = false;
                SelectDB.Enabled = false;
            }

            // Index 0 of SelGuider disables the whole guiding group: AO, the calibration choices,
            // both error thresholds, star and pixel limits, fade, pier side and aggressiveness.
            // Disabling only greys them out, so checked states and numeric values are kept. Any
            // other index re-enables exactly the same set in the else branch.
            if (FGM == 0)
            {
                AO.Enabled = false;
                Not_Select_Star.Enabled = false;
                TestErrorGuidingMini.Enabled = false;
                Calib_Each_Target.Enabled = false;
                Calib_Overall.Enabled = false;
                WithoutComp.Enabled = false;

                PixErrorMin.Enabled = false;
                PixelChaud.Enabled = false;
                MinADU.Enabled = false;
                MaxGT.Enabled = false;
                OADU.Enabled = false;
                Border.Enabled = false;
                BING.Enabled = false;
                Backgroud.Enabled = false;

                TestErrorGuidingMaxi.Enabled = false;
                PixErrorMax.Enabled = false;



                Star_Fad.Enabled = false;
                Nbr_Fad.Enabled = false;
                ReversePierSide.Enabled = false;
                MaxiAgress.Enabled = false;

                Calibe_Time.Enabled = false;

            }
            else
            {
                AO.Enabled = true;

                Calib_Each_Target.Enabled = true;
                Not_Select_Star.Enabled = true;
                Calib_Overall.Enabled = true;
                WithoutComp.Enabled = true;
                TestErrorGuidingMini.Enabled = true;

                PixErrorMin.Enabled = true;
                PixelChaud.Enabled = true;
                MinADU.Enabled = true;
                MaxGT.Enabled = true;
                OADU.Enabled = true;

                Border.Enabled = true;
                BING.Enabled = true;
                Backgroud.Enabled = true;

                TestErrorGuidingMaxi.Enabled = true;
                PixErrorMax.Enabled = true;

                Star_Fad.Enabled = true;
                Nbr_Fad.Enabled = true;
                ReversePierSide.Enabled = true;
                MaxiAgress.Enabled = true;
                Calibe_Time.Enabled = true;
            }

            // From here every option control is set visible, whatever its value. This reset is
            // what lets the mode blocks below work purely by hiding. Without it, a control hidden
            // in an earlier beginner or selection pass would stay hidden after the mode changed or
            // its option was checked. When neither Mode_Beginner nor Mode_Select is checked, this
            // full set is what remains on screen.
            label21.Visible = true;
            G2V_Start_Now.Visible = true;
            label37.Visible = true;
            CCDSHH.Visible = true;
            CCDSMM.Visible = true;
            label36.Visible = true;
            Temp_Start_Now.Visible = true;

            label137.Visible = true;
            DomeSH.Visible = true;
            DomeSM.Visible = true;
            label138.Visible = true;
            Dome_Start_Now.Visible = true;

            // The panels are part of the reset because beginner mode hides them all. Selection
            // mode sets most of them visible again explicitly.
            panel7.Visible = true;
            panel14.Visible = true;
            panel15.Visible = true;
            panel16.Visible = true;
            panel4.Visible = true;
            panel9.Visible = true;
            panel19.Visible = true;
            panel20.Visible = true;
            panel21.Visible = true;

            WeatherData.Visible = true;
            label102.Visible = true;
            WSD_MP.Visible = true;
            WSD_WD.Visible = true;
            WSD_NU.Visible = true;
            label105.Visible = true;
            WD_File.Visible = true;
            button18.Visible = true;
            label111.Visible = true;
            VWSL.Visible = true;

            groupBox1.Visible = true;

            CenterAO.Visible = true;

            Park_Dome.Visible = true;
            label120.Visible = true;
            VRL.Visible = true;

            groupBox4.Visible = true;

            label122.Visible = true;
            panel31.Visible = true;
            File_Cloud.Visible = true;
            ChooseFileCloud.Visible = true;
            label159.Visible = true;
            panel30.Visible = true;

            GotoFlat.Visible = true;
            label84.Visible = true;
            label82.Visible = true;
            RAH5.Visible = true;
            DECH5.Visible = true;
            label32.Visible = true;
            label22.Visible = true;

            Getsky5.Visible = true;
            Goto5.Visible = true;

            ParkTarget.Visible = true;
            label115.Visible = true;
            label80.Visible = true;
            RAH6.Visible = true;

            DECH6.Visible = true;
            label118.Visible = true;

            Transfert_drop_End.Visible = true;
            label117.Visible = true;

            SkymapPark.Visible = true;
            ParkScope.Visible = true;
            ExcludeMeridienM.Visible = true;
            label176.Visible = true;
            label88.Visible = true;
            Nbr_Fad.Visible = true;
            TakeDarkExpo.Visible = true;
            TakeDark.Visible = true;
            AZMMB2.Visible = true;
            AZMMB.Visible = true;
            label92.Visible = true;
            label91.Visible = true;
            EDMin.Visible = true;
            EDMax.Visible = true;
            label89.Visible = true;

            Auto_Start_Session.Visible = true;

            FHome_Dome.Visible = true;
            Sound.Visible = true;

            label208.Visible = true;

            label55.Visible = true;

            autoFlat.Visible = true;

            label64.Visible = true;
            label66.Visible = true;

            Perso.Visible = true;
            DetailName.Visible = true;
            button44.Visible = true;
            label25.Visible = true;
            GSC.Visible = true;
            button12.Visible = true;
            Dropbox.Visible = true;
            DBDirectory.Visible = true;
            label81.Visible = true;
            SelectDB.Visible = true;
            SelectDB.Visible = true;
            Dropbox.Visible = true;
            DBDirectory.Visible = true;
            AM_FOCUS.Visible = true;
            label81.Visible = true;
            Add_Date.Visible = true;
            SelAstroM.Visible = true;
            label175.Visible = true;

            MaxiAgress.Visible = true;

            Backgroud.Visible = true;

            TestErrorGuidingMaxi.Visible = true;

            PixErrorMax.Visible = true;

            label157.Visible = true;
            Star_Fad.Visible = true;
            WithoutComp.Visible = true;
            Calib_Overall.Visible = true;
            Calib_Each_Target.Visible = true;

            label203.Visible = true;
            DomeCloseTimer.Visible = true;

            FGNS.Visible = true;

            DegFlip.Visible = true;
            label209.Visible = true;
            Connect_DataW.Visible = true;
            ResetP.Visible = true;
            label127.Visible = true;
            label128.Visible = true;
            label129.Visible = true;

            Tilt_MaxSelector_Now.Visible = true;

            Tilt_Start_Now.Visible = true;

            RAShift.Visible = true;
            DECShift.Visible = true;
            button15.Visible = true;
            DataW_Auto.Visible = true;
            label74.Visible = true;
            Temp_Change.Visible = true;
            button22.Visible = true;
            button24.Visible = true;
            Temp_Live.Visible = true;
            Temp_EndF.Visible = true;
            Steps.Visible = true;
            label119.Visible = true;
            label124.Visible = true;
            label2.Visible = true;
            CImageur.Visible = true;
            AutoMaxim.Visible = true;
            Imager.Visible = true;
            AutoSkyMap.Visible = true;
            SkymapL.Visible = true;
            CSkyMap.Visible = true;
            SelSkyMap.Visible = true;
            ChooseAscom.Visible = true;

            AutoDome.Visible = true;
            label39.Visible = true;
            CDome.Visible = true;

            button14.Visible = true;
            button32.Visible = true;
            button35.Visible = true;
            AutoFocus.Visible = true;
            labelFocusmax.Visible = true;
            CFocusMax.Visible = true;
            label48.Visible = true;
            Dem_Focus.Visible = true;
            label20.Visible = true;
            AutoCloud.Visible = true;
            CloudNone.Visible = true;
            CloudSuspend.Visible = true;
            CloudStop.Visible = true;
            AutoCam.Visible = true;
            ConnectIPCam.Visible = true;
            button34.Visible = true;
            AutoRotator.Visible = true;
            ConnectRotator.Visible = true;
            button48.Visible = true;
            label198.Visible = true;
            AutoDir.Visible = true;
            GotoT.Visible = true;
            label90.Visible = true;
            label173.Visible = true;
            Stability.Visible = true;
            label26.Visible = true;
            label166.Visible = true;
            label27.Visible = true;
            label28.Visible = true;
            label29.Visible = true;
            label183.Visible = true;
            FilterP.Visible = true;
            BinPin.Visible = true;
            ExpTP.Visible = true;
            Focal.Visible = true;
            Pixel.Visible = true;
            Crop.Visible = true;
            Camera2.Visible = true;
            PORTSQM.Visible = true;
            SQMLU.Visible = true;
            label147.Visible = true;
            ComSQM.Visible = true;
            SelGuider.Visible = true;

            Camera1.Visible = true;
            PositionR.Visible = true;
            DITH_After.Visible = true;
            SelectStarForMap.Visible = true;
            MinAlt.Visible = true;
            RefocusFM.Visible = true;
            HFDMax.Visible = true;
            MAPTemp.Visible = true;
            MaxTemp.Visible = true;
            label101.Visible = true;
            AO.Visible = true;
            LimitCCD1.Visible = true;
            VLimitCCD1.Visible = true;
            label177.Visible = true;
            LimitCCD2.Visible = true;
            VLimitCCD2.Visible = true;
            Flip.Visible = true;
            TestErrorGuidingMini.Visible = true;
            PixErrorMin.Visible = true;
            label182.Visible = true;
            MinADU.Visible = true;
            label163.Visible = true;
            label162.Visible = true;
            MaxGT.Visible = true;
            label190.Visible = true;
            Border.Visible = true;
            OADU.Visible = true;
            label165.Visible = true;
            PixelD.Visible = true;
            label103.Visible = true;
            CCDMM.Visible = true;
            label35.Visible = true;
            CCDT.Visible = true;
            CCDTF.Visible = true;
            label177.Visible = true;
            label52.Visible = true;
            CCDTA.Visible = true;
            label179.Visible = true;
            label33.Visible = true;
            CCDTI.Visible = true;
            label34.Visible = true;
            CCDTA2.Visible = true;
            CCDTI2.Visible = true;
            CCDMM2.Visible = true;
            CCDT2.Visible = true;
            CCDTF2.Visible = true;
            label178.Visible = true;
            label51.Visible = true;
            label47.Visible = true;
            label46.Visible = true;
            label45.Visible = true;
            ParkBegin.Visible = true;
            OpenD.Visible = true;
            label10.Visible = true;
            label116.Visible = true;
            DomeOpenTimer.Visible = true;
            ParkBD.Visible = true;
            ParkT.Visible = true;
            CheckMF.Visible = true;
            Not_Select_Star.Visible = true;
            CloseDome.Visible = true;
            Calibe_Time.Visible = true;
            label187.Visible = true;
            TrackD.Visible = true;
            ReversePierSide.Visible = true;

            Schooll_Start_Now.Visible = true;

            HomeMount.Visible = true;
            HomeMountTimer.Visible = true;
            label126.Visible = true;
            label10.Visible = true;
            PixelChaud.Visible = true;
            ExcludMerid.Visible = true;

            label140.Visible = true;
            label133.Visible = true;
            label139.Visible = true;
            label134.Visible = true;
            label135.Visible = true;
            RawToHDD.Visible = true;
            SchoolMaxim.Visible = true;
            DelayHDD.Visible = true;
            label154.Visible = true;
            StartTarget.Visible = true;
            SSHH.Visible = true;
            SSMM.Visible = true;
            StopTarget.Visible = true;
            Shutdown.Visible = true;
            WithSyncPark.Visible = true;

            SelFocus.Visible = true;

            WithoutSync.Visible = true;
            CloseMax.Visible = true;
            HHStop.Visible = true;
            MMStop.Visible = true;
            label155.Visible = true;

            CheckSyncQuality.Visible = true;
            SyncOnlyFirst.Visible = true;
            label136.Visible = true;
            label132.Visible = true;
            MaxiSync.Visible = true;
            MiniGoto.Visible = true;
            label174.Visible = true;
            label11.Visible = true;
            label194.Visible = true;
            label195.Visible = true;
            label177.Visible = true;
            CCDMM.Visible = true;
            label35.Visible = true;

            label5.Visible = true;
            SQMLE.Visible = true;
            label72.Visible = true;
            label86.Visible = true;
            IPSQM.Visible = true;
            PORTSQM.Visible = true;
            DerwE.Visible = true;
            ComDrew.Visible = true;
            label94.Visible = true;
            label131.Visible = true;

            // While DefaultNameAS is checked, DetailNameAS is locked and its text is overwritten
            // with the fixed pattern "ALLSKY-%D" on every pass, so custom text typed earlier is
            // replaced. Unchecking only unlocks the field, and the pattern stays as its starting
            // text.
            if (DefaultNameAS.Checked)
            {
                DetailNameAS.Enabled = false;
                DetailNameAS.Text = "ALLSKY-%D";
            }
            else
            {
                DetailNameAS.Enabled = true;
            }

            // XOffset and its label appear only when Square_Picture is checked. Neither mode block
            // touches these two controls, so this rule alone decides their visibility in every
            // mode.
            if (!Square_Picture.Checked)
            {
                label158.Visible = false;
                XOffset.Visible = false;
            }
            else
            {
                label158.Visible = true;
                XOffset.Visible = true;
            }

            // SchollPLE is shown only for SelAstroM index 3. Beginner mode later forces the index
            // to 0 and hides SchollPLE. Selection mode hides it when the index is 0, so index 3
            // remains the only case in which it appears.
            if (SelAstroM.SelectedIndex == 3) SchollPLE.Visible = true;
            else SchollPLE.Visible = false;

            // Mode_APN is a field, not a control. When it is set, the ISO controls take the place
            // of the dark-frame controls; otherwise the dark controls show and ISO is hidden.
            // Selection mode can only hide TakeDark further, never show it, so in APN mode the
            // dark controls stay hidden whatever TakeDark holds.
            if (Mode_APN)
            {
                TISO.Visible = true;
                ISO.Visible = true;
                TakeDark.Visible = false;
                TakeDarkExpo.Visible = false;
                label193.Visible = false;
            }
            else
            {
                TISO.Visible = false;
                ISO.Visible = false;

                TakeDark.Visible = true;
                TakeDarkExpo.Visible = true;
                label193.Visible = true;
            }



            // SyncOnlyFirst depends on WithoutSync in every mode. Example: the user checks
            // SyncOnlyFirst and then unchecks WithoutSync. On this pass SyncOnlyFirst becomes
            // false and disappears, and rechecking WithoutSync brings it back unchecked.
            if (!WithoutSync.Checked)
            {
                SyncOnlyFirst.Checked = false;
                SyncOnlyFirst.Visible = false;
            }

            // Beginner mode does more than hide: it clears many checkboxes and resets numeric
            // inputs, so the advanced options are really off, not just out of view. Leaving
            // beginner mode does not restore them; the options reappear unchecked and at the reset
            // numbers. Each Checked or SelectedIndex assignment that changes a value raises the
            // control's WinForms change event during this pass.
            if (Mode_Beginner.Checked)
            {


                WithSyncPark.Visible = false;

                Transfert_drop_End.Visible = false;
                AM_FOCUS.Visible = false;

                WithoutSync.Visible = false;
                // WithoutSync is cleared after the SyncOnlyFirst rule above has already run with
                // its old value. SyncOnlyFirst is therefore hidden explicitly later in this block,
                // but it is not unchecked here.
                WithoutSync.Checked = false;
                AutoRotator.Checked = false; AutoRotator.Visible = false; ConnectRotator.Visible = false; PositionR.Visible = false;
                button48.Visible = false;
                label198.Visible = false;

                AutoDome.Checked = false;
                AutoDome.Visible = false;
                label39.Visible = false;
                CDome.Visible = false;
                button14.Visible = false;
                button32.Visible = false;
                button35.Visible = false;


                AutoCloud.Checked = false;
                label122.Visible = false;
                panel31.Visible = false;
                File_Cloud.Visible = false;
                ChooseFileCloud.Visible = false;
                label159.Visible = false;
                panel30.Visible = false;

                AutoCloud.Visible = false;
                CloudNone.Visible = false;
                CloudSuspend.Visible = false;
                CloudStop.Visible = false;

                AutoCam.Checked = false; button15.Visible = false; ; AutoCam.Visible = false; ConnectIPCam.Visible = false; button34.Visible = false;

                DataW_Auto.Checked = false;
                DataW_Auto.Visible = false; Connect_DataW.Visible = false; ResetP.Visible = false; label74.Visible = false;

                label208.Visible = false;
                MaxiSync.Visible = false;
                label136.Visible = false;
                SyncOnlyFirst.Visible = false;
                label132.Visible = false;

                SelAstroM.Visible = false;
                label175.Visible = false;
                // The selector is forced to index 0, the value at which selection mode hides all
                // astrometry controls. PIP is not written in this branch, so it keeps whatever the
                // last selection-mode pass stored.
                SelAstroM.SelectedIndex = 0;
                SelAstroM.Visible = false;
                SchollPLE.Visible = false;
                label26.Visible = false;
                label166.Visible = false;
                label27.Visible = false;
                label28.Visible = false;
                label29.Visible = false;
                label183.Visible = false;
                FilterP.Visible = false;
                BinPin.Visible = false;
                ExpTP.Visible = false;
                Focal.Visible = false;
                Pixel.Visible = false;
                Crop.Visible = false;
                label25.Visible = false;
                button12.Visible = false;
                GSC.Visible = false;
                // Dropbox is cleared after the enable rules at the top have used its old value.
                // Save_Nomal is therefore forced on and locked only on the next call, while the
                // folder controls are hidden directly here.
                Dropbox.Checked = false; Dropbox.Visible = false; DBDirectory.Visible = false; label81.Visible = false; SelectDB.Visible = false;
                AutoDir.Checked = false;
                AutoDir.Visible = false;

                Add_Date.Checked = false;
                Add_Date.Visible = false;

                // DefaultName is cleared, but the custom name controls are still hidden, so no
                // file naming choice is offered in this mode.
                DefaultName.Checked = false; Perso.Visible = false; DetailName.Visible = false; button44.Visible = false;

                // The RA and DEC shift inputs, like DegFlip below, are set to zero as they are
                // hidden. A later mode therefore shows them at 0, not at the earlier offsets.
                RAShift.Value = (decimal)0;
                RAShift.Visible = false;
                DECShift.Value = (decimal)0;
                DECShift.Visible = false;
                label128.Visible = false;
                label129.Visible = false;
                RefocusFM.Checked = false;
                RefocusFM.Visible = false;
                HFDMax.Visible = false;

                MAPTemp.Checked = false;
                MAPTemp.Visible = false;
                MaxTemp.Visible = false;
                label101.Visible = false;
                Temp_Change.Visible = false;
                Temp_Live.Visible = false;
                Temp_EndF.Visible = false;
                Steps.Visible = false;
                label119.Visible = false;
                label124.Visible = false;
                button22.Visible = false;
                button24.Visible = false;
                PORTSQM.Visible = false;
                SQMLU.Visible = false;

                CenterAO.Visible = false;
                CenterAO.Checked = false;

                DegFlip.Visible = false;
                label209.Visible = false;
                DegFlip.Value = (decimal)0;
                TestErrorGuidingMini.Checked = false; TestErrorGuidingMini.Visible = false;
                PixErrorMin.Visible = false;
                label182.Visible = false;
                AO.Checked = false; AO.Visible = false;

                Backgroud.Checked = false; Backgroud.Visible = false;




                MaxiAgress.Checked = false;
                MaxiAgress.Visible = false;
                Star_Fad.Checked = false;
                Star_Fad.Visible = false;
                Nbr_Fad.Visible = false;


                TakeDarkExpo.Visible = false;
                TakeDark.Visible = false;
                TakeDark.Checked = false;

                TestErrorGuidingMaxi.Visible = false;
                PixErrorMax.Visible = false;
                label157.Visible = false;
                label162.Visible = false;
                // MaxGT is reset to 60, Border to 15, and MinADU and OADU to 0. Zero is also the
                // value that makes selection mode hide MinADU (with MaxGT and their labels) and
                // OADU. After a beginner pass, selection mode keeps them hidden until they are set
                // nonzero in a mode that shows them.
                MaxGT.Value = 60;
                MaxGT.Visible = false;
                label190.Visible = false;
                Border.Value = 15;
                Border.Visible = false;

                label163.Visible = false;
                MinADU.Visible = false;
                MinADU.Value = 0;

                label165.Visible = false;
                OADU.Visible = false;
                OADU.Value = 0;

                label137.Visible = false;
                DomeSH.Visible = false;
                DomeSM.Visible = false;
                label138.Visible = false;

                Dome_Start_Now.Visible = false;

                label37.Visible = false;
                CCDSHH.Visible = false;
                CCDSMM.Visible = false;
                label36.Visible = false;

                Temp_Start_Now.Visible = false;

                label64.Visible = false;

                Tilt_MaxSelector_Now.Visible = false;

                label66.Visible = false;

                Schooll_Start_Now.Visible = false;

                label21.Visible = false;

                G2V_Start_Now.Visible = false;

                Tilt_Start_Now.Visible = false;

                // These park, flat, target, weather and temperature options are cleared in a row.
                // Only the controls listed explicitly are hidden; the rest keep the visibility
                // given by the reset pass.
                ParkBD.Checked = false; ParkBD.Visible = false;
                autoFlat.Visible = false; autoFlat.Checked = false;
                GotoFlat.Checked = false; Transfert_drop_End.Visible = false;
                ParkTarget.Checked = false;
                Park_Dome.Visible = false;
                WeatherData.Checked = false;
                CheckMF.Visible = false;
                Not_Select_Star.Visible = false;
                Transfert_drop_End.Checked = false;

                CCDT.Checked = false;
                CCDT2.Checked = false;

                label48.Visible = false;
                label176.Visible = false;
                ExcludeMeridienM.Checked = false;


                // All nine panels, including panel21, are hidden only in this mode.
                panel7.Visible = false;
                panel14.Visible = false;
                panel15.Visible = false;
                panel16.Visible = false;
                panel4.Visible = false;
                panel9.Visible = false;
                panel19.Visible = false;
                panel20.Visible = false;
                panel21.Visible = false;

                CheckSyncQuality.Visible = false;
                SyncOnlyFirst.Visible = false;
                label136.Visible = false;
                label132.Visible = false;
                MaxiSync.Visible = false;
                MiniGoto.Visible = false;
                label174.Visible = false;
                label11.Visible = false;

                Calibe_Time.Visible = false;
                label187.Visible = false;

            }
            else if (Mode_Select.Checked)
            {
                // Selection mode hides each option that is off, together with the labels and
                // inputs that belong to it, so only active settings stay on screen. Nothing is
                // cleared or reset here, so a hidden option keeps its values for a later pass in
                // another mode.
                if (!SQMLE.Checked)
                {
                    label5.Visible = false;
                    SQMLE.Visible = false;
                    label72.Visible = false;
                    label86.Visible = false;
                    IPSQM.Visible = false;
                    PORTSQM.Visible = false;
                }

                // These panels are set visible again here; panel21 is not in this list and keeps
                // the state given by the reset pass.
                panel7.Visible = true;
                panel14.Visible = true;
                panel15.Visible = true;
                panel16.Visible = true;
                panel4.Visible = true;
                panel9.Visible = true;
                panel19.Visible = true;
                panel20.Visible = true;

                // Each single-checkbox option disappears when unchecked and keeps its Checked
                // value. So any of these that is hidden in this mode is unchecked.
                if (!ReversePierSide.Checked) ReversePierSide.Visible = false;
                if (!Transfert_drop_End.Checked) Transfert_drop_End.Visible = false;
                if (!Transfert_drop_End.Checked) Transfert_drop_End.Visible = false;
                if (!AM_FOCUS.Checked) AM_FOCUS.Visible = false;
                if (!WithSyncPark.Checked) WithSyncPark.Visible = false;
                if (!Shutdown.Checked) Shutdown.Visible = false;
                if (!WithoutSync.Checked) WithoutSync.Visible = false;
                if (!Park_Dome.Checked) Park_Dome.Visible = false;
                if (!Backgroud.Checked) Backgroud.Visible = false;
                if (!CenterAO.Checked) CenterAO.Visible = false;

                // Camera
                if (!AutoMaxim.Checked)
                {
                    // Turning AutoMaxim off also hides SelGuider. FGM, read from SelGuider at the
                    // top, still drives the enabled state of the guiding controls while the
                    // selector is out of view.
                    label2.Visible = false;
                    CImageur.Visible = false;
                    AutoMaxim.Visible = false;
                    Imager.Visible = false;
                    label20.Visible = false;
                    SelGuider.Visible = false;
                }

                // SkyMap
                if (!AutoSkyMap.Checked)
                {
                    AutoSkyMap.Visible = false;
                    SkymapL.Visible = false;
                    CSkyMap.Visible = false;
                    SelSkyMap.Visible = false;
                    ChooseAscom.Visible = false;
                }

                // Dome
                if (!AutoDome.Checked)
                {
                    AutoDome.Visible = false;
                    label39.Visible = false;
                    CDome.Visible = false;
                    button14.Visible = false;
                    button32.Visible = false;
                    button35.Visible = false;
                }

                // Focus
                if (!AutoFocus.Checked)
                {
                    // SelFocus is hidden together with AutoFocus, so the focuser choice shows only
                    // while auto focus is on.
                    AutoFocus.Visible = false;
                    SelFocus.Visible = false;
                    labelFocusmax.Visible = false;
                    CFocusMax.Visible = false;
                    label48.Visible = false;
                    Dem_Focus.Visible = false;

                }

                // Cloud
                if (!AutoCloud.Checked)
                {
                    label122.Visible = false;
                    panel31.Visible = false;
                    File_Cloud.Visible = false;
                    ChooseFileCloud.Visible = false;
                    label159.Visible = false;
                    panel30.Visible = false;

                    AutoCloud.Visible = false;
                    CloudNone.Visible = false;
                    CloudSuspend.Visible = false;
                    CloudStop.Visible = false;

                }

                // Roof or IP Camera
                if (!AutoCam.Checked)
                {
                    button15.Visible = false;
                    AutoCam.Visible = false;
                    ConnectIPCam.Visible = false;
                    button34.Visible = false;
                }

                // camera rotative
                if (!AutoDir.Checked)
                {
                    AutoDir.Visible = false;

                }

                // Spot (Graphique)
                if (!GotoT.Checked)
                {
                    label55.Visible = false;
                    label90.Visible = false;
                    GotoT.Visible = false;
                    label173.Visible = false;
                    Stability.Visible = false;
                }

                // PIP is written only in this mode, from the astrometry selector index.
                PIP = SelAstroM.SelectedIndex;

                // Index 0 hides every sync option and the plate-solve parameters (filter, binning,
                // exposure, focal length, pixel, crop) along with the selector itself. The
                // CheckSyncQuality rule below can hide part of the same set again; both may apply
                // in one pass.
                if (PIP == 0)
                {
                    WithoutSync.Visible = false;
                    MiniGoto.Visible = false;
                    CheckSyncQuality.Visible = false;
                    label11.Visible = false;
                    label174.Visible = false;
                    label208.Visible = false;
                    MaxiSync.Visible = false;
                    label136.Visible = false;
                    SyncOnlyFirst.Visible = false;
                    label132.Visible = false;

                    SelAstroM.Visible = false;
                    label175.Visible = false;
                    SchollPLE.Visible = false;
                    label26.Visible = false;
                    label166.Visible = false;
                    label27.Visible = false;
                    label28.Visible = false;
                    label29.Visible = false;
                    label183.Visible = false;
                    FilterP.Visible = false;
                    BinPin.Visible = false;
                    ExpTP.Visible = false;
                    Focal.Visible = false;
                    Pixel.Visible = false;
                    Crop.Visible = false;
                }

                // When CheckSyncQuality is off, the goto and sync limit inputs and their labels
                // hide with it. SyncOnlyFirst is not in this group; the WithoutSync rule at the
                // top and its own check further down handle it.
                if (!CheckSyncQuality.Checked)
                {
                    MiniGoto.Visible = false;
                    label174.Visible = false;
                    label11.Visible = false;
                    CheckSyncQuality.Visible = false;
                    MaxiSync.Visible = false;
                    label132.Visible = false;
                    label136.Visible = false;
                }


                // The raw-to-disk option hides together with SchoolMaxim, the delay input and its
                // label.
                if (!RawToHDD.Checked)
                {
                    RawToHDD.Visible = false;
                    SchoolMaxim.Visible = false;
                    DelayHDD.Visible = false;
                    label154.Visible = false;
                }

                if (PIP == 0) { label25.Visible = false; button12.Visible = false; GSC.Visible = false; }// si pas d'astrometry

                // Each of these one-line rules hides an option and its own inputs when its
                // checkbox is off, keeping any values in them.
                if (!SQMLU.Checked) { SQMLU.Visible = false; label147.Visible = false; ComSQM.Visible = false; }
                if (!DerwE.Checked) { DerwE.Visible = false; ComDrew.Visible = false; label94.Visible = false; label131.Visible = false; }
                // label177 is hidden here when LimitCCD1 is off and again in the CCDT group below.
                // It therefore stays visible only when both LimitCCD1 and CCDT are checked.
                if (!LimitCCD1.Checked) { LimitCCD1.Visible = false; VLimitCCD1.Visible = false; label177.Visible = false; }
                if (!LimitCCD2.Checked) { LimitCCD2.Visible = false; VLimitCCD2.Visible = false; }


                if (!TakeDark.Checked) { TakeDark.Visible = false; TakeDarkExpo.Visible = false; }

                // The two camera options hide each other. With only Camera1 checked, Camera2
                // disappears, and the reverse. If both are checked, both are hidden; if neither is
                // checked, both stay visible.
                if (Camera1.Checked) { Camera2.Visible = false; }
                if (Camera2.Checked) { Camera1.Visible = false; }
                if (!CheckMF.Checked) CheckMF.Visible = false;
                if (!Not_Select_Star.Checked) { Not_Select_Star.Visible = false; }

                if (!DITH_After.Checked) DITH_After.Visible = false;

                if (!SelectStarForMap.Checked)
                {
                    ExcludMerid.Visible = false;
                    label140.Visible = false;
                    label133.Visible = false;
                    label139.Visible = false;
                    label134.Visible = false;
                    label135.Visible = false;
                    SelectStarForMap.Visible = false;
                    MinAlt.Visible = false;
                    label127.Visible = false;
                    label128.Visible = false;
                    label129.Visible = false;
                    label64.Visible = false;
                    RAShift.Visible = false;
                    DECShift.Visible = false;
                }

                if (!RefocusFM.Checked) { RefocusFM.Visible = false; HFDMax.Visible = false; }

                if (!MAPTemp.Checked)
                {
                    MAPTemp.Visible = false;
                    MaxTemp.Visible = false;
                    label101.Visible = false;
                    Temp_Change.Visible = false;
                    Temp_Live.Visible = false;
                    Temp_EndF.Visible = false;
                    Steps.Visible = false;
                    label119.Visible = false;
                    label124.Visible = false;
                }
                if (!AO.Checked)
                {
                    AO.Visible = false; Calibe_Time.Visible = false; label187.Visible = false;
                }
                if (!Flip.Checked) { Flip.Visible = false; DegFlip.Visible = false; label209.Visible = false; }
                if (!TestErrorGuidingMini.Checked)
                {
                    TestErrorGuidingMini.Visible = false; PixErrorMin.Visible = false; label182.Visible = false;
                }
                if (!TestErrorGuidingMaxi.Checked) { TestErrorGuidingMaxi.Visible = false; PixErrorMax.Visible = false; label157.Visible = false; }
                // Numeric options count as off at zero. Example: MinADU at 0 hides MinADU, MaxGT
                // and two labels even if MaxGT holds 60; MinADU at 5 keeps all four visible. OADU
                // and PixelD follow the same rule with their own labels.
                if (MinADU.Value == 0) { MinADU.Visible = false; label163.Visible = false; label162.Visible = false; MaxGT.Visible = false; }
                if (OADU.Value == 0) { OADU.Visible = false; label165.Visible = false; }
                if (PixelD.Value == 0) { PixelD.Visible = false; label103.Visible = false; }
                // Each CCD temperature group hides as a whole when its checkbox is off. label176,
                // shared by both groups, is handled further down and hides only when both are off.
                if (!CCDT.Checked) { label194.Visible = false; label195.Visible = false; CCDMM.Visible = false; label35.Visible = false; CCDT.Visible = false; CCDTF.Visible = false; label177.Visible = false; label52.Visible = false; CCDTA.Visible = false; label179.Visible = false; label33.Visible = false; CCDTI.Visible = false; label34.Visible = false; }
                if (!CCDT2.Checked) { CCDTA2.Visible = false; CCDTI2.Visible = false; CCDMM2.Visible = false; CCDT2.Visible = false; CCDTF2.Visible = false; label178.Visible = false; label51.Visible = false; label47.Visible = false; label46.Visible = false; label45.Visible = false; }

                if (!ParkBegin.Checked) ParkBegin.Visible = false;
                if (!OpenD.Checked) OpenD.Visible = false;
                if (!ParkBD.Checked) ParkBD.Visible = false;
                if (!ParkT.Checked) ParkT.Visible = false;
                // The dome timer controls hide only when both CloseDome and OpenD are off; either
                // one checked keeps both timers, label89 and the timer labels visible. OpenD
                // itself was already hidden alone just above if unchecked.
                if (!CloseDome.Checked && !OpenD.Checked) { label116.Visible = false; label10.Visible = false; DomeOpenTimer.Visible = false; label89.Visible = false; CloseDome.Visible = false; label203.Visible = false; DomeCloseTimer.Visible = false; }
                if (!TrackD.Checked) TrackD.Visible = false;
                if (!PixelChaud.Checked) PixelChaud.Visible = false;
                if (!StartTarget.Checked) { StartTarget.Visible = false; SSHH.Visible = false; SSMM.Visible = false; }
                if (!StopTarget.Checked) { StopTarget.Visible = false; HHStop.Visible = false; MMStop.Visible = false; }


                if (!CloseMax.Checked) { CloseMax.Visible = false; label155.Visible = false; }
                // Rotator
                if (!AutoRotator.Checked) { AutoRotator.Visible = false; ConnectRotator.Visible = false; PositionR.Visible = false; button48.Visible = false; label198.Visible = false; }

                // AutoCalib_With_Vector is a field, not a control. When it is false, the
                // calibration choices and the label66 and Schooll_Start_Now pair are hidden,
                // whatever their checked state.
                if (!AutoCalib_With_Vector)
                {
                    label66.Visible = false; Schooll_Start_Now.Visible = false;
                    Calib_Overall.Visible = false;
                    WithoutComp.Visible = false;
                    Calib_Each_Target.Visible = false;
                }

                if (!HomeMount.Checked)
                {
                    HomeMount.Visible = false; HomeMountTimer.Visible = false; label126.Visible = false;
                }

                if (!DataW_Auto.Checked) { DataW_Auto.Visible = false; Connect_DataW.Visible = false; ResetP.Visible = false; label74.Visible = false; }

                if (!FGNS.Checked) FGNS.Visible = false;
                if (!MaxiAgress.Checked) MaxiAgress.Visible = false;
                if (!Star_Fad.Checked) { Star_Fad.Visible = false; Nbr_Fad.Visible = false; }
                if (!SyncOnlyFirst.Checked) SyncOnlyFirst.Visible = false;
                // With Dropbox off, the folder controls were already disabled at the top; here
                // they are also hidden.
                if (!Dropbox.Checked)
                {
                    Dropbox.Visible = false; DBDirectory.Visible = false; label81.Visible = false; SelectDB.Visible = false;
                }
                if (!Add_Date.Checked) Add_Date.Visible = false;
                // DefaultName works the other way round from most rules here: checking it hides
                // the custom name controls, and unchecking it keeps them shown.
                if (DefaultName.Checked) { Perso.Visible = false; DetailName.Visible = false; button44.Visible = false; }
                if (!autoFlat.Checked) autoFlat.Visible = false;
                if (!Auto_Start_Session.Checked) Auto_Start_Session.Visible = false;
                if (!FHome_Dome.Checked) FHome_Dome.Visible = false;
                if (!Sound.Checked) Sound.Visible = false;
                if (!ExcludeMeridienM.Checked) { ExcludeMeridienM.Visible = false; label88.Visible = false; AZMMB2.Visible = false; AZMMB.Visible = false; label92.Visible = false; label91.Visible = false; EDMin.Visible = false; EDMax.Visible = false; }
                // label176 belongs to both CCD temperature groups, so it goes only when both CCDT
                // and CCDT2 are off.
                if (!CCDT.Checked && !CCDT2.Checked) label176.Visible = false;
                if (!GotoFlat.Checked) { GotoFlat.Visible = false; label84.Visible = false; label82.Visible = false; RAH5.Visible = false; DECH5.Visible = false; label32.Visible = false; label22.Visible = false; Getsky5.Visible = false; Goto5.Visible = false; }
                if (!ParkTarget.Checked) { ParkTarget.Visible = false; label115.Visible = false; label80.Visible = false; RAH6.Visible = false; DECH6.Visible = false; label118.Visible = false; label117.Visible = false; SkymapPark.Visible = false; ParkScope.Visible = false; }

                // Weather + Driver ref
                if (!WeatherData.Checked)
                {
                    // The weather group hides as a whole, including groupBox1, groupBox4 and the
                    // driver reference label and field.
                    WeatherData.Visible = false; label102.Visible = false;
                    WSD_MP.Visible = false;
                    WSD_WD.Visible = false;
                    WSD_NU.Visible = false;
                    label105.Visible = false;
                    WD_File.Visible = false;
                    button18.Visible = false;
                    label111.Visible = false;
                    VWSL.Visible = false;
                    groupBox1.Visible = false;
                    label120.Visible = false;
                    VRL.Visible = false;
                    groupBox4.Visible = false;
                }
            }

            // Reaching this point means every stage ran. The only false result comes from the
            // Phase_Init exit at the top.
            return true;
        }
    }
}
