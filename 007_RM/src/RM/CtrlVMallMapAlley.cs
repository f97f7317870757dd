/*
 * Shows one alley's name in a user control built from an XML alley element, and fades the control
 * to 0.1 opacity when the element's status code equals the disabled value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlVMallMapAlley.xaml
    /// </summary>
    public partial class CtrlVMallMapAlley : UserControl
    {
        public CtrlVMallMapAlley()
        {
            this.InitializeComponent();
        }

        public CtrlVMallMapAlley(XElement xData, Color alley)
        {
            this.InitializeComponent();

            XAttribute header = xData.Attribute(GlobalConst.S_PRAM_HeaderColor);
            XAttribute baseName = xData.Attribute(GlobalConst.S_PRAM_BaseName);
            // Name must exist as a child element or this line throws, but its Zh attribute may be
            // absent.
            XAttribute alleyName = xData.Element(GlobalConst.S_NODE_Name).Attribute(GlobalConst.S_PRAM_Zh);

            if (xData.Element(GlobalConst.S_NODE_Status).Attribute(GlobalConst.S_PRAM_Code).Value == GlobalConst.S_VALUE_Disabled)
            {
                this.Opacity = 0.1;
            }

            // Falls back to BaseName when no Zh name is given.
            if(alleyName==null)
            this.tbName.Text = baseName.Value;
            else this.tbName.Text = alleyName.Value;
        }
    }
}
