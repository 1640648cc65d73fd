/*
 * Handles the main window's ribbon and window events: decimal precision, two weight sliders,
 * custom and AHP weight editing, the recent-file list, help links and the about box. Both weight
 * buttons share the view model's CustomWeights and CustomWeightsName arrays. Each first calls
 * ExportCsv for the current indicator names and count, then builds or reuses the arrays and opens
 * a modal dialog on them. Values are copied back only when the dialog returns true. The
 * recent-file handlers depend on the backstage being open, and one of them closes it before
 * opening a file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Microsoft.Win32;
using System.Windows;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Consts = raldevan.Consts;

namespace raldevan
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Telerik.Windows.Controls.RadRibbonWindow
    {
        //摘要：处理精度组合框的更改事件
        private void cbPrecision_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The combo index is offset by two, so index 0 gives 2 decimals and index 3 gives 5;
            // with no selection the index is -1 and the precision becomes 1.
            int decimalnumber = cbPrecision.SelectedIndex + 2;

            // The view model may still be null when the event fires, and then the selection is
            // ignored.
            if (viewModel != null)
            {
                viewModel.CellDisplayPrecise = decimalnumber;

                // The cached cell format is re-read after the precision is set so it reflects the new
                // number of decimals.
                defaultNumberFormat = viewModel.CellDisplayFormat;
            }
        }

        //摘要：目标因子组合一致性滑块的变更响应
        private void SliderWeight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The text box may not exist yet when the event first fires, and then nothing is
            // updated.
            if (TextboxWeightSliderWeight != null)
            {
                TextboxWeightSliderWeight.Text = SliderWeight.Value.ToString("0.00");

                // Values more than 0.00001 above 0.5 emphasize the relativity label: at 0.7 it
                // becomes 14 bold and variability 12 normal. Any value below 0.5 emphasizes
                // variability. Only 0.5 up to 0.50001 counts as balanced.
                if (SliderWeight.Value - 0.5 > 0.00001)
                {
                    TextboxWeightRelativity.FontSize = 14;
                    TextboxWeightRelativity.FontWeight = FontWeights.Bold;

                    TextboxWeightVariability.FontSize = 12;
                    TextboxWeightVariability.FontWeight = FontWeights.Normal;
                }
                else if (SliderWeight.Value - 0.5 < 0)
                {
                    TextboxWeightRelativity.FontSize = 12;
                    TextboxWeightRelativity.FontWeight = FontWeights.Normal;

                    TextboxWeightVariability.FontSize = 14;
                    TextboxWeightVariability.FontWeight = FontWeights.Bold;
                }
                else
                {
                    // In the balanced case both labels get the larger size and neither is bold.
                    TextboxWeightRelativity.FontSize = 14;
                    TextboxWeightRelativity.FontWeight = FontWeights.Normal;

                    TextboxWeightVariability.FontSize = 14;
                    TextboxWeightVariability.FontWeight = FontWeights.Normal;
                }
            }
        }

        //摘要：指标组合体重变更响应
        private void SliderCompEvaWeight_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (TextboxCompEvaSliderWeight != null)
            {
                TextboxCompEvaSliderWeight.Text = SliderCompEvaWeight.Value.ToString("0.00");

                // This is the same three-way rule and the same tolerance as the other slider,
                // applied to the combined-evaluation label pair.
                if (SliderCompEvaWeight.Value - 0.5 > 0.00001)
                {
                    TextboxCompEvaRelativity.FontSize = 14;
                    TextboxCompEvaRelativity.FontWeight = FontWeights.Bold;

                    TextboxCompEvaVariability.FontSize = 12;
                    TextboxCompEvaVariability.FontWeight = FontWeights.Normal;
                }
                else if (SliderCompEvaWeight.Value - 0.5 < 0)
                {
                    TextboxCompEvaRelativity.FontSize = 12;
                    TextboxCompEvaRelativity.FontWeight = FontWeights.Normal;

                    TextboxCompEvaVariability.FontSize = 14;
                    TextboxCompEvaVariability.FontWeight = FontWeights.Bold;
                }
                else
                {
                    TextboxCompEvaRelativity.FontSize = 14;
                    TextboxCompEvaRelativity.FontWeight = FontWeights.Normal;

                    TextboxCompEvaVariability.FontSize = 14;
                    TextboxCompEvaVariability.FontWeight = FontWeights.Normal;
                }
            }
        }

        private void ButtonWeightReserved_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the custom weight editor for the current indicators, keeping or resetting the
        /// stored weights first.
        /// </summary>
        private void ButtonCustInWeight_Click(object sender, RoutedEventArgs e)
        {
            string[] indicatorNames;
            int factorNum;
            bool resetWeight;

            // ExportCsv returns the indicator count and hands back the names through the out
            // parameter.
            factorNum = ExportCsv(out indicatorNames);

            // A zero count or a null name list means the indicator files could not be loaded, so
            // the dialog is not opened.
            if (factorNum == 0 || indicatorNames == null)
            {
                MessageBox.Show(this, "加载指标文件异常！", "错误警告", System.Windows.MessageBoxButton.OK, MessageBoxImage.Hand);

                return;
            }

            // Existing weights are kept only if both arrays exist, both have the indicator count
            // as their length, and the stored names equal the current ones. Any other state starts
            // over with equal weights.
            if (viewModel.CustomWeights == null || viewModel.CustomWeightsName == null)
                resetWeight = true;
            else if (factorNum != viewModel.CustomWeights.Length || factorNum != viewModel.CustomWeightsName.Length)
                resetWeight = true;
            else
                resetWeight = !ComparArry(indicatorNames, viewModel.CustomWeightsName);

            if (resetWeight)
            {
                // Equal weights sum to one, so with 4 indicators each starts at 0.25.
                double average = 1.0 / factorNum;

                viewModel.CustomWeights = new double[factorNum];
                viewModel.CustomWeightsName = new string[factorNum];

                for (int i = 0; i < factorNum; i++)
                {
                    viewModel.CustomWeights[i] = average;
                    viewModel.CustomWeightsName[i] = indicatorNames[i];
                }
            }

            raldevan.FunctionDialogs.WindowCustomWeight win = new raldevan.FunctionDialogs.WindowCustomWeight(viewModel.CustomWeights, viewModel.CustomWeightsName);
            win.Owner = this;

            bool? dialogResult = win.ShowDialog();

            // Only an explicit OK (true) copies values back; false or null leaves the model
            // unchanged. The loop is bounded by the dialog's array length, so it needs the dialog
            // arrays to be no longer than the model arrays.
            if (dialogResult == true)
            {
                for (int i = 0; i < win.Weights.Length; i++)
                {
                    viewModel.CustomWeightsName[i] = win.WeightsName[i];
                    viewModel.CustomWeights[i] = win.Weights[i];
                }
            }
        }

        /// <summary>
        /// Shows or hides the ribbon group for combining evaluation weights according to the
        /// combined-weight radio button, then scrolls the evaluation tab into view.
        /// </summary>
        private void ButtonCompEvaInWeight_Click(object sender, RoutedEventArgs e)
        {
            if (RadioButtonCombinWeight == null)
                return;

            if (RadioButtonCombinWeight.IsChecked == true)
            {
                RibbonGroupWeightCombinOfEva.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // Hidden, not Collapsed, keeps the group's space in the ribbon layout.
                RibbonGroupWeightCombinOfEva.Visibility = System.Windows.Visibility.Hidden;
            }

            RibbonTabEva.BringIntoView();
        }

        /// <summary>
        /// Imports AHP weights from a file, matches them to the current indicators by name and
        /// opens the AHP weight dialog on the result.
        /// </summary>
        private void ButtonWeightImport_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            string[] indicatorNames;
            int factorNum;

            dialog.DefaultExt = Consts.ExtFilename;
            dialog.Title = "选择层次分析法数据文件";
            dialog.Filter = "层次分析法数据文件|*" + Consts.AhpDataExtFilename;

            // A cancelled or closed dialog returns false or null and ends the import with nothing
            // changed.
            if (dialog.ShowDialog() != true)
                return;

            string filename = dialog.FileName;

            List<raldevan.Models.AhpAlternative> alternatives;

            try
            {
                // Any exception from reading ends the import with a message and leaves AhpWeights
                // as it was.
                alternatives = viewModel.ReadAhpWeight(filename);
            }
            catch (Exception)
            {
                MessageBox.Show("未知错误，计算AHP主观权重失败！", "错误警告", System.Windows.MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // AhpWeights is stored before the indicator check, so it stays set even if loading the
            // indicators fails just after.
            viewModel.AhpWeights = alternatives.ToArray();

            factorNum = ExportCsv(out indicatorNames);
            if (factorNum == 0 || indicatorNames == null)
            {
                MessageBox.Show(this, "加载指标文件异常！", "错误警告", System.Windows.MessageBoxButton.OK, MessageBoxImage.Hand);

                return;
            }

            // If the counts differ, the user must confirm. No clears AhpWeights and stops; Yes
            // goes on to match the weights by name.
            if (factorNum != viewModel.AhpWeights.Length)
            {
                if (MessageBox.Show("是否依据[ " + System.IO.Path.GetFileName(filename) + " ]文件计算AHP主观权重？", "提示", System.Windows.MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    viewModel.AhpWeights = null;
                    return;
                }
            }

            // The model's weights and names are replaced before the dialog opens, so cancelling it
            // still leaves the imported values in place.
            viewModel.CustomWeights = new double[factorNum];
            viewModel.CustomWeightsName = new string[factorNum];

            bool missing = false;

            // Each indicator takes the weight of the first alternative whose trimmed text equals
            // its trimmed name, compared case-sensitively. An unmatched indicator gets 0 and sets
            // missing. With indicators "A","B" and alternatives "A "=0.6, "C"=0.4, the weights
            // become [0.6, 0] and missing is true.
            for (int j = 0; j < factorNum; j++)
            {
                double weight = 0;
                bool found = false;

                foreach (raldevan.Models.AhpAlternative element in alternatives)
                {
                    if (element.Text.Trim().Equals(indicatorNames[j].Trim()))
                    {
                        weight = element.Weight;
                        found = true;
                        break;
                    }
                }

                viewModel.CustomWeights[j] = weight;
                viewModel.CustomWeightsName[j] = indicatorNames[j];

                if (!found)
                    missing = true;
            }

            List<string> sequence = new List<string>();
            List<double> weights = new List<double>();

            // Alternatives that match no indicator are gathered, so the dialog can offer them for
            // the unmatched ones. In the example above that is "C" with 0.4. When every indicator
            // matched, both lists stay empty.
            if (missing)
            {
                foreach (raldevan.Models.AhpAlternative element in alternatives)
                {
                    bool matched = false;

                    for (int i = 0; i < factorNum; i++)
                    {
                        if (element.Text.Trim().Equals(indicatorNames[i].Trim()))
                        {
                            matched = true;
                            break;
                        }
                    }

                    if (!matched)
                    {
                        sequence.Add(element.Text);
                        weights.Add(element.Weight);
                    }
                }
            }

            raldevan.FunctionDialogs.WindowAhpWeight win = new raldevan.FunctionDialogs.WindowAhpWeight(viewModel.CustomWeights, viewModel.CustomWeightsName, weights.ToArray(), sequence.ToArray());
            win.Owner = this;

            bool? dialogResult = win.ShowDialog();

            // As in the custom weight handler, values are copied back only on OK, limited by the
            // dialog's array length.
            if (dialogResult == true)
            {
                for (int i = 0; i < win.Weights.Length; i++)
                {
                    viewModel.CustomWeightsName[i] = win.WeightsName[i];
                    viewModel.CustomWeights[i] = win.Weights[i];
                }
            }
        }

        /// <summary>
        /// Binds the recent-file list once the window has rendered, but only if the backstage is
        /// open at that moment.
        /// </summary>
        private void MainWindow_ContentRendered(object sender, RadRoutedEventArgs e)
        {
            if (RibbonViewMain.IsBackstageOpen)
                RecentFileListCtrl.ItemsSource = viewModel.RecentFileInfos;
        }

        private void Window_SizeChanged_1(object sender, SizeChangedEventArgs e)
        {
            // The actual rendered size is passed to the view model on every resize.
            viewModel.WindowHeight = this.ActualHeight;
            viewModel.WindowWidth = this.ActualWidth;
            // The list's maximum height follows the window's Height less 239, so a height of 800
            // gives 561.
            RecentFileListCtrl.MaxHeight = this.Height - 239;
        }

        //摘要：最近打开记录的选择变化
        private void RecentFileListCtrl_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            string filepath;

            // The backstage is closed before the selection is cleared. Clearing raises this event
            // again, and that second call then does nothing because the backstage is already
            // closed.
            if (RibbonViewMain.IsBackstageOpen)
            {
                RibbonViewMain.IsBackstageOpen = false;

                if (RecentFileListCtrl.SelectedItem is raldevan.Models.RecentFileInfo recentFileInfo)
                    filepath = recentFileInfo.FullName;
                else
                    filepath = null;

                // The path is FullName followed by Name. If nothing is selected, both parts are
                // null, and concatenating them yields an empty string, not null.
                filepath = filepath + (RecentFileListCtrl.SelectedItem as raldevan.Models.RecentFileInfo)?.Name;

                RecentFileListCtrl.SelectedItem = null;

                viewModel.OpenFromRecentCommand(filepath);
            }
        }

        //摘要：跳转到使用帮助的地址
        private void RibbonViewMain_GoToHelpClicked(object sender, RadRoutedEventArgs e)
        {
            // UseShellExecute lets the operating system open the URL with its default handler;
            // without it the URL would be started as an executable.
            Process.Start(new ProcessStartInfo(Consts.HelpUrl) { UseShellExecute = true });
        }

        /// <summary>
        /// This button opens the same help URL as the backstage help link.
        /// </summary>
        private void ButtonEvaMLHelp_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo(Consts.HelpUrl) { UseShellExecute = true });
        }

        private void Button_AboutOpen(object sender, RoutedEventArgs e)
        {

            // The about window is shown modally with the main window as its owner.
            WindowAbout win = new WindowAbout(axZcHPOYm2, O7LcwuAx5h, HrjcpYD6rr, ruOc07sMT0, JdLcPolYtb, HOgcDWZYQd, dKWcAuR2qJ, OBEcsYuVpW);
            win.Owner = this;
            win.ShowDialog();
        }
    }
}
