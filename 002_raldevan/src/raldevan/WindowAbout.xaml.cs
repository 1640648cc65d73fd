#pragma warning disable 1591

using System;
using System.Reflection;
using System.Windows;

namespace raldevan {
    
    
    /// <summary>
    /// WindowAbout
    /// </summary>
    public partial class WindowAbout : System.Windows.Window {
        public WindowAbout() {
            InitializeComponent();
            LabelVersion.Content = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
            LabelCopyRight.Content = "Copyright " + DateTime.Now.Year;
        }
        
        #region ctor

        /// <summary>
        /// The assembly version goes to LabelVersionNumber, while LabelVersion combines the
        /// caller's versionText with the two limit values.
        /// </summary>
        public WindowAbout(bool isFree, string userName, string versionText, int maxEvaObject, int maxEvaIndicator
            , DateTime expireDate, int remainDays, int totalDay) {
            InitializeComponent();

            LabelVersionNumber.Content = "File Version : " + Assembly.GetExecutingAssembly().GetName().Version;
            LabelVersion.Content = versionText + " [Trader: " + maxEvaIndicator + " - Indicator: " + maxEvaObject + "]";

            LabelDate.Visibility = Visibility.Visible;

            LabelUserName.Content = "License: " + userName;
            // Any expiry after 1 Jan 2000 counts as a real date; a default DateTime (year 1) fails
            // this test and falls through to the trial check.
            DateTime comp = new DateTime(2000, 1, 1);

            if (expireDate > comp) {
                LabelDate.Content = "License expire:  " + expireDate.ToShortDateString();
            }
            else if (totalDay > 0 && remainDays > 0) {
                LabelDate.Content = "Trial Remain:  " + remainDays + " / " + totalDay;
            }
            else {
                LabelDate.Visibility = Visibility.Hidden;
            }

            LabelCopyRight.Content = "Copyright " + DateTime.Now.Year;

            // The button stays hidden for free licenses and whenever a date or trial line is
            // shown. It is visible only for a non-free license with no expiry and no trial info.
            // The check below reads the visibility set in the branches above, so it must stay
            // after them.
            if (isFree) {
                ButtonTransLicense.Visibility = Visibility.Hidden;
                return;
            }

            if (LabelDate.Visibility != Visibility.Hidden) {
                ButtonTransLicense.Visibility = Visibility.Hidden;
                return;
            }

            ButtonTransLicense.Visibility = Visibility.Visible;
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e) {
            // UseShellExecute lets the URL open in the system's default handler; marking the event
            // handled stops any further navigation.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }

        private void ButtonTransLicense_Click(object sender, System.Windows.RoutedEventArgs e) {
            // The Yes branch is empty, so Yes continues and any other answer leaves the method.
            if(MessageBox.Show("Are you sure you want to export Raldevan transaction history?", "Question", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == MessageBoxResult.Yes) {
            } else {
                return;
            }
            System.IO.StreamWriter writer = null;

            Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();
            sfd.DefaultExt = "*.yml";
            sfd.Filter = "YEM File|*.yml";
            bool? result = sfd.ShowDialog(this);

            if (result != true) {
                return;
            }

            var writeSt = sfd.FileName;

            // Answering No here ends the export without writing anything, even though a file name
            // was already chosen.
            if (MessageBox.Show("Do you want to use Raldevan Format? '.yml'", "Question", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) != MessageBoxResult.Yes) {
                return;
            }

            // The data is fetched once and reused for every retry attempt below.
            string data = GetExportData();
            // After a successful Close the writer is set to null, so the finally block only closes
            // a writer left open by an exception.
            writer = null;
            try { 
                writer = System.IO.File.CreateText(writeSt);

                writer.WriteLine(Licensing.LicenseTransfer.GetHeader());
                writer.WriteLine(data);

                writer.Close();
                writer = null;

                MessageBox.Show("Export to " + writeSt + " successfully", "Question", System.Windows.MessageBoxButton.OK
                    , System.Windows.MessageBoxImage.Information);


                Close();
                return;
            } catch (Exception ex) {
                // Each loop pass asks for a new path. Cancelling returns, and a successful write
                // closes the window. A further failure asks whether to try again: Yes repeats the
                // loop and No stops it.
                MessageBox.Show("Export failed. Because it would be used other process."
                    , "Message", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);

                
                while (true) {
                
                    Microsoft.Win32.SaveFileDialog sfd2 = new Microsoft.Win32.SaveFileDialog();
                    sfd2.DefaultExt = "*.yml";
                    sfd2.Filter = "YEM File|*.yml";
                    bool? result2 = sfd2.ShowDialog(this);

                    if (result2 != true) {
                        return;
                    }

                    var writeSt2 = sfd2.FileName;
                    writer = null;

                    try {
                        writer = System.IO.File.CreateText(writeSt2);
                        writer.WriteLine(Licensing.LicenseTransfer.GetHeader());
                        writer.WriteLine(data);
                        writer.Close();
                        writer = null;
                        MessageBox.Show("Export to " + writeSt2 + " successfully", "Question", System.Windows.MessageBoxButton.OK
                                , System.Windows.MessageBoxImage.Information);
                        Close();

                        break;
                    } catch (Exception ex2) {
                        if (MessageBox.Show("Export failed. Because it would be used other process. Do you want to find anadter folder?"
                            , "Message", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Error) == MessageBoxResult.Yes) {
                            continue;
                        } else {
                            break;
                        }
                    }

                }

                return;
            } finally {
                // Exceptions from this cleanup close are swallowed, so they never replace the
                // original outcome.
                try {
                    if (writer != null) {
                        writer.Close();
                    }
                } catch (Exception exF123) {

                }
            }

        }

        private string GetExportData() {
            // Returns the same transfer data the export writes after the header line.
            return Licensing.LicenseTransfer.GetTransferData();
        }

        #endregion
    }
}

#pragma warning restore 1591
