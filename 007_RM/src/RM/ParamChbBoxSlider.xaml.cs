using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RM
{
    /// <summary>
    /// Interaction logic for ParamChbSlider.xaml
    /// </summary>
    public partial class ParamChbSlider : UserControl
    {
        RM_GameParam param;

        public RM_GameParam Param
        {
            get { return this.param; }
            set { this.param = value; }
        }

        public ParamChbSlider()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The checkbox state and the slider position both come from CurValue, so a value of 0
        /// shows as unchecked.
        /// </summary>
        public ParamChbSlider(RM_GameParam param)
        {

            this.InitializeComponent();

            // setting the param object
            this.param = param;

            // updating the label content
            this.lblTitle.Content = this.param.Name;

            // checkbox
            this.chbValue.IsChecked = Convert.ToBoolean(param.CurValue);

            // setting value of the slider
            this.sliderValue.Value = Convert.ToInt32(param.CurValue);

            // text block
            this.tbValue.Text = this.sliderValue.Value.ToString();

            // setting the properties of the slider
            // Minimum value
            if (param.MinValue != null)
                this.sliderValue.Minimum = Convert.ToInt32(param.MinValue);
            else
                this.sliderValue.Minimum = 0;

            // Maximum value
            if (param.MaxValue != null)
                this.sliderValue.Maximum = Convert.ToInt32(param.MaxValue);
            else
                this.sliderValue.Maximum = 100;

            // Handlers are attached after the initial state is set, so construction does not write
            // RequestedValue from the checkbox.
            this.chbValue.Checked += this.OnChecked;
            this.chbValue.Unchecked += this.OnUnchecked;

        }

        private void OnChecked(object sender, RoutedEventArgs e)
        {

            // setting the value of the param
            this.param.RequestedValue = Convert.ToInt32(this.sliderValue.Value);

            // enabling slider
            this.sliderValue.IsEnabled = true;
        }

        /// <summary>
        /// Tag keeps the slider position. RequestedValue 0 stands for off, whatever the slider
        /// shows.
        /// </summary>
        private void OnUnchecked(object sender, RoutedEventArgs e)
        {
            // saving the current state of the slider's position
            this.param.Tag = this.sliderValue.Value;

            // setting the value of the param
            this.param.RequestedValue = 0;

            // disabling slider
            this.sliderValue.IsEnabled = false;
        }

        private void OnSliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {   
            Slider mySlider = (Slider)sender;



            // setting new value
            this.tbValue.Text = mySlider.Value.ToString();

            // Moving the slider while it is unchecked checks the box, and OnChecked then stores
            // the slider value. When it is already checked, the value is stored here. Either way
            // the new position becomes RequestedValue, truncated toward zero by Convert.ToInt32
            // rounding, so 42.6 becomes 43.
            if (this.chbValue.IsChecked == false)
            {
                this.chbValue.IsChecked = true;
            }
            else
            {
            // setting the value of the param
                this.param.RequestedValue = Convert.ToInt32(this.sliderValue.Value);
            }
        }

        /// <summary>
        /// Clicking the value text turns the option back on. Checking the box re-enables the
        /// slider, and OnChecked stores its value as well.
        /// </summary>
        private void onTextTextBlockClick(object sender, MouseButtonEventArgs e)
        {
            // enabling slider
            this.sliderValue.IsEnabled = true;

            this.chbValue.IsChecked = true;

        }

        private void OnSelected(object sender, RoutedEventArgs e)
        {
        }

    }
}
