/*
 * A modal notice that shows a caller-supplied summary in a label and detail text in a text box.
 * Its OK button closes the window with DialogResult true.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace raldevan.FunctionDialogs
{
    /// <summary>
    /// WindowUpdateNotify.xaml 的交互逻辑
    /// </summary>
    public partial class WindowUpdateNotify : Window
    {
        public WindowUpdateNotify(string info,string detailInfo,string url)
        {
            InitializeComponent();
            LabelInfo.Content = info;
            TextBoxDetailInfo.Text = detailInfo;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
