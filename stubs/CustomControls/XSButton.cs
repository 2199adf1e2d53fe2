// Stand-in for the CustomControls library, which no package registry serves: XSButton, the small
// button of the program's dialogs, is a plain WPF button.
using System.Windows.Controls;

namespace CustomControls
{
    public class XSButton : Button
    {
    }
}
