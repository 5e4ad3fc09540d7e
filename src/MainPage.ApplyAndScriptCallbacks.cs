/*
 * Builds an XML command from the image-setting controls and hands it to the hosting page, and also
 * exposes a few methods that the page's JavaScript can call. Apply reads each control's current
 * value, mostly combo indexes or rounded slider values, and writes them into one XML string in a
 * fixed element order. The string is stored in _xmldata before the page's SetDirectOSDCommand
 * function is invoked, so that field holds the XML at the time of the call. The other methods are
 * small helpers for escaping and language mapping, plus script callbacks that only log or forward
 * to TestApply.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Diagnostics;
using System.Text;
using System.IO.IsolatedStorage;
using System.Windows.Resources;

namespace DirectOSDPanel_Old
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Picks one of two XML shapes. When _PresetEdit is set, the root is SetPTZPresetAttr,
        /// holding the preset Index, a Position block and an ImageSetting wrapper around the image
        /// sections. Otherwise the root is SetImageSetting, and the image sections sit directly
        /// under it. Open and close tags are appended in separate branches, so any new section must
        /// be added inside the matching wrapper on both paths.
        /// </summary>
        private void Apply()
        {
            //ImageSetting Start
            StringBuilder sb = new StringBuilder();


            //PTZ Position info append

            if (_PresetEdit)
            {
                // This wrapper is closed by the matching _PresetEdit checks near the end of the
                // method. The order of those checks keeps ImageSetting closed before TestCmd is
                // written.
                sb.Append("<SetPTZPresetAttr>\r\n");

                sb.Append("<Index>" + PRESETINDEX + "</Index>\r\n");

                sb.Append("<Position>\r\n");
                // The slider value is rounded to an int before it is multiplied, so the result is
                // always a multiple of 100. For example, 12.6 becomes 13 and then 1300.
                // Convert.ToInt32 rounds halves to even, so 12.5 becomes 12 and then 1200.
                sb.Append("<PanReal>" + Convert.ToInt32(PTZCoorSlider_PANPOS.Value) * 100 + "</PanReal>\r\n");
                // The Norm fields and FocusReal are fixed constants. Only pan, tilt and zoom come
                // from the sliders.
                sb.Append("<PanNorm>" + 0 + "</PanNorm>\r\n");
                sb.Append("<TiltReal>" + Convert.ToInt32(PTZCoorSlider_TILTPOS.Value) * 100 + "</TiltReal>\r\n");
                sb.Append("<TiltNorm>" + 0 + "</TiltNorm>\r\n");
                sb.Append("<ZoomReal>" + Convert.ToInt32(PTZCoorSlider_ZOOMPOS.Value) * 100 + "</ZoomReal>\r\n");
                sb.Append("<ZoomNorm>" + 0 + "</ZoomNorm>\r\n");
                sb.Append("<FocusReal>" + 100 + "</FocusReal>\r\n");
                sb.Append("<FocusNorm>" + 0 + "</FocusNorm>\r\n");
                sb.Append("</Position>\r\n");
                sb.Append("<ImageSetting>\r\n");

            }

            else
            {
                sb.Append("<SetImageSetting>\r\n");
                // The non-preset path always targets video source 0.
                sb.Append("<VideoSourceIndex>" + 0 + "</VideoSourceIndex>\r\n");
            }


            //SSDR

            sb.Append("<ImageSSDR>\r\n");
            // A combo with nothing selected has SelectedIndex -1, and that value is written into
            // the XML as "-1" without any check.
            sb.Append("<Enabled>" + ssdrCombo_OnOff.SelectedIndex + "</Enabled>\r\n");
            sb.Append("<Level>" + ssdrCombo_level.SelectedIndex + "</Level>\r\n");
            sb.Append("<DynamicRange>" + ssdrCombo_Drange.SelectedIndex + "</DynamicRange>\r\n");
            sb.Append("</ImageSSDR>\r\n");

            //WhiteBalance
            sb.Append("<ImageWhiteBalance>\r\n");
            sb.Append("<Mode>" + wbCombo_wbmode.SelectedIndex + "</Mode>\r\n");
            // Gains are sent as rounded slider values, not as combo indexes.
            sb.Append("<Red>" + Convert.ToInt32(RedGainSilder.Value) + "</Red>\r\n");
            sb.Append("<Blue>" + Convert.ToInt32(BlueGainSilder.Value) + "</Blue>\r\n");
            sb.Append("</ImageWhiteBalance>\r\n");

            //BL Setting
            sb.Append("<ImageBackLight>\r\n");
            sb.Append("<Mode>" + blCombo_blmode.SelectedIndex + "</Mode>\r\n");
            sb.Append("<BLCLevel>" + blTbl_BLClevel_Mode.SelectedIndex + "</BLCLevel>\r\n");
            // The four BLC edges are written separately, each rounded independently from its own
            // slider.
            sb.Append("<BLCTop>" + Convert.ToInt32(blTxt_BLCtop.Value) + "</BLCTop>\r\n");
            sb.Append("<BLCBottom>" + Convert.ToInt32(blTxt_BLCbottom.Value) + "</BLCBottom>\r\n");
            sb.Append("<BLCLeft>" + Convert.ToInt32(blTxt_BLCleft.Value) + "</BLCLeft>\r\n");
            sb.Append("<BLCRight>" + Convert.ToInt32(blTxt_BLCright.Value) + "</BLCRight>\r\n");
            sb.Append("<HLCLevel>" + HLCComboLevel.SelectedIndex + "</HLCLevel>\r\n");
            sb.Append("<HLCMasktone>" + HLCCombo_MaskTone.SelectedIndex + "</HLCMasktone>\r\n");
            sb.Append("</ImageBackLight>\r\n");

            //Exposure 
            sb.Append("<ImageExposure>\r\n");
            sb.Append("<Brightness>" + Convert.ToInt32(exposureTxt_brightness.Value) + "</Brightness>\r\n");
            sb.Append("<IrisMode>" + exposureCombo_iris.SelectedIndex + "</IrisMode>\r\n");
            sb.Append("<IrisLevel>" + exposureTxt_IrisLevel.SelectedIndex + "</IrisLevel>\r\n");
            sb.Append("<ShutterMode>" + exposureComboshutter_Mode.SelectedIndex + "</ShutterMode>\r\n");
            sb.Append("<ShutterSpeed>" + exposureCombo_shutter.SelectedIndex + "</ShutterSpeed>\r\n");
            sb.Append("<AGCMode>" + exposureComboAGC_Mode.SelectedIndex + "</AGCMode>\r\n");
            sb.Append("<AGCLevel>" + exposureCombo_agcval.SelectedIndex + "</AGCLevel>\r\n");
            sb.Append("<SSNRMode>" + exposureComboSSNR3_Mode.SelectedIndex + "</SSNRMode>\r\n");
            sb.Append("<SSNRLevel>" + exposureSSNR3_Level.SelectedIndex + "</SSNRLevel>\r\n");
            sb.Append("<SensUpMode>" + exposureCombo_sensuponoff.SelectedIndex + "</SensUpMode>\r\n");
            sb.Append("<SensUpCondition>" + exposureCombo_sensuplimit.SelectedIndex + "</SensUpCondition>\r\n");
            sb.Append("</ImageExposure>\r\n");

            //special
            sb.Append("<ImageSpecial>\r\n");
            sb.Append("<CamTitleMode>" + specialCombo_CamTitle.SelectedIndex + "</CamTitleMode>\r\n");
            // The title is the only free-text field, so it is the only value escaped. A null or
            // empty title yields an empty CamTitle element.
            sb.Append("<CamTitle>" + EscapeXml(specialinput_title.Text) + "</CamTitle>\r\n");
            sb.Append("<CamTitlePosX>" + Convert.ToInt32(specialcamtitleXSlider.Value) + "</CamTitlePosX>\r\n");
            sb.Append("<CamTitlePosY>" + Convert.ToInt32(specialcamtitleYSlider.Value) + "</CamTitlePosY>\r\n");
            sb.Append("<DayNightMode>" + specialCombo_dn.SelectedIndex + "</DayNightMode>\r\n");
            sb.Append("<DayNightDwellTime>" + specialCombo_dwell.SelectedIndex + "</DayNightDwellTime>\r\n");
            sb.Append("<DayNightDuration>" + specialCombo_duration.SelectedIndex + "</DayNightDuration>\r\n");
            sb.Append("<SharpnessMode>" + SpecialCombo_SharpnessMode.SelectedIndex + "</SharpnessMode>\r\n");
            sb.Append("<SharpnessLevel>" + specialCombo_Sharpness_Level.SelectedIndex + "</SharpnessLevel>\r\n");
            sb.Append("<Gamma>" + specialCombo_Sharpness_Gamma.SelectedIndex + "</Gamma>\r\n");
            sb.Append("<ColorLevel>" + Convert.ToInt32(special_Color_Level.Value) + "</ColorLevel>\r\n");
            // Zoom magnification, display language and DIS are only sent for zoom or PTZ models.
            // They stay inside ImageSpecial either way.
            if (_zoomModelOnOff || _PTZModelOnOff)
            {
                sb.Append("<ZoomMag>" + OSDCombo_PTZPosDisplay.SelectedIndex + "</ZoomMag>\r\n");
                // The display language comes from the host's culture parameter, not from a
                // control. ConvertLanguage turns it into an index.
                sb.Append("<DispLang>" + ConvertLanguage(Application.Current.Host.InitParams["culture"]) + "</DispLang>\r\n");
                sb.Append("<DIS>" + SpecialCombo_DIS.SelectedIndex + "</DIS>\r\n");
            }
            sb.Append("</ImageSpecial>\r\n");

            //ImageIR
            if (_IRMode)
            {
                sb.Append("<ImageIR>\r\n");
                // Math.Abs turns an unselected index of -1 into 1, so this field is never
                // negative.
                sb.Append("<Mode>" + Math.Abs(IRSelect_Mode.SelectedIndex) + "</Mode>\r\n");
                sb.Append("<Level>" + Convert.ToInt32(IRSilder_Level.Value) + "</Level>\r\n");
                sb.Append("</ImageIR>\r\n");
            }


            // Focus and OSD sections use the same model condition as the extra ImageSpecial
            // fields.
            if (_zoomModelOnOff || _PTZModelOnOff)
            {
                sb.Append("<ImageFocus>\r\n");
                sb.Append("<Mode>" + Focus_Mode_Combo.SelectedIndex + "</Mode>\r\n");
                sb.Append("<ZoomTrack>" + Focus_Zoom_Track_Combo.SelectedIndex + "</ZoomTrack>\r\n");
                sb.Append("<ZoomSpeed>" + Focus_Zoom_Speed_Combo.SelectedIndex + "</ZoomSpeed>\r\n");
                sb.Append("<DZoom>" + Focus_Digital_Zoom_Combo.SelectedIndex + "</DZoom>\r\n");
                sb.Append("<DZoomLimit>" + Focus_Digital_Zoom_Limit_Combo.SelectedIndex + "</DZoomLimit>\r\n");
                sb.Append("<InitZoomPos>" + Focus_Zoom_POS_Init_Combo.SelectedIndex + "</InitZoomPos>\r\n");
                sb.Append("<ManZoomPos>" + Focus_Zoom_Man_Zoom_Init_Combo.SelectedIndex + "</ManZoomPos>\r\n");
                sb.Append("<InitLens>" + Focus_Init_Lens_Combo.SelectedIndex + "</InitLens>\r\n");
                sb.Append("<InitLensDur>" + Focus_Lens_Init_Combo.SelectedIndex + "</InitLensDur>\r\n");
                sb.Append("</ImageFocus>\r\n");

                sb.Append("<ImageOSD>\r\n");
                sb.Append("<DispDate>" + OSDCombo_TimeDisplay.SelectedIndex + "</DispDate>\r\n");
                sb.Append("<DateFormat>" + OSDCombo_DateNotation.SelectedIndex + "</DateFormat>\r\n");
                sb.Append("<DatePosX>" + Convert.ToInt32(OSDTimePosXSlider.Value) + "</DatePosX>\r\n");
                sb.Append("<DatePosY>" + Convert.ToInt32(OSDTimePosYSlider.Value) + "</DatePosY>\r\n");
                // The time-display fields are constants. Only the date display and date position
                // come from the controls.
                sb.Append("<DispTime>" + 0 + "</DispTime>\r\n");
                sb.Append("<TimeFormat>" + 1 + "</TimeFormat>\r\n");
                sb.Append("<TimePosX>" + 0 + "</TimePosX>\r\n");
                sb.Append("<TimePosY>" + 0 + "</TimePosY>\r\n");
                // Some of these closing tags carry a trailing space before the line break, which
                // is only whitespace between elements.
                sb.Append("<OSDColor>" + OSDCombo_CamTitle_Color.SelectedIndex + "</OSDColor> \r\n");
                sb.Append("<CamIDMode>" + OSDCombo_CameraID.SelectedIndex + "</CamIDMode> \r\n");
                sb.Append("<CamIDValue>" + Convert.ToInt32(OSDcamIDSlider.Value) + "</CamIDValue> \r\n");
                sb.Append("<PTZPosX>" + Convert.ToInt32(PTZPossliderX.Value) + "</PTZPosX> \r\n");
                sb.Append("<PTZPosY>" + Convert.ToInt32(PTZPossliderY.Value) + "</PTZPosY>\r\n");
                sb.Append("</ImageOSD> \r\n");
            }


            if (_PresetEdit)
            {
                // This closes the wrapper opened in the preset branch before TestCmd, which keeps
                // TestCmd a direct child of the root element.
                sb.Append("</ImageSetting>\r\n");
            }

            // TestCmd is always 0 here and is written on both paths.
            sb.Append("<TestCmd>0</TestCmd>\r\n");


            if (_PresetEdit)
            {
                sb.Append("</SetPTZPresetAttr>\r\n"); //Param Close
            }

            else
            {
                sb.Append("</SetImageSetting>\r\n"); //Param Close
            }


            // _xmldata must be set before the script call below, because the call itself carries
            // no arguments.
            _xmldata = sb.ToString();

           
            Debug.WriteLine("Set : " + _xmldata);
            // Invokes the page-level JavaScript function by name with an empty argument array.
            HtmlPage.Window.Invoke("SetDirectOSDCommand", new object[0]);

            // Forces a full garbage collection after every Apply.
            GC.Collect(); //Forece Clear Memory
        }

        /// <summary>
        /// Escapes the three characters that would break element text. The ampersand is replaced
        /// first so the entities added afterwards are not escaped a second time. For example,
        /// "A&lt;B&amp;C" becomes "A&amp;lt;B&amp;amp;C". Quotes are left as they are, which is
        /// acceptable in element content. Null and empty strings are returned unchanged.
        /// </summary>
        private static string EscapeXml(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        #region Silverlight ==> Javascript CallBack Function

        /// <summary>
        /// Exposed to page script. Only writes the received text to the debug output.
        /// </summary>
        [ScriptableMember]
        public void STATEWRITE(string state)
        {
            System.Diagnostics.Debug.WriteLine("[STATEWRITE] : "+state);
        }

        /// <summary>
        /// Maps a culture name to the device's language index, from 0 for en-US to 20 for el-GR.
        /// For example, "ja-JP" gives 7. Any name not listed, including null, falls to the default
        /// and gives 0, the same as en-US. Matching is exact and case-sensitive, so "en-us" also
        /// gives 0.
        /// </summary>
        private int ConvertLanguage(string lang)
        {
            int index = 0;

            switch (lang)
            {
                case "en-US":
                    index = 0;
                    break;
                case "ko-KR":
                    index = 1;
                    break;
                case "zh-CN":
                    index = 2;
                    break;
                case "fr-FR":
                    index = 3;
                    break;
                case "it-IT":
                    index = 4;
                    break;
                case "es-ES":
                    index = 5;
                    break;
                case "de-DE":
                    index = 6;
                    break;
                case "ja-JP":
                    index = 7;
                    break;
                case "ru-RU":
                    index = 8;
                    break;
                case "sv-SE":
                    index = 9;
                    break;
                case "da-DK":
                    index = 10;
                    break;
                case "pt-PT":
                    index = 11;
                    break;
                case "cs-CZ":
                    index = 12;
                    break;
                case "pl-PL":
                    index = 13;
                    break;
                case "tr-TR":
                    index = 14;
                    break;
                case "ro-RO":
                    index = 15;
                    break;
                case "sr-Cyrl-CS":
                    index = 16;
                    break;
                case "nl-NL":
                    index = 17;
                    break;
                case "hr-HR":
                    index = 18;
                    break;
                case "hu-HU":
                    index = 19;
                    break;
                case "el-GR":
                    index = 20;
                    break;
                default:
                    index = 0;
                    break;
            }

            return index;
        }

        /// <summary>
        /// Exposed to page script. Runs TestApply and then logs a marker line.
        /// </summary>
        [ScriptableMember]
        public void TestApplyinWeb()
        {
            TestApply();
            Debug.WriteLine("FIREEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEE : ");
        }

        /// <summary>
        /// Called from the page's script. It only logs which state code arrived. Code 2 also counts
        /// its calls in _state2Count, and any unlisted code logs the fallback line.
        /// </summary>
        [ScriptableMember]
        public void STATE(int state)
        {
            if (state == 1)
            {
                Debug.WriteLine("[STATE] : 111111111111111111111111111111111111111111111111111111111111111111111111111");
            }
            else if (state == 2)
            {
                // _state2Count is a field, so it keeps counting across every call with state 2.
                _state2Count = _state2Count + 1;
                Debug.WriteLine("[STATE] : 2222222222222222222222222222222222222222222222222222222222222222222222222222  : " + _state2Count);
            }

            else if (state == 11)
            {
                Debug.WriteLine("[STATE1] : 111111111111111111111111111111111111111111111111111111111111111111111111111");
            }
            else if (state == 12)
            {
                Debug.WriteLine("[STATE1] : 2222222222222222222222222222222222222222222222222222222222222222222222222222");
            }
            else if (state == 21)
            {
                Debug.WriteLine("[STATE2] : 111111111111111111111111111111111111111111111111111111111111111111111111111");
            }
            else if (state == 22)
            {
                Debug.WriteLine("[STATE2] : 2222222222222222222222222222222222222222222222222222222222222222222222222222");
            }
            else
            {
                // Reached by every code other than 1, 2, 11, 12, 21 and 22.
                Debug.WriteLine("[STATE] : 3333333333333333333333333333333333333333333333333333333333333333333333333333333");
            }
        }


        #endregion
    }
}
