/*
 * Sets up a settings panel hosted in a browser page: at construction it reads the host's
 * "presetIndex" and "model" init parameters, sets the model and preset flags from them, and shows,
 * hides or moves tabs and controls to match. It then calls SetText and registers itself with
 * HtmlPage as the scriptable object "MainPage", so page script can reach _xmldata and the other
 * scriptable members. All the layout choices are made once, in FocusTabVisibility, and later steps
 * in that method can undo earlier ones, so the order of its blocks matters.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Browser; 
using System.Windows.Messaging;

namespace DirectOSDPanel_Old
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// True only for the models "SNZ-5190" and "SNZ-5200"; FocusTabVisibility never sets this
        /// and _PTZModelOnOff true together.
        /// </summary>
        private bool _zoomModelOnOff = false;
        /// <summary>
        /// True only for the four "SNP-5190H", "SNP-5190", "SNP-5200H" and "SNP-5200" models.
        /// </summary>
        private bool _PTZModelOnOff = false;
        /// <summary>
        /// True when the host passed a "presetIndex" init parameter; that parameter's parsed value
        /// is kept in PRESETINDEX.
        /// </summary>
        private bool _PresetEdit = false;
        /// <summary>
        /// Set to true for the two IR models and never set back to false inside FocusTabVisibility.
        /// </summary>
        private bool _IRMode = false;
        private int PRESETINDEX = 0;

        // The BLC area edges last read from the camera.
        private int _BLCTOP = 0;
        private int _BLCBOTTOM = 0;
        private int _BLCLEFT = 0;
        private int _BLCRIGHT = 0;

        // The day/night mode last read from the camera.
        private int BEFORE_DN = 0;

        // How many times the page sent state 2.
        private int _state2Count = 0;

        /// <summary>
        /// The XML the page and the panel hand each other: the page writes the camera's reply here
        /// before it calls a Get... method, and its SetDirectOSDCommand reads back the command that
        /// Apply built.
        /// </summary>
        [ScriptableMember]
        public string _xmldata { get; set; }

        public MainPage()
        {
            InitializeComponent();

            // SetText reads the model and preset flags, so they are set first.
            FocusTabVisibility();
            SetText();

            // Registration comes after the flags and layout are settled, so script calls that
            // arrive through "MainPage" find the panel already configured for the model.
            HtmlPage.RegisterScriptableObject("MainPage", this);
        }

        /// <summary>
        /// Calls Apply with nothing added, so it leaves the same built command in _xmldata that
        /// Apply does.
        /// </summary>
        private void TestApply()
        {
            Apply();
        }

        /// <summary>
        /// Reads the host init parameters once and sets the flags and the Visibility and Margin of
        /// the panel's controls; when "model" is absent, only the preset flags can change and every
        /// control keeps its XAML layout.
        /// </summary>
        private void FocusTabVisibility()
        {
            if (App.Current.Host.InitParams.ContainsKey("presetIndex"))
            {
                _PresetEdit = true;
                // Convert.ToInt32 throws a FormatException when the value is not an integer and an
                // OverflowException when it is out of Int32 range, so a bad "presetIndex" stops
                // the constructor here.
                PRESETINDEX = Convert.ToInt32(App.Current.Host.InitParams["presetIndex"]);
                Debug.WriteLine("Preset INDEX DETECTED");
            }

            if (App.Current.Host.InitParams.ContainsKey("model"))
            {
                Debug.WriteLine("MODEL : " + App.Current.Host.InitParams["model"]);
                
                // string.Equals is an exact, case-sensitive comparison, so "snz-5190" falls
                // through to the last branch and leaves both flags false.
                if (App.Current.Host.InitParams["model"].Equals("SNZ-5190") || App.Current.Host.InitParams["model"].Equals("SNZ-5200"))
                {
                    _zoomModelOnOff = true;
                    _PTZModelOnOff = false;
                }
                else if (App.Current.Host.InitParams["model"].Equals("SNP-5190H") || App.Current.Host.InitParams["model"].Equals("SNP-5190") || 				App.Current.Host.InitParams["model"].Equals("SNP-5200H") || 			         App.Current.Host.InitParams["model"].Equals("SNP-5200"))
                {
                    _zoomModelOnOff = false;
                    _PTZModelOnOff = true;
                }
                else
                {
                    _zoomModelOnOff = false;
                    _PTZModelOnOff = false;
                }
                // This test is separate from the chain above, and the IR models match neither zoom
                // nor PTZ, so they take the collapsing branch below before the IR block runs.
                if (App.Current.Host.InitParams["model"].Equals("SNO-5080R") || 		        App.Current.Host.InitParams["model"].Equals("SNV-5080R"))
                {
                    _IRMode = true;
                }
                
                // Zoom and PTZ models get the extra tabs, DIS, AGC value and iris rows; every
                // other model has them collapsed and the AGC mode row placed where the hidden rows
                // were.
                if (_zoomModelOnOff || _PTZModelOnOff)
                {
                    tab_Add5190.Visibility = System.Windows.Visibility.Visible;
                    tab_OSD.Visibility = System.Windows.Visibility.Visible;
                    tab_OSDinChina.Visibility = System.Windows.Visibility.Visible;
                    specialTxt_DIS.Visibility = System.Windows.Visibility.Visible;
                    SpecialCombo_DIS.Visibility = System.Windows.Visibility.Visible;
                    AGCValArea.Visibility = System.Windows.Visibility.Visible;
                    IRISArea.Visibility = System.Windows.Visibility.Visible;
                    
                }
                else
                {
                    tab_Add5190.Visibility = System.Windows.Visibility.Collapsed;
                    tab_OSD.Visibility = System.Windows.Visibility.Collapsed;
                    tab_OSDinChina.Visibility = System.Windows.Visibility.Collapsed;
                    specialTxt_DIS.Visibility = System.Windows.Visibility.Collapsed;
                    SpecialCombo_DIS.Visibility = System.Windows.Visibility.Collapsed;
                    IRISArea.Visibility = System.Windows.Visibility.Collapsed;
                    exposureCombo_AGC_MANUAL.Visibility = System.Windows.Visibility.Collapsed;
                    AGCValArea.Visibility = System.Windows.Visibility.Collapsed;
                    IRISArea.Visibility = System.Windows.Visibility.Collapsed;
                    if ((App.Current.Host.InitParams["model"]).Equals("SNV-5010"))
                    {
                        exposureTbl_iris.Visibility = System.Windows.Visibility.Collapsed;
                        exposureCombo_iris.Visibility = System.Windows.Visibility.Collapsed;
                        // On "SNV-5010" the iris row is hidden as well, so the AGC mode label
                        // moves up from a top margin of 254 to 225 to close that gap.
                        exposure_agcmode.Margin=new Thickness(12, 225, 0, 0);
                        exposureComboAGC_Mode.Margin = new Thickness(0, 221, 190, 0);
                    }
                    else
                    {
                        exposure_agcmode.Margin = new Thickness(11, 254, 0, 0);
                        exposureComboAGC_Mode.Margin = new Thickness(37, 252, 190, 0);
                    }
                }

                // Runs after the block above, so for IR models it adds the IR tab and hides the
                // OSD color, PTZ position and camera ID rows on top of what that block already
                // collapsed.
                if (_IRMode)
                {
                    tab_IRMode.Visibility = System.Windows.Visibility.Visible;
                    tab_OSD.Visibility = System.Windows.Visibility.Collapsed;
                    OSDtxt_OSDcolor.Visibility = System.Windows.Visibility.Collapsed;
                    OSDCombo_CamTitle_Color.Visibility = System.Windows.Visibility.Collapsed;                
                    OSDtxt_PTZPosDisplay.Visibility = System.Windows.Visibility.Collapsed;
                    OSDCombo_PTZPosDisplay.Visibility = System.Windows.Visibility.Collapsed;
                    PTZPosDisArea.Visibility = System.Windows.Visibility.Collapsed;
                    OSDtxt_CameraID.Visibility = System.Windows.Visibility.Collapsed;
                    OSDCombo_CameraID.Visibility = System.Windows.Visibility.Collapsed;
                    CAMIDIndexArea.Visibility = System.Windows.Visibility.Collapsed;
                }
                
                // This decides CAMIDIndexArea for every model, after the IR block: only the two
                // zoom models end with it visible.
                if ((_zoomModelOnOff) && (!_PTZModelOnOff))
                {
                    CAMIDIndexArea.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    CAMIDIndexArea.Visibility = System.Windows.Visibility.Collapsed;
                }
                // The six models listed are exactly the zoom and PTZ models, and this block runs
                // after the one at 92, so its choices win.
                if (App.Current.Host.InitParams["model"].Equals("SNZ-5190") || 		      App.Current.Host.InitParams["model"].Equals("SNP-5190H") || 		      App.Current.Host.InitParams["model"].Equals("SNP-5190") || 		      App.Current.Host.InitParams["model"].Equals("SNZ-5200") || 		      App.Current.Host.InitParams["model"].Equals("SNP-5200H") || 			      App.Current.Host.InitParams["model"].Equals("SNP-5200"))
                {
                    if (_PresetEdit)
                    {
                        tab_PTZCoor.Visibility = System.Windows.Visibility.Visible;

                        // Hide Titles when preset edit is on
                        tab_OSD.Visibility = System.Windows.Visibility.Collapsed;
                        tab_OSDinChina.Visibility = System.Windows.Visibility.Collapsed;
                        specialtxt_title.Visibility = System.Windows.Visibility.Collapsed;
                        specialCombo_CamTitle.Visibility = System.Windows.Visibility.Collapsed;				
                        SPECIAL_TITLEArea.Visibility = System.Windows.Visibility.Collapsed;

                        Focus_Init_Lens.Visibility = System.Windows.Visibility.Collapsed;
                        Focus_Init_Lens_Combo.Visibility = System.Windows.Visibility.Collapsed;
                        Zoom_POS_INIT_Area.Visibility = System.Windows.Visibility.Collapsed;
                        Focus_Zoom_Track.Visibility = System.Windows.Visibility.Collapsed;
                        Focus_Zoom_Track_Combo.Visibility = System.Windows.Visibility.Collapsed;
                        Focus_Zoom_Speed.Visibility = System.Windows.Visibility.Collapsed;
                        Focus_Zoom_Speed_Combo.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        // Without preset edit the coordinate tab is hidden and the title, lens
                        // init and zoom tracking and speed rows are shown.
                        tab_PTZCoor.Visibility = System.Windows.Visibility.Collapsed;
                        tab_OSD.Visibility = System.Windows.Visibility.Visible;
                        tab_OSDinChina.Visibility = System.Windows.Visibility.Visible;
                        specialtxt_title.Visibility = System.Windows.Visibility.Visible;
                        specialCombo_CamTitle.Visibility = System.Windows.Visibility.Visible;				
                        SPECIAL_TITLEArea.Visibility = System.Windows.Visibility.Visible;
        
                        Focus_Init_Lens.Visibility = System.Windows.Visibility.Visible;
                        Focus_Init_Lens_Combo.Visibility = System.Windows.Visibility.Visible;
                        Zoom_POS_INIT_Area.Visibility = System.Windows.Visibility.Visible;
                        Focus_Zoom_Track.Visibility = System.Windows.Visibility.Visible;
                        Focus_Zoom_Track_Combo.Visibility = System.Windows.Visibility.Visible;
                        Focus_Zoom_Speed.Visibility = System.Windows.Visibility.Visible;
                        Focus_Zoom_Speed_Combo.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // For "SNV-5010" this adds to the AGC shift made at 118: the day/night row is
                // hidden and the sharpness and camera title rows get new margins so they fill the
                // space it leaves.
                if ((App.Current.Host.InitParams["model"]).Equals("SNV-5010"))
                {
                    specialtext_dn.Visibility = System.Windows.Visibility.Collapsed;
                    specialCombo_dn.Visibility = System.Windows.Visibility.Collapsed;
                    SPECIAL_DNArea.Visibility = System.Windows.Visibility.Collapsed;
                    SharpnessArea.Margin = new Thickness(11, 14, 33, 213);
                    specialtxt_title.Margin = new Thickness(87, 144, 0, 0);
                    specialCombo_CamTitle.Margin = new Thickness(217, 139, 0, 0);
                    SPECIAL_TITLEArea.Margin = new Thickness(12, 165, 32, 76);
                }
            }
        }
    }
}
