/*
 * Static holder for Kinect capture settings. The static constructor derives the color resolution,
 * a 4:3 scaled width and a frame stride, and switches on the color, body and body-index flags
 * before any member is used. Frame data is typed by three EventArgs classes and their matching
 * events, while FrameArrivalRelay pairs a sender with MultiSourceFrameArrivedEventArgs. The
 * getters return null, zero or fixed values, and the accessors and handlers have empty bodies. As
 * a result, the only shared state is what the static constructor writes.
 */
using System;
using Microsoft.Kinect;

namespace App.KinectInput
{
    /// <summary>
    /// Capture Kinect V2 color and 3D data.
    /// </summary>
    static class KinectSource
    {
        /// <summary>
        /// Upper limit of bodies tracked per frame.
        /// </summary>
        public const int MaxBodies = 6;
        /// <summary>
        /// 4/3 stored as a float; ScaledWidth applies the same ratio with integer math.
        /// </summary>
        public const float AspectRatio = 1.3333334f;

        /// <summary>
        /// Depth frame size in pixels; TargetHeight below uses the same 424.
        /// </summary>
        public const int DepthWidth = 512;
        public const int DepthHeight = 424;

        public const int ScaleHeight = 565;
        public const int TargetHeight = 424;

        /// <summary>
        /// Set to 1 by the static constructor.
        /// </summary>
        private static int BytesPerPixel;

        /// <summary>
        /// These stay 0 unless the static constructor's fallback runs, which sets 1920 by 1080 when
        /// reader is null.
        /// </summary>
        public static int ColorWidth;
        public static int ColorHeight;

        /// <summary>
        /// Derived in the static constructor as ColorHeight * 4 / 3, so a height of 1080 gives
        /// 1440.
        /// </summary>
        public static int ScaledWidth;

        /// <summary>
        /// ColorHeight divided by GetTimestamp(); because that returns 1, FrameStride equals
        /// ColorHeight.
        /// </summary>
        public static int FrameStride;

        private static object sources;

        private static object customEventArgs;

        /// <summary>
        /// Backing delegates for the three events; the event accessors leave them untouched, so
        /// they stay null.
        /// </summary>
        private static System.EventHandler<KinectSource.ColorFrameArrivedEventArgs> colorFrameArrivedHandler;
        private static System.EventHandler<KinectSource.BodyIndexFrameArrivedEventArgs> bodyIndexFrameArrivedHandler;
        private static System.EventHandler<KinectSource.BodyFrameArrivedEventArgs> bodyFrameArrivedHandler;

        /// <summary>
        /// Cleared to null by the static constructor.
        /// </summary>
        private static object lastFrame;
        /// <summary>
        /// All three flags start true in the static constructor.
        /// </summary>
        public static bool ColorEnabled;
        public static bool BodyEnabled;
        public static bool BodyIndexEnabled;

        /// <summary>
        /// IsReaderOpen reads reader to choose the resolution fallback; nothing in this class
        /// assigns sensor or reader.
        /// </summary>
        private static object sensor;
        private static object reader;

        /// <summary>
        /// Returns 0 whatever SetBodyCount was given, since SetBodyCount stores nothing.
        /// </summary>
        public static int GetBodyCount()
        {
            return (0);
        }

        public static void SetBodyCount(int e)
        {
        }

        /// <summary>
        /// Returns null, so callers get no sensor instance from here.
        /// </summary>
        public static Microsoft.Kinect.KinectSensor GetSensor()
        {
            return (null);
        }

        /// <summary>
        /// EventArgs class for custom ColorFrame extraction
        /// </summary>
        public class ColorFrameArrivedEventArgs : System.EventArgs
        {
            /// <summary>
            /// Color frame captured from Kinect
            /// </summary>
            private Microsoft.Kinect.ColorFrame frame;

            /// <summary>
            /// Property with only get accessor to ColorFrame object
            /// </summary>
            /// <returns>Color frame captured from Kinect</returns>
            public Microsoft.Kinect.ColorFrame ColorFrame()
            {
                // Returns null because SetColorFrame ignores its argument and the frame field is
                // never written.
                return (null);
            }

            private void SetColorFrame(Microsoft.Kinect.ColorFrame e)
            {
            }

            /// <summary>
            /// Constructor to save the ColorFrame object
            /// </summary>
            /// <param name="e">Color frame captured from Kinect</param>
            public ColorFrameArrivedEventArgs(Microsoft.Kinect.ColorFrame e)
            {
                // The frame passed in is handed to SetColorFrame and dropped there.
                SetColorFrame(e);
            }


            /// <summary>
            /// Both checks return true regardless of state.
            /// </summary>
            internal static bool IsAvailable()
            {
                return true;
            }
            internal static bool CanRead()
            {
                return true;
            }


            internal static void ResetColor()
            {
            }

            internal static void HandleColor(object e)
            {
            }

        }


        /// <summary>
        /// EventArgs class for custom BodyIndexFrame extraction
        /// </summary>
        public class BodyIndexFrameArrivedEventArgs : System.EventArgs
        {
            /// <summary>
            /// Body index frame captured from Kinect
            /// </summary>
            private Microsoft.Kinect.BodyIndexFrame frame;

            /// <summary>
            /// Property with only get accessor to BodyIndexFrame object
            /// </summary>
            /// <returns>BodyIndexFrame frame captured from Kinect</returns>
            public Microsoft.Kinect.BodyIndexFrame BodyIndexFrame()
            {
                // Null, like ColorFrame(), because SetBodyIndexFrame keeps nothing.
                return (null);
            }

            private void SetBodyIndexFrame(Microsoft.Kinect.BodyIndexFrame e)
            {
            }

            /// <summary>
            /// Constructor to save the BodyIndexFrame object
            /// </summary>
            /// <param name="e">BodyIndexFrame frame captured from Kinect</param>
            public BodyIndexFrameArrivedEventArgs(Microsoft.Kinect.BodyIndexFrame e)
            {
                SetBodyIndexFrame(e);
            }


            internal static bool IsBodyIndexReady()
            {
                return true;
            }
            internal static bool CanReadBodyIndex()
            {
                return true;
            }


            internal static void ResetBodyIndex()
            {
            }
            internal static void HandleBodyIndex(object e)
            {
            }

        }


        /// <summary>
        /// EventArgs class for custom BodyFrame extraction
        /// </summary>
        public class BodyFrameArrivedEventArgs : System.EventArgs
        {
            /// <summary>
            /// Body frame captured from Kinect
            /// </summary>
            private Microsoft.Kinect.BodyFrame frame;

            /// <summary>
            /// Property with only get accessor to BodyFrame object
            /// </summary>
            /// <returns>Body frame captured from Kinect</returns>
            public Microsoft.Kinect.BodyFrame BodyFrame()
            {
                // Null as well, because SetBodyFrame keeps nothing.
                return (null);
            }

            private void SetBodyFrame(Microsoft.Kinect.BodyFrame e)
            {
            }

            /// <summary>
            /// Constructor to save the BodyFrame object
            /// </summary>
            /// <param name="e">Body frame captured from Kinect</param>
            public BodyFrameArrivedEventArgs(Microsoft.Kinect.BodyFrame e)
            {
                SetBodyFrame(e);

            }


            /// <summary>
            /// The readiness checks in all three nested classes return true unconditionally.
            /// </summary>
            internal static bool IsBodyReady()
            {
                return true;
            }
            internal static bool CanReadBody()
            {
                return true;
            }


            internal static void ResetBody()
            {
            }


            internal static void HandleBody(object e)
            {
            }

        }


        /// <summary>
        /// Event to raise when a new ColorFrame is captured and needs to be consumed
        /// </summary>
        public static event System.EventHandler<KinectSource.ColorFrameArrivedEventArgs> ColorFrameArrived
        {
            // With empty add and remove bodies, a subscribed handler is neither stored nor
            // invoked, and removing one changes nothing.
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// Event to raise when a new BodyIndexFrame is captured and needs to be consumed
        /// </summary>
        public static event System.EventHandler<KinectSource.BodyIndexFrameArrivedEventArgs> BodyIndexFrameArrived
        {
            // Same empty accessors as ColorFrameArrived.
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// Event to raise when a new BodyFrame is captured and needs to be consumed
        /// </summary>
        public static event System.EventHandler<KinectSource.BodyFrameArrivedEventArgs> BodyFrameArrived
        {
            // Same empty accessors as ColorFrameArrived.
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// Returns null, so callers that index the result must check for null first.
        /// </summary>
        public static Microsoft.Kinect.DepthSpacePoint[] GetDepthPoints()
        {
            return (null);
        }

        /// <summary>
        /// Reports true without consulting sensor, which GetSensor returns as null.
        /// </summary>
        public static bool IsSensorAvailable()
        {
            return (true);
        }


        /// <summary>
        /// The handler registration methods, Stop and Start have empty bodies, so calling them in
        /// any order changes no state.
        /// </summary>
        public static void AddMultiSourceHandler(object e)
        {
        }


        public static void RemoveMultiSourceHandler(object e)
        {
        }

        public static void AddBodyIndexHandler(object e)
        {
        }


        public static void AddBodyHandler(object e)
        {
        }


        public static void Stop()
        {
        }


        private static void OnMultiSourceFrameArrived(object e, object o)
        {
        }


        private static void OnApplicationExit(object e, object o)
        {
        }


        public static void Start()
        {
        }


        /// <summary>
        /// Runs once, before the first access to any member of the class.
        /// </summary>
        static KinectSource()
        {
            // Runs first; ProcessFrames has an empty body.
            ProcessFrames();
            BytesPerPixel = 1;
            // The bool result is discarded; only reader, checked next, decides the resolution.
            TryOpenReader();
            // reader is still null here, so the 1920 by 1080 fallback applies.
            if (!IsReaderOpen())
            {
                ColorWidth = 1920;
                ColorHeight = 1080;
            }
            // Multiplying before dividing keeps the remainder in play: 1080 * 4 = 4320, and 4320 /
            // 3 = 1440. A height not divisible by 3 loses less precision this way than if it were
            // divided first.
            ScaledWidth = ColorHeight * 4 / 3;
            // GetTimestamp returns 1, so the fallback gives 1080 / 1 = 1080.
            FrameStride = ColorHeight / GetTimestamp();
            lastFrame = null;
            // All three streams default to on.
            ColorEnabled = true;
            BodyEnabled = true;
            BodyIndexEnabled = true;
        }


        /// <summary>
        /// Pairs a multi-source frame sender with its arguments; Run has an empty body, so the pair
        /// is held but not read.
        /// </summary>
        private sealed class FrameArrivalRelay
        {
            public object sender;
            public Microsoft.Kinect.MultiSourceFrameArrivedEventArgs Args;

            public void Run()
            {
            }

            internal static void ClearState()
            {
            }

            internal static void OnFrame(object o)
            {
            }


            internal static bool IsRunning()
            {
                return true;
            }
            internal static bool IsIdle()
            {
                return true;
            }


            /// <summary>
            /// These Get helpers return null for any input.
            /// </summary>
            internal static object GetSource(object o)
            {
                return null;
            }
            internal static object GetCache(object o)
            {
                return null;
            }
            internal static object GetHandle(object o)
            {
                return null;
            }
            internal static object GetBuffer(object o)
            {
                return null;
            }
            internal static object GetFrame(object o)
            {
                return null;
            }
            internal static object GetMetadata(object o)
            {
                return null;
            }
            internal static object GetSurface(object o)
            {
                return null;
            }
            internal static object GetData(object o)
            {
                return null;
            }
            internal static object GetLabel(object o)
            {
                return null;
            }
            internal static object GetIndex(object o)
            {
                return null;
            }
            internal static object GetOwner(object o)
            {
                return null;
            }
            internal static object GetResult(object o)
            {
                return null;
            }
            /// <summary>
            /// Returns DefaultValues.Stride for any input.
            /// </summary>
            internal static IntPtr GetStride(object o)
            {
                return (DefaultValues.Stride);
            }
            /// <summary>
            /// Reports a length of 0 for any input.
            /// </summary>
            internal static uint GetLength(object o)
            {
                return (0);
            }
            /// <summary>
            /// WriteBlock and the Flush, Commit, Rollback, Retain and Unregister helpers below have
            /// empty bodies, so they have no effect in any order.
            /// </summary>
            internal static void WriteBlock(object o, IntPtr aa, uint ab, object ac)
            {
            }
            internal static void Flush(object o)
            {

            }
            internal static void Commit(object o)
            {

            }
            internal static void Rollback(object o)
            {

            }
            internal static void Retain(object o)
            {

            }
            internal static void Unregister(object o)
            {

            }

        }


        /// <summary>
        /// Returns 1, which serves as the divisor for FrameStride.
        /// </summary>
        internal static int GetTimestamp()
        {
            return 1;
        }
        /// <summary>
        /// Reports success without opening anything, so reader stays as it was.
        /// </summary>
        internal static bool TryOpenReader()
        {
            return true;
        }
        /// <summary>
        /// The only helper here that reads state; it returns true only once reader is non-null.
        /// </summary>
        internal static bool IsReaderOpen()
        {
            return reader != null;
        }
        /// <summary>
        /// Accepts any frame.
        /// </summary>
        internal static bool IsFrameValid(object e)
        {
            return true;
        }
        /// <summary>
        /// The open and create helpers return null.
        /// </summary>
        internal static object OpenReader(object e, object o)
        {
            return null;
        }
        internal static object OpenSensor(object e, object o)
        {
            return null;
        }
        internal static object CreateFrameBuffer()
        {
            return null;
        }
        internal static object OpenFrameSource(object e, Microsoft.Kinect.FrameSourceTypes o)
        {
            return null;
        }
        /// <summary>
        /// The close, copy, dispose and release helpers have empty bodies.
        /// </summary>
        internal static void CloseReader(object e)
        {
        }
        internal static void CopyFrameData(object e, object o, object aa)
        {
        }
        /// <summary>
        /// Reports data as present for any argument.
        /// </summary>
        internal static bool HasFrameData(object e)
        {
            return true;
        }
        internal static object GetFrameSource(object e)
        {
            return null;
        }
        internal static void DisposeReader(object e)
        {

        }
        internal static void ReleaseFrame(object e)
        {

        }
        /// <summary>
        /// Empty; the static constructor calls it first.
        /// </summary>
        internal static void ProcessFrames()
        {
        }
    }
}
