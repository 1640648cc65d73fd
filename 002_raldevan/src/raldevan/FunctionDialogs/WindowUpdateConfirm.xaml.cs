/*
 * A modal yes/no confirmation. OK sets DialogResult to true and Cancel sets it to false, and
 * either one closes the window so that ShowDialog hands the choice back to the caller.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace raldevan.FunctionDialogs
{
    /// <summary>
    /// WindowUpdateConfirm.xaml 的交互逻辑
    /// </summary>
    public partial class WindowUpdateConfirm : Window
    {
        public WindowUpdateConfirm()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
