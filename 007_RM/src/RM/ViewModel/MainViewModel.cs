using GalaSoft.MvvmLight;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using RM.Infrastructure;
using WPFExtensions.Validation;
using WPFExtensions.ViewModel;

namespace RM.ViewModel
{
    /// <summary>
    /// Derives from the MVVM Light ViewModelBase, so property change notification is available once
    /// state is added.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        public MainViewModel()
        {
        }
    }

}
