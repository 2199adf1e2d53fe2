using System.Windows;
using GalaSoft.MvvmLight.Threading;

namespace MyCalManager
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The static constructor runs before the first App instance, so the dispatcher is captured
        /// before any view model uses DispatcherHelper.
        /// </summary>
        static App()
        {
            
            // In order to ensure the CLR initializes DispatcherHelper.
            DispatcherHelper.Initialize();
            // The windows read their texts through LocalizationManager.
            WPFLocalization.LocalizationManager.ResourceManager = MyCalManager.Properties.Resources.ResourceManager;
        }
    }
}
