/*
 * Holds, for a targets template, an editable flag and five direction flags from left through front
 * to right, plus a link to the parent training editor view model. Each flag is a plain field
 * behind a property and is false until set.
 */
using System.Windows;
using System.Xml.Linq;
using Acme.Common.Infrastructure;
using RM;

namespace RM.Targets
{
    internal class TargetsTemplateViewModel : ObservableObject
    {                
        private object myParentViewModel;
        /// <summary>
        /// The backing field is typed object, so the getter yields null when nothing was set or
        /// when the stored value is not a TrainingEditorViewModel.
        /// </summary>
        internal TrainingEditorViewModel ParentViewModel
        {
            get { return myParentViewModel as TrainingEditorViewModel; }
            set { myParentViewModel = value; }
        }

        public TargetsTemplateViewModel()
        {
        }

        public TargetsTemplateViewModel(XElement data, bool editable)
        {
        }

        // is target template editable
        private bool isEditable = false;
        public bool IsEditable
        {
            get { return isEditable; }
            set
            {
                isEditable = value;                
            }
        }

        private bool CanChange(bool value)
        {
            return true;
        }

        /// <summary>
        /// Left, LeftFront, Front, RightFront and Right are independent of each other; setting one
        /// leaves the others as they are.
        /// </summary>
        private bool left = false;        
        public bool Left
        {
            get { return left; }
            set { left = value;  }
        }

        private bool leftFront = false;        
        public bool LeftFront
        {
            get { return leftFront; }
            set { leftFront = value;  }
        }

        private bool front = false;        
        public bool Front
        {
            get { return front;  }
            set { front = value;  }
        }

        private bool rightFront = false;        
        public bool RightFront
        {
            get { return rightFront;  }
            set { rightFront = value; }
        }

        private bool right = false;        
        public bool Right
        {
            get { return right; }
            set { right = value; }
        }
    }
}
