using System;
using System.Runtime.InteropServices;
using Microsoft.Kinect;

namespace RM.Control.Helper
{
    /// <summary>
    /// Starts and stops the Kinect's colour stream for the manager's views.
    /// </summary>
    public static class KinectSensorHelper
    {
        private static ColorFrameReader reader;

        /// <summary>The sensor in use; null when no Kinect is available.</summary>
        public static KinectSensor CurrentKinect
        {
            get { return KinectSensor.GetDefault().IsAvailable ? KinectSensor.GetDefault() : null; }
        }

        /// <summary>Opens the sensor (the default one when none is given) and hands its colour frames to the handler.</summary>
        public static void Start(EventHandler<ColorFrameArrivedEventArgs> colorFrameReady, KinectSensor sensor)
        {
            sensor = sensor ?? KinectSensor.GetDefault();
            sensor.Open();
            reader = sensor.ColorFrameSource.OpenReader();
            reader.FrameArrived += colorFrameReady;
        }

        public static void Stop(EventHandler<ColorFrameArrivedEventArgs> colorFrameReady, KinectSensor sensor)
        {
            if (reader != null)
            {
                reader.FrameArrived -= colorFrameReady;
                reader.Dispose();
                reader = null;
            }
            (sensor ?? KinectSensor.GetDefault()).Close();
        }

        /// <summary>The Kinect runtime's own functions.</summary>
        public static class KinectNative
        {
            [DllImport("Kinect10.dll")]
            public static extern int NuiSetOverlayStatsEnabled(uint enabled);
        }
    }
}
