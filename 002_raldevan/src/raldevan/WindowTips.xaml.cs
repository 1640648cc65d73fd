/*
 * Shows the tips window with the system notification sound. Hyperlinks in it open in the shell's
 * default handler. The check box saves whether the window shows at startup as "yes" or "no" in the
 * config file, writing the setting again on each click.
 */
namespace raldevan
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Navigation;
    using global::Common.Settings;

    public partial class WindowTips
    {
        public WindowTips(bool firstShow)
        {
            this.SoundEffectN();
            this.InitializeComponent();
            // A ticked box means "don't show at startup" (see CheckBoxShow_OnClick), so the box
            // starts clear when firstShow is true and ticked otherwise.
            this.CheckBoxShow.IsChecked = !firstShow;
        }

        /// <summary>
        /// Plays the system notification sound as the window opens.
        /// </summary>
        private void SoundEffectN()
        {
            System.Media.SystemSounds.Asterisk.Play();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            _ = Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            // Marking the event handled stops the Hyperlink from navigating on its own after the
            // shell has opened the address.
            e.Handled = true;
        }

        private void CheckBoxShow_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var settings = new Settings(Consts.ConfigFilePathname);

                // IsChecked is a bool?, so a null (indeterminate) state counts as unticked and
                // writes "yes".
                if (this.CheckBoxShow.IsChecked == true)
                {
                    settings.SetValueByKey("IsShowTipsWindowAtStartup", "no");
                }
                else
                {
                    settings.SetValueByKey("IsShowTipsWindowAtStartup", "yes");
                }
            }
            catch (Exception)
            {
                // This only warns; the check box keeps its new state even though the file was not
                // updated.
                _ = MessageBox.Show("Setting file is not writable!", "Warning", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
