/*
 * A modal dialog that collects two numeric ranges, a best and a worst minimum and maximum,
 * prefilled from the values passed to the constructor. A keystroke filter keeps letters out of the
 * four text boxes, and OK checks that every box parses before it closes the window with a true
 * result. After ShowDialog returns true the caller reads the four properties, and each one parses
 * its trimmed box text again.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace raldevan.FunctionDialogs
{
    /// <summary>
    /// WindowRangeInput.xaml 的交互逻辑
    /// </summary>
    public partial class WindowRangeInput : Window
    {        

        public double BestMin
        {
            get
            {
                string str = tbMinValue.Text.Trim();
                try {
                    return Convert.ToDouble(str);            
                } catch (Exception) {
                    MessageBox.Show("输入的文本不能转换成数字","输入错误",MessageBoxButton.OK,MessageBoxImage.Error);
                }
                // Reached only after the error message, so a bad box reads as 0 and every read
                // shows the message again.
                return 0;
            }
        }

        public double BestMax
        {
            get
            {
                string str = tbMaxValue.Text.Trim();
                try
                {
                    return Convert.ToDouble(str);
                }
                catch (Exception) {
                    MessageBox.Show("输入的文本不能转换成数字", "输入错误",MessageBoxButton.OK,MessageBoxImage.Error);
                }
                return 0;
            }
        }

        public double WorstMin
        {
            get
            {
                string str = tbMin2Value.Text.Trim();
                try
                {
                    return Convert.ToDouble(str);
                }
                catch (Exception) {
                    MessageBox.Show("输入的文本不能转换成数字", "输入错误",MessageBoxButton.OK,MessageBoxImage.Error);
                }
                return 0;
            }
        }

        public double WorstMax
        {
            get
            {
                string str = tbMax2Value.Text.Trim();
                try {
                    return Convert.ToDouble(str);
                }
                catch (Exception) {
                    MessageBox.Show("输入的文本不能转换成数字", "输入错误",MessageBoxButton.OK,MessageBoxImage.Error);
                }
                return 0;
            }
        }


        /// <summary>
        /// Takes max before min. F3 writes three decimals in the current culture, so 2.5 becomes
        /// "2.500". Both ranges start equal, and selecting the min text lets the first keystroke
        /// replace it.
        /// </summary>
        public WindowRangeInput(double max,double min)
        {
            InitializeComponent();
            tbMinValue.Text = min.ToString("F3");            
            tbMinValue.Focus();
            tbMinValue.SelectAll();

            tbMaxValue.Text = max.ToString("F3");
            tbMin2Value.Text = min.ToString("F3");
            tbMax2Value.Text = max.ToString("F3");
        }

        /// <summary>
        /// A keystroke is rejected when its text holds anything but digits, '.', ',' and '-', so
        /// letters do not get in; pasted text gets past it.
        /// </summary>
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // The trailing '-' in the character class is literal, so "5" and "-" pass while input
            // such as "e" matches and is dropped.
            Regex re = new Regex("[^0-9.,-]+");
            e.Handled = re.IsMatch(e.Text);   
        }

        /// <summary>
        /// Setting DialogResult closes the modal window and makes ShowDialog return true; while a
        /// box holds text that is not a number the window stays open, so no limit reads as 0.
        /// </summary>
        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            foreach (var box in new[] { tbMinValue, tbMaxValue, tbMin2Value, tbMax2Value })
            {
                if (!double.TryParse(box.Text.Trim(), out _))
                {
                    MessageBox.Show("输入的文本不能转换成数字", "输入错误",MessageBoxButton.OK,MessageBoxImage.Error);
                    // Stops at the first bad box, so one message shows however many boxes are bad,
                    // and the window stays open.
                    return;
                }
            }
            this.DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
