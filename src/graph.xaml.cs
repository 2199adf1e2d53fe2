/*
 * Charts one user's day records, read from the main window's database. The constructor takes the
 * database and user id before doGraph runs. Each day, in date order, adds a dated point to the
 * calorie series, the points series and two weight series. getMonths then reduces the days to one
 * weight change per month, which fills a fourth series and whose sum fills the total label.
 * Closing the window clears the chart fields.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using WPFLocalization;
using Visifire.Charts;
using CustomControls;
using MyCalManager.Data;

namespace MyCalManager
{
    /// <summary>
    /// Interaktionslogik für Graph.xaml
    /// </summary>
    public partial class Graph : Window
    {
        int currentUserID;
        MCMDB user = null;

        public Graph()
        {
            InitializeComponent();
            Window1 mw = (Window1)Application.Current.MainWindow;
            user = mw.UserDB;
            // Unboxing to int throws unless the property was set to an int before this window is
            // created.
            currentUserID = (int)Application.Current.Properties["currentUserID"];
            // doGraph needs both user and currentUserID, so it runs last.
            doGraph();
        }

        private void doGraph()
        {
            var x = from ro in user.DAYS where ro.UserID == currentUserID orderby ro.Timekey select ro;

            var tmp = from ro in x select new { ro.Timekey, ro.Kal, ro.WWPoints, ro.Gewicht };

            foreach (var item in tmp)
            {
                DataPoint dataPointCalorie = new DataPoint();
                DataPoint dataPointWeight = new DataPoint();

                DataPoint dataPointWeight2 = new DataPoint();
                DataPoint dataPointWW = new DataPoint();
                dataPointCalorie.AxisXLabel = item.Timekey.ToShortDateString();
                dataPointWeight.AxisXLabel = item.Timekey.ToShortDateString();

                dataPointWeight2.AxisXLabel = item.Timekey.ToShortDateString();
                dataPointWW.AxisXLabel = item.Timekey.ToShortDateString();
                dataPointCalorie.YValue = (double)item.Kal;
                dataPointWeight.YValue = (double)item.Gewicht;
                dataPointWW.YValue = (double)item.WWPoints;
                dataPointWeight2.YValue = (double)item.Gewicht;
                dataSeriesCalorie.DataPoints.Add(dataPointCalorie);
                dataSeriesWeight.DataPoints.Add(dataPointWeight);

                dataSeriesWeight2.DataPoints.Add(dataPointWeight2);
                dataSeriesWW.DataPoints.Add(dataPointWW);
            }

            var s = getMonths();

            var months = from ro in s select new { ro.Month, ro.Year, ro.mm_yyyy, ro.WeightVarianz };
            foreach (var ii in months)
            {
                DataPoint dataPointWeight3 = new DataPoint();
                dataPointWeight3.AxisXLabel = ii.mm_yyyy;
                dataPointWeight3.YValue = (double)ii.WeightVarianz;
                dataSeriesWeight3.DataPoints.Add(dataPointWeight3);
            }
            // Only changes within each month are summed: Jan 80 to 78 and Feb 77 to 76 give -2 +
            // -1 = -3, and the 78 to 77 step between the months is ignored.
            var vari = (from ro in s select ro.WeightVarianz).Sum();
            SumLbl.Text = WPFLocalization.LocalizationManager.ResourceManager.GetObject("SumLbl").ToString() + vari.ToString() + " Kg";
        }

        private void EinfügenBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private IQueryable<MonthItem> getMonths()
        {
            var x = from d in user.DAYS where d.UserID == currentUserID orderby d.Timekey select d;

            
            // Groups the days by calendar year and month, and each group keeps its day rows for
            // the first and last weight lookup.
            var monthGroups = x.GroupBy(d => new { d.Timekey.Year, d.Timekey.Month }).
                      Select(pg => new { Keys = pg.Key, Days = pg });

            // Sized by a separate Count query, so the groups are enumerated twice; a month whose
            // weights cannot be read is left out.
            MonthItem[] resultSet = new MonthItem[monthGroups.Count()];
            int i = 0;
            foreach (var k in monthGroups)
            {
                // The first of the month is built only to format the label as the abbreviated
                // month and year in the current culture.
                DateTime d = new DateTime(k.Keys.Year, k.Keys.Month, 1);
                try
                {
                    decimal first = k.Days.Select(r => r.Gewicht).First();
                    decimal last = k.Days.Select(r => r.Gewicht).Last();
                    // WeightVarianz is the month's last weight minus its first, so 80 then 78
                    // gives -2.
                    resultSet[i] = new MonthItem(d.ToString("MMM yyyy"), d.Year, d.Month, last - first);
                }
                catch(SystemException e)
                {
                    Debug.WriteLine(e.Message);
                }
                
                // Advances even after a failure, leaving a null slot that the filter below drops.
                i++;
            }
            return resultSet.Where(m => m != null).AsQueryable();
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Drops the references to the chart controls once the window has closed.
            chart = null;
            WWPointchart = null;
            Month = null;

        }
    }
}
