// Stand-in for the Infragistics DataPresenter library, which no package registry serves: the row
// container of a XamDataGrid, a DataGridRow that knows its record.
using System.Windows.Controls;

namespace Infragistics.Windows.DataPresenter
{
    public class DataRecordPresenter : DataGridRow
    {
        public Record Record
        {
            get
            {
                XamDataGrid grid = ItemsControl.ItemsControlFromItemContainer(this) as XamDataGrid;
                return grid == null ? null : grid.FindRecord(Item);
            }
        }
    }
}
