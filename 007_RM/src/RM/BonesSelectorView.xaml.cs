using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CRY;
using Kinect_Shared;
using Acme.Common.Infrastructure;
using Ipc;
using RM;
using CheckBox = System.Windows.Controls.CheckBox;

namespace RM
{
    public partial class BonesSelectorView : UserControl
    {        
        /// <summary>
        /// Code-behind for the eight body part checkboxes. It only builds the control tree from the
        /// XAML.
        /// </summary>
        public BonesSelectorView()
        {
            InitializeComponent();
        }        

        public enum EditModel
        {
            Players
        }

        /// <summary>Whose bones the view edits.</summary>
        public EditModel CurrentEditModel { get; set; }

        // the check boxes, in the order of XenumBones
        private CheckBox[] Boxes
        {
            get { return new[] { chbHead, chbBodyTop, chbHandR, chbHandL, chbKneeR, chbKneeL, chbFootR, chbFootL }; }
        }

        /// <summary>Clears every check box.</summary>
        public void ResetSelection()
        {
            foreach (CheckBox box in Boxes)
                box.IsChecked = false;
        }

        /// <summary>Checks the boxes of the given bones, and only those.</summary>
        public void SelectXenumBones(IEnumerable<XenumBones> bones)
        {
            CheckBox[] boxes = Boxes;
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].IsChecked = bones.Contains((XenumBones)i);
        }

        /// <summary>
        /// Checks the box of each bone whose bit is set in requestedValue (bit i is XenumBones i)
        /// or whose node is in the collection.
        /// </summary>
        public void SelectBonesCollection(ObservableCollection<TransformationNode> collection, long requestedValue)
        {
            CheckBox[] boxes = Boxes;
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].IsChecked = (requestedValue & (1L << i)) != 0
                    || (collection != null && collection.Any(n => n.Name == ((XenumBones)i).ToString()));
        }
    }
}
