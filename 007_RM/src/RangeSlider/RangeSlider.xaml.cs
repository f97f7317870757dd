using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RangeSlider
{
    /// <summary>
    /// Interaction logic for RangeSlider.xaml
    /// </summary>
    public partial class CtrlRangeSlider : UserControl
    {
        public CtrlRangeSlider()
        {
            InitializeComponent();
        }

        #region Minimum DependencyProperty

        /// <summary>
        /// With the default Maximum of 1, an unconfigured slider covers the range 0 to 1.
        /// </summary>
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum",
            typeof (double), typeof (CtrlRangeSlider), new UIPropertyMetadata((double) 0));

        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        #endregion

        #region Lower Value DependencyProperty

        /// <summary>
        /// OnCoerceValue is passed as the property-changed callback, so it runs on every change of
        /// LowerValue.
        /// </summary>
        public static readonly DependencyProperty LowerValueProperty = DependencyProperty.Register("LowerValue",
                                                                                                   typeof (double),
                                                                                                   typeof (CtrlRangeSlider),
                                                                                                   new UIPropertyMetadata
                                                                                                       ((double) 0,
                                                                                                        OnCoerceValue));

        public double LowerValue
        {
            get { return (double)GetValue(LowerValueProperty); }
            set { SetValue(LowerValueProperty, value); }
        }

        static void OnCoerceValue(object o, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region Upper Value DependencyProperty

        /// <summary>
        /// OnUpperValueChanged runs on every change of UpperValue, including the reset done on
        /// load.
        /// </summary>
        public static readonly DependencyProperty UpperValueProperty = DependencyProperty.Register("UpperValue",
                                                                                                   typeof (double),
                                                                                                   typeof (CtrlRangeSlider),
                                                                                                   new UIPropertyMetadata
                                                                                                       ((double) 0,
                                                                                                        OnUpperValueChanged));

        public double UpperValue
        {
            get { return (double)GetValue(UpperValueProperty); }
            set
            {
                SetValue(UpperValueProperty, value);
            }
        }

        static void OnUpperValueChanged(object o, DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region Maximum DependencyProperty

        /// <summary>
        /// The default of 1 keeps the range non-empty when no Maximum is set.
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum",
            typeof (double), typeof (CtrlRangeSlider), new UIPropertyMetadata((double) 1));

        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }
        #endregion

        
        /// <summary>
        /// Handles the Loaded event of the UserControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        // ReSharper disable UnusedMember.Local
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        // ReSharper restore UnusedMember.Local
        {
            // Every Loaded event resets both bounds to the full range, so any LowerValue or
            // UpperValue set before the control loads is overwritten. Loaded can fire again after
            // the control is re-added to the visual tree, which resets the bounds again.
            LowerValue = Minimum;
            UpperValue = Maximum;
        }

        /// <summary>
        /// Handles the ValueChanged event of the LowerSlider control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedPropertyChangedEventArgs`1"/> instance containing the event data.</param>
        // ReSharper disable UnusedMember.Local
        private void LowerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        // ReSharper restore UnusedMember.Local
        {
            // The inner slider's new value is copied into the dependency property, so bindings on
            // LowerValue follow the thumb.
            LowerValue = e.NewValue;
        }

        /// <summary>
        /// Handles the OnChanged event of the UpperSlider control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedPropertyChangedEventArgs`1"/> instance containing the event data.</param>
        // ReSharper disable UnusedMember.Local
        private void UpperSlider_OnChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        // ReSharper restore UnusedMember.Local
        {
            // The same mirroring applies to the upper thumb; each assignment raises
            // OnUpperValueChanged through the property metadata.
            UpperValue = e.NewValue;
        }

        /// <summary>
        /// The event is internal, so only code in this assembly can subscribe to it.
        /// </summary>
        internal event EventHandler RangeChanged;
        private bool _isDragging;
        private double _mouseWrtSlider;
        private double _configMax;

        /// <summary>
        /// Handles the MouseLeftButtonDown event of the rect control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void rect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The position is taken relative to the whole control, not the rect that was clicked,
            // so the stored X is in the control's coordinates.
            var pos = e.GetPosition(this);
            _mouseWrtSlider = pos.X;
        }

        /// <summary>
        /// Handles the MouseMove event of the rect control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
        private void rect_MouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Handles the MouseLeftButtonUp event of the rect control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void rect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        private void rect_LostMouseCapture(object sender, RoutedEventArgs e)
        {
            // Losing capture for any reason, such as a window switch, ends the drag state, so a
            // later move is not treated as part of the old drag.
            _isDragging = false;
        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The range is checked first, so the two checks after it compare against the adjusted
            // Minimum. When Maximum is below Minimum, Minimum is set to 0; for example, Minimum 5
            // and Maximum 3 leave Minimum at 0 and Maximum at 3. A lower bound below Minimum is
            // pulled up onto it.
            if (Maximum - Minimum < 0) Minimum = 0;
            if (LowerValue - Minimum < 0) LowerValue = Minimum;
            // An upper bound beyond Maximum is pulled back onto it; for example, Maximum 10 and
            // UpperValue 12 give UpperValue 10. A value that already fits is left alone.
            if (UpperValue - Maximum > 0) UpperValue = Maximum;
        }
    }
}
