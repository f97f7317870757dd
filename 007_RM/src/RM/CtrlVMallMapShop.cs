/*
 * Draws one shop as a grid of alley controls read from an XML shop element. The constructor stores
 * the colours, then Load reads the shop name, the ShopMatrix size and BaseAlley, sizes the uniform
 * grid and appends one alley control per recognised alley node in document order. Some layout
 * cases set a shared flag that stops later non-Main alleys from being added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;

namespace RM
{
    /// <summary>
    /// Interaction logic for CtrlVMallMapShop.xaml
    /// </summary>
    public partial class CtrlVMallMapShop : UserControl
    {
        private Color clrBkg = new Color();
        private Color clrHeader = new Color();
        private Color clrAlley = new Color();

        public CtrlVMallMapShop()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The fields are assigned before Load so that clrHeader is already set when the alley
        /// controls are created; the two brushes are applied afterwards.
        /// </summary>
        public CtrlVMallMapShop(XElement xData, Color bkg, Color header, Color alley)
        {
            this.InitializeComponent();

            this.clrBkg = bkg;
            this.clrHeader = header;
            this.clrAlley = alley;

            this.Load(xData);

            this.borderBkg.Background = new SolidColorBrush(bkg);
            this.borderHeader.Background = new SolidColorBrush(header);


        }

        public void Load(XElement xData)
        {
            this.tbName.Text = xData.Element(GlobalConst.S_NODE_Name).Attribute(GlobalConst.S_PRAM_Zh).Value;
            
            // ShopMatrix holds columns, then rows, split on 'x', so "3x2" gives column 3 and row
            // 2.
            int column = Convert.ToInt32(xData.Attribute("ShopMatrix").Value.Split('x')[0]);
            int row = Convert.ToInt32(xData.Attribute("ShopMatrix").Value.Split('x')[1]);
            int baseAlley = Convert.ToInt32(xData.Attribute("BaseAlley").Value);

            // Each axis gets twice its count plus one cells, so 3x2 yields a 7 by 5 grid that
            // children fill in the order they are added.
            this.ugridAlleys.Columns = column * 2 + 1;
            this.ugridAlleys.Rows = row * 2 + 1;


            // Descendants picks up alley nodes at any depth under Alleys.
            IEnumerable<XElement> elements = from xAlleyUnit in xData.Element(GlobalConst.S_NODE_Alleys).Descendants(GlobalConst.S_NODE_AlleyNodeName)
                                             select xAlleyUnit;

            // Once set, every later alley whose BaseName is not Main is skipped at the check
            // below, while Main alleys are still added.
            bool flag = false;
            foreach (var element in elements)
            {
                if (element.Attribute("BaseName").Value == "Main")
                {
                    CtrlVMallMapAlley c = new RM.CtrlVMallMapAlley(element, this.clrHeader);
                    // Odd rows, odd columns and BaseAlley 0, as in 3x3, give Main a 30 vertical
                    // margin and set the flag.
                    if (row % 2 == 1 && column % 2 == 1 && baseAlley == 0)
                    {
                        c.Margin = new Thickness(0, 30, 0, 30);
                        flag = true;
                    }
                    else
                        c.Margin = new Thickness(0, 0, 0, 0);
                    this.ugridAlleys.Children.Add(c);

                    continue;
                }


                if (flag == true) continue;


                if (element.Attribute("BaseName").Value == "Auxil")
                {
                    CtrlVMallMapAlley c = new RM.CtrlVMallMapAlley(element, this.clrHeader);

                    this.ugridAlleys.Children.Add(c);
                    continue;
                }
                if (element.Attribute("BaseName").Value == "Strait")
                {
                    CtrlVMallMapAlley c = new RM.CtrlVMallMapAlley(element, this.clrHeader);


                    this.ugridAlleys.Children.Add(c);
                    continue;
                }

                // A BaseName other than Main, Auxil, Strait or Width falls through and gets no
                // control.
                if (element.Attribute("BaseName").Value == "Width")
                {
                    CtrlVMallMapAlley c = new RM.CtrlVMallMapAlley(element, this.clrHeader);
                    // Padding follows parity: 3x1 pads all sides, 3x2 with BaseAlley 1 pads left
                    // and right, and 2x3 with BaseAlley 0 pads top and bottom. Any match sets the
                    // flag; otherwise the alley is added unpadded.
                    if (column % 2 == 1 && row % 2 == 1)
                    {
                        c.Padding = new Thickness(20, 20, 20, 20); flag = true;
                        this.ugridAlleys.Children.Add(c);
                        continue;
                    }
                    if (column % 2 == 1 && baseAlley == 1)
                    {
                        c.Padding = new Thickness(20, 0, 20, 0); flag = true;
                        this.ugridAlleys.Children.Add(c);
                        continue;
                    }
                    if (row % 2 == 1 && baseAlley == 0)
                    {
                        c.Padding = new Thickness(0, 20, 0, 20); flag = true;
                        this.ugridAlleys.Children.Add(c);
                        continue;
                    }

                    this.ugridAlleys.Children.Add(c);
                }
            }
        }
    }
}
