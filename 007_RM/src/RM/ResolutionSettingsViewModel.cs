/*
 * Backs a resolution settings screen. It builds the offered resolutions once, at construction, and
 * tracks which one is chosen and whether to run in a window. Rows come from the configured Kinect
 * resources when a Kinect is present and has any. Otherwise they come from the high-resolution
 * display modes, one per width, with 1920x1080 as a fallback. Widths of 640 or less are then
 * dropped. The second constructor restores a saved choice, and Init picks the first row when
 * nothing is chosen.
 */
using Acme.Common.Infrastructure;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using ResolutionDetector;

namespace RM
{
    public class ResolutionSettingsViewModel : ObservableObject
    {
        private string displayName;

        private ResolutionRow selectedResolution;

        private bool runInWindow;

        private ObservableCollection<ResolutionRow> resolutions;

        public ResolutionSettingsViewModel()
        {
            this.resolutions = new ObservableCollection<ResolutionRow>(this.getResolutions());
        }

        public ResolutionSettingsViewModel(bool runInWindow, ResolutionRow savedResolution, string displayName)
            : this()
        {
            this.runInWindow = runInWindow;
            this.displayName = displayName;
            // Matches by width and height rather than by reference, since the saved row is a
            // separate object; a null saved row or no match leaves nothing selected.
            this.selectedResolution = this.resolutions.FirstOrDefault((ResolutionRow r) => savedResolution != null && r.Width == savedResolution.Width && r.Height == savedResolution.Height);
        }

        public ResolutionRow SelectedResolution
        {
            get
            {
                return this.selectedResolution;
            }
            set
            {
                // Logs only when the row object changes; a different object with the same size
                // still counts as a change and is logged again.
                if (this.selectedResolution != value)
                {
                    this.selectedResolution = value;
                    Transcript.Instance.Info("RESOLUTIONSETTINGSVIEW_RESOLUTION", new object[]
                    {
                        this.selectedResolution.Width,
                        this.selectedResolution.Height
                    });
                }
            }
        }

        public bool RunInWindow
        {
            get
            {
                return this.runInWindow;
            }
            set
            {
                this.runInWindow = value;
            }
        }
        
        public ObservableCollection<ResolutionRow> Resolutions
        {
            get
            {
                return this.resolutions;
            }
            set
            {
                this.resolutions = value;
            }
        }
        
        // The webcam's resolution, as the settings window detects it from a frame.
        private ResolutionItem videoResolution;

        public bool DeterminingVideoResolution { get; set; }

        public bool DeterminedVideoResolution { get; set; }

        public bool IsWindowsVistaOr7 { get; set; }

        public int VideoPixelWidth { get; set; }

        public int VideoPixelHeight { get; set; }

        public string DAR { get; set; }

        public List<string> VideoAspectRatios { get; set; }

        public VideoResolutionType VideoResolutionType { get; set; }

        public ResolutionItem VideoResolution
        {
            get
            {
                return this.videoResolution;
            }
            set
            {
                this.videoResolution = value;
                // Copies the item's Type so VideoResolutionType stays in step with it; value is
                // dereferenced here, so it must not be null.
                this.VideoResolutionType = value.Type;
            }
        }

        /// <summary>
        /// Starts a new detection and offers the first resolution when none is chosen.
        /// </summary>
        public void Init()
        {
            this.DeterminedVideoResolution = false;
            // Writes the field directly, so the setter's log entry is skipped; on an empty list
            // the selection stays null.
            if (this.selectedResolution == null)
                this.selectedResolution = this.resolutions.FirstOrDefault();
        }

        private List<ResolutionRow> getResolutionFromNativeEnv()
        {
            return new List<ResolutionRow>();
        }

        private List<ResolutionRow> getResolutions()
        {
            List<ResolutionRow> list = new List<ResolutionRow>();
            // Kinect sizes are used only when a Kinect is present and at least one resource is
            // configured; their sizes are converted with an int cast.
            if (ApplicationDefaults.State.KinectPresent && ApplicationConfiguration.Instance.KinectResources.Count > 0)
            {
                list.AddRange(from r in ApplicationConfiguration.Instance.KinectResources
                              select new ResolutionRow((int)r.Width, (int)r.Height));
            }
            else
            {
                // Groups the high-resolution modes by width and keeps the first of each group, so
                // modes of equal width collapse to one row; 1920x1080 and 1920x1200 give whichever
                // came first.
                list.AddRange(from r in (from d in HardwareInformation.VideoScreenInfo.ToInfoClass().AR
                                         where d.IsHighResolution
                                         group d by d.Width into v
                                         select v.FirstOrDefault<VideoDisplay>())
                              select new ResolutionRow(r.Width, r.Height));
            }
            // This is the negation of the condition above, so the 1920x1080 default applies only
            // on the display path, and only when it found no modes.
            if (!ApplicationDefaults.State.KinectPresent || ApplicationConfiguration.Instance.KinectResources.Count == 0)
            {
                if (list.Count <= 0)
                {
                    list.Add(new ResolutionRow(1920, 1080));
                }
            }
            // Drops every row 640 wide or narrower; the 1920 fallback survives, but on the Kinect
            // path the list can end up empty, and then Init selects nothing.
            list = (from s in list
                    where s.Width > 640
                    select s).ToList<ResolutionRow>();
            return list;
        }
    }
}
