// Stand-in for the WPF Toolkit, which no package registry serves: its Calendar, with SelectedDate,
// is WPF's own calendar.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/wpf/2008/toolkit", "Microsoft.Windows.Controls")]

namespace Microsoft.Windows.Controls
{
    public class Calendar : System.Windows.Controls.Calendar
    {
    }
}
