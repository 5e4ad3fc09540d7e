/*
 * Parses the XML text in _xmldata and pushes every value it finds into the image, exposure,
 * special, IR, focus and OSD controls of the page. A single forward-only reader walks the document
 * with ReadToFollowing, so the sections and their child elements must appear in the order the
 * method asks for them. Some values are also written to shared fields (_BLCTOP, _BLCBOTTOM,
 * _BLCLEFT, _BLCRIGHT, BEFORE_DN) as well as to their controls. Whole groups are skipped or
 * changed depending on the flags _zoomModelOnOff, _PTZModelOnOff, _IRMode and _PresetEdit, which
 * must already be set when this runs.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Xml;

namespace DirectOSDPanel_Old
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// The ScriptableMember attribute exposes this method through the Silverlight HTML bridge,
        /// so browser script can call it once _xmldata holds the response text. It returns nothing;
        /// its result is the updated state of the controls and fields.
        /// </summary>
        [ScriptableMember]
        public void GetDirectOSDConfiguration()
        {
            // The reader is created outside the try block, so if Create throws there is nothing to
            // dispose; once it exists, the finally block releases it on every path.
            XmlReader xReader = XmlReader.Create(new System.IO.StringReader(_xmldata));

            try
            {
                Debug.WriteLine("Get Direct OSD : " + _xmldata);
                // ReadToFollowing returns false at end of input, so with no
                // GetImageSettingResponse element the whole body is skipped and no control
                // changes.
                if (xReader.ReadToFollowing("GetImageSettingResponse"))
                {
                    // Each child lookup searches forward from the current position, not inside the
                    // section only, so a missing child makes the search run into later sections
                    // and take the first later element with that name.
                    if (xReader.ReadToFollowing("ImageSSDR"))
                    {
                        // ReadElementContentAsInt leaves the reader after the element's end tag,
                        // ready for the next lookup; text that is not an integer throws, and the
                        // exception leaves the method through the finally block, keeping the
                        // controls already set.
                        if (xReader.ReadToFollowing("Enabled"))
                            ssdrCombo_OnOff.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("Level"))
                            ssdrCombo_level.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("DynamicRange"))
                            ssdrCombo_Drange.SelectedIndex = xReader.ReadElementContentAsInt();
                    }
                    // Mode, Level and similar names recur in several sections; the order of these
                    // calls is what ties each read to the right section, so they must not be
                    // reordered.
                    if (xReader.ReadToFollowing("ImageWhiteBalance"))
                    {
                        if (xReader.ReadToFollowing("Mode"))
                            wbCombo_wbmode.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("Red"))
                            RedGainSilder.Value = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("Blue"))
                            BlueGainSilder.Value = xReader.ReadElementContentAsInt();
                    }
                    if (xReader.ReadToFollowing("ImageBackLight"))
                    {
                        if (xReader.ReadToFollowing("Mode"))
                            blCombo_blmode.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("BLCLevel"))
                            blTbl_BLClevel_Mode.SelectedIndex = xReader.ReadElementContentAsInt();
                        // The four BLC edges are kept in fields as well as in their controls, so
                        // other members of the page can use the values read here.
                        if (xReader.ReadToFollowing("BLCTop"))
                        {
                            _BLCTOP = xReader.ReadElementContentAsInt();
                            blTxt_BLCtop.Value = _BLCTOP;
                        }
                        if (xReader.ReadToFollowing("BLCBottom"))
                        {
                            _BLCBOTTOM = xReader.ReadElementContentAsInt();
                            blTxt_BLCbottom.Value = _BLCBOTTOM;
                        }
                        if (xReader.ReadToFollowing("BLCLeft"))
                        {
                            _BLCLEFT = xReader.ReadElementContentAsInt();
                            blTxt_BLCleft.Value = _BLCLEFT;
                        }

                        if (xReader.ReadToFollowing("BLCRight"))
                        {
                            _BLCRIGHT = xReader.ReadElementContentAsInt();
                            blTxt_BLCright.Value = _BLCRIGHT;
                        }

                        if (xReader.ReadToFollowing("HLCLevel"))
                            HLCComboLevel.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("HLCMasktone"))
                            HLCCombo_MaskTone.SelectedIndex = xReader.ReadElementContentAsInt();

                    }


                    if (xReader.ReadToFollowing("ImageExposure"))
                    {
                        if (xReader.ReadToFollowing("Brightness"))
                            exposureTxt_brightness.Value = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("IrisMode"))
                            exposureCombo_iris.SelectedIndex = xReader.ReadElementContentAsInt();
                        // The IrisLevel value is always read, which also moves the reader past the
                        // element, but it is applied only when the host's "model" init parameter
                        // matches one of the six names listed; every other model gets index 0.
                        if (xReader.ReadToFollowing("IrisLevel")) {
                            int iris_array_index = xReader.ReadElementContentAsInt();
                            // InitParams is indexed with "model" directly, so this lookup assumes
                            // the host supplied that parameter.
                            if ((App.Current.Host.InitParams["model"].Equals("SNZ-5190"))
                                || (App.Current.Host.InitParams["model"].Equals("SNP-5190H"))
                                || (App.Current.Host.InitParams["model"].Equals("SNP-5190"))
                                || (App.Current.Host.InitParams["model"].Equals("SNZ-5200"))
                                || (App.Current.Host.InitParams["model"].Equals("SNP-5200H"))
                               	|| (App.Current.Host.InitParams["model"].Equals("SNP-5200"))){
                                exposureTxt_IrisLevel.SelectedIndex = iris_array_index;
                            }
                            else{
                                exposureTxt_IrisLevel.SelectedIndex = 0;
                            }
                        }

                        if (xReader.ReadToFollowing("ShutterMode"))
                            exposureComboshutter_Mode.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("ShutterSpeed"))
                            exposureCombo_shutter.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("AGCMode"))
                            exposureComboAGC_Mode.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("AGCLevel"))
                            exposureCombo_agcval.SelectedIndex = xReader.ReadElementContentAsInt();
                        // Setting index 0 first means that for any nonzero value the selection
                        // really changes, from 0 to the read value, even if the combo already
                        // showed that value, so any change handler on the combo runs.
                        if (xReader.ReadToFollowing("SSNRMode"))
                        {
                            exposureComboSSNR3_Mode.SelectedIndex = 0;
                            exposureComboSSNR3_Mode.SelectedIndex = xReader.ReadElementContentAsInt();
                        }
                        if (xReader.ReadToFollowing("SSNRLevel"))
                            exposureSSNR3_Level.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("SensUpMode"))
                            exposureCombo_sensuponoff.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("SensUpCondition"))
                            exposureCombo_sensuplimit.SelectedIndex = xReader.ReadElementContentAsInt();
                    }

                    if (xReader.ReadToFollowing("ImageSpecial"))
                    {
                        // CamTitle must be read before CamTitlePosX because the X slider's range
                        // is derived from the title length.
                        if (xReader.ReadToFollowing("CamTitleMode"))
                            specialCombo_CamTitle.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("CamTitle"))
                            specialinput_title.Text = xReader.ReadElementContentAsString();
                        if (xReader.ReadToFollowing("CamTitlePosX"))
                        {
                            // The test holds only when the title is empty, giving a maximum of 47;
                            // otherwise the maximum is 48 minus the length, so a 5-character title
                            // such as "CAM01" gives 48 - 5 = 43.
                            if (47 - specialinput_title.Text.Length + 1 == 48) {
                                specialcamtitleXSlider.Maximum = 47;
                            }
                            else {
                                specialcamtitleXSlider.Maximum = 47 - specialinput_title.Text.Length + 1;
                            }
                            // The value is set only after Maximum, so it is applied against the
                            // range that fits the current title.
                            specialcamtitleXSlider.Value = xReader.ReadElementContentAsInt();
                            
                        }

                        if (xReader.ReadToFollowing("CamTitlePosY"))
                        {
                            int titlePosy = xReader.ReadElementContentAsInt();
                            Debug.WriteLine("CamTitlePosY   EEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEE :  " + titlePosy);
                            specialcamtitleYSlider.Value = titlePosy;
                        }
                        // The day/night mode is kept in BEFORE_DN as well as in the combo, so
                        // other members can compare a later selection with the value loaded here.
                        if (xReader.ReadToFollowing("DayNightMode")) {
                            BEFORE_DN = xReader.ReadElementContentAsInt();
                            Debug.WriteLine("DayNightMode   EEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEE :  " + BEFORE_DN);
                            specialCombo_dn.SelectedIndex = BEFORE_DN;
                        }

                        if (xReader.ReadToFollowing("DayNightDwellTime"))
                            specialCombo_dwell.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("DayNightDuration"))
                            specialCombo_duration.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("SharpnessMode"))
                            SpecialCombo_SharpnessMode.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("SharpnessLevel"))
                            specialCombo_Sharpness_Level.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("Gamma"))
                            specialCombo_Sharpness_Gamma.SelectedIndex = xReader.ReadElementContentAsInt();
                        if (xReader.ReadToFollowing("ColorLevel"))
                            special_Color_Level.Value = xReader.ReadElementContentAsInt();

                        // ZoomMag, DispLang and DIS are looked up only for zoom or PTZ models; for
                        // other models the reader is not advanced here.
                        if (_zoomModelOnOff || _PTZModelOnOff) {
                            if (xReader.ReadToFollowing("ZoomMag"))
                            {
                                // In preset-edit mode the ZoomMag content is not read: the combo
                                // is forced to 0 and disabled. The reader stays on the element,
                                // and the next forward search still finds later elements.
                                if (_PresetEdit)
                                {
                                    OSDCombo_PTZPosDisplay.SelectedIndex = 0;
                                    OSDCombo_PTZPosDisplay.IsEnabled = false;
                                }
                                else
                                {
                                    OSDCombo_PTZPosDisplay.SelectedIndex = xReader.ReadElementContentAsInt();
                                }                                
                            }

                            // The body is empty; the lookup only moves the reader past DispLang so
                            // that DIS is searched for after it.
                            if (xReader.ReadToFollowing("DispLang")) {
                            }
                            if (xReader.ReadToFollowing("DIS"))
                            {
                                SpecialCombo_DIS.SelectedIndex = xReader.ReadElementContentAsInt();
                            } 
                        }
                    }

                    // The IR section is read only when _IRMode is set; otherwise ImageIR is not
                    // searched for, and the reader stays where the special section left it.
                    if (_IRMode)
                    {
                        if (xReader.ReadToFollowing("ImageIR"))
                        {
                            // Mode and Level here are found by searching forward from ImageIR, so
                            // they take the first such elements after that tag.
                            if (xReader.ReadToFollowing("Mode")) 
                                IRSelect_Mode.SelectedIndex = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("Level")) 
                                IRSilder_Level.Value = xReader.ReadElementContentAsInt();
                        }
                    }


                    // The focus and OSD sections are both gated on the same zoom or PTZ flags as
                    // ZoomMag above.
                    if (_zoomModelOnOff || _PTZModelOnOff)
                    {
                        if (xReader.ReadToFollowing("ImageFocus")) {
                            if (xReader.ReadToFollowing("Mode"))
                                Focus_Mode_Combo.SelectedIndex = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("ZoomTrack"))
                            {
                                // As with ZoomMag, preset-edit mode leaves the stored ZoomTrack
                                // value unread and shows index 0 in a disabled combo.
                                if (_PresetEdit)
                                {
                                    Focus_Zoom_Track_Combo.SelectedIndex = 0;
                                    Focus_Zoom_Track_Combo.IsEnabled = false;
                                }
                                else
                                {
                                    Focus_Zoom_Track_Combo.SelectedIndex = xReader.ReadElementContentAsInt();
                                }

                            }
                            if (xReader.ReadToFollowing("ZoomSpeed"))
                                Focus_Zoom_Speed_Combo.SelectedIndex = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("DZoom"))
                                Focus_Digital_Zoom_Combo.SelectedIndex = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("DZoomLimit"))
                                Focus_Digital_Zoom_Limit_Combo.SelectedIndex = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("InitZoomPos"))
                            {
                                int INITZOOMPOS = xReader.ReadElementContentAsInt();
                                Debug.WriteLine("[InitZoomPos] : " + INITZOOMPOS);
                                Focus_Zoom_POS_Init_Combo.SelectedIndex = INITZOOMPOS;
                            }
                            if (xReader.ReadToFollowing("ManZoomPos"))
                                Focus_Zoom_Man_Zoom_Init_Combo.SelectedIndex = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("InitLens"))
                                Focus_Init_Lens_Combo.SelectedIndex = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("InitLensDur"))
                                Focus_Lens_Init_Combo.SelectedIndex = xReader.ReadElementContentAsInt();
                        }

                        if (xReader.ReadToFollowing("ImageOSD"))
                        {
                            if (xReader.ReadToFollowing("DispDate"))
                                OSDCombo_TimeDisplay.SelectedIndex = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("DateFormat"))
                            {
                                int dateFormat = xReader.ReadElementContentAsInt();
                                Debug.WriteLine("TTTRRR : "+ dateFormat);
                                OSDCombo_DateNotation.SelectedIndex = dateFormat;
                            }
                            if (xReader.ReadToFollowing("DatePosX"))
                                OSDTimePosXSlider.Value = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("DatePosY"))
                                OSDTimePosYSlider.Value = xReader.ReadElementContentAsInt();
                            // These four lookups have empty bodies; they only move the reader
                            // forward so that OSDColor and the elements after it are found past
                            // the time settings.
                            if (xReader.ReadToFollowing("DispTime")) {
                            }
                            if (xReader.ReadToFollowing("TimeFormat")){
                            }
                            if (xReader.ReadToFollowing("TimePosX")){
                            }
                            if (xReader.ReadToFollowing("TimePosY")){
                            }

                            if (xReader.ReadToFollowing("OSDColor"))
                                OSDCombo_CamTitle_Color.SelectedIndex = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("CamIDMode"))
                                OSDCombo_CameraID.SelectedIndex = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("CamIDValue"))
                                OSDcamIDSlider.Value = xReader.ReadElementContentAsInt();

                            // These are the last reads of the method; after them the reader is
                            // disposed in the finally block.
                            if (xReader.ReadToFollowing("PTZPosX"))
                                PTZPossliderX.Value = xReader.ReadElementContentAsInt();
                            if (xReader.ReadToFollowing("PTZPosY"))
                                PTZPossliderY.Value = xReader.ReadElementContentAsInt();
                        }
                    }
                }
            }
            finally
            {
                // Create either returns a reader or throws before the try block is entered, so the
                // reader is always non-null by the time this check runs.
                if (xReader != null)
                    xReader.Dispose();
            }
            // This line runs only when parsing finished without an exception; a failed read leaves
            // the method from the finally block instead.
            Debug.WriteLine("[TESTSET] : 77777777777777777777777777777");
        }
    }
}
