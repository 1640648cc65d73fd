/*
 * Shows a dialog that plays the system warning sound and offers a download. Clicking its download
 * button opens Consts.DownloadUrl with the shell's default handler and then closes the window.
 */
namespace raldevan
{
    using System.Diagnostics;
    using System.Windows;

    public partial class WindowLicenseInvalidateMsg
    {
        public WindowLicenseInvalidateMsg()
        {
            this.SoundEffectN();
            this.InitializeComponent();
            // Focus starts on the download button, so keyboard input acts on it right away.
            this.ButtonDownload.Focus();
        }

        // The system's warning sound, as the dialog opens.
        private void SoundEffectN()
        {
            System.Media.SystemSounds.Exclamation.Play();
        }

        private void ButtonDownload_OnClick(object sender, RoutedEventArgs e)
        {
            _ = Process.Start(new ProcessStartInfo(Consts.DownloadUrl) { UseShellExecute = true });
            this.Close();
        }
    }
}
