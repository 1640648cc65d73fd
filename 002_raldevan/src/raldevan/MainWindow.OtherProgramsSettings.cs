/*
 * Handles the main window's settings controls. The custom weights combo box looks up the chosen
 * weight set by name, copies it into fixed rows of the numeric sheet and into the view model's
 * weight arrays, and writes those weights, normalized or raw, into one data view cell. Other
 * handlers set the cell display precision and redraw the editors, size and label the tray texts,
 * jump to the Home tab, delete the working folder on close, and pass progress values from a worker
 * to the UI thread.
 */
namespace raldevan {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Components;
    using LicenseHelper;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.Chart;
    using Telerik.Windows.Controls.Spreadsheet.Worksheets;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
    using ViewModel;
    using RALDEVAN;
    using Microsoft.Win32;
    using raldevan.Common;
    using raldevan.Models;
    using System.Windows.Threading;
    using raldevan.EvaData;

    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : RadRibbonWindow {
        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindow" /> class.
        /// </summary>
        public MainWindow() {
            this.InitializeComponent();
            // The view model is assigned first so bindings on Text resolve from the start.
            this.Text.DataContext = this.MainViewModel;

            // The combo box's DataContext is set on Loaded, and selecting index 0 there can raise
            // SelectionChanged once the bindings are in place.
            this.Loaded += (s, e) =>
            {
                this.CustomWeightsComboBox.DataContext = this.MainViewModel;
                this.CustomWeightsComboBox.SelectedIndex = 0;
            };
        }

        private void CustomWeightsComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Index -1 means nothing is selected, for example after the edit entry clears the
            // selection below. Returning here keeps SelectedValue from being read when nothing is
            // selected.
            if(this.CustomWeightsComboBox.SelectedIndex == -1) return;

            var customWeightItemName = this.CustomWeightsComboBox.SelectedValue.ToString();

            switch(customWeightItemName) {
                case "(none)":
                    break;
                case "Edit customize weights":
                    // Clearing the selection re-enters this handler with index -1, which the guard
                    // above stops.
                    this.CustomWeightsComboBox.SelectedItem = null;
                    this.MainViewModel.WorkbookEditorCommandExecutor.EditCustomizedWeights(this.MainViewModel.WorldWorkbookEditor);
                    this.Text.Focus();
                    return;
                default:
                    // 在已经有的数组中进行寻找
                    const int start = 2;
                    const int end = 11;
                    // mapData scans columns 2 to 10 of row 2 in the string view for the chosen
                    // name. excelData is the sheet column being written.
                    int mapData = start, excelData;
                    var normalize = this.MainViewModel.DataNormalizeType;

                    while(mapData < end) {
                        if(this.MainViewModel.WorldWorkbookEditor.StringViewModel[start, mapData].ToString() == customWeightItemName) {
                            // end - start is 9, so both arrays hold indices 0 to 8.
                            this.MainViewModel.CustomWeights = new double[end - start]; // 2 3 4 ...... 10
                            this.MainViewModel.CustomWeightsName = new string[end - start]; // 2 3 4 ...... 10

                            // The array index is excelData - offset - start, which runs from 0 to
                            // 8. If the offset were 1, excelData would run from 3 to 11. The
                            // source column is mapData plus that index.
                            for(excelData = start + (int)EvaDataOffset.Value; excelData < end + EvaDataOffset.Value; excelData++) {
                                this.MainViewModel.WorldWorkbookEditor.NumericDataModel.CurrentSheet.SetValue(266, excelData,
                                    this.MainViewModel.WorldWorkbookEditor.NumericViewModel[start, mapData + (excelData - (int)EvaDataOffset.Value - start)]);

                                // Each weight is read back from the row 266 cell just written, and
                                // its name comes from row 263 of the string sheet in the same
                                // column.
                                this.MainViewModel.CustomWeights[excelData - (long)EvaDataOffset.Value - start] = this.MainViewModel.WorldWorkbookEditor.NumericDataModel.CurrentSheet.GetCellValue(266, excelData).NumericValue;
                                this.MainViewModel.CustomWeightsName[excelData - (long)EvaDataOffset.Value - start] = this.MainViewModel.WorldWorkbookEditor.StringDataModel.CurrentSheet.GetCellValue(263, excelData).StringValue;

                                // Each column of row 265 gets the same value, taken from the
                                // numeric view at row 2, column 12.
                                this.MainViewModel.WorldWorkbookEditor.NumericDataModel.CurrentSheet.SetValue(265, excelData,
                                    this.MainViewModel.WorldWorkbookEditor.NumericViewModel[start, end + 1]);
                            }
                            break;
                        }

                        mapData++;
                    }

                    // If no name matched, the weights already stored in CustomWeights are used
                    // unchanged.
                    var backData = this.MainViewModel.CustomWeights.ToList();
                    // Adding cell (1, 11) makes the list one longer than the weights: 10 entries
                    // for 9 weights.
                    backData.Add(this.MainViewModel.WorldWorkbookEditor.NumericViewModel.Cell(1, 11).NumericValue);

                    // With Distance normalization the weights go into data view cell [10, 4] as
                    // they are. Other types convert them first.
                    if(normalize == NormalizeType.Distance) {
                        this.MainViewModel.WorldWorkbookEditor.NumericDataModel.CurrentDataView[10, 4].NumericValue = backData.ToArray();
                    } else {
                        // Index 8 is the ninth weight, not the appended cell. It goes through
                        // NoneDistanceConvert before DataTransform handles the whole array.
                        backData[8] = this.MainViewModel.NoneDistanceConvert(normalize, backData[8]);
                        this.MainViewModel.WorldWorkbookEditor.NumericDataModel.CurrentDataView[10, 4].NumericValue =
                            this.MainViewModel.DataTransform(backData.ToArray(), normalize);
                    }

                    break;
            }

            // The AHP entries keep their ID and Text, but their weights become NaN once the weight
            // selection changes.
            if(this.MainViewModel.AhpWeights != null) {
                this.MainViewModel.AhpWeights = (from i in this.MainViewModel.AhpWeights select new AhpAlternative(i.ID, i.Text, Double.NaN)).ToArray();
            }

            this.Text.Focus();
        }

        public void UpdateTrayFontSize(int val)
        {
            // Sizes outside 11 to 14 are ignored and the current sizes stay.
            if (val<11 || val>14)
            {
                return;
            }
            this.TrayFontSize = val;
            TxtTrayQQ.FontSize = val;
            TxtTrayQQnum.FontSize = val;
            TxtTrayWX.FontSize = val;
            TxtTrayWXnum.FontSize = val;
            TxtBlog.FontSize = val;
            TxtPhone.FontSize = val;
            TxtAdvice.FontSize = val;
            // The title, license and version texts are 2 points larger, so a value of 12 gives
            // them 14.
            TxtTitle.FontSize = val + 2;
            TxtMyLicense.FontSize = val + 2;
            TxtMyVersion.FontSize = val + 2;
        }

        public void UpdateTrayCityName(LocationCityNameEnum loc)
        {
            // Any value without its own case shows the same city text as Kunming.
            switch (loc)
            {
                case LocationCityNameEnum.Kunming:
                    this.TxtTrayCity.Text="昆明";
                    break;
                case LocationCityNameEnum.Zhaotong:
                    this.TxtTrayCity.Text="昭通";
                    break;
                case LocationCityNameEnum.Dali:
                    this.TxtTrayCity.Text="大理";
                    break;
                case LocationCityNameEnum.Lijiang:
                    this.TxtTrayCity.Text="丽江";
                    break;
                case LocationCityNameEnum.Dehong:
                    this.TxtTrayCity.Text="德宏";
                    break;
                case LocationCityNameEnum.Lincang:
                    this.TxtTrayCity.Text="临沧";
                    break;
                case LocationCityNameEnum.Yuxi:
                    this.TxtTrayCity.Text="玉溪";
                    break;
                default:
                    this.TxtTrayCity.Text="昆明";
                    break;
            }
        }

        // change cell show format
        private void CellDisplayPrecision_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            var cbPrecison = (Telerik.Windows.Controls.Primitives.ItemsControlSelector)sender;
            // Indices 0 to 3 select 2, 4, 6 or 8 decimals. Any other index leaves the format as it
            // was, but the editors are still redrawn.
            switch(cbPrecison.SelectedIndex) {
                case 0:
                    this.MainViewModel.CellDisplayPrecise = 2;
                    this.MainViewModel.CellDisplayFormat = "F2";
                    break;
                case 1:
                    this.MainViewModel.CellDisplayPrecise = 4;
                    this.MainViewModel.CellDisplayFormat = "F4";

                    break;
                case 2:
                    this.MainViewModel.CellDisplayPrecise = 6;
                    this.MainViewModel.CellDisplayFormat = "F6";
                    break;
                case 3:
                    this.MainViewModel.CellDisplayPrecise = 8;
                    this.MainViewModel.CellDisplayFormat = "F8";
                    break;
            }
            // InvalidateArrange makes each editor lay out again, so cells show the new format.
            this.spreadsheetEditor.InvalidateArrange();
            this.chartEditor.InvalidateArrange();
            this.mapEditor.InvalidateArrange();
            this.reportEditor.InvalidateArrange();
            this.slopeBrowser.InvalidateArrange();
            AnalysisFullEditor.InvalidateArrange();
            AhpFullEditor.InvalidateArrange();
        }

        // Data transform method
        private void NormalizeType_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // The selected value is cast straight to NormalizeType. The custom weights handler
            // reads it the next time it runs.
            this.MainViewModel.DataNormalizeType = (NormalizeType)((Telerik.Windows.Controls.Primitives.ItemsControlSelector)sender).SelectedValue;
        }

        /// <summary>
        /// 改变打开工作簿
        /// </summary>
        private void QuickChangeBook_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Changing the workbook switches the window to the Home tab and the first editor.
            this.MainViewModel.CurrentRibbonTab = 2;
            this.MainViewModel.EditorIndex = 0;
            this.RibbonUI.SelectedItem = this.tabHome;

            this.Text.Focus();
        }

        private void CopyButton_Click(object sender, RoutedEventArgs e) {
        }

        private void CutButton_Click(object sender, RoutedEventArgs e) {
        }

        private void PasteButton_Click(object sender, RoutedEventArgs e) {
        }

        private void Window_Closing(object sender, CancelEventArgs e) {
            // Deletes the working folder and everything under it. Directory.Delete throws if the
            // folder does not exist.
            Directory.Delete(this.MainViewModel.CurrentWorkingPath, true);
        }

        public string OpenFileName { get; set; }

        /// <summary>
        /// Runs on the UI thread through the Dispatcher call below, because the progress bar is a
        /// UI element.
        /// </summary>
        private void UpdateInvokeDialogDelegate(double value) {
            this.MainViewModel.walkThread.progressBar.Value = value;
        }

        // 启动和退出界面调用程序
        private void UpdateProgressBar(object se) {
            var ttt = (CalcBackgroundRelated.OtherWorkerThreadPara)se;
            // Dispatcher.Invoke runs the delegate on the UI thread and blocks the worker until the
            // progress value is set.
            this.Dispatcher.Invoke(ttt.UpdateInvokeDialogDelegate, ttt.Progress);
        }
    }
}
