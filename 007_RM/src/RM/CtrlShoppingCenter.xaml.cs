/*
 * Displays one shopping center's name and keeps its id in MyID, with no behaviour beyond showing
 * the name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlShoppingCenter.xaml 
    /// </summary>
    public partial class CtrlShoppingCenter : UserControl
    {
        #region Public members
        private string _id = "";

        public string MyID
        {
            get { return _id; }
            set { _id = value; }
        }
        #endregion


        #region Initialization
        public CtrlShoppingCenter()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The id is only stored for callers to read back through MyID; only the name is shown, in
        /// tbName.
        /// </summary>
        public CtrlShoppingCenter(string name, string id)
        {
            InitializeComponent();

            MyID = id;
            tbName.Text = name;
        }
        #endregion
    }
}
