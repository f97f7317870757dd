/*
 * A user control that only loads its layout from markup and adds no logic.
 */
using Microsoft.Kinect;
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    public partial class CtrlTemp : UserControl       
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlTemp()
        {
            InitializeComponent();
        }
    }
}
