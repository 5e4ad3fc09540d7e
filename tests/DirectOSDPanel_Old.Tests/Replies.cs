/*
 * Builds camera XML replies for the panel's tests. Each reply holds a fixed set of image-setting
 * sections with non-default values, wrapped either as an image-settings response or as a PTZ
 * preset response with a chosen pan, tilt and zoom. Both wrappers pass the finished string through
 * Lines, which starts each opening tag on a new line.
 */
using System.Text.RegularExpressions;

namespace DirectOSDPanel_Old.Tests
{
    /// <summary>Camera replies, with values unlike the markup's defaults, one element a line as the camera writes them.</summary>
    internal static class Replies
    {
        // Every section in the order the Get methods read them.
        public const string Sections =
            "<ImageSSDR><Enabled>1</Enabled><Level>9</Level><DynamicRange>1</DynamicRange></ImageSSDR>" +
            "<ImageWhiteBalance><Mode>2</Mode><Red>40</Red><Blue>65</Blue></ImageWhiteBalance>" +
            "<ImageBackLight><Mode>1</Mode><BLCLevel>2</BLCLevel><BLCTop>10</BLCTop><BLCBottom>55</BLCBottom>" +
            "<BLCLeft>15</BLCLeft><BLCRight>70</BLCRight><HLCLevel>1</HLCLevel><HLCMasktone>3</HLCMasktone></ImageBackLight>" +
            "<ImageExposure><Brightness>55</Brightness><IrisMode>1</IrisMode><IrisLevel>4</IrisLevel><ShutterMode>2</ShutterMode>" +
            "<ShutterSpeed>3</ShutterSpeed><AGCMode>2</AGCMode><AGCLevel>3</AGCLevel><SSNRMode>1</SSNRMode><SSNRLevel>4</SSNRLevel>" +
            "<SensUpMode>1</SensUpMode><SensUpCondition>5</SensUpCondition></ImageExposure>" +
            "<ImageSpecial><CamTitleMode>1</CamTitleMode><CamTitle>Gate 3</CamTitle><CamTitlePosX>12</CamTitlePosX>" +
            "<CamTitlePosY>3</CamTitlePosY><DayNightMode>2</DayNightMode><DayNightDwellTime>3</DayNightDwellTime>" +
            "<DayNightDuration>1</DayNightDuration><SharpnessMode>1</SharpnessMode><SharpnessLevel>5</SharpnessLevel>" +
            "<Gamma>2</Gamma><ColorLevel>60</ColorLevel><ZoomMag>1</ZoomMag><DispLang>0</DispLang><DIS>1</DIS></ImageSpecial>" +
            "<ImageIR><Mode>1</Mode><Level>30</Level></ImageIR>" +
            "<ImageFocus><Mode>2</Mode><ZoomTrack>1</ZoomTrack><ZoomSpeed>2</ZoomSpeed><DZoom>1</DZoom><DZoomLimit>3</DZoomLimit>" +
            "<InitZoomPos>2</InitZoomPos><ManZoomPos>3</ManZoomPos><InitLens>1</InitLens><InitLensDur>4</InitLensDur></ImageFocus>" +
            "<ImageOSD><DispDate>1</DispDate><DateFormat>2</DateFormat><DatePosX>30</DatePosX><DatePosY>14</DatePosY>" +
            "<DispTime>1</DispTime><TimeFormat>1</TimeFormat><TimePosX>30</TimePosX><TimePosY>15</TimePosY><OSDColor>1</OSDColor>" +
            "<CamIDMode>1</CamIDMode><CamIDValue>17</CamIDValue><PTZPosX>2</PTZPosX><PTZPosY>13</PTZPosY></ImageOSD>";

        /// <summary>
        /// Callers may pass a subset or an altered copy of Sections to test one part of the reply;
        /// the default is the full set.
        /// </summary>
        public static string Settings(string sections = Sections)
        {
            return Lines("<GetImageSettingResponse>" + sections + "</GetImageSettingResponse>");
        }

        /// <summary>
        /// Only the three real positions vary. The index is fixed at 3, focus at 100 and every
        /// normalized value at 0, and the sections sit inside ImageSetting rather than at the top
        /// level.
        /// </summary>
        public static string Preset(int pan, int tilt, int zoom, string sections = Sections)
        {
            return Lines("<GetPTZPresetAttrResponse><Index>3</Index><Position><PanReal>" + pan + "</PanReal><PanNorm>0</PanNorm>" +
                "<TiltReal>" + tilt + "</TiltReal><TiltNorm>0</TiltNorm><ZoomReal>" + zoom + "</ZoomReal><ZoomNorm>0</ZoomNorm>" +
                "<FocusReal>100</FocusReal><FocusNorm>0</FocusNorm></Position><ImageSetting>" + sections + "</ImageSetting></GetPTZPresetAttrResponse>");
        }

        private static string Lines(string reply)
        {
            // Breaks after each '>' that is followed by an opening tag, never before a closing
            // tag, so a leaf keeps its value and any closing tags after it on one line:
            // "<A><B>1</B></A><C>" becomes "<A>", "<B>1</B></A>" and "<C>".
            return Regex.Replace(reply, ">(?=<[^/])", ">\n");
        }
    }
}
