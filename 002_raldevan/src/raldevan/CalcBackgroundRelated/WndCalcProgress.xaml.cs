/*
 * Shows a window with two labels and two progress bars, one for overall progress and one for the
 * current step, and can cancel the BackgroundWorker passed to it. Each property setter writes
 * straight to its WPF control, so the values must be set on the window's UI thread.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace raldevan.CalcBackgroundRelated
{
    /// <summary>
    /// Interaction logic for WndCalcProgress.xaml
    /// </summary>
    public partial class WndCalcProgress : Window
    {
        private String totalText;

        public String TotalText
        {
            get { return totalText; }
            set 
            {
                totalText = value;
                lbTotalText.Content = totalText;
            }
        }
        private String subText;

        public String SubText
        {
            get { return subText; }
            set
            {
                subText = value;
                lbSubText.Content = subText;
            }
        }
        /// <summary>
        /// The value is passed to progTotal unchanged, and no clamping is done here. Values outside
        /// the bar's range are handled by the control.
        /// </summary>
        private int totalProgress;
        public int TotalProgress
        {
            get { return totalProgress; }
            set 
            {
                totalProgress = value;
                this.progTotal.Value = totalProgress;
            }
        }
        private int subProgress;

        public int SubProgress
        {
            get { return subProgress; }
            set 
            {
                subProgress = value;
                this.progSub.Value = subProgress;
            }
        }
        private BackgroundWorker backgroundWorker;
        public WndCalcProgress(BackgroundWorker backgroundWorker)
        {
            InitializeComponent();
            this.backgroundWorker = backgroundWorker;
        }

        private void bnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The dialog defaults to No. On Yes the handler only requests cancellation, which the
            // worker must notice through CancellationPending. CancelAsync throws if the worker
            // does not support cancellation.
            if(MessageBox.Show(this,"Cancel this calculation","Raldevan",MessageBoxButton.YesNo,MessageBoxImage.Question,MessageBoxResult.No)==MessageBoxResult.Yes)
                this.backgroundWorker.CancelAsync();
        }
    }
}
