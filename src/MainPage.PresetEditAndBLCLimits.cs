/*
 * Reads the preset attribute XML held in _xmldata and copies each value into the page's editing
 * controls, and separately computes the allowed range for each edge of the backlight compensation
 * box. The reader only ever moves forward, so elements are searched for in the fixed order written
 * here, and each search starts where the previous one stopped. Parsing also stores the four box
 * edges and the day/night mode in page fields, and CalMinMaxBLC later works from the four edge
 * controls the parser has filled.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Xml;

namespace DirectOSDPanel_Old
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Page script can call this through the Silverlight HTML bridge; it takes no argument and
        /// parses whatever _xmldata holds at call time, so that field must be set first.
        /// </summary>
        [ScriptableMember()]
        public void GetPresetEditConfiguration()
        {
            // The using block disposes the reader even when an element's content is not an integer
            // and ReadElementContentAsInt throws, which aborts the rest of the parse and leaves
            // earlier controls already updated.
            using (XmlReader _xml = XmlReader.Create(new StringReader(_xmldata)))
            {

                Debug.WriteLine("Get Preset Edit OSD : "+_xmldata);
                // ReadToFollowing searches forward through the whole remaining document, not just
                // children, and leaves the reader at end of input when the name is absent, so
                // after one missing element every later search also fails and those controls keep
                // their old values.
                if (_xml.ReadToFollowing("GetPTZPresetAttrResponse"))
                {
                    // The index is located but not used; the search still moves the reader forward
                    // so that Position is looked for after it.
                    if (_xml.ReadToFollowing("Index"))
                    {
                    }
                    if (_xml.ReadToFollowing("Position"))
                    {
                        // ReadElementContentAsInt reads the integer and moves past the end tag, so
                        // the next search starts after this element.
                        if (_xml.ReadToFollowing("PanReal"))
                        {

                            // Integer division runs before the value reaches the slider, so the
                            // fraction is cut off toward zero, e.g. 12345 gives 123 and -450 gives
                            // -4.
                            PTZCoorSlider_PANPOS.Value = (_xml.ReadElementContentAsInt())/100;
                        }
                        if (_xml.ReadToFollowing("PanNorm"))
                        {
                        }
                        if (_xml.ReadToFollowing("TiltReal"))
                        {
                            // The minimum is set before the value so that a negative tilt, e.g.
                            // -300 giving -3, falls inside the slider's range when assigned.
                            PTZCoorSlider_TILTPOS.Minimum = -5;
                            PTZCoorSlider_TILTPOS.Value = (_xml.ReadElementContentAsInt())/100;
                           
                        }
                        if (_xml.ReadToFollowing("TiltNorm"))
                        {
                        }
                        if (_xml.ReadToFollowing("ZoomReal"))
                        {
                            // As with tilt, the lower bound is set first, then the raw value is
                            // divided by 100 the same way, e.g. 250 gives 2.
                            PTZCoorSlider_ZOOMPOS.Minimum = 1;
                            PTZCoorSlider_ZOOMPOS.Value = (_xml.ReadElementContentAsInt()) / 100;
                            
                        }
                        if (_xml.ReadToFollowing("ZoomNorm"))
                        {
                        }
                        if (_xml.ReadToFollowing("FocusReal"))
                        {
                        }
                        // The remaining Position elements are located but ignored; the empty
                        // blocks still advance the reader past them.
                        if (_xml.ReadToFollowing("FocusNorm"))
                        {
                        }




                    }
                    if (_xml.ReadToFollowing("ImageSetting"))
                    {
                        // Scratch value shared by every section below wherever a number needs a
                        // check or a debug line before it is used.
                        int tmpVal;

                        if (_xml.ReadToFollowing("ImageSSDR"))
                        {
                            if (_xml.ReadToFollowing("Enabled"))
                            {

                                ssdrCombo_OnOff.SelectedIndex = _xml.ReadElementContentAsInt();
                            }
                            if (_xml.ReadToFollowing("Level"))
                            {
                                tmpVal = _xml.ReadElementContentAsInt();
                                // A level of 0 is shown as index 1, so 0 and 1 both select index 1
                                // and index 0 is never selected from here, e.g. 3 selects 3.
                                if (tmpVal == 0) ssdrCombo_level.SelectedIndex =1;
                                else ssdrCombo_level.SelectedIndex =tmpVal;
                                    
                            }
                            if (_xml.ReadToFollowing("DynamicRange"))
                            {
                                ssdrCombo_Drange.SelectedIndex = _xml.ReadElementContentAsInt();
                            }
                        }
                        if (_xml.ReadToFollowing("ImageWhiteBalance"))
                        {
                            // Because the search ignores nesting, a Mode missing from this section
                            // would pick up the next Mode further on, such as the backlight one,
                            // and shift every read after it.
                            if (_xml.ReadToFollowing("Mode"))
                            {
                                wbCombo_wbmode.SelectedIndex = _xml.ReadElementContentAsInt();
                            }
                            if (_xml.ReadToFollowing("Red"))
                            {
                                // Gain values go straight into the sliders with no scaling, unlike
                                // the position values above.
                                RedGainSilder.Value = _xml.ReadElementContentAsInt();
                            }
                            if (_xml.ReadToFollowing("Blue"))
                            {

                                BlueGainSilder.Value = _xml.ReadElementContentAsInt();
                            }
                        }
                        if (_xml.ReadToFollowing("ImageBackLight"))
                        {
                            if (_xml.ReadToFollowing("Mode"))
                            {
                                blCombo_blmode.SelectedIndex = _xml.ReadElementContentAsInt();
                            }
                            if (_xml.ReadToFollowing("BLCLevel"))
                            {
                                blTbl_BLClevel_Mode.SelectedIndex = _xml.ReadElementContentAsInt();
                            }
                            if (_xml.ReadToFollowing("BLCTop"))
                            {
                                // The edge is kept both in a field and in its control;
                                // CalMinMaxBLC reads the controls, so both end up holding the
                                // value received here.
                                _BLCTOP = _xml.ReadElementContentAsInt();
                                blTxt_BLCtop.Value = _BLCTOP;
                            }
                            if (_xml.ReadToFollowing("BLCBottom"))
                            {
                                _BLCBOTTOM = _xml.ReadElementContentAsInt();
                                blTxt_BLCbottom.Value = _BLCBOTTOM;
                            }
                            if (_xml.ReadToFollowing("BLCLeft"))
                            {
                                _BLCLEFT = _xml.ReadElementContentAsInt();
                                blTxt_BLCleft.Value = _BLCLEFT;
                            }
                            if (_xml.ReadToFollowing("BLCRight"))
                            {
                                _BLCRIGHT = _xml.ReadElementContentAsInt();
                                blTxt_BLCright.Value = _BLCRIGHT;
                            }
                            if (_xml.ReadToFollowing("HLCLevel"))
                            {
                                HLCComboLevel.SelectedIndex = _xml.ReadElementContentAsInt();
                            }
                            if (_xml.ReadToFollowing("HLCMasktone"))
                            {
                                HLCCombo_MaskTone.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                        }
                        // Exposure values are taken as given: each number is used directly as a
                        // combo index or a control value, so its range must match the items in
                        // that control.
                        if (_xml.ReadToFollowing("ImageExposure"))
                        {
                            if (_xml.ReadToFollowing("Brightness"))
                            {
                                exposureTxt_brightness.Value = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("IrisMode"))
                            {
                                exposureCombo_iris.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("IrisLevel"))
                            {
                                exposureTxt_IrisLevel.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("ShutterMode"))
                            {
                                exposureComboshutter_Mode.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("ShutterSpeed"))
                            {
                                exposureCombo_shutter.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("AGCMode"))
                            {
                                exposureComboAGC_Mode.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("AGCLevel"))
                            {
                                exposureCombo_agcval.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("SSNRMode"))
                            {
                                // Setting index 0 first means that, when the incoming index equals
                                // the current non-zero one, the selection still changes twice, so
                                // a SelectionChanged handler runs for the incoming value.
                                exposureComboSSNR3_Mode.SelectedIndex = 0;
                                exposureComboSSNR3_Mode.SelectedIndex =_xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("SSNRLevel"))
                            {
                                exposureSSNR3_Level.SelectedIndex = _xml.ReadElementContentAsInt();

                            }

                            if (_xml.ReadToFollowing("SensUpMode"))
                            {
                                exposureCombo_sensuponoff.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("SensUpCondition"))
                            {
                                exposureCombo_sensuplimit.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                        }
                        if (_xml.ReadToFollowing("ImageSpecial"))
                        {
                            if (_xml.ReadToFollowing("CamTitleMode"))
                            {
                                specialCombo_CamTitle.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            // The title must be read before its X position, because the X slider's
                            // maximum is derived from the title length.
                            if (_xml.ReadToFollowing("CamTitle"))
                            {

                                specialinput_title.Text = _xml.ReadElementContentAsString();
                            }
                            if (_xml.ReadToFollowing("CamTitlePosX"))
                            {
                                // The condition holds only for an empty title, giving a maximum of
                                // 47; otherwise the maximum is 48 minus the length, e.g. a 10
                                // character title gives 38, and a 1 character title also gives 47.
                                if (47 - specialinput_title.Text.Length + 1 == 48)
                                {
                                    specialcamtitleXSlider.Maximum = 47;
                                }
                                else
                                {
                                    specialcamtitleXSlider.Maximum = 47 - specialinput_title.Text.Length + 1;
                                }
                                // The value is applied after the maximum so it is set against the
                                // range that fits the current title.
                                specialcamtitleXSlider.Value = _xml.ReadElementContentAsInt();
                            }
                            if (_xml.ReadToFollowing("CamTitlePosY"))
                            {

                                tmpVal = _xml.ReadElementContentAsInt();
                                Debug.WriteLine("CamTitlePosY   EEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEE :  " + tmpVal);
                                specialcamtitleYSlider.Value = tmpVal;
                            }
                            if (_xml.ReadToFollowing("DayNightMode"))
                            {
                                // The received day/night mode is kept in BEFORE_DN as well as
                                // shown in its combo box.
                                BEFORE_DN = _xml.ReadElementContentAsInt();
                                Debug.WriteLine("DayNightMode   EEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEEE :  " + BEFORE_DN);
                                specialCombo_dn.SelectedIndex = BEFORE_DN;
                            }
                            if (_xml.ReadToFollowing("DayNightDwellTime"))
                            {
                                specialCombo_dwell.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("DayNightDuration"))
                            {
                                specialCombo_duration.SelectedIndex = _xml.ReadElementContentAsInt();

                            }

                            if (_xml.ReadToFollowing("SharpnessMode"))
                            {
                                SpecialCombo_SharpnessMode.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("SharpnessLevel"))
                            {
                                specialCombo_Sharpness_Level.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("Gamma"))
                            {
                                specialCombo_Sharpness_Gamma.SelectedIndex = _xml.ReadElementContentAsInt();

                            }
                            if (_xml.ReadToFollowing("ColorLevel"))
                            {
                                special_Color_Level.Value = _xml.ReadElementContentAsInt();

                            }
                            // These three elements are only searched for on zoom or PTZ models; on
                            // other models the reader is not moved here and the next search starts
                            // from the same place.
                            if(_zoomModelOnOff || _PTZModelOnOff)
                            {
                                if (_xml.ReadToFollowing("ZoomMag"))
                                {
                                    OSDCombo_PTZPosDisplay.SelectedIndex = _xml.ReadElementContentAsInt();
                                }

                                // Display language is located but ignored, only to move the reader
                                // past it before DIS.
                                if (_xml.ReadToFollowing("DispLang"))
                                {
                                }
                                if (_xml.ReadToFollowing("DIS"))
                                {
                                    SpecialCombo_DIS.SelectedIndex = _xml.ReadElementContentAsInt();

                                }
                            }
                            
                        }

                        // Focus and OSD sections are parsed only for zoom or PTZ models, so other
                        // models keep their current values in these controls.
                        if (_zoomModelOnOff || _PTZModelOnOff)
                        {


                            // Focus settings are each taken as a combo index, in the order the
                            // elements follow one another.
                            if (_xml.ReadToFollowing("ImageFocus"))
                            {
                                if (_xml.ReadToFollowing("Mode"))
                                {
                                    Focus_Mode_Combo.SelectedIndex = _xml.ReadElementContentAsInt();

                                }
                                if (_xml.ReadToFollowing("ZoomTrack"))
                                {
                                    Focus_Zoom_Track_Combo.SelectedIndex = _xml.ReadElementContentAsInt();
                                }
                                if (_xml.ReadToFollowing("ZoomSpeed"))
                                {
                                    Focus_Zoom_Speed_Combo.SelectedIndex = _xml.ReadElementContentAsInt();
                                }
                                if (_xml.ReadToFollowing("DZoom"))
                                {
                                    Focus_Digital_Zoom_Combo.SelectedIndex = _xml.ReadElementContentAsInt();
                                }
                                if (_xml.ReadToFollowing("DZoomLimit"))
                                {
                                    Focus_Digital_Zoom_Limit_Combo.SelectedIndex = _xml.ReadElementContentAsInt();
                                }
                                if (_xml.ReadToFollowing("InitZoomPos"))
                                {
                                    // The initial zoom position is read into the scratch value so
                                    // it can be logged before it selects the combo item.
                                    tmpVal =_xml.ReadElementContentAsInt();
                                    Debug.WriteLine("[InitZoomPos] : " + tmpVal);
                                    Focus_Zoom_POS_Init_Combo.SelectedIndex = tmpVal;
                                }
                                if (_xml.ReadToFollowing("ManZoomPos"))
                                {
                                    Focus_Zoom_Man_Zoom_Init_Combo.SelectedIndex = _xml.ReadElementContentAsInt();
                                }
                                if (_xml.ReadToFollowing("InitLens"))
                                {
                                    Focus_Init_Lens_Combo.SelectedIndex = _xml.ReadElementContentAsInt();
                                }
                                if (_xml.ReadToFollowing("InitLensDur"))
                                {
                                    Focus_Lens_Init_Combo.SelectedIndex = _xml.ReadElementContentAsInt();
                                }
                            }
                            // OSD date, colour, camera ID and PTZ position settings follow the
                            // focus section in the response.
                            if (_xml.ReadToFollowing("ImageOSD"))
                            {
                                if (_xml.ReadToFollowing("DispDate"))
                                {
                                    OSDCombo_TimeDisplay.SelectedIndex = _xml.ReadElementContentAsInt();

                                }
                                if (_xml.ReadToFollowing("DateFormat"))
                                {
                                    OSDCombo_DateNotation.SelectedIndex = _xml.ReadElementContentAsInt();

                                }
                                if (_xml.ReadToFollowing("DatePosX"))
                                {
                                    OSDTimePosXSlider.Value = _xml.ReadElementContentAsInt();
                                }
                                if (_xml.ReadToFollowing("DatePosY"))
                                {
                                    OSDTimePosYSlider.Value = _xml.ReadElementContentAsInt();
                                }
                                // The four time elements are located and skipped, keeping the
                                // reader in step so OSDColor is searched for after them.
                                if (_xml.ReadToFollowing("DispTime"))
                                {
                                }
                                if (_xml.ReadToFollowing("TimeFormat"))
                                {
                                }
                                if (_xml.ReadToFollowing("TimePosX"))
                                {
                                }
                                if (_xml.ReadToFollowing("TimePosY"))
                                {
                                }
                                if (_xml.ReadToFollowing("OSDColor"))
                                {
                                    OSDCombo_CamTitle_Color.SelectedIndex = _xml.ReadElementContentAsInt();

                                }
                                if (_xml.ReadToFollowing("CamIDMode"))
                                {
                                    OSDCombo_CameraID.SelectedIndex = _xml.ReadElementContentAsInt();
                                }
                                if (_xml.ReadToFollowing("CamIDValue"))
                                {
                                    OSDcamIDSlider.Value = _xml.ReadElementContentAsInt();

                                }
                                // PTZ display position values go directly into the X and Y
                                // sliders.
                                if (_xml.ReadToFollowing("PTZPosX"))
                                {
                                    PTZPossliderX.Value = _xml.ReadElementContentAsInt();

                                }
                                if (_xml.ReadToFollowing("PTZPosY"))
                                {
                                    PTZPossliderY.Value = _xml.ReadElementContentAsInt();

                                }
                            }
                        }

                        
                    }
                    
                }
            }
        }
        /// <summary>
        /// Returns one bound for one edge of the backlight compensation box, computed from the
        /// opposite edge, so the box height or width stays between 20 and 60, e.g. bottom 100 gives
        /// top max 80 and min 40. Any MaxorMin other than "Max" in some letter case is treated as
        /// min. A null argument throws when ToUpper is called.
        /// </summary>
        public int CalMinMaxBLC(string Direction, string MaxorMin) //Direction : Top, Bottom, Left, Right //MaxorMin : Max or Min
        {
            int resultVal = 0;

            // Convert.ToInt32 on a double rounds to the nearest whole number with halves going to
            // the even one, e.g. 2.5 gives 2 and 3.5 gives 4.
            int tmpTOP = System.Convert.ToInt32(blTxt_BLCtop.Value);
            int tmpBOTTOM = System.Convert.ToInt32(blTxt_BLCbottom.Value);
            int tmpLEFT = System.Convert.ToInt32(blTxt_BLCleft.Value);
            int tmpRIGHT = System.Convert.ToInt32(blTxt_BLCright.Value);

            MaxorMin = MaxorMin.ToUpper();
            // The result is -1 only when one of the four edge controls holds a negative value;
            // every other path is clamped to zero or more.
            if (tmpTOP < 0 || tmpBOTTOM < 0 || tmpLEFT < 0 || tmpRIGHT < 0)
            {
                return -1;
            }
            switch (Direction.ToUpper())
            {
                case "TOP":
                    //Max = Botton - 20
                    //Min = Botton - 60

                    if (MaxorMin == "MAX")
                    {
                        resultVal = tmpBOTTOM - 20;
                        Debug.WriteLine("1111 : " + tmpBOTTOM);
                    }
                    else
                    {
                        // The top minimum lies 60 below the bottom, e.g. bottom 50 gives -10,
                        // which the clamp at the end raises to 0.
                        resultVal = tmpBOTTOM - 60;
                        Debug.WriteLine("2222 : " + tmpBOTTOM);
                    }
                    break;

                case "BOTTOM":
                    //Max = Top + 60
                    //Min = Top + 20

                    if (MaxorMin == "MAX")
                    {
                        // The bottom range mirrors the top one: it lies 20 to 60 above the top,
                        // e.g. top 30 gives min 50 and max 90.
                        resultVal = tmpTOP + 60;
                    }
                    else
                    {
                        resultVal = tmpTOP + 20;
                    }
                    break;

                case "LEFT":
                    //Max = Right - 20

                    if (MaxorMin == "MAX")
                    {
                        // Left follows the same pattern as top, measured from the right edge, e.g.
                        // right 200 gives max 180 and min 140.
                        resultVal = tmpRIGHT - 20;
                    }
                    else
                    {
                        resultVal = tmpRIGHT - 60;
                    }
                    break;

                case "RIGHT":

                    if (MaxorMin == "MAX")
                    {
                        // Right mirrors bottom from the left edge, e.g. left 10 gives max 70 and
                        // min 30.
                        resultVal = 60 + tmpLEFT;
                    }
                    else
                    {
                        resultVal = 20 + tmpLEFT;
                    }
                    break;
                // An unknown direction sets -1 here, but the clamp below turns it into 0, so the
                // caller sees 0 rather than -1.
                default:
                    resultVal = -1;
                    break;
            }

            // Negative bounds are raised to 0, so an opposite edge closer than 20 or 60 to zero
            // yields a bound of 0.
            if (resultVal < 0)
            {
                resultVal = 0;
            }
            
            return resultVal;

          

        }
    }
}
