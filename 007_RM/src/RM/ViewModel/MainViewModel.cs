/*
 * Main view model; adds no state or behavior to MVVM Light's ViewModelBase.
 */
using GalaSoft.MvvmLight;

namespace RM.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        public MainViewModel()
        {
        }
    }

}
