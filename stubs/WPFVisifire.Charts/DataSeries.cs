// Stand-in for the Visifire charting library, which no package registry serves: a series of a
// Chart, its data points and how it is drawn.
using System.Collections.ObjectModel;
using System.Windows;

namespace Visifire.Charts
{
    public enum RenderAs
    {
        Line,
        Column
    }

    public class DataSeries : FrameworkElement
    {
        public DataSeries()
        {
            DataPoints = new Collection<DataPoint>();
        }

        public RenderAs RenderAs { get; set; }

        public Collection<DataPoint> DataPoints { get; }
    }

    public class DataPoint
    {
        public string AxisXLabel { get; set; }

        public double YValue { get; set; }
    }
}
