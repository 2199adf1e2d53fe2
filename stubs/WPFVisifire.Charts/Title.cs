// Stand-in for the Visifire charting library, which no package registry serves: a title drawn at
// the top of a Chart.
using System.Windows;

namespace Visifire.Charts
{
    public class Title : FrameworkElement
    {
        public string Text { get; set; }
    }
}
