// Stand-in for the Odyssey ribbon library, which no package registry serves: the ribbon is a tab
// control whose tabs show their groups side by side, each group a titled box of controls.
using System.Windows.Controls;
using System.Windows.Markup;

namespace Odyssey.Controls
{
    public class RibbonBar : TabControl
    {
    }

    [ContentProperty("Groups")]
    public class RibbonTabItem : TabItem
    {
        private readonly StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };

        public RibbonTabItem()
        {
            Content = panel;
        }

        public string Title
        {
            get { return Header as string; }
            set { Header = value; }
        }

        public UIElementCollection Groups
        {
            get { return panel.Children; }
        }
    }

    [ContentProperty("Controls")]
    public class RibbonGroup : GroupBox
    {
        private readonly StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };

        public RibbonGroup()
        {
            Content = panel;
        }

        public string Title
        {
            get { return Header as string; }
            set { Header = value; }
        }

        public UIElementCollection Controls
        {
            get { return panel.Children; }
        }
    }

    public class RibbonButton : Button
    {
    }
}
