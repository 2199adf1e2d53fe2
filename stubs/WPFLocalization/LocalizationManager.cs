// Stand-in for the WPFLocalization library, which no package registry serves: the program reads
// its texts from the ResourceManager that the App hands to it at start.
using System.Resources;

namespace WPFLocalization
{
    public static class LocalizationManager
    {
        public static ResourceManager ResourceManager { get; set; }
    }
}
