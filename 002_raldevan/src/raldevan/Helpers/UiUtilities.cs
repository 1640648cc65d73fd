using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace raldevan.Helpers
{
    public static class UiUtilities
    {
        /// <summary>
        /// Shows a message in a small window at a corner of the screen ("TopLeft", "TopRight",
        /// "BottomLeft" or "BottomRight") that closes itself after the given milliseconds. The
        /// window stays on top when topmost, and can be closed earlier when closable.
        /// </summary>
        public static void ShowDesktopAlert(string header, string content, int duration, string position, MessageLevel level, bool topmost, bool closable)
        {
            Window alert = new Window
            {
                Title = level + ": " + header,
                Content = new TextBlock { Text = content, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(10) },
                Width = 360,
                SizeToContent = SizeToContent.Height,
                WindowStartupLocation = WindowStartupLocation.Manual,
                ShowInTaskbar = false,
                Topmost = topmost,
                ResizeMode = ResizeMode.NoResize,
                WindowStyle = closable ? WindowStyle.ToolWindow : WindowStyle.None
            };
            Rect area = SystemParameters.WorkArea;
            alert.Left = position.EndsWith("Left") ? area.Left : area.Right - alert.Width;
            alert.Top = position.StartsWith("Top") ? area.Top : area.Bottom - 120;
            DispatcherTimer timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(duration) };
            timer.Tick += (s, e) => { timer.Stop(); alert.Close(); };
            alert.Show();
            timer.Start();
        }
    }
}
