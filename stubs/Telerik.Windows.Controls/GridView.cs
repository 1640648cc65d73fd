// Stands in for Telerik UI for WPF's RadGridView (Telerik.Windows.Controls.GridView): a WPF DataGrid
// that makes one column per public property of its items, raises DataLoaded once they are made,
// and RowEditEnded after a row's edit is committed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class GridViewRowEditEndedEventArgs : EventArgs { }

    /// <summary>A column width.</summary>
    public struct GridViewLength
    {
        public GridViewLength(double value) { Value = value; }
        public double Value { get; }
        public static implicit operator GridViewLength(double value) => new GridViewLength(value);
    }

    /// <summary>A column of a RadGridView.</summary>
    public class GridViewColumn
    {
        internal GridViewColumn(DataGridColumn column) { Column = column; }

        internal DataGridColumn Column { get; }

        public object Header { get => Column.Header; set => Column.Header = value; }
        public GridViewLength Width { get => Column.Width.Value; set => Column.Width = new DataGridLength(value.Value); }
        public bool IsReadOnly { get => Column.IsReadOnly; set => Column.IsReadOnly = value; }
        public bool IsSortable { get => Column.CanUserSort; set => Column.CanUserSort = value; }
        /// <summary>
        /// Stored only: this stub shows no filter UI, unlike RadGridView.
        /// </summary>
        public bool IsFilterable { get; set; } = true;
        public GridViewEditTriggers EditTriggers { get; set; } = GridViewEditTriggers.Default;
        /// <summary>Kept for the caller; the column edits its value in a text box.</summary>
        public DataTemplate CellEditTemplate { get; set; }
    }

    /// <summary>A column bound to one property of the items.</summary>
    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn(string property)
            : base(new DataGridTextColumn { Header = property, Binding = new Binding(property) }) { }
    }

    public class RadGridView : DataGrid
    {
        readonly List<GridViewColumn> _columns = new List<GridViewColumn>();

        public RadGridView()
        {
            AutoGenerateColumns = false;
            CanUserAddRows = false;
            CanUserDeleteRows = false;
            RowEditEnding += (s, e) =>
            {
                // Only committed edits raise RowEditEnded here, and its arguments carry no
                // EditAction, unlike RadGridView, which also raises it on cancel.
                if (e.EditAction == DataGridEditAction.Commit)
                    Dispatcher.BeginInvoke(new Action(() => RowEditEnded?.Invoke(this, new GridViewRowEditEndedEventArgs())), DispatcherPriority.Background);
            };
            CurrentCellChanged += (s, e) =>
            {
                var column = _columns.FirstOrDefault(c => c.Column == CurrentColumn);
                // Only CurrentCellClick is acted on; CellClick does not start an edit here as it
                // does in RadGridView.
                if (column != null && !column.IsReadOnly && column.EditTriggers.HasFlag(GridViewEditTriggers.CurrentCellClick))
                    Dispatcher.BeginInvoke(new Action(() => BeginEdit()), DispatcherPriority.Input);
            };
        }

        public new IList<GridViewColumn> Columns => _columns;

        public bool ShowGroupPanel { get; set; } = true;

        public Visibility RowIndicatorVisibility
        {
            get => HeadersVisibility.HasFlag(DataGridHeadersVisibility.Row) ? Visibility.Visible : Visibility.Collapsed;
            set => HeadersVisibility = value == Visibility.Visible ? DataGridHeadersVisibility.All : DataGridHeadersVisibility.Column;
        }

        public event EventHandler<EventArgs> DataLoaded;

        public event EventHandler<GridViewRowEditEndedEventArgs> RowEditEnded;

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            base.Columns.Clear();
            _columns.Clear();
            var type = newValue?.GetType().GetInterfaces()
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))?.GetGenericArguments()[0];
            if (type == null) return;
            foreach (var property in type.GetProperties().Where(p => p.GetIndexParameters().Length == 0))
            {
                var column = new GridViewDataColumn(property.Name);
                column.IsReadOnly = !property.CanWrite;
                _columns.Add(column);
                base.Columns.Add(column.Column);
            }
            DataLoaded?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>What starts a cell edit.</summary>
    [Flags]
    public enum GridViewEditTriggers
    {
        None = 0,
        CellClick = 1,
        CurrentCellClick = 2,
        F2 = 4,
        TextInput = 8,
        Default = CurrentCellClick | F2 | TextInput,
    }
}
