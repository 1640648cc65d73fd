// Stands in for Telerik UI for WPF's ribbon (Telerik.Windows.Controls.RibbonView): the ribbon is a
// tab control of tabs holding groups of buttons.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls.Primitives;

namespace Telerik.Windows.Controls
{
    public class RadRibbonView : System.Windows.Controls.TabControl
    {
        public static readonly RoutedEvent HelpRequestedEvent = EventManager.RegisterRoutedEvent(
            "HelpRequested", RoutingStrategy.Bubble, typeof(System.EventHandler<RadRoutedEventArgs>), typeof(RadRibbonView));

        /// <summary>Raised when the ribbon's help is asked for (F1).</summary>
        public event System.EventHandler<RadRoutedEventArgs> HelpRequested
        {
            add => AddHandler(HelpRequestedEvent, value);
            remove => RemoveHandler(HelpRequestedEvent, value);
        }

        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == System.Windows.Input.Key.F1)
                RaiseEvent(new RadRoutedEventArgs(HelpRequestedEvent, this));
        }

        public static readonly RoutedEvent IsBackstageOpenChangedEvent = EventManager.RegisterRoutedEvent(
            "IsBackstageOpenChanged", RoutingStrategy.Bubble, typeof(System.EventHandler<RadRoutedEventArgs>), typeof(RadRibbonView));

        /// <summary>Raised when the backstage opens or closes.</summary>
        public event System.EventHandler<RadRoutedEventArgs> IsBackstageOpenChanged
        {
            add => AddHandler(IsBackstageOpenChangedEvent, value);
            remove => RemoveHandler(IsBackstageOpenChangedEvent, value);
        }

        RadRibbonBackstage _backstage;
        TabItem _backstageTab;

        /// <summary>The application menu; it stands as the first tab, and it is open while that tab is selected.</summary>
        public RadRibbonBackstage Backstage
        {
            get => _backstage;
            set => _backstage = value;
        }

        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);
            if (_backstage == null)
                return;
            _backstageTab = new TabItem { Header = "File", Content = _backstage };
            Items.Insert(0, _backstageTab);
            SelectedIndex = Items.Count > 1 ? 1 : 0;
        }

        public bool IsBackstageOpen
        {
            get => _backstageTab != null && SelectedItem == _backstageTab;
            set => SelectedIndex = value || _backstageTab == null ? 0 : 1;
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (_backstageTab != null && (e.AddedItems.Contains(_backstageTab) || e.RemovedItems.Contains(_backstageTab)))
                RaiseEvent(new RadRoutedEventArgs(IsBackstageOpenChangedEvent, this));
        }

        bool _minimized;

        /// <summary>A minimised ribbon shows only its tab headers.</summary>
        public bool IsMinimized
        {
            get => _minimized;
            set { _minimized = value; foreach (var item in Items) if (item is TabItem t && t.Content is UIElement c) c.Visibility = value ? Visibility.Collapsed : Visibility.Visible; }
        }
    }

    /// <summary>A ribbon tab: its groups stand in a row.</summary>
    [ContentProperty("Groups")]
    public class RadRibbonTab : TabItem
    {
        readonly StackPanel _panel = new StackPanel { Orientation = Orientation.Horizontal };

        public RadRibbonTab()
        {
            Content = _panel;
        }

        public UIElementCollection Groups => _panel.Children;
    }

    /// <summary>A titled group of ribbon items, laid out in a row.</summary>
    public class RadRibbonGroup : HeaderedItemsControl
    {
        public RadRibbonGroup()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanel = new ItemsPanelTemplate(panel);
            Margin = new Thickness(4, 2, 4, 2);
        }
    }

    /// <summary>A ribbon button; Text is its caption, LargeImage its picture.</summary>
    public class RadRibbonButton : Button
    {
        string _text;
        ImageSource _largeImage;

        public string Text
        {
            get => _text;
            set { _text = value; Rebuild(); }
        }

        public ImageSource LargeImage
        {
            get => _largeImage;
            set { _largeImage = value; Rebuild(); }
        }

        protected virtual void Rebuild()
        {
            var panel = new StackPanel();
            if (_largeImage != null) panel.Children.Add(new Image { Source = _largeImage, Width = 32, Height = 32 });
            if (_text != null) panel.Children.Add(new TextBlock { Text = _text, HorizontalAlignment = HorizontalAlignment.Center });
            Content = panel;
        }
    }

    /// <summary>A ribbon button with a drop-down; the stand-in shows the drop-down content under its caption.</summary>
    public class RadRibbonDropDownButton : RadRibbonButton
    {
        UIElement _dropDownContent;

        public UIElement DropDownContent
        {
            get => _dropDownContent;
            set { _dropDownContent = value; Rebuild(); }
        }

        protected override void Rebuild()
        {
            base.Rebuild();
            if (_dropDownContent != null) ((Panel)Content).Children.Add(_dropDownContent);
        }
    }

    public class RadRibbonSplitButton : RadRibbonButton { }

    public class RadRibbonComboBox : ItemsControlSelector { }

    public class RadButtonGroup : ItemsControl { }

    public class RadRibbonContextualGroup : HeaderedItemsControl { }

    /// <summary>The application menu.</summary>
    public class RadRibbonBackstage : ItemsControl { }

    /// <summary>An entry of the application menu, with an icon.</summary>
    public class RadRibbonBackstageItem : HeaderedContentControl
    {
        public object Icon { get; set; }

        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            "Command", typeof(System.Windows.Input.ICommand), typeof(RadRibbonBackstageItem));

        public System.Windows.Input.ICommand Command
        {
            get => (System.Windows.Input.ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        /// <summary>Raised when the item is clicked; the item's command then runs.</summary>
        public event RoutedEventHandler Click;

        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            Click?.Invoke(this, new RoutedEventArgs());
            if (Command != null && Command.CanExecute(null))
                Command.Execute(null);
        }
    }

    /// <summary>A menu entry whose Click carries Telerik's routed event arguments.</summary>
    public class RadMenuItem : HeaderedContentControl
    {
        public event System.EventHandler<RadRoutedEventArgs> Click;

        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            Click?.Invoke(this, new RadRoutedEventArgs());
        }
    }
}
