// Stand-in for the Kinect for Windows SDK 2.0: the sensor is never available and its readers never deliver frames.
using System;

namespace Microsoft.Kinect
{
    public sealed class KinectSensor
    {
        private static readonly KinectSensor defaultSensor = new KinectSensor();

        private KinectSensor() { }

        public static KinectSensor GetDefault() => defaultSensor;

        /// <summary>
        /// Always false here; the SDK gives true while a sensor is connected.
        /// </summary>
        public bool IsAvailable => false;
        public bool IsOpen { get; private set; }
        public ColorFrameSource ColorFrameSource { get; } = new ColorFrameSource();

        public void Open()
        {
            IsOpen = true;
        }

        public void Close()
        {
            IsOpen = false;
        }
    }

    public sealed class ColorFrameSource
    {
        internal ColorFrameSource() { }

        // The Kinect v2 colour camera's resolution.
        public FrameDescription CreateFrameDescription(ColorImageFormat format) => new FrameDescription(1920, 1080);

        public ColorFrameReader OpenReader() => new ColorFrameReader();
    }

    public sealed class FrameDescription
    {
        internal FrameDescription(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }
    }

    public enum ColorImageFormat
    {
        Bgra,
    }

    public sealed class ColorFrameReader : IDisposable
    {
        internal ColorFrameReader() { }

        /// <summary>
        /// Never raised here; the SDK raises it for each colour frame.
        /// </summary>
        public event EventHandler<ColorFrameArrivedEventArgs> FrameArrived;

        public void Dispose() { }
    }

    public sealed class ColorFrameArrivedEventArgs : EventArgs
    {
        private ColorFrameArrivedEventArgs() { }

        public ColorFrameReference FrameReference { get; }
    }

    public sealed class ColorFrameReference
    {
        private ColorFrameReference() { }

        public ColorFrame AcquireFrame() => null;
    }

    public sealed class ColorFrame : IDisposable
    {
        private ColorFrame() { }

        /// <summary>
        /// Copies nothing here; the SDK fills the buffer with the converted frame.
        /// </summary>
        public void CopyConvertedFrameDataToIntPtr(IntPtr buffer, uint size, ColorImageFormat format) { }

        public void Dispose() { }
    }

    public sealed class BodyIndexFrame
    {
        private BodyIndexFrame() { }
    }

    public sealed class BodyFrame
    {
        private BodyFrame() { }
    }

    public struct DepthSpacePoint
    {
    }

    public sealed class MultiSourceFrameArrivedEventArgs : EventArgs
    {
        private MultiSourceFrameArrivedEventArgs() { }
    }

    [Flags]
    public enum FrameSourceTypes
    {
        None = 0,
        Color = 1,
        Depth = 8,
        BodyIndex = 16,
        Body = 32,
    }
}
