/*
 * Edits the application's saved settings and the current therapist's display and webcam settings
 * in one window, and uses a single front-webcam frame to detect the camera's video resolution.
 * Start loads the saved values into the tabs, lists the video input devices and, when the front
 * index names one, starts a capture at the given size. Each frame first writes a small thumbnail
 * file and then stops the capture and runs the detection on the window's thread, filling the
 * resolution view model. Save writes the controls back to GarvoRioSettings and the therapist's
 * record, including the capture's frame size, which the front resolution list can change. The
 * capture, its running flag and the view model are shared by Start, the frame handlers, Stop and
 * Save.
 */
using DirectShow;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Linq;
using ELVANIX;
using System.Windows.Controls;
using System.Windows.Media;
using System.Printing;
using Microsoft.Win32;
using ResolutionDetector;

namespace RM
{
    public partial class WindowSettings : Window
    {
        // Webcam
        private Capture webcam;
        /// <summary>
        /// True from Start until the first frame or Stop; Stop takes its snapshot only while this
        /// is true, so once a frame has arrived Stop writes nothing.
        /// </summary>
        private bool isRunning = false;
        /// <summary>
        /// Device list whose positions are the webcam indices that the combo boxes, the settings
        /// and Start's WebCamIndex all use.
        /// </summary>
        private Filters filters;
        private bool cmbFront_loaded = false;
        private bool closeApp;
        /// <summary>
        /// Built in Start; FrameCaptured fills it from the first frame, and Save reads the
        /// run-in-window choice and the chosen display size from it.
        /// </summary>
        private ResolutionSettingsViewModel resolutionSettings;
        private bool validationFlag;
        private bool onLoad;

        public WindowSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picks the first entry as the default when a list has items and none is chosen; an empty
        /// list stays unselected.
        /// </summary>
        private void LayoutRoot_Loaded(object sender, RoutedEventArgs e)
        {
            //default webcam format
            if (cmbWebcamFront.Items.Count > 0 && cmbWebcamFront.SelectedIndex < 0)
                cmbWebcamFront.SelectedIndex = 0;
            if (cmbWebcamTop.Items.Count > 0 && cmbWebcamTop.SelectedIndex < 0)
                cmbWebcamTop.SelectedIndex = 0;
        }

        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            // DragMove throws unless the left button is down, hence the check.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }

        public void Start(int tabIndex, int WebCamIndex, int WebCamWidth, int WebCamHeight)
        {
            //initialize
            // The display tab opens on the current therapist's display: run in window, the screen and its size.
            GarvoRioManager.Model.RM_Doctor.StructSettings doctor = Singleton<Settings>.Instance.User.settings;
            // ElementAtOrDefault gives null for a saved screen index past the current screen list,
            // so a screen that is gone passes a null name instead of throwing.
            resolutionSettings = new ResolutionSettingsViewModel(doctor.runInWindow, new ResolutionRow(doctor.externalDisplayWidth, doctor.externalDisplayHeight),
                HardwareInformation.VideoScreenInfo.ToInfoClass().AR.ElementAtOrDefault(doctor.externalDisplayIndex)?.Name);
            ctrlResolutionSettingsView.DataContext = resolutionSettings;
            this.resolutionSettings.Init();
            // Opens the gate that FrameCaptured checks; detection runs only while it is true and
            // closes it after the first frame with a match.
            this.resolutionSettings.DeterminingVideoResolution = true;

            // The tabs show the saved settings, which Save writes back.
            GarvoRioSettings settings = GarvoRioSettings.Default;
            cmbLanguages.SelectedIndex = settings.Language;
            cmbDetailsLevel.SelectedIndex = settings.DetailsLevel;
            cmbMarkerType.SelectedIndex = settings.MarkerType;
            chbMusicOn.IsChecked = settings.MusicOnOff;
            chbPreventFromBW.IsChecked = settings.ColorBlindnessOnOff;
            cmbFeedbackVisibilityTime.SelectedIndex = settings.FeedbackVisibilityTime;
            // Slider values are set as saved; Save truncates them back to int.
            ctrlSettingsKinect.XScale.Value = settings.KinectScaleX;
            ctrlSettingsKinect.YScale.Value = settings.KinectScaleY;
            ctrlSettingsKinect.OffsetBottom.Value = settings.KinectOffsetBottom;
            ctrlSettingsKinect.OffsetTop.Value = settings.KinectOffsetTop;
            ctrlSettingsKinect.OffsetRight.Value = settings.KinectOffsetRight;
            ctrlSettingsKinect.OffsetLeft.Value = settings.KinectOffsetLeft;
            ctrlSettingsKinect.FringeTop.Value = settings.KinectFringeTop;
            ctrlSettingsKinect.FringeBottom.Value = settings.KinectFringeBottom;
            ctrlSettingsBalanceBoard.TiltLeftThreshold.Value = settings.BalanceBoardTiltLeftThreshold;
            ctrlSettingsBalanceBoard.TiltRightThreshold.Value = settings.BalanceBoardTiltRightThreshold;
            ctrlSettingsBalanceBoard.ForwardSensitivity.Value = settings.BalanceBoardTiltForwardSensitivity;
            ctrlSettingsBalanceBoard.BackSensitivity.Value = settings.BalanceBoardTiltBackSensitivity;

            filters = new Filters();
            cmbWebcamTop.ItemsSource = filters.VideoInputDevices;
            // The top list uses the saved index directly, even when there are no devices to
            // select.
            cmbWebcamTop.SelectedIndex = settings.WebcamTop;
            if (filters.VideoInputDevices.Length > 0)
            {
                cmbWebcamFront.ItemsSource = filters.VideoInputDevices;
                // The front list is bound only when at least one device exists; otherwise it stays
                // empty.
                cmbWebcamFront.SelectedIndex = WebCamIndex;
                cmbFront_loaded = true;
                closeApp = true;
            }


            // Only the picture is needed: no audio device. Without a device at the chosen index
            // (no webcam, or fewer than before) there is no capture.
            if (WebCamIndex >= 0 && WebCamIndex < filters.VideoInputDevices.Length)
            {
                // The range check keeps a stale saved index from reaching the array, e.g. an index
                // of 2 with only two devices makes no capture.
                webcam = new Capture(filters.VideoInputDevices[WebCamIndex], null);
                webcam.FrameSize = new System.Drawing.Size(WebCamWidth, WebCamHeight);
                webcam.FrameStepDeinterlace();
                // Multicast handlers run in subscription order, so the thumbnail handler runs
                // before FrameCaptured stops the capture.
                webcam.FrameEvent2 += FrameCaptured2;
                webcam.FrameEvent2 += FrameCaptured;
                webcam.Start();
                isRunning = true;
            }

            // Shows the thumbnail file that the first frame (or an earlier one, or Stop) wrote, once
            // there is one.
            if (System.IO.File.Exists(GarvoRioSettings.Default.SaveFolderWebcam + "\\webcamImage_EXPORT.jpg"))
            {
                // The file may be from an earlier session, because the first frame of this capture
                // usually arrives after this check.
                System.Windows.Media.Imaging.BitmapImage bitmap = new System.Windows.Media.Imaging.BitmapImage(new Uri(GarvoRioSettings.Default.SaveFolderWebcam + "\\webcamImage_EXPORT.jpg"));
                imgFrontWeb.Source = bitmap;
            }

            // Reapplied after the capture is set up, so the front list ends on the caller's index.
            cmbWebcamFront.SelectedIndex = WebCamIndex;

            //go to specified init tab
            switch (tabIndex)
            {
                // Each case selects a tab and focuses it; an index outside 0 to 5 leaves the tab
                // control as the XAML set it.
                case 0:
                    tabControl.SelectedIndex = 0;
                    tabGeneral.Focus();
                    break;
                case 1:
                    tabControl.SelectedIndex = 1;
                    tabDisplay.Focus();
                    break;
                case 2:
                    tabControl.SelectedIndex = 2;
                    tabFrontWebCam.Focus();
                    break;
                case 3:
                    tabControl.SelectedIndex = 3;
                    tabTopWebCam.Focus();
                    break;
                case 4:
                    tabControl.SelectedIndex = 4;
                    tabKinect.Focus();
                    break;
                case 5:
                    tabControl.SelectedIndex = 5;
                    tabBalanceBoard.Focus();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Takes a last snapshot as the thumbnail only while running, then stops the capture, if
        /// Start made one.
        /// </summary>
        public void Stop()
        {
            if (isRunning)
            {
                System.Drawing.Bitmap i = webcam.snapshot();
                // Same thumbnail as FrameCaptured2: the snapshot is drawn at a tenth of its size
                // into a 75 by 75 bitmap, so only its top-left 750 by 750 pixels can appear.
                System.Drawing.Bitmap thumbnail = new System.Drawing.Bitmap(75, 75);
                System.Drawing.Graphics saveDrawing = System.Drawing.Graphics.FromImage(thumbnail);
                saveDrawing.ScaleTransform(0.1f, 0.1f);

                saveDrawing.DrawImage(i, 0, 0);

                thumbnail.Save(GarvoRioSettings.Default.SaveFolderWebcam + "\\webcamImage_EXPORT.jpg");
            }
            // The null check covers a Start that found no device at the given index; isRunning is
            // cleared either way.
            webcam?.Stop();
            isRunning = false;
        }

        /// <summary>
        /// Runs for every frame; with FrameCaptured stopping the capture on the first one, it
        /// normally writes the thumbnail once per Start, overwriting the previous file.
        /// </summary>
        private void FrameCaptured2(System.Drawing.Bitmap i)
        {
            System.Drawing.Bitmap thumbnail = new System.Drawing.Bitmap(75, 75);
            System.Drawing.Graphics saveDrawing = System.Drawing.Graphics.FromImage(thumbnail);
            // A tenth-scale draw into a fixed 75 by 75 bitmap: a 640 by 480 frame covers about 64
            // by 48 of it, while a 1280 by 960 frame is clipped to its top-left 750 by 750 pixels.
            saveDrawing.ScaleTransform(0.1f, 0.1f);

            saveDrawing.DrawImage(i, 0, 0);

            thumbnail.Save(GarvoRioSettings.Default.SaveFolderWebcam + "\\webcamImage_EXPORT.jpg");
            // Only the bitmaps made here are disposed; the frame belongs to the capture.
            saveDrawing.Dispose();
            thumbnail.Dispose();
        }

        /// <summary>
        /// Handler on FrameEvent2 alongside FrameCaptured2; stops the capture on the first frame,
        /// so resolution detection runs from a single frame.
        /// </summary>
        private void FrameCaptured(System.Drawing.Bitmap i)
        {
            // Stopping here and clearing isRunning means later frames no longer arrive and Stop
            // skips its own snapshot.
            webcam.Stop();
            isRunning = false;

            // Dispatcher.Invoke runs the view-model work on the window's thread and blocks the
            // frame event until it finishes.
            Dispatcher.Invoke((Action)(() =>
            {
                // Clearing and resetting the DataContext makes the view rebind to the same view
                // model.
                ctrlResolutionSettingsView.DataContext = null;
                ctrlResolutionSettingsView.DataContext = resolutionSettings;

                // Only the first frame that finds a match does the detection; if a frame finds
                // none, the gate stays open.
                if (!this.resolutionSettings.DeterminingVideoResolution)
                    return;

                this.resolutionSettings.IsWindowsVistaOr7 = OperatingSystemHelper.IsWindowsVistaOr7;
                this.resolutionSettings.VideoPixelWidth = i.Width;
                this.resolutionSettings.VideoPixelHeight = i.Height;

                IDictionary<Resolution, ICollection<ResolutionMatch>> resolutionMatches = ResolutionLookup.GetResolutionMatches(i.Width, i.Height);

                // With no match nothing else changes and the flag stays true.
                if (resolutionMatches.Count <= 0)
                    return;

                this.resolutionSettings.DeterminingVideoResolution = false;

                SortedDictionary<Resolution, double> score = new SortedDictionary<Resolution, double>();

                foreach (KeyValuePair<Resolution, ICollection<ResolutionMatch>> keyvaluepair in resolutionMatches)
                {
                    Resolution key = keyvaluepair.Key;
                    ICollection<ResolutionMatch> collection = keyvaluepair.Value;
                    // Each resolution scores its best match; starting at zero means scores at or
                    // below zero count as zero.
                    double num = 0.0D;

                    foreach (ResolutionMatch resolutionmatch in collection)
                    {
                        num = (resolutionmatch.Score > num) ? resolutionmatch.Score : num;
                    }

                    score.Add(key, num);
                }

                // The sort is stable over the key-ordered dictionary, so on equal scores the
                // smallest Resolution key wins. Example: A with matches 0.4 and 0.9 scores 0.9 and
                // beats B with 0.7.
                IEnumerable<KeyValuePair<Resolution, double>> s2 =
                    from match in score
                    orderby match.Value descending
                    select match;

                //Get the detected video videoResolution enum as well as the
                //video image aspect ratio video resolution enum
                Resolution resolution = s2.First<KeyValuePair<Resolution, double>>().Key;
                ICollection<ResolutionMatch> resolutionMatch = resolutionMatches[resolution];

                // Every match overwrites the chosen resolution and DAR, so the last match in the
                // collection decides them.
                foreach (ResolutionMatch match in resolutionMatch)
                {
                    ResolutionItem videoResolution = ResolutionLookup.GetVideoResolutionById(match.ResolutionId);

                    this.resolutionSettings.VideoResolution = videoResolution;
                    this.resolutionSettings.DeterminedVideoResolution = true;
                    this.resolutionSettings.DAR = videoResolution.DAR;
                }

                // The allowed aspect ratios come from the pixel width and height alone,
                // independent of the chosen match.
                ResolutionItem resolutionItem = ResolutionLookup.GetAspectRatioForResolutionWidthByPar(this.resolutionSettings.VideoPixelWidth, this.resolutionSettings.VideoPixelHeight);

                this.resolutionSettings.VideoAspectRatios = ResolutionDetector.SetAllowedValues.GetVideoRatioValues(resolutionItem);
                // Already on the window's thread, so this inner Invoke runs at once, after the
                // values above are set.
                Dispatcher.Invoke((Action)(() =>
                    {
                        if (this.resolutionSettings.DeterminedVideoResolution)
                        {
                            // Collapses the advanced high-definition types to Advanced and the
                            // advanced standard-definition type to Standard, acting on whatever
                            // type the view model reports once the resolution is set.
                            if ((this.resolutionSettings.VideoResolutionType == VideoResolutionType.Advanced_FullHighDefinition) ||
                                (this.resolutionSettings.VideoResolutionType == VideoResolutionType.Advanced_HighDefinition))
                            {
                                this.resolutionSettings.VideoResolutionType = VideoResolutionType.Advanced;
                            }
                            else if (this.resolutionSettings.VideoResolutionType == VideoResolutionType.Advanced_StandarDefinition)
                            {
                                this.resolutionSettings.VideoResolutionType = VideoResolutionType.Standard;
                            }
                        }
                    }));
            }));
        }

        // Save button
        private void btnSaveAndExit_Click(object sender, RoutedEventArgs e)
        {   
            // Saving first means the settings are written before the window closes.
            Save();
            Close();
        }

        /// <summary>
        /// The front webcam keeps the index chosen in Start.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Writes every tab back to GarvoRioSettings and persists it, then writes the display and
        /// front-webcam values to the therapist's record and commits that.
        /// </summary>
        private void Save()
        {

            GarvoRioSettings.Default.WebcamFront = cmbWebcamFront.SelectedIndex;
            GarvoRioSettings.Default.DetailsLevel = cmbDetailsLevel.SelectedIndex;
            GarvoRioSettings.Default.MarkerType = cmbMarkerType.SelectedIndex;
            GarvoRioSettings.Default.Language = cmbLanguages.SelectedIndex;
            // Convert.ToBoolean of a null IsChecked gives false.
            GarvoRioSettings.Default.MusicOnOff = Convert.ToBoolean(chbMusicOn.IsChecked);
            GarvoRioSettings.Default.ColorBlindnessOnOff = Convert.ToBoolean(chbPreventFromBW.IsChecked);
            GarvoRioSettings.Default.FeedbackVisibilityTime = cmbFeedbackVisibilityTime.SelectedIndex;
            // The int cast truncates toward zero, e.g. 2.7 becomes 2 and -1.5 becomes -1.
            GarvoRioSettings.Default.KinectScaleX = ((int)ctrlSettingsKinect.XScale.Value);
            GarvoRioSettings.Default.KinectScaleY = ((int)ctrlSettingsKinect.YScale.Value);
            GarvoRioSettings.Default.KinectOffsetBottom = ((int)ctrlSettingsKinect.OffsetBottom.Value);
            GarvoRioSettings.Default.KinectOffsetTop = ((int)ctrlSettingsKinect.OffsetTop.Value);
            GarvoRioSettings.Default.KinectOffsetRight = ((int)ctrlSettingsKinect.OffsetRight.Value);
            GarvoRioSettings.Default.KinectOffsetLeft = ((int)ctrlSettingsKinect.OffsetLeft.Value);
            GarvoRioSettings.Default.KinectFringeTop = ((int)ctrlSettingsKinect.FringeTop.Value);
            GarvoRioSettings.Default.KinectFringeBottom = ((int)ctrlSettingsKinect.FringeBottom.Value);
            GarvoRioSettings.Default.WebcamTop = cmbWebcamTop.SelectedIndex;

            GarvoRioSettings.Default.BalanceBoardTiltLeftThreshold = (int)ctrlSettingsBalanceBoard.TiltLeftThreshold.Value;
            GarvoRioSettings.Default.BalanceBoardTiltRightThreshold = (int)ctrlSettingsBalanceBoard.TiltRightThreshold.Value;
            GarvoRioSettings.Default.BalanceBoardTiltForwardSensitivity = (int)ctrlSettingsBalanceBoard.ForwardSensitivity.Value;
            GarvoRioSettings.Default.BalanceBoardTiltBackSensitivity = (int)ctrlSettingsBalanceBoard.BackSensitivity.Value;
                

            // The four marker colours follow the colour-blindness checkbox on every save,
            // replacing whatever colours were stored.
            if (Convert.ToBoolean(chbPreventFromBW.IsChecked))
            {
                GarvoRioSettings.Default.PublicMarkerColour = "#1811e7"; //blue
                GarvoRioSettings.Default.ManagerMarkerColour = "#ff6400"; //orange
                GarvoRioSettings.Default.TopMarkerColour = "#0000ff"; //pure blue cannot be altered in settings currently
                GarvoRioSettings.Default.FrontMarkerColour = "#88da64";  //green
            }
            else
            {
                GarvoRioSettings.Default.PublicMarkerColour = "#cefbce"; //pale green
                GarvoRioSettings.Default.ManagerMarkerColour = "#c3ebf0"; //pale blue
                GarvoRioSettings.Default.TopMarkerColour = "#ff5a1f"; //orange
                GarvoRioSettings.Default.FrontMarkerColour = "#5adeff";  // blue
            }

            // Indices 0 to 2 select a marker shape; no selection or any other index leaves the
            // current shape.
            switch (cmbMarkerType.SelectedIndex)
            {
                case 0:
                    GarvoRioSettings.Default.SetFootprint("");
                    break;
                case 1:
                    GarvoRioSettings.Default.SetCircular("");
                    break;
                case 2:
                    GarvoRioSettings.Default.SetEllipse("");
                    break;
                default:
                    break;
            }
            // Persisted only after the colours and marker shape are set, so they are saved too.
            GarvoRioSettings.Default.Save();

            // The display and the front webcam's size are the current therapist's, kept in the
            // doctors document; the next game gets them. The screen is the first of the size chosen.
            GarvoRioManager.Model.RM_Doctor user = Singleton<Settings>.Instance.User;
            user.settings.runInWindow = resolutionSettings.RunInWindow;
            // Only widths are compared, so with two screens 1920 pixels wide the first is stored;
            // no screen of that width gives -1, which is clamped to index 0.
            user.settings.externalDisplayIndex = Math.Max(0, HardwareInformation.VideoScreenInfo.ToInfoClass().AR.FindIndex(d => d.Width == resolutionSettings.SelectedResolution.Width));
            user.settings.externalDisplayWidth = resolutionSettings.SelectedResolution.Width;
            user.settings.externalDisplayHeight = resolutionSettings.SelectedResolution.Height;
            user.settings.webcamPrimaryIndex = cmbWebcamFront.SelectedIndex;
            // Without a webcam the size stays the therapist's.
            if (webcam != null)
            {
                // This is the capture's current size, so a change made in the front resolution
                // list is what gets stored.
                user.settings.webcamPrimaryWidth = webcam.FrameSize.Width;
                user.settings.webcamPrimaryHeight = webcam.FrameSize.Height;
            }
            // Commit writes the record only after all the therapist's values are assigned.
            Singleton<Settings>.Instance.Commit();
        }

        /// <summary>
        /// Index-to-size mapping must match the item order in the XAML list, largest first. The new
        /// size applies to the webcam created in Start; without one there is nothing to size.
        /// </summary>
        private void cmbWebcamFrontResolutions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (webcam == null)
                return;
            // No selection (-1) or an index past 4 leaves the frame size unchanged; every listed
            // size is 4:3.
            switch (cmbWebcamFrontResolutions.SelectedIndex)
            {
                case 4:
                    webcam.FrameSize = new System.Drawing.Size(640, 480);
                    break;
                case 3:
                    webcam.FrameSize = new System.Drawing.Size(1280, 960);
                    break;
                case 2:
                    webcam.FrameSize = new System.Drawing.Size(2048, 1536);
                    break;
                case 1:
                    webcam.FrameSize = new System.Drawing.Size(3072, 2304);
                    break;
                case 0:
                    webcam.FrameSize = new System.Drawing.Size(4096, 3072);
                    break;
                default:
                    break;
            }

        }
    }
}
