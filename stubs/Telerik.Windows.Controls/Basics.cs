// Stands in for Telerik UI for WPF's basic controls, themes, localisation and MVVM helpers
// (Telerik.Windows.Controls): plain WPF controls with the members the program uses.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows
{
    /// <summary>Routed event arguments of the Telerik controls.</summary>
    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs() { }
        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source) { }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadButton : Button { }

    public class RadToggleButton : System.Windows.Controls.Primitives.ToggleButton { }

    /// <summary>A label.</summary>
    public class Label : System.Windows.Controls.Label { }

    public class RadProgressBar : ProgressBar { }

    public class RadSlider : Slider { }

    public class RadListBox : ListBox { }

    public class RadTreeViewItem : TreeViewItem { }

    /// <summary>Shows its content greyed out while IsBusy, with BusyContent as its tool tip.</summary>
    public class RadBusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
            "IsBusy", typeof(bool), typeof(RadBusyIndicator), new PropertyMetadata(false, (d, e) => ((UIElement)d).IsEnabled = !(bool)e.NewValue));

        public static readonly DependencyProperty BusyContentProperty = DependencyProperty.Register(
            "BusyContent", typeof(object), typeof(RadBusyIndicator), new PropertyMetadata(null, (d, e) => ((FrameworkElement)d).ToolTip = e.NewValue));

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public object BusyContent
        {
            get => GetValue(BusyContentProperty);
            set => SetValue(BusyContentProperty, value);
        }
    }

    /// <summary>A text box that shows WatermarkContent while it is empty.</summary>
    public class RadWatermarkTextBox : TextBox
    {
        object _watermark;

        public object WatermarkContent
        {
            get => _watermark;
            set { _watermark = value; ToolTip = value; UpdateWatermark(); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            UpdateWatermark();
        }

        void UpdateWatermark()
        {
            // The watermark is drawn as a visual brush of its text behind an empty box.
            if (string.IsNullOrEmpty(Text) && _watermark != null)
                Background = new System.Windows.Media.VisualBrush(new TextBlock { Text = _watermark.ToString(), Opacity = 0.5, Margin = new Thickness(2, 0, 0, 0) })
                    { AlignmentX = System.Windows.Media.AlignmentX.Left, Stretch = System.Windows.Media.Stretch.None };
            else
                ClearValue(BackgroundProperty);
        }
    }

    /// <summary>A Window; the Telerik alert boxes are WPF message boxes here.</summary>
    public class RadWindow : Window { }

    /// <summary>The application's main window.</summary>
    public class RadRibbonWindow : Window
    {
        public static bool IsWindowsThemeEnabled { get; set; } = true;
    }

    /// <summary>Supplies the controls' texts; the program sets its own.</summary>
    public class LocalizationManager
    {
        public static LocalizationManager Manager { get; set; } = new LocalizationManager();
    }

    /// <summary>A control theme.</summary>
    public class Theme : ResourceDictionary { }

    public class Office2016Theme : Theme { }

    public class Windows7Theme : Theme { }

    public static class StyleManager
    {
        public static Theme ApplicationTheme { get; set; }
    }

    /// <summary>Base of view models: raises PropertyChanged.</summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>A command that runs a delegate.</summary>
    public class DelegateCommand : ICommand
    {
        readonly Action<object> _execute;

        public DelegateCommand(Action<object> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => _execute(parameter);
    }
}

namespace Telerik.Windows.Controls.Primitives
{
    /// <summary>Base of the Telerik selectors (combo boxes).</summary>
    public class ItemsControlSelector : ComboBox { }
}

namespace Telerik.Windows.DragDrop
{
    /// <summary>Arguments of the Telerik drag-and-drop events.</summary>
    public class DragEventArgs : RoutedEventArgs { }
}
