/*
 * Reads the machine's screens and the Kinect's state on demand, keeping nothing between calls.
 * VideoScreenInfo.ToInfoClass lists every screen Windows Forms reports with its device name and
 * pixel size. ApplicationState and ApplicationConfiguration query the default Kinect sensor on
 * each property read. Transcript sends user choices to the trace listeners as informational
 * entries.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Kinect;

namespace RM
{
    /// <summary>The screens as Windows reports them.</summary>
    public static class HardwareInformation
    {
        public static VideoScreenInfo VideoScreenInfo
        {
            get { return new VideoScreenInfo(); }
        }
    }

    public class VideoScreenInfo
    {
        public VideoScreenInfoClass ToInfoClass()
        {
            // Screen.AllScreens is read again on each call, so a monitor connected since the last
            // call appears in the list.
            return new VideoScreenInfoClass
            {
                AR = System.Windows.Forms.Screen.AllScreens.Select(s => new VideoDisplay { Name = s.DeviceName, Width = s.Bounds.Width, Height = s.Bounds.Height }).ToList()
            };
        }
    }

    public class VideoScreenInfoClass
    {
        public List<VideoDisplay> AR { get; set; }
    }

    /// <summary>A screen and its resolution.</summary>
    public class VideoDisplay
    {
        public string Name { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        /// <summary>High definition: 720 lines or more.</summary>
        public bool IsHighResolution
        {
            // For example, a 1280×720 screen counts as high resolution, while a 1024×600 one does
            // not.
            get { return Height >= 720; }
        }
    }

    public enum VideoResolutionType
    {
        Standard,
        Advanced,
        Advanced_StandarDefinition,
        Advanced_HighDefinition,
        Advanced_FullHighDefinition
    }

    public static class ApplicationDefaults
    {
        public static readonly ApplicationState State = new ApplicationState();
    }

    public class ApplicationState
    {
        public bool KinectPresent
        {
            // Asks the default sensor on each read, so the answer follows the sensor being plugged
            // in or removed.
            get { return KinectSensor.GetDefault().IsAvailable; }
        }
    }

    /// <summary>The Kinect's own picture sizes.</summary>
    public sealed class ApplicationConfiguration
    {
        public static readonly ApplicationConfiguration Instance = new ApplicationConfiguration();

        public List<FrameDescription> KinectResources
        {
            // Builds a new one-item list on every read, holding the colour frame's description in
            // the Bgra format.
            get { return new List<FrameDescription> { KinectSensor.GetDefault().ColorFrameSource.CreateFrameDescription(ColorImageFormat.Bgra) }; }
        }
    }

    /// <summary>The manager's log of what the user chose.</summary>
    public sealed class Transcript
    {
        public static readonly Transcript Instance = new Transcript();

        public void Info(string key, params object[] args)
        {
            // For example, Info("Game", 3, "Easy") writes "Game: 3, Easy"; with no args it writes
            // "Game: ".
            Trace.TraceInformation(key + ": " + string.Join(", ", args));
        }
    }
}
