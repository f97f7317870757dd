/*
 * Shows a live colour preview from the default Kinect sensor and sends the slider's whole-number
 * value through a native helper call. On load it sizes a BGRA buffer and bitmap from the colour
 * frame description and registers the frame handler with the helper. Each arriving frame is copied
 * straight into the bitmap's back buffer. On unload the handler is removed and the bitmap dropped,
 * so late frames are ignored.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Kinect;
using RM.Control.Helper;

namespace RM
{
	public partial class CtrlSettingsKinect : UserControl
	{
		private byte[] color;
		private WriteableBitmap viewBitmap;

		/// <summary>
		/// Convert.ToInt32 rounds the slider's double to the nearest integer, with halves going to
		/// the even neighbour, so 2.5 gives 2 and 3.5 gives 4.
		/// </summary>
		public int KinectValue { get { return Convert.ToInt32(slider.Value); } }

		public CtrlSettingsKinect()
		{
			InitializeComponent();
		}

		private void ctrlSetting_Loaded(object sender, RoutedEventArgs e)
		{
			this.lblTopWebcamInfo.Content = "Kinect Off";
			panelAngle.Visibility = KinectSensorHelper.CurrentKinect != null ? Visibility.Visible : Visibility.Collapsed;
			FrameDescription description = KinectSensor.GetDefault().ColorFrameSource.CreateFrameDescription(ColorImageFormat.Bgra);
			// Four bytes per pixel for BGRA, so 1920 by 1080 gives 8,294,400 bytes; only the
			// array's Length is used below, as the copy size.
			color = new byte[description.Width * description.Height * 4];
			viewBitmap = new WriteableBitmap(description.Width, description.Height, 96, 96, PixelFormats.Bgra32, null);
			imgKinect.Source = viewBitmap;

			KinectSensorHelper.Start(Kinect_ColorFrameReady, null);
		}

		private void ctrlSetting_Unloaded(object sender, RoutedEventArgs e)
		{
			KinectSensorHelper.Stop(Kinect_ColorFrameReady, null);
			// With the bitmap null, Kinect_ColorFrameReady skips any frame that still arrives
			// after Stop.
			viewBitmap = null;
		}

		private void Kinect_ColorFrameReady(object sender, ColorFrameArrivedEventArgs e)
		{
			using (ColorFrame frame = e.FrameReference.AcquireFrame())
			{
				if (frame != null && viewBitmap != null)
				{
					// Lock and Unlock bracket the write to BackBuffer, and AddDirtyRect before
					// Unlock marks the whole image for redraw.
					viewBitmap.Lock();
					frame.CopyConvertedFrameDataToIntPtr(viewBitmap.BackBuffer, (uint)color.Length, ColorImageFormat.Bgra);
					viewBitmap.AddDirtyRect(new Int32Rect(0, 0, viewBitmap.PixelWidth, viewBitmap.PixelHeight));
					viewBitmap.Unlock();
				}
			}
		}

		private void btnSendToKinect_Click(object sender, RoutedEventArgs e)
		{
			if (KinectSensorHelper.CurrentKinect != null)
			{
				try
				{
					// The returned value is discarded, and any exception is shown in a message
					// popup instead of propagating.
					var output = KinectSensorHelper.KinectNative.NuiSetOverlayStatsEnabled((uint)Convert.ToInt32(slider.Value));
				}
				catch (Exception exception)
				{
					new PopGlobalMessOk(exception).Show();
				}
			}
		}
	}
}
