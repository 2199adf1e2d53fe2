using System.Resources;

namespace MyCalManager.Properties
{
    /// <summary>
    /// The program's texts in Resources.resx; the App hands this ResourceManager to
    /// WPFLocalization.LocalizationManager, through which the windows read them.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("MyCalManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }
    }
}
