using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace RM
{
    /// <summary>
    ///     A message box containing MyBody and MyTopic and OK button
    ///     Interaction logic for WindowMessageBox.xaml
    /// </summary>
    public partial class WindowMessageBox
    {
        /// <summary>
        /// Created in the loaded handler, so it stays null until the window has loaded; the
        /// unloaded handler checks for null before stopping it.
        /// </summary>
        private DispatcherTimer timer;
        /// <summary>
        /// Read once in the loaded handler, so it must be set before Show; a change made later has
        /// no effect on the panels.
        /// </summary>
        public Visibility MyProgressBarVisibility { get; set; }
        public Visibility MyBtnOKVisibility { get; set; }
        public Visibility MyYesNoVisibility { get; set; }

        /// <summary>
        /// Gets or sets the title of the message box.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string MyTopic { get; set; }

        /// <summary>
        /// Gets or sets the body of the message box.
        /// </summary>
        /// <value>
        /// The body.
        /// </value>
        public string MyBody { get; set; }



        /// <summary>
        /// Key and unload handlers are attached here and detached again in OnUnloaded.
        /// </summary>
        public WindowMessageBox()
        {
            InitializeComponent();
            Unloaded += OnUnloaded;
            PreviewKeyDown += WindowMessageBoxPreviewKeyDown;
        }

        
        /// <summary>
        /// Occurs when window preview key down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.KeyEventArgs"/> instance containing the event data.</param>
        void WindowMessageBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // C and X close the box the same way the OK button does; marking the key handled keeps
            // it from reaching other handlers.
            switch (e.Key)
            {
                case Key.C:
                case Key.X:
                    MessageBox_Btn_Click(sender, e);
                    e.Handled = true;
                    break;
            }
        }



        /// <summary>
        /// Handles the Click of the  BtnOK control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        void MessageBox_Btn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Occurs when [window mouse move].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
        private void windowMouseMove(object sender, MouseEventArgs e)
        {
            // DragMove only works while the left button is down, so the window is moved only
            // during a left-button drag.
            if (e.LeftButton == MouseButtonState.Pressed)
                DragMove();
        }

        /// <summary>
        /// Occurs when [unloaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnUnloaded(object sender, EventArgs e)
        {
            // Detaching both handlers means a window that is loaded again gets no key handling.
            Unloaded -= OnUnloaded;
            PreviewKeyDown -= WindowMessageBoxPreviewKeyDown;
            // The timer is null if the window was unloaded before it loaded.
            if (timer != null)
            {
                timer.Stop();
            }
        }
        /// <summary>
        /// Shows the chosen button panel, sets up the progress animation and starts a timer that
        /// closes the window after 1090 ms whatever panel is showing.
        /// </summary>
        private void WindowDisableSensorLoaded ( object sender, RoutedEventArgs e )
        {
            Opacity = 1;

            var animation = new DoubleAnimation
                             {
                                 From = progresBar.Value,
                                 To = progresBar.Value+1,
                                 Duration = TimeSpan.FromMilliseconds(1080),

                                 DecelerationRatio = 0.5,
                                 FillBehavior=FillBehavior.HoldEnd
                                 
                             };
            // The animation starts only when the window begins to close, so the bar fills as the
            // window goes; if the timer is still running, it starts from the current value.
            Closing += delegate
                           {
                               // Only the From assignment depends on this check; the animation
                               // starts either way.
                               if (timer.IsEnabled)
                                    animation.From = progresBar.Value;
                                  progresBar.BeginAnimation(RangeBase.ValueProperty, animation);
                               
                               };

            //change controlbox according to weather control or disable requested
           

            panelProgressbar.Visibility = MyProgressBarVisibility;
            btnOK.Visibility = MyBtnOKVisibility;
            panelYesNo.Visibility = MyYesNoVisibility;

            //start timer 
            timer = new DispatcherTimer
                        {
                            Interval = new TimeSpan(0, 0, 0,0, 1090)
                        };

            //define what should happen
            timer.Tick += delegate
                              {
                                  // Disabling first stops a second Tick from calling Close again.
                                  timer.IsEnabled = false;
                                  Close();
                              };
            timer.Start();

        }

        // The answer is the dialog's result, which ShowDialog returns; setting it closes the box.
        private void MessageBox_Btn_Click_No1 ( object sender, RoutedEventArgs e )
        {
            DialogResult = false;
        }

        private void MessageBox_Btn_Click_Yes ( object sender, RoutedEventArgs e )
        {
            DialogResult = true;
        }

        private void MessageBox_Btn_Click_No2 ( object sender, RoutedEventArgs e )
        {
            Close();
        }
    }
}
