/*
 * Collects a minimum and a maximum in a modal dialog. The constructor fills both boxes with the
 * given values rounded to whole numbers and selects the minimum box, and typing is limited to
 * digits. Confirm closes the dialog with a true result only when both boxes parse as numbers. Min
 * and Max then parse the text as it stands at the moment each is read.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace raldevan.FunctionDialogs
{
    /// <summary>
    /// WindowMinMaxInput.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WindowMinMaxInput : Window
    {
        /// <summary>
        /// Parses the box again on every read. On failure it shows an error box and yields 0.0, so
        /// reading it while the text is invalid pops a message each time.
        /// </summary>
        public double Min
        {
            get
            {
                string minString = tbMinValue.Text.Trim();
                try
                {
                    this.min = Convert.ToDouble(minString);
                }
                catch (Exception)
                {
                    MessageBox.Show("Number Format Exception!", "Message", MessageBoxButton.OK, MessageBoxImage.Error);
                    this.min = 0.0;
                }
                return this.min;
            }
        }
        public double Max
        {
            get
            {
                string maxString = tbMaxValue.Text.Trim();
                try
                {
                    this.max = Convert.ToDouble(maxString);
                }
                catch (Exception)
                {
                    MessageBox.Show("Number Format Exception!", "Message", MessageBoxButton.OK, MessageBoxImage.Error);
                    this.max = 0.0;
                }
                return this.max;
            }
        }

        private double min;
        private double max;

        /// <summary>
        /// Takes max first and min second, the reverse of the box order. Format "0" rounds to a
        /// whole number, so 3.6 shows as 4.
        /// </summary>
        public WindowMinMaxInput(double max, double min)
        {
            InitializeComponent();

            tbMinValue.Text = min.ToString("0");
            tbMaxValue.Text = max.ToString("0");
            tbMinValue.Focus();
            tbMinValue.SelectAll();
        }

        private void PreviewTextInputInt(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Rejects any typed chunk that holds a non-digit, so '-' and '.' cannot be typed: '7'
            // passes, while '.' is blocked.
            Regex regex = new Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }

        /// <summary>
        /// While a box holds text that is not a number (an empty box, say) the window stays open,
        /// so no limit reads as 0.0.
        /// </summary>
        private void Click_Confirm(object sender, RoutedEventArgs e)
        {
            if (!double.TryParse(tbMinValue.Text.Trim(), out _) || !double.TryParse(tbMaxValue.Text.Trim(), out _))
            {
                MessageBox.Show("Number Format Exception!", "Message", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Setting DialogResult closes a window shown with ShowDialog and makes that call
            // return true.
            this.DialogResult = true;
        }

        private void Click_Cancel(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
