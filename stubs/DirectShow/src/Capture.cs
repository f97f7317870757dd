// Stand-in for the DirectShow capture wrapper: one capture device, which delivers a blank frame each time it starts.
using System.Collections.ObjectModel;
using System.Drawing;

namespace DirectShow
{
    public delegate void FrameHandler(Bitmap frame);

    public class Filter
    {
        public Filter(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }

    public class CamCollection : Collection<Filter>
    {
        /// <summary>Adds a camera whose picture is shown in the given image.</summary>
        public void AddCam(System.Windows.Controls.Image view)
        {
            Add(new Filter("Camera " + Count));
        }
    }

    public class Filters
    {
        public Filter[] VideoInputDevices { get; } = { new Filter("Camera 0") };

        public Filter[] AudioInputDevices { get; } = { new Filter("Microphone 0") };

        public CamCollection betaVideoInputDevices { get; } = new CamCollection { new Filter("Camera 0") };
    }

    public class Capture
    {
        private static FrameHandler callBack;

        public Capture(Filter videoDevice, Filter audioDevice)
        {
        }

        public Capture(int index, Filter videoDevice, int width, int height)
        {
            FrameSize = new Size(width, height);
        }

        public event FrameHandler FrameEvent2;

        public Size FrameSize { get; set; } = new Size(640, 480);

        public static void InitCallBack(FrameHandler handler)
        {
            callBack = handler;
        }

        public void FrameStepDeinterlace()
        {
        }

        public void Start()
        {
            FrameEvent2?.Invoke(snapshot());
            callBack?.Invoke(snapshot());
        }

        public void Stop()
        {
        }

        /// <summary>The last frame, blank as every frame of the stand-in device.</summary>
        public Bitmap snapshot()
        {
            return new Bitmap(FrameSize.Width, FrameSize.Height);
        }
    }
}
