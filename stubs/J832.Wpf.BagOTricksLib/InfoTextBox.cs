// Stand-in for the J832.Wpf.BagOTricksLib library, which no package registry serves: the
// program's input fields are plain WPF text boxes.
using System.Windows.Controls;

namespace Microsoft.Samples.KMoore.WPFSamples.InfoTextBox
{
    public class InfoTextBox : TextBox
    {
    }
}
