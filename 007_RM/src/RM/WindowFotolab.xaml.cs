/*
 * Captures a webcam picture for a patient. The constructor registers Capture_Call as the frame
 * callback and opens the first video input device at 640x360. Each delivered frame becomes the
 * current bitmap and is redrawn with the red selection rectangle. Dragging on the stream image
 * sets that rectangle, and releasing the mouse crops it from the current bitmap into the avatar.
 * Saving stores the crop on a new RM_Photo, and the save, close-button and closing paths each stop
 * the capture.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using DirectShow;
using IPseudoFilter = RM.PARSER.IPseudoFilter;

namespace RM
{
	/// <summary>
	/// Логика взаимодействия для WindowFotolab.xaml
	/// </summary>
	public partial class WindowFotolab : Window
	{
	    private Capture _capture;
	    private Filters _filters;
	    private bool _isSelecting;
	    private System.Windows.Forms.Panel _panel;
	    private RM_Patient _patient;
	    /// <summary>
	    /// Set from mouse positions relative to ImageWebcamStream and used unscaled as pixel
	    /// coordinates on the frame.
	    /// </summary>
	    private Rectangle _selectRect;
	    /// <summary>
	    /// The cropped selection, an independent copy of those pixels; null until a selection with
	    /// positive area is released over a frame.
	    /// </summary>
	    private Bitmap _webcamGap;
	    private Bitmap _bmpMirUnion;
	    private Bitmap _finalWebcamBmp;

		public WindowFotolab(RM_Patient patient)
		{
			this.InitializeComponent();

		    _patient = patient;
		    _filters = new Filters();

            _filters.betaVideoInputDevices.AddCam(ImageWebcamStream);

            Capture.InitCallBack(Capture_Call);

            _capture = new Capture(0, _filters.betaVideoInputDevices[0], 640, 360);

            // The two checks run independently, so both messages can appear; either check
            // returning true disables the photo button.
            if (IPseudoFilter.CheckFM_BG())
            {
                MessageBox.Show("FM_BG driver not found!");
                ButtonMakeFoto.IsEnabled = false;
            }

            if (IPseudoFilter.CheckFM_UG())
            {
                MessageBox.Show("FM_UG driver not found!");
                ButtonMakeFoto.IsEnabled = false;
            }
		}

	    // The photo is the device's last frame.
	    private void OnClickDevices()
	    {
	        // Capture_Call overwrites this field on every frame, so the snapshot stays current
	        // only until the next frame arrives.
	        _finalWebcamBmp = _capture.snapshot();
	        RebuildRGBBitmap();
	    }

	    private void ButtonMakeFotoClick(object sender, RoutedEventArgs e)
		{
		    OnClickDevices();
		    return;
		}

	    private void ImageWebcamStreamMouseDown(object sender, System.Windows.Input.MouseEventArgs e)
	    {
	        if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
	        {
	            _isSelecting = true;
	            ImageWebcamStream.CaptureMouse();

	            _selectRect = new Rectangle(
	                ((int)e.GetPosition(ImageWebcamStream).X),
	                ((int)e.GetPosition(ImageWebcamStream).Y), 0, 0);
	            imgUserAvatar.Source = null;
	            RebuildRGBBitmap();
	        }
	    }

	    private void ImageWebcamStreamMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
	    {
	        if (_isSelecting)
	        {
	            // Dragging up or left gives a negative width or height, e.g. from (100,50) to
	            // (40,20) the width is -60.
	            _selectRect = Rectangle.FromLTRB(_selectRect.Left, _selectRect.Top,
	                (int)e.GetPosition(ImageWebcamStream).X, (int)e.GetPosition(ImageWebcamStream).Y);
	            RebuildRGBBitmap();
	        }
	    }

	    // The part of the photo inside the selection becomes the patient's picture.
	    private void ImageWebcamStreamMouseUp(object sender, System.Windows.Input.MouseEventArgs e)
	    {
	        if (!_isSelecting)
	            return;
	        _isSelecting = false;
	        ImageWebcamStream.ReleaseMouseCapture();
	        if (_finalWebcamBmp == null)
	            return;
	        // Clips the selection to the frame: a 640x360 frame and a drag from (600,300) to
	        // (700,400) give (600,300,40,60). A negative-size selection intersects to Empty, so no
	        // crop is made.
	        Rectangle gap = Rectangle.Intersect(_selectRect, new Rectangle(0, 0, _finalWebcamBmp.Width, _finalWebcamBmp.Height));
	        if (gap.Width > 0 && gap.Height > 0)
	        {
	            _webcamGap = _finalWebcamBmp.Clone(gap, _finalWebcamBmp.PixelFormat);
	            imgUserAvatar.Source = ToImageSource(_webcamGap);
	        }
	    }

	    private void ButtonSaveAndExitClick(object sender, RoutedEventArgs e)
		{
		    _patient.photo = new RM_Photo();
		    // The crop is set on the photo of the patient returned by this Save; _webcamGap may
		    // still be null here.
		    _patient = _patient.Save();
		    _patient.photo.webcam = _webcamGap;
		    _patient = _patient.Save();
		    Stop();
		    Close();
		}

	    // Shows the photo, or the last frame, with the selection drawn on it.
	    private void RebuildRGBBitmap()
	    {
	        if (_finalWebcamBmp == null)
	            return;
	        // Drawing on a copy keeps the red rectangle out of _finalWebcamBmp, which is the
	        // bitmap later cropped.
	        _bmpMirUnion = new Bitmap(_finalWebcamBmp);
	        using (Graphics graphics = Graphics.FromImage(_bmpMirUnion))
	            graphics.DrawRectangle(Pens.Red, _selectRect);
	        ImageWebcamStream.Source = ToImageSource(_bmpMirUnion);
	    }

	    private static BitmapImage ToImageSource(Bitmap bitmap)
	    {
	        MemoryStream stream = new MemoryStream();
	        // Encodes to PNG in memory so WPF can decode the GDI+ bitmap.
	        bitmap.Save(stream, ImageFormat.Png);
	        stream.Position = 0;
	        BitmapImage image = new BitmapImage();
	        image.BeginInit();
	        // OnLoad makes the image read the whole stream during EndInit, so it does not rely on
	        // the stream afterwards.
	        image.CacheOption = BitmapCacheOption.OnLoad;
	        image.StreamSource = stream;
	        image.EndInit();
	        return image;
	    }

	    public void Start()
	    {
	        _capture.Start();
	    }

	    public void Stop()
	    {
	        _capture.Stop();
	    }

	    // Each frame the device delivers is shown; the selection is cut from the last one.
	    private void Capture_Call(Bitmap frame)
	    {
	        // WPF elements are only reachable from the UI thread; Invoke blocks the capture thread
	        // until the redraw has finished.
	        Dispatcher.Invoke(new Action(() =>
	        {
	            _finalWebcamBmp = frame;
	            RebuildRGBBitmap();
	        }));
	    }

	    private void ButtonClose_Click(object sender, RoutedEventArgs e)
	    {
	        Stop();
	        Close();
	    }

	    private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	    {
	        Stop();
	    }

	    private void TbHel6Click(object sender, RoutedEventArgs e)
		{
			// Toggles the help flag and persists it so the change survives a restart.
			Properties.Settings.Default.HelpWebcameHel6 = !Properties.Settings.Default.HelpWebcameHel6;
			Properties.Settings.Default.Save();
		}
	}
}
