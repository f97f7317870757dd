/*
 * Describes a camera device built around a DirectShow filter, with static fields for a shared
 * filter set and camera list, and instance fields for one filter, its frame sizes and a parent
 * form. As written, every property returns null, and neither the constructor nor the two methods
 * change any state.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace RM
{
    public class WebCam
    {
        protected static DirectShow.Filters filters;
        protected static List<WebCam> webCams;
        protected DirectShow.Filter filter;
        protected ReadOnlyCollection<Size> sizes;
        private Form parentForm;

        public static ReadOnlyCollection<WebCam> WebCams
        {
            get
            {
                return null;
            }
        }

        public string Name
        {
            get
            {
                return null;
            }
        }

        public ReadOnlyCollection<Size> Sizes
        {
            get
            {
                return null;
            }
        }

        public WebCam(DirectShow.Filter filter)
        {
        }

        public void ShowDeviceProperties()
        {
        }

        public void ShowStreamProperties(Form parent)
        {
        }
    }
}
