/*
 * Four WPF click handlers on the main window each set the variability and relativity text boxes to
 * empty strings and do nothing else; they share only those two controls and need no call order.
 */
using MathNet.Numerics.LinearAlgebra;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;
using raldevan.Common;
using raldevan.ViewModel;

namespace raldevan
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Uses neither sender nor e, so whichever control raises it gets the same result.
        /// </summary>
        private void Button_Click_CalcEvaRelativity(object sender, RoutedEventArgs e)
        {
            // Each box is checked on its own, so a null one is skipped without a
            // NullReferenceException and the other is still emptied.
            if (TextboxCompEvaVariability != null)
                TextboxCompEvaVariability.Text = "";
            if (TextboxCompEvaRelativity != null)
                TextboxCompEvaRelativity.Text = "";
        }

        private void Button_Click_CalcEvaRelativity_Click(object sender, RoutedEventArgs e)
        {
            if (TextboxCompEvaVariability != null)
                TextboxCompEvaVariability.Text = "";
            if (TextboxCompEvaRelativity != null)
                TextboxCompEvaRelativity.Text = "";
        }

        /// <summary>
        /// Despite its name, this computes nothing and leaves only two blank boxes.
        /// </summary>
        private void Button_Click_CalcEvaRelativityAndResult(object sender, RoutedEventArgs e)
        {
            if (TextboxCompEvaVariability != null)
                TextboxCompEvaVariability.Text = "";
            if (TextboxCompEvaRelativity != null)
                TextboxCompEvaRelativity.Text = "";
        }

        /// <summary>
        /// Running this again on already-empty boxes changes nothing.
        /// </summary>
        private void Button_Click_ResetEvaRelativity(object sender, RoutedEventArgs e)
        {
            if (TextboxCompEvaVariability != null)
                TextboxCompEvaVariability.Text = "";
            if (TextboxCompEvaRelativity != null)
                TextboxCompEvaRelativity.Text = "";
        }

    }
}
