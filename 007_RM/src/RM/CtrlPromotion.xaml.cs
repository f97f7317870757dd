/*
 * Binds one promotion, found by id through GlobalHelper.Managers.Product.manufacturer, to a combo
 * box of announce frequencies in steps of five, and writes each new selection back to that
 * promotion's AnnounceFrequency.
 */
using System;
using System.Windows.Controls;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlPromotion.xaml 
    /// </summary>
    public partial class CtrlPromotion : UserControl
    {
        #region Public members
        private string _id = "";


        public int MyAnnounceFrequency
        {
            get
            {
                // With no selection the promotion's stored frequency is returned, or 0 when either
                // lookup fails; otherwise index 0 gives 5 and index 2 gives 15.
                if (cmbOptions.SelectedIndex == -1)
                {
                    if (GlobalHelper.Managers.Product == null)
                        return 0;

                    Promotion p = GlobalHelper.Managers.Product.manufacturer.GetPromotionById(_id);
                    if (p == null)
                        return 0;

                    return p.AnnounceFrequency;
                }
                else
                    return (cmbOptions.SelectedIndex + 1) * 5;
            }
            set
            {
                // Rounds to the nearest step: 12 gives 2.4, so index 1, which reads back as 10; 0
                // gives index -1, which clears the selection.
                int index = (int)Math.Round(((double)value / 5.0)) - 1;
                cmbOptions.SelectedIndex = index;
            }
        }

        public string MyID
        {
            get{return _id;}
            set{_id = value;}
        }
        #endregion


        #region Initialization
        public CtrlPromotion()
        {
            InitializeComponent();
        }
        public CtrlPromotion(string name, string id)
        {
            InitializeComponent();

            MyID = id;
            tbPromotionName.Text = name;
        }
        #endregion

        // The frequency chosen is written to the store's promotion, which the parameter's UICONFIGURATION holds
        private void cmbOptions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection reads back the promotion's own value, so this write then leaves
            // it unchanged.
            Promotion p = GlobalHelper.Managers.Product == null ? null : GlobalHelper.Managers.Product.manufacturer.GetPromotionById(_id);
            if (p != null)
                p.AnnounceFrequency = MyAnnounceFrequency;
        }
    }
}
