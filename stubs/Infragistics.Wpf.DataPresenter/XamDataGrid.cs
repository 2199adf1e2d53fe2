// Stand-in for the Infragistics DataPresenter library, which no package registry serves: XamDataGrid,
// the program's read-only data grid, is WPF's DataGrid with one DataRecord per row.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Markup;
using Infragistics.Windows.DataPresenter.Events;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]

namespace Infragistics.Windows.DataPresenter
{
    public class XamDataGrid : DataGrid
    {
        private readonly List<DataRecord> records = new List<DataRecord>();
        private IEnumerable dataSource;
        private DataRecord activeRecord;

        public XamDataGrid()
        {
            IsReadOnly = true;
            CanUserAddRows = false;
            AutoGenerateColumns = true;
            SelectionMode = DataGridSelectionMode.Single;
            Records = new ReadOnlyCollection<DataRecord>(records);
        }

        public event EventHandler<RecordActivatedEventArgs> RecordActivated;

        public event EventHandler<SelectedItemsChangedEventArgs> SelectedItemsChanged;

        public ReadOnlyCollection<DataRecord> Records { get; }

        public IEnumerable DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                dataSource = value;
                activeRecord = null;
                records.Clear();
                ItemsSource = null;
                if (value == null)
                {
                    return;
                }
                // The source is copied once, so items later added to or removed from it show
                // neither as rows nor as records, unlike Infragistics, whose grid follows a source
                // that reports collection changes.
                List<object> rows = value.Cast<object>().ToList();
                foreach (object row in rows)
                {
                    records.Add(new DataRecord(row));
                }
                ItemsSource = rows;
            }
        }

        public DataRecord ActiveRecord
        {
            get
            {
                return activeRecord;
            }
            set
            {
                if (value == activeRecord)
                {
                    return;
                }
                activeRecord = value;
                SelectedItem = value == null ? null : value.DataItem;
                if (value != null && RecordActivated != null)
                {
                    RecordActivated(this, new RecordActivatedEventArgs(value));
                }
            }
        }

        internal DataRecord FindRecord(object item)
        {
            return records.FirstOrDefault(r => Equals(r.DataItem, item));
        }

        protected override System.Windows.DependencyObject GetContainerForItemOverride()
        {
            return new DataRecordPresenter();
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            DataRecord record = FindRecord(SelectedItem);
            if (record != null)
            {
                ActiveRecord = record;
            }
            if (SelectedItemsChanged != null)
            {
                SelectedItemsChanged(this, new SelectedItemsChangedEventArgs());
            }
        }
    }
}
