// Stand-in for the Wpf.TabControl library, which no package registry serves: the graph window's
// tabs are WPF's own tab control and tab items.
namespace Wpf.Controls
{
    public class TabControl : System.Windows.Controls.TabControl
    {
    }

    public class TabItem : System.Windows.Controls.TabItem
    {
    }
}
