/*
 * Fills the captions of the camera settings panel's tabs, labels and combo-box items from the
 * localized resource strings, passing most of them through ChangeStringToProfer so only the first
 * letter is upper case. The "culture" host init parameter is read again for each language-specific
 * block, and when it equals "zh-CN" some captions use CHINA_* strings or are only set then. Some
 * blocks run only when the model flags _zoomModelOnOff, _PTZModelOnOff, _PresetEdit or _IRMode are
 * set, so those flags must hold their final values before SetText runs. Some controls are assigned
 * more than once, and the last assignment wins, so the order of the blocks matters.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Data;
using System.Windows.Browser;
using System.Xml.Linq;

namespace DirectOSDPanel_Old
{
    public partial class MainPage : UserControl
    {
        private void SetText()
        {
            //tab_ssdr
            this.ssdrTbl_ssdr_mode.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_MODE);
            // BL_OFF and DN_ON serve as the generic Off/On captions for every on/off combo in this
            // method, not just the backlight and day/night ones.
            this.ssdr_off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
            this.ssdr_on.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_ON);


            // The host must supply a "culture" init parameter, because the dictionary indexer
            // throws KeyNotFoundException when the key is absent. Equals is an exact,
            // case-sensitive match, so "zh-cn" takes the else branch.
            if (Application.Current.Host.InitParams["culture"].Equals("zh-CN"))
            {
                // The "SSDR " prefix is joined outside the helper, so the acronym stays upper case
                // in front of the normalized level word.
                this.ssdrTbl_ssdr_Level.Text = "SSDR " + ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_GLOBAL_LEVEL); //SSDR level
                // This caption is a literal rather than a resource, and only the zh-CN branch sets
                // it, so other cultures keep the text the control already had.
                this.ssdrTbl_Drange.Text = "范围";
            }
            else
                this.ssdrTbl_ssdr_Level.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_LEVEL);


            // The range items are set in every culture, although the range label above is only set
            // for zh-CN.
            this.ssnrCombo_Drange_Narrow.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SSDR_NARROW);
            this.ssnrCombo_Drange_Wide.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SSDR_WIDE);

            //tab_wb
            this.tab_wb.Header = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.TAB_WB);
            this.wbTbl_wbmode.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.WB_MODE);
            // The white-balance mode items below are always set, while the ATW/AWC items and the
            // AWC set button further down are filled only for zh-CN.
            this.wbConbi_wbmode_Manual.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.WB_MANUAL);
            this.wbConbi_wbmode_ATWIndoor.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.WB_ATWINDOOR);
            this.wbConbi_wbmode_ATWOutdoor.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.WB_ATWOUTDOOR);
            this.wbTbl_redgain.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.WB_REDGAIN);
            this.wbTbl_bluegain.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.WB_BLUEGAIN);

            if (Application.Current.Host.InitParams["culture"].Equals("zh-CN"))
            {
                // Outside zh-CN these three controls are not touched here and keep their existing
                // content.
                this.AWC_SET.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.WB_AWCSET);
                this.wbConbi_wbmode_ATW.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.WB_ATW);
                this.wbConbi_wbmode_AWC.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.WB_AWC);
            }
            //tab_bl
            this.tab_bl.Header = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.TAB_BL);
            this.blTbl_blmode.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_MODE);
            this.BLCombo_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
            // BLC and HLC skip ChangeStringToProfer so the acronyms keep their capitals; the
            // helper would turn "BLC" into "Blc". For zh-CN both items are replaced again in the
            // HLC block below.
            this.BLCombo_BLC.Content = DirectOSDPanel_Old.Resources.Strings.BL_BLC;
            this.BLCombo_HLC.Content = DirectOSDPanel_Old.Resources.Strings.BL_HLC;
            //BLC
            if (Application.Current.Host.InitParams["culture"].Equals("zh-CN"))
                this.blTbl_BLClevel.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BLC_LEVEL); //BLC level
            else
                this.blTbl_BLClevel.Text = "BLC " + DirectOSDPanel_Old.Resources.Strings.AGC_LEVEL.ToLower();

            // The AGC low/middle/high strings are reused as the strength items for BLC, HLC and
            // AGC alike.
            this.BLCCombo_Low.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_LOW);
            this.BLCCombo_Midium.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_MIDDLE);
            this.BLCCombo_High.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_HIGH);

            // The four BLC area edge labels and the mask tone label are set the same way in every
            // culture.
            this.blTbl_BLCtop.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_BLCTOP);
            this.blTbl_BLCbottom.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_BLCBOTTOM);
            this.blTbl_BLCleft.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_BLCLEFT);
            this.blTbl_BLCright.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_BLCRIGHT);
            this.blTbl_masktone.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_MASKTONE);
            //HLC
            if (Application.Current.Host.InitParams["culture"].Equals("zh-CN"))
            {
                // This block runs after the BLC combo items were filled, so its CHINA_BLC and
                // CHINA_HLC values replace them; moving it earlier would let the generic acronyms
                // win.
                this.blTbl_HLCLevel.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_HLC_LEVEL); //HLC level
                this.BLCombo_BLC.Content = DirectOSDPanel_Old.Resources.Strings.CHINA_BLC;
                this.BLCombo_HLC.Content = DirectOSDPanel_Old.Resources.Strings.CHINA_HLC;
            }
            else
                this.blTbl_HLCLevel.Text = "HLC " + DirectOSDPanel_Old.Resources.Strings.AGC_LEVEL.ToLower();

            // The HLC level items mirror the BLC ones at the same three strength strings.
            this.HLCCombo_Low.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_LOW);
            this.HLCCombo_Middle.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_MIDDLE);
            this.HLCCombo_High.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_HIGH);

            //tab_exposure
            this.tab_exposure.Header = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.TAB_EXPOSURE);
            this.exposureTbl_brightness.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.EXPOSURE_BRIGHTNESS);
            this.exposureTbl_iris.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.EXPOSURE_IRIS);
            // Manual iris uses AGC_MANUAL while Auto uses DN_AUTO, so one combo draws from two
            // resource groups.
            this.exposureCombo_iris_Manual.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_MANUAL);
            this.exposureCombo_iris_Auto.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_AUTO);

            // Only the shutter mode label is set in every culture; its ESC/manual/AFLK items are
            // filled just for zh-CN below.
            this.exposureTbl_shuttermode.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.EXPOSURE_SHUTTERMODE);

            this.exposureTbl_shutterspeed.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.EXPOSURE_SHUTTERSPEED);

            this.exposureTbl_sensup_mode.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.EXPOSURE_SENSUPMODE);

            this.exposureTbl_sensuplimit.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.EXPOSURE_SENSUPLIMIT);

            // "AGC " is joined outside the helper and the mode word is lowered directly, keeping
            // the acronym upper case. For zh-CN the later CHINA_AGCMODE assignment replaces this
            // text.
            this.exposure_agcmode.Text = "AGC " + DirectOSDPanel_Old.Resources.Strings.AGC_MODE.ToLower();
            this.exposureCombo_AGC_OFF.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
            this.exposureCombo_AGC_LOW.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_LOW);
            this.exposureCombo_AGC_MEDIUM.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_MIDDLE);
            this.exposureCombo_AGC_HIGH.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_HIGH);
            // The manual AGC item takes WB_MANUAL, not the AGC_MANUAL string used for the iris
            // combo.
            this.exposureCombo_AGC_MANUAL.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.WB_MANUAL);

            // Inside this zh-CN block every caption is assigned after the generic exposure
            // captions above, so it overrides any overlap.
            if (Application.Current.Host.InitParams["culture"].Equals("zh-CN"))
            {

                // Both branches build "SSNR3 " plus a lowered level word; only the level string's
                // source differs between cultures.
                this.exposure_SSNR3Level_Text.Text = "SSNR3 " + DirectOSDPanel_Old.Resources.Strings.CHINA_GLOBAL_LEVEL.ToLower();
                // The shutter items are written as raw resource text without case normalization,
                // and only for zh-CN.
                this.exposureComboItemShutter_ESC.Content = DirectOSDPanel_Old.Resources.Strings.CHINA_ESC;
                this.exposureComboItemShutter_MANUAL.Content = DirectOSDPanel_Old.Resources.Strings.CHINA_MANUAL;
                this.exposureComboItemShutter_AFLK.Content = DirectOSDPanel_Old.Resources.Strings.CHINA_ALK;

                // This overwrites the "AGC " caption set earlier, so it must stay after that line.
                this.exposure_agcmode.Text = DirectOSDPanel_Old.Resources.Strings.CHINA_AGCMODE;
                this.exposureComboItem_On.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_ON);
                this.exposureComboItem_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
                // The ExCombo Off/Auto items and the generic exposure On/Off items are only filled
                // for zh-CN.
                this.ExCombo_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
                this.ExCombo_Auto.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_AUTO);
            }
            else
                this.exposure_SSNR3Level_Text.Text = "SSNR3 " + DirectOSDPanel_Old.Resources.Strings.AGC_LEVEL.ToLower();
            // These two lines write the same captions the sensup labels already received above.
            this.exposureTbl_sensup_mode.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.EXPOSURE_SENSUPMODE);
            this.exposureTbl_sensuplimit.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.EXPOSURE_SENSUPLIMIT);

            //tab_special
            this.tab_special.Header = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.TAB_SPECIAL);
            // The camera title switch shares the generic Off/On captions.
            this.specialtxt_title.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_CAMTITLE);
            this.specialCombo_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
            this.specialCombo_On.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_ON);

            // Position captions for the camera title X and Y inputs.
            this.specialinput_CamTitlePosX.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_CAMTITLE_POS_X); 
            this.specialinput_CamTitlePosY.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_CAMTITLE_POS_Y); 

            // The day/night label reuses the day/night tab's header string.
            this.specialtext_dn.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.TAB_DN);
            this.specialCombo_Auto.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_AUTO);
            // The black-and-white item of this combo is only filled for zh-CN, in the block below.
            this.specialCombo_Color.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_COLOR);

            this.specialtext_dwell.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_DWELL);
            this.specialtext_duration.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_DURATION);
            // The slow/fast items below the dwell and duration labels reuse the SPECIAL_SLOW/FAST
            // strings that the zoom speed combo also takes.
            this.specialCombo_slow.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_SLOW);
            this.specialCombo_fast.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_FAST);
            // Sharpness, gamma and color level labels are set for all models and cultures.
            this.SpecialTxt_SharpnessMode.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_SHARPNESSMODE);
            this.SpecialCombo_SharpnessMode_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
            this.SpecialCombo_SharpnessMode_On.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_ON);
            this.specialTxt_Sharpness_Level.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_SHARPNESSLEVEL);
            this.specialTxt_Gamma_Value.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_GAMMA_LEVEL);
            this.specialTxt_Color_Level.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_COLORLEVEL);

            // Only zh-CN fills the black-and-white item and the dwell-time items; other cultures
            // leave their existing content.
            if (Application.Current.Host.InitParams["culture"].Equals("zh-CN"))
            {
                this.specialCombo_BW.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_BW);

                // Each dwell item gets its own CHINA_*SEC resource, from 5 up to 60 seconds.
                this.specialCombo_dwell_5SEC.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_5SEC);
                this.specialCombo_dwell_7SEC.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_7SEC);
                this.specialCombo_dwell_10SEC.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_10SEC);
                this.specialCombo_dwell_15SEC.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_15SEC);
                this.specialCombo_dwell_20SEC.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_20SEC);
                this.specialCombo_dwell_30SEC.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_30SEC);
                this.specialCombo_dwell_40SEC.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_40SEC);
                this.specialCombo_dwell_60SEC.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_60SEC);
            }

            //-----INSERT_CAMERAMODEL:SNP5190
            if (this._zoomModelOnOff || this._PTZModelOnOff)
            {
                // Debug.WriteLine is conditional on the DEBUG symbol, so this trace appears only
                // in debug builds.
                System.Diagnostics.Debug.WriteLine("[SNP5190] FIREEEEEEEEEEEEE");
                // The sharpness mode items get the same captions here as in the special tab block,
                // and again under OSD Text Control below.
                this.SpecialCombo_SharpnessMode_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
                this.SpecialCombo_SharpnessMode_On.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_ON);
                // The DIS label keeps its raw resource casing.
                this.specialTxt_DIS.Text = DirectOSDPanel_Old.Resources.Strings.ZOOM_DIS;
                // The focus tab, its mode combo and the zoom, lens and OSD captions below are
                // filled when either the zoom flag or the PTZ flag is set.
                this.tab_Add5190.Header = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.TAB_FOCUS);
                // AGC_MODE is reused here as the generic "mode" word for the focus mode label.
                this.Focus_Mode.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_MODE);
                this.Focus_Mode_ComboItem_Manual.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.FOCUS_MANUAL);
                this.Focus_Mode_ComboItem_Auto.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_AUTO);
                // The one-push focus item takes the FOCUS_ONESHOT string.
                this.Focus_Mode_ComboItem_OnePush.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.FOCUS_ONESHOT);

                // Zoom tracking offers only Off and Track.
                this.Focus_Zoom_Track.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.FOCUS_ZOOMTRACK);
                this.Focus_Zoom_Track_ComboItem_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
                this.Focus_Zoom_Track_ComboItem_Track.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.ZOOM_TRACK);

                // Digital zoom has an on/off combo further down, next to its limit label.
                this.Focus_Digital_Zoom.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.FOCUS_DIGITAL_ZOOM);
                this.Focus_Zoom_Speed.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.ZOOM_SPEED);
                // The zoom speed items run fast, medium and slow, with the medium item taking
                // AGC_MIDDLE.
                this.Focus_Zoom_Speed_ComboItem_Fast.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_FAST);
                this.Focus_Zoom_Speed_ComboItem_Medium.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_MIDDLE);
                this.Focus_Zoom_Speed_ComboItem_Slow.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_SLOW);

                // The lens init label and its auto/manual items come before the duration caption
                // that reuses SPECIAL_DURATION.
                this.Focus_Init_Lens.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.FOCUS_INIT_LENS);
                this.Focus_Init_Lens_ComboItem_Manual.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.FOCUS_MANUAL);
                this.Focus_Init_Lens_ComboItem_Auto.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_AUTO);
                this.Focus_Lens_Init.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_DURATION);

                this.Focus_Digital_Zoom_ComboItem_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
                this.Focus_Digital_Zoom_ComboItem_On.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_ON);
                // Labels for the digital zoom limit and the zoom position init setting.
                this.Focus_Digital_Zoom_Limit.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.FOCUS_DIGITAL_ZOOM_LIMIT);
                this.Focus_Zoom_POS_Init.Text= ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.FOCUS_ZOOM_POS_INIT);
                // The position init combo has three items, Off, Auto and Manual, in that order.
                this.Focus_Digital_Zoom_POS_Init_ComboItem_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
                this.Focus_Digital_Zoom_POS_Init_ComboItem_Auto.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_AUTO);
                this.Focus_Digital_Zoom_POS_Init_ComboItem_Manual.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.FOCUS_MANUAL);
                // The manual zoom init label reuses FOCUS_MANUAL as its whole caption.
                this.Focus_Zoom_Man_Zoom_Init.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.FOCUS_MANUAL);

                // OSD Text Control
                this.SpecialCombo_SharpnessMode_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
                this.SpecialCombo_SharpnessMode_On.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_ON);

                // " ID" and " ID No." are appended after normalization, so they stay upper case.
                // For example, an OSD_CAMERA of "CAMERA" gives "Camera ID".
                this.OSDtxt_CameraID.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.OSD_CAMERA) + " ID";
                this.OSDtxt_CameraID_Value.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.OSD_CAMERA) + " ID No.";
                this.OSDCombo_CameraID_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
                this.OSDCombo_CameraID_On.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_ON);

                // The "OSD " prefix is added outside the helper so the acronym keeps its capitals.
                this.OSDtxt_OSDcolor.Text = "OSD "+ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.SPECIAL_COLOR);

                // POS_DISPLAY is lowered in full instead of going through the helper, because it
                // follows the "PTZ " prefix.
                this.OSDtxt_PTZPosDisplay.Text = "PTZ " + DirectOSDPanel_Old.Resources.Strings.POS_DISPLAY.ToLower();
                this.OSDComboItem_PTZPosDisplay_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
                this.OSDComboItem_PTZPosDisplay_On.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_ON);
                // The X and Y captions repeat the display caption with an axis letter appended.
                this.OSDtxt_PTZPosX.Text = "PTZ " + DirectOSDPanel_Old.Resources.Strings.POS_DISPLAY.ToLower() + " X";
                this.OSDtxt_PTZPosY.Text = "PTZ " + DirectOSDPanel_Old.Resources.Strings.POS_DISPLAY.ToLower() + " Y";

                // The time OSD tab header is set whenever this model block runs, whatever the
                // culture.
                this.tab_OSDinChina.Header = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.GLOBAL_TIME) + " OSD";
                // The display word is lowered because it follows the time word in one caption.
                this.OSDtxt_TimeDisplay.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.GLOBAL_TIME) + " " + DirectOSDPanel_Old.Resources.Strings.GLOBAL_DISPLAY.ToLower();
                this.OSDCombo_TimeDisplay_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
                this.OSDCombo_TimeDisplay_On.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_ON);
                this.OSDtxt_DateNotation.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.OSD_NOTATION);
                // "Time " is a literal English prefix, unlike the GLOBAL_TIME resource used in the
                // tab header.
                this.OSDtxt_TimePosX.Text = "Time " + DirectOSDPanel_Old.Resources.Strings.POS_DISPLAY.ToLower() + " X";
                this.OSDtxt_TimePosY.Text = "Time " + DirectOSDPanel_Old.Resources.Strings.POS_DISPLAY.ToLower() + " Y";
               
            }

            // _PresetEdit is checked on its own, apart from the zoom and PTZ flags, so preset
            // coordinate labels can appear on either kind of model.
            if (this._PresetEdit)
            {
                // Pan, tilt and zoom position captions for preset editing.
                this.PTZCoorTXT_PANPOS.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.PTZ_PANPOS);
                this.PTZCoorTXT_TILTPOS.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.PTZ_TILTPOS);
                this.PTZCoorTXT_ZOOMPOS.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.PTZ_ZOOMPOS);
            }

            //-----INSERT_CAMERAMODEL:SNP5430
            if (this._IRMode)
            {
                // The IR tab header and the IR mode label get the same "IR " plus mode text.
                this.tab_IRMode.Header = "IR "+ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_MODE);  
                this.IRtxt_MODE.Text = "IR " + ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_MODE);  
                // Like the other level labels, zh-CN takes CHINA_GLOBAL_LEVEL and other cultures
                // take AGC_LEVEL.
                if (Application.Current.Host.InitParams["culture"].Equals("zh-CN"))
                    this.IRtxt_Level.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.CHINA_GLOBAL_LEVEL);
                else
                    this.IRtxt_Level.Text = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.AGC_LEVEL);
              

                // The IR mode items are Off, Auto and Manual, with Manual taking WB_MANUAL.
                this.IRCombobox_Off.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.BL_OFF);
                this.IRCombobox_Auto.Content = ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.DN_AUTO);
                this.IRCombobox_Manual.Content= ChangeStringToProfer(DirectOSDPanel_Old.Resources.Strings.WB_MANUAL);
            }
        }

        /// <summary>
        /// Builds a caption with only its first character upper case and the rest lower case.
        /// Callers that need an acronym or suffix kept intact join it outside this call.
        /// </summary>
        private string ChangeStringToProfer(string word)
        {
            // An empty string returns at once, because Substring(0, 1) would throw on it. A null
            // word passes this check and makes the Substring call below throw.
            if (word == "")
                return "";
            else
            {
                // For a one-character word, rest is Substring(1, 0), which is empty, so "a"
                // becomes "A".
                string first = word.Substring(0, 1);
                string rest = word.Substring(1, word.Length - 1);
                // This trace runs once for every caption normalized, and only in debug builds.
                System.Diagnostics.Debug.WriteLine("[LETTER] First : " + first + "   Last : " + rest);
                // ToUpper and ToLower follow the current culture. For example, "WHITE BALANCE"
                // becomes "White balance", while text without letter case, such as Chinese, comes
                // back unchanged.
                return first.ToUpper() + rest.ToLower();
            }
        }
    }
}
