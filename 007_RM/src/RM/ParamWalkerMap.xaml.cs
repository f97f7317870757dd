/*
 * Edits a walker game parameter with a slider and a marker that follows it. Each slider change
 * animates the marker's left margin to the value's position. Releasing the mouse on the marker
 * stores the slider value in the parameter. If the preferences XML file exists, that value is also
 * written to both the Walker_F and Walker_M entries: existing entries have their Value child
 * overwritten, and missing ones are created. When the file is absent, only the in-memory parameter
 * changes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Media;
using System.Xml.Linq;
using System.IO;
using System.Windows.Media.Animation;
using NetInfo = RM.Common.Net.Info;

namespace RM
{
    public partial class ParamWalkerMap : UserControl
    {
        private RM_GameParam currentParam = null;
        public RM_GameParam Param
        {
            get { return currentParam; }
            set
            {
				currentParam = value;
            }
        }

        #region Constructor

        public ParamWalkerMap()
        {
            InitializeComponent();
            this.sliderValue.ValueChanged += new RoutedPropertyChangedEventHandler<double>(slider_ValueChanged);
        }

        public ParamWalkerMap(RM_GameParam param)
        {
            InitializeComponent();
            currentParam = param;
            this.Resources.Add("valueConverter", currentParam.ConverterType);
            this.lblTitle.Content = currentParam.Caption;
            this.sliderValue.ValueChanged += new RoutedPropertyChangedEventHandler<double>(slider_ValueChanged);
        }

        #endregion

        #region Handlers

        private void ParamWalkerMap_Loaded(object sender, RoutedEventArgs e)
        {
            if (currentParam != null)
            {
                // Setting the slider raises ValueChanged, which moves the marker to the stored
                // value.
                this.sliderValue.Value = currentParam.Value;
            }
        }

        #region MouseEvents

        private void slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Before the slider is loaded its ActualWidth is zero, so the margin would be computed
            // from a width that is not yet known.
            if (currentParam != null && this.sliderValue.IsLoaded)
            {
                // Example: Minimum 0, Maximum 10, Value 5, slider width 200 and marker width 20
                // give a left margin of 5/10*200 - 10 = 90.
                double markerWidth = this.borderMarker.ActualWidth;
                // The marker is centred over the value's place on the slider: the minimum at the
                // left edge, the maximum at the right edge.
                ThicknessAnimation da = new ThicknessAnimation
                {
                    From = this.borderMarker.Margin,
                    To = new Thickness((this.sliderValue.Value - this.sliderValue.Minimum) / (this.sliderValue.Maximum - this.sliderValue.Minimum) * this.sliderValue.ActualWidth - markerWidth / 2, 0, 0, 0),
                    Duration = TimeSpan.FromSeconds(0.01)
                };

                // The 0.01-second duration makes the move almost immediate; starting a new
                // animation on MarginProperty replaces any that is still running.
                this.borderMarker.BeginAnimation(Border.MarginProperty, da);
            }
        }

        private void borderMarker_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (currentParam == null)
            {
                return;
            }

            // The parameter is updated even when no preferences file exists.
            Param.Value = sliderValue.Value;

            if (File.Exists(Common.Util.FileUtil.PreferencesFile))
            {
                XDocument xdoc = XDocument.Load(Common.Util.FileUtil.PreferencesFile);

                // Only the first matching element is updated, and it must already contain a Value
                // child.
                var list = xdoc.Root.Elements(NetInfo.ContainerKeys.Walker_F).ToList();
                if (list.Count > 0)
                {
                    list[0].Element("Value").Value = Param.Value.ToString();
                }
                else
                {
                    // Adds an element keyed Walker_F that holds a Value child with the current
                    // value.
                    xdoc.Root.Add(this.CreatePreferenceElement(1));
                }

                list = xdoc.Root.Elements(NetInfo.ContainerKeys.Walker_M).ToList();
                if (list.Count > 0)
                {
                    list[0].Element("Value").Value = Param.Value.ToString();
                }
                else
                {
                    xdoc.Root.Add(this.CreatePreferenceElement(2));
                }

                // The whole document is written back, so elements other than the two walker
                // entries are kept.
                xdoc.Save(Common.Util.FileUtil.PreferencesFile);
            }
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Index 1 maps to Walker_F, 2 to Walker_M, and any other index to the parameter's own Key;
        /// this file passes only 1 and 2.
        /// </summary>
        private XElement CreatePreferenceElement(int index)
        {
            XName key;
            switch (index)
            {
                case 1:
                    key = NetInfo.ContainerKeys.Walker_F;
                    break;
                case 2:
                    key = NetInfo.ContainerKeys.Walker_M;
                    break;
                default:
                    key = Param.Key;
                    break;
            }

            // The value is formatted with ToString, the same way as the text written into existing
            // entries.
            return new XElement(key, new XElement("Value", Param.Value.ToString()));
        }

        #endregion
    }
}
