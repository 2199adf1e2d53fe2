// Stand-in for the Infragistics DataPresenter library, which no package registry serves: the event
// arguments of XamDataGrid's RecordActivated and SelectedItemsChanged events.
using System;

namespace Infragistics.Windows.DataPresenter.Events
{
    public class RecordActivatedEventArgs : EventArgs
    {
        public RecordActivatedEventArgs(Record record)
        {
            Record = record;
        }

        public Record Record { get; }
    }

    public class SelectedItemsChangedEventArgs : EventArgs
    {
    }
}
