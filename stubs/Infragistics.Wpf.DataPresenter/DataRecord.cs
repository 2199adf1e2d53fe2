// Stand-in for the Infragistics DataPresenter library, which no package registry serves: the records
// of a XamDataGrid, whose cells read the row object's properties.
using System.Reflection;

namespace Infragistics.Windows.DataPresenter
{
    public class Record
    {
    }

    public class DataRecord : Record
    {
        public DataRecord(object dataItem)
        {
            DataItem = dataItem;
            Cells = new CellCollection(dataItem);
        }

        public object DataItem { get; }

        public CellCollection Cells { get; }
    }

    public class CellCollection
    {
        private readonly object dataItem;

        public CellCollection(object dataItem)
        {
            this.dataItem = dataItem;
        }

        public Cell this[string name]
        {
            get
            {
                return new Cell(dataItem.GetType().GetProperty(name).GetValue(dataItem));
            }
        }

        public Cell this[int index]
        {
            get
            {
                // GetProperties returns properties in no fixed order, so an index need not match a
                // column, unlike Infragistics, which indexes by field.
                PropertyInfo[] properties = dataItem.GetType().GetProperties();
                return new Cell(properties[index].GetValue(dataItem));
            }
        }
    }

    public class Cell
    {
        public Cell(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
