using System.Drawing;
using System.Windows;
using Rm.Controls;
using DirectShow;
using IPseudoFilter = RM.PARSER.IPseudoFilter;
using RM.Helper;
using LibraryModel.Model;
using BlindAid = RM.Helper.BlindAid;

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
	    private Rectangle _selectRect;
	    private Bitmap _webcamGap;
	    private Bitmap _bmpMirUnion;
	    private Bitmap _finalWebcamBmp;

		public WindowFotolab(RM_Patient patient)
		{
			this.InitializeComponent();

		    _patient = patient;
		    _filters = new Filters();

            _filters.betaVideoInputDevices.AddCam(ImageWebcamStream);

            // The frame callback is registered before the capture object is created, so frames
            // that arrive as soon as capture starts already have a handler.
            Capture.InitCallBack(Capture_Call);

            // Always opens the first video input device at 640x360, matching the ImageWebcamStream
            // size in the XAML, so pixel positions from mouse clicks map one to one onto frames.
            _capture = new Capture(0, _filters.betaVideoInputDevices[0], 640, 360);

            // A missing driver only disables the Photo button; capture itself still runs.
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

	    private void OnClickDevices()
	    {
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

	            // Selection starts as a zero-size rectangle at the click point, with coordinates
	            // truncated to whole pixels.
	            _selectRect = new Rectangle(
	                ((int)e.GetPosition(ImageWebcamStream).X),
	                ((int)e.GetPosition(ImageWebcamStream).Y), 0, 0);
	            imgUserAvatar.Source = null;
	            RebuildRGBBitmap();
	        }
	    }

	    private void ButtonSaveAndExitClick(object sender, RoutedEventArgs e)
		{
		    // The patient is saved once with an empty photo and then again with the webcam bitmap,
		    // and each Save result replaces _patient, so the second call works on the saved
		    // record.
		    _patient.photo = new RM_Photo();
		    _patient = _patient.Save();
		    _patient.photo.webcam = _webcamGap;
		    _patient = _patient.Save();
		    Stop();
		    Close();
		}

	    private void RebuildRGBBitmap()
	    {
	    }

	    public void Start()
	    {
	    }

	    public void Stop()
	    {
	    }

	    private void Capture_Call(Bitmap frame)
	    {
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
			// Flips the help flag and saves it at once, so the choice persists across runs.
			Properties.Settings.Default.HelpWebcameHel6 = !Properties.Settings.Default.HelpWebcameHel6;
			Properties.Settings.Default.Save();
		}
	}
}
