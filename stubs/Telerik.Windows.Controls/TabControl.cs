// Stands in for Telerik UI for WPF's RadTabControl and RadTabItem (Telerik.Windows.Controls):
// a WPF TabControl whose SelectionChanged reports only its own tab changes.
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.TabControl;

namespace Telerik.Windows.Controls
{
    public class RadSelectionChangedEventArgs : SelectionChangedEventArgs
    {
        public RadSelectionChangedEventArgs(RoutedEvent id, IList removedItems, IList addedItems)
            : base(id, removedItems, addedItems) { }
    }

    public class RadTabControl : System.Windows.Controls.TabControl
    {
        /// <summary>Raised when the selected tab changes (not for selectors inside the tabs).</summary>
        public new event RadSelectionChangedEventHandler SelectionChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (e.OriginalSource == this)
                SelectionChanged?.Invoke(this, new RadSelectionChangedEventArgs(e.RoutedEvent, e.RemovedItems, e.AddedItems));
        }
    }

    public class RadTabItem : TabItem { }
}

namespace Telerik.Windows.Controls.TabControl
{
    public delegate void RadSelectionChangedEventHandler(object sender, RadSelectionChangedEventArgs e);
}
