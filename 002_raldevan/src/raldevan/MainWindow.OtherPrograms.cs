namespace raldevan
{
    using MDCharts;
    using MDSenAnalysis;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
    using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
    using Telerik.Windows.Documents.Spreadsheet.Model;
    using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
    using raldevan.Charts;
    using raldevan.Common;
    using raldevan.CommonLib;
    using raldevan.EvaCalc;
    using raldevan.FunctionDialogs;
    using raldevan.MDev;
    using raldevan.ViewModel;

    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : RadRibbonWindow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MainWindow"/> class.
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();
            this.SetUiLang();
            this.SetUiStyle();
        }

        /// <summary>
        /// Gets or sets the numbers of threads how many jalbetras can use to do multithread task.
        /// </summary>
        public int NumProcessors { get; set; }

        /// <summary>
        /// Handles the HelpCommandTranslateInfo event of the OnPreviewCanExecuted control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="CanExecuteRoutedEventArgs" /> instance containing the event data.</param>
        private void OnPreviewCanExecuted(object sender, CanExecuteRoutedEventArgs e)
        {
            // While a background calculation has a freeze delegate set, every command on the
            // window is disabled. Save is enabled only when there are unsaved changes.
            if (CalcBackgroundRelated.CalcThreadPara.FreezeInvokeDelegate != null)
            {
                e.CanExecute = false;
            }
            else if (e.Command == this.viewModel.SaveCommand)
            {
                e.CanExecute = this.viewModel.IsDirty;
            }
            else if (e.Command == this.viewModel.SaveAsCommand
                || e.Command == this.viewModel.ExportCommand)
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the newDataCmd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void NewDataCmd_Click(object sender, RoutedEventArgs e)
        {
            new FunMakeData().MakePopDialog();
        }

        /// <summary>
        /// Handles the Click event of the setRange control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void SetRange_Click(object sender, RoutedEventArgs e)
        {
            new FunAutoRange().Run(this.weightListBox);
        }

        /// <summary>
        /// Handles the Click event of the openCmd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void OpenCmd_Click(object sender, RoutedEventArgs e)
        {
            this.viewModel.MainRibbon.IsBackstageOpen = false;
            this.viewModel.OpenCommand.Execute(null);
        }

        /// <summary>
        /// Handles the Click event of the saveCmd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void SaveCmd_Click(object sender, RoutedEventArgs e)
        {
            this.viewModel.MainRibbon.IsBackstageOpen = false;
            this.viewModel.SaveCommand.Execute(null);
        }

        /// <summary>
        /// 把某個工作表的資料轉移至另一個工作表。
        /// 使用於專區工作表複製至常用工作表
        /// </summary>
        /// <param name="fmSourceWorksheet">從自身複製進去的工作表</param>
        /// <param name="toWorkbook">複製出去的地方。</param>
        public void CopyWorksheet(Worksheet fmSourceWorksheet, Workbook toWorkbook)
        {
            // Returns without copying when either argument is null, or when the source is the
            // system spec sheet, which must never be copied into another workbook.
            if (fmSourceWorksheet == null || toWorkbook == null || fmSourceWorksheet.Name == Consts.EvaSpecSheet)
            {                                                  // ↑ 不可複製系統大管家工作表出去
                return;
            }

            // A sheet of the same name in the target is removed first. Adding the copy and then
            // renaming it would otherwise clash with the existing name.
            Worksheet targetWorksheet = toWorkbook.Worksheets.FirstOrDefault(r => r.Name == fmSourceWorksheet.Name);

            if (targetWorksheet != null)
            {
                toWorkbook.Worksheets.Remove(targetWorksheet);
            }

            Worksheet destSheet = toWorkbook.Worksheets.Add();
            destSheet.CopyFrom(fmSourceWorksheet);
            // The name is set after CopyFrom, so whatever name Add gave the new sheet is replaced
            // by the source's name.
            destSheet.Name = fmSourceWorksheet.Name;
        }

        public void NewDataKind(Worksheet wsheet)
        {
            EvaWorksheet evaWs = null;
            // Only a sheet without EvaWorksheet user data gets a new wrapper and default weights.
            // An existing wrapper is reused and only its Kind is reassigned.
            if (wsheet.GetEvaWorksheet() == null)
            {
                evaWs = new EvaWorksheet(wsheet);
                wsheet.UserData = evaWs;
                this.SetDefaultWeights();
            }
            else
            {
                evaWs = wsheet.GetEvaWorksheet();
            }

            switch (wsheet.Name)
            {
                case Consts.SheetUserData:
                    evaWs.Kind = EvaWsKind.MixedData;
                    // The user data sheet is treated as mixed data unless A1I1 holds the method
                    // tag and B1I2 holds a method other than WAHPSI. In that case it counts as
                    // plain user data.
                    if (wsheet.Cells[Consts.EvaA1I1].GetValue().GetResultValueAsString(new CellValueFormat(@"@")) == Consts.TagEvaMethod)
                    {
                        if (wsheet.Cells[Consts.EvaB1I2].GetValue().GetResultValueAsString(new CellValueFormat(@"@")) == ((int)EvaMethodType.WAHPSI).ToString())
                        {
                            evaWs.Kind = EvaWsKind.MixedData;
                        }
                        else
                        {
                            evaWs.Kind = EvaWsKind.UserData;
                        }
                    }
                    else
                    {
                        evaWs.Kind = EvaWsKind.MixedData;
                    }

                    break;
                case Consts.EvaSpecSheet:
                case Consts.EvaSpecSheetOld:
                    evaWs.Kind = EvaWsKind.wsDefine;
                    break;

                default:
                    // The common-sheet suffix is checked before the brief tag in A1I1, so a
                    // suffixed sheet is always CommData whatever its first cell holds.
                    if (wsheet.Name.EndsWith(Consts.CommSheetSurfix))
                    {
                        evaWs.Kind = EvaWsKind.CommData;
                    }
                    else if (wsheet.Cells[Consts.EvaA1I1].GetValue().GetResultValueAsString(new CellValueFormat(@"@")) == Consts.TagDataBrief)
                    {
                        evaWs.Kind = EvaWsKind.DataBrief;
                    }
                    else
                    {
                        evaWs.Kind = EvaWsKind.UserData;
                    }

                    break;
            }
        }

        /// <summary>
        /// Sets the default weights if no weights.
        /// </summary>
        public void SetDefaultWeights()
        {
            // Defaults are applied only when nothing is selected. The current range is set to rows
            // EvaA1I9 through EvaA1I9P1a, and the first list item is selected.
            if (this.weightListBox.SelectedItems.Count == 0)
            {
                var variableStart = Consts.EvaA1I9.Row;  // ↓ 變數其實用 int 切換起來會比較好
                var variableEnd = Consts.EvaA1I9P1a.Row;
                MDev.EvaGlobal.Instance.CurrentFrom = variableStart;
                MDev.EvaGlobal.Instance.CurrentThru = variableEnd;
                this.weightListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Handles the Checked event of the phChecked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void PhChecked(object sender, RoutedEventArgs e)
        {
            if (this.miSegment != null)
            {
                this.miSegment.IsChecked = false;
            }

            this.viewModel.EvaMethod = EvaMethodType.PH;
        }

        /// <summary>
        /// Handles the Checked event of the wahpsiChecked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void WahpsiChecked(object sender, RoutedEventArgs e)
        {
            if (this.miWaFooter != null)
            {
                this.miWaFooter.IsChecked = false;
            }

            if (this.miSegment != null)
            {
                this.miSegment.IsChecked = false;
            }

            this.viewModel.EvaMethod = EvaMethodType.WAHPSI;
        }

        /// <summary>
        /// Handles the Checked event of the tdChecked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void TdChecked(object sender, RoutedEventArgs e)
        {
            if (this.miSegment != null)
            {
                this.miSegment.IsChecked = false;
            }

            this.viewModel.EvaMethod = EvaMethodType.WATD;
        }

        /// <summary>
        /// Handles the Checked event of the waChecked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void WaChecked(object sender, RoutedEventArgs e)
        {
            if (this.miSegment != null)
            {
                this.miSegment.IsChecked = false;
            }

            this.viewModel.EvaMethod = EvaMethodType.WAWA;
        }

        /// <summary>
        /// Handles the Checked event of the tp_ramkChecked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void Tp_ramkChecked(object sender, RoutedEventArgs e)
        {
            if (this.miWaFooter != null)
            {
                this.miWaFooter.IsChecked = false;
            }

            if (this.miSegment != null)
            {
                this.miSegment.IsChecked = false;
            }

            this.viewModel.EvaMethod = EvaMethodType.TP_RAMK;
        }

        /// <summary>
        /// Handles the Checked event of the miDebug1Checked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void MiDebug1Checked(object sender, RoutedEventArgs e)
        {
            if (this.rotaryConsistCR != null)
            {
                this.rotaryConsistCR.IsChecked = false;
            }

            this.viewModel.EvaMethod = EvaMethodType.several_debug1;
        }

        /// <summary>
        /// Handles the Checked event of the miDebug2Checked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void MiDebug2Checked(object sender, RoutedEventArgs e)
        {
            if (this.rotaryConsistCR != null)
            {
                this.rotaryConsistCR.IsChecked = false;
            }

            this.viewModel.EvaMethod = EvaMethodType.several_debug2;
        }

        /// <summary>
        /// Handles the Checked event of the miDebug3Checked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void MiDebug3Checked(object sender, RoutedEventArgs e)
        {
            if (this.rotaryConsistCR != null)
            {
                this.rotaryConsistCR.IsChecked = false;
            }

            this.viewModel.EvaMethod = EvaMethodType.several_debug3;
        }

        /// <summary>
        /// Handles the Checked event of the segmentChecked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void SegmentChecked(object sender, RoutedEventArgs e)
        {
            if (this.miDebug2 != null)
            {
                this.miDebug2.IsChecked = false;
            }

            if (this.miPh != null)
            {
                this.miPh.IsChecked = false;
            }

            if (this.miWaFooter != null)
            {
                this.miWaFooter.IsChecked = false;
            }

            this.viewModel.EvaMethod = EvaMethodType.Segment;
        }

        /// <summary>
        /// Handles the Checked event of the jmChecked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void JmChecked(object sender, RoutedEventArgs e)
        {
            if (this.miSegment != null)
            {
                this.miSegment.IsChecked = false;
            }

            this.viewModel.EvaMethod = EvaMethodType.WAJM;
        }

        /// <summary>
        /// Handles the Checked event of the sawChecked control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void SawChecked(object sender, RoutedEventArgs e)
        {
            if (this.miSegment != null)
            {
                this.miSegment.IsChecked = false;
            }

            this.viewModel.EvaMethod = EvaMethodType.WASAW;
        }

        /// <summary>
        /// Handles the Click event of the maxmin control.
        /// 設定整批的評比尺度
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void MaxMinClick(object sender, RoutedEventArgs e)
        {
            WindowMinMaxInput wMMinp = new WindowMinMaxInput(100, 0);

            if (wMMinp.ShowDialog() == true)
            {
                MDev.RangeEN range = new MDev.RangeEN();
                range.SetRange(Calculator.Instance.Mdef.Grades.RangeMin, Calculator.Instance.Mdef.Grades.RangeMax);
                range.BestMax = wMMinp.Max;
                range.BestMin = wMMinp.Min;
                range.WorstMax = 40;
                range.WorstMin = 60;
                range.UseGradient = false;

                LuxMsgBox.Alert("測試用，尚未作出來。");
            }
        }

        /// <summary>
        /// Handles the Click event of the miTable control.
        /// 製作磁區表
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void MiTable_Click(object sender, RoutedEventArgs e)
        {
            RadSpreadsheet fmSpreadsheet = new RadSpreadsheet()
            {
                Workbook = this.viewModel.Workbook,
            };

            new FunCalcRegWeight().Run(fmSpreadsheet);
        }

        /// <summary>
        /// Handles the DropDownOpened event of the comboBoxgroup control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CbxDropDownOpened(object sender, EventArgs e)
        {
            var selectedString = EvaGlobal.Instance.CurrFields;

            this.fcbx.Items.Clear();
            var fields = from p in this.viewModel.Workbook.ActiveWorksheet.Cells.Enumerate()
                         where p.Value.Value.GetResultValueAsString(new CellValueFormat(@"@")) != string.Empty
                         select p.Value.Value.GetResultValueAsString(new CellValueFormat(@"@"));

            Regex regex = new Regex(@"^\w+$");
            foreach (var it in fields)
            {
                if (regex.IsMatch(it))
                {
                    this.fcbx.Items.Add(it);
                }
            }

            // The field list is rebuilt from every non-empty cell matching ^\w+$. It then tries up
            // to ten times to select the entry equal to the current field, restoring CurrFields
            // when no entry matched.
            for (int i = 0; i < 10; i++)
            {
                foreach (string item in fcbx.Items)
                {
                    if (EvaGlobal.Instance.CurrFields == item)
                    {
                        this.fcbx.SelectedIndex = this.fcbx.Items.IndexOf(item);
                    }
                }

                if (this.fcbx.SelectedItem != null)
                {
                    break;
                }
                else
                {
                    EvaGlobal.Instance.CurrFields = selectedString; // 當反向操作（填寫清單的操作）不搜尋
                }
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the highlight control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void HighlightSelChanged(object sender, SelectionChangedEventArgs e)
        {
            // An empty selection, or a handler firing before the control exists, resets the match
            // count and skips the search.
            if (e.AddedItems.Count == 0 || this.highlight == null)
            {
                EvaGlobal.Instance.CurrFieldsCount = 0;
                return;
            }

            EvaGlobal.Instance.CurrFields = this.highlight.Text;
            this.viewModel.Workbook.AppSettingsService.SetValue(Consts.TagLastColKw, this.highlight.Text);
            this.Respreadsheet.ActiveWorksheetEditor.ExecuteCommand(EvaCommands.SearchCommand, this.WsheetSearchForColumn());

            this.viewModel.IsFieldMatchCountChanged = true; // 更新Status3 count
        }

        /// <summary>
        /// Handles the SelectionChanged event of the catcbx control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void CatcbxSelChanged(object sender, SelectionChangedEventArgs e)
        {
            // When the language setting is "21", the category name gets "category" appended before
            // it is stored and used to filter. The filter counts as active unless the name equals
            // the localized default row category.
            if (e.AddedItems.Count == 0 || this.catcbx == null) // 若物件為null直接離開可避開initial，因為我是用外掛語法
            {
                return;
            }

            // 「21」是熊爪語言包名稱，希望將來能夠使用自動切換語言包
            string str;
            switch (EvaGlobal.Instance.AppUILang)
            {
                case "21":
                    str = $"{this.catcbx.Text}category";
                    break;

                default:
                    str = $"{this.catcbx.Text}";
                    break;
            }

            EvaGlobal.Instance.CurrCatName = str;
            this.viewModel.Workbook.AppSettingsService.SetValue(Consts.TagLastCategory, str);

            this.RadWsEditor.ExecuteCommand(EvaCommands.FilterCommand, this.WsheetFilterForRow());
            this.viewModel.HasFilter = EvaGlobal.Instance.CurrCatName != EvaUi.UIStr("CurRowCatName");
            if (this.viewModel.HasFilter)
            {
                Worksheet rawData = Calculator.Instance.GetCurrentData();
                this.viewModel.HasBrushedDataSheet = rawData.Name != EvaGlobal.Instance.CurrentDataSheet;
            }

            this.viewModel.IsDirty = true;
        }

        /// <summary>
        /// Handles the Click event of the changeWeights control.
        /// 變更欄位（資料項目）
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void ChangeWeights_Click(object sender, RoutedEventArgs e)
        {
            // The weight list is rebuilt from the keys of cells whose text matches ^\w+$. If that
            // leaves nothing selected, defaults are set.
            this.weightListBox.Items.Clear(); // 先清空項目，如果不清空的話，放大3倍...等等下載會出問題
            Worksheet wsheet = this.viewModel.Workbook.ActiveWorksheet;
            Regex regex = new Regex(@"^\w+$");
            foreach (var p in wsheet.Cells.Enumerate())
            {
                if (regex.IsMatch(p.Value.Value.GetResultValueAsString(new CellValueFormat(@"@"))))
                {
                    this.weightListBox.Items.Add(p.Key);
                }
            }

            if (this.weightListBox.SelectedItems.Count == 0)
            {
                this.SetDefaultWeights();
            }

            this.weightListBox.Items.Refresh();
        }

        /// <summary>
        /// Handles the DataContextChanged event of the subNavContent control.
        /// 此方法目的是處理axial與axis兩種不同寫法
        /// Fix Out_cluster_numbering(phnAxisCP8)
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void SubNavContentDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.subNav.SelectedItem == null)
            {
                return;
            }

            this.Cursor = Cursors.Wait;
            var gotItem = (((RadTreeViewItem)this.subNav.SelectedItem).DataContext as TreeViewItem).Tag as MenuAction;
            // Only a menu action whose data contains "axial" swaps the content, loading the
            // resource named with "axis" instead. The wait cursor set before it is not reset here.
            if (gotItem.Data.Contains("axial"))
            {
                this.subNavContent.Content = this.FindResource(gotItem.Data.Replace("axial", "axis")); // axial Convert：axis，CheckList圖─字串不同
                this.subNavContent.UpdateLayout();
            }
        }

        /// <summary>
        /// Handles the Loaded event of the MainWindow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void MainWindowLoaded(object sender, RoutedEventArgs e)
        {
            // A start from the command line only clears the flag on the first Loaded. A just-saved
            // state skips the rest of the setup.
            if (this.viewModel.CmdStart)
            {
                this.viewModel.CmdStart = false;
                return;
            }

            if (Windows8VerChecker.CheckOsVersion())
            {
                LuxMsgBox.Alert(EvaUi.UIStr("Win8VersionLower"));
            }

            // 當沒有：未存檔 標籤印出時
            if (this.viewModel.SavedJustnow)
            {
                return;
            }

            if (FrameManager.Instance.MainForm != null)
            {
                FrameManager.Instance.MainForm.SetWindowStatus();
            }

            this.SetToolState();

            this.NewFile();

            string[] args = Environment.GetCommandLineArgs();
            // Exactly one command-line argument is opened, and only when its extension equals
            // ExtNames[3]. Any failure is shown and ends the handler.
            if (args.Length == 2)
            {
                try
                {
                    FileInfo file = new FileInfo(args[1]);
                    if (file.Extension == Consts.ExtNames[3]) // 只能開檔案 .xlsx
                    {
                        this.viewModel.OpenByName(args[1]);
                    }
                }
                catch (Exception ex)
                {
                    LuxMsgBox.Alert(ex.ToString());
                    return;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the miwa footer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void MiWaFooterClick(object sender, RoutedEventArgs e)
        {
            this.viewModel.EvaMethod = EvaMethodType.WAFOOTERED;
        }

        /// <summary>
        /// Handles the jalbetra examples click event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void EviewExamplesClick(object sender, RoutedEventArgs e)
        {
            // The example files are looked up by exact relative path under the working directory.
            // The first two names take priority over the third, and the first match ends the
            // handler.
            var exampleFile = Directory.EnumerateFiles(@".\", "*.xlsx", SearchOption.AllDirectories);
            foreach (string file in exampleFile)
            {
                if (file == @".\評選案例參考檔" + Consts.ExtNames[3])
                {
                    EvaAppHelper.StartProcess(file);
                    return;
                }
                else
                {
                    if (file == @".\範例檔：材料評估_微觀.xlsx")
                    {
                        EvaAppHelper.StartProcess(file);
                        return;
                    }
                }
            }

            foreach (string file in exampleFile)
            {
                if (file == @".\評選案例參考檔 - 大量一致性分析與一致性轉換用.xlsx")
                {
                    EvaAppHelper.StartProcess(file);
                    return;
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the miJalbetrawebsite control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void MiJalbetrawebsiteClick(object sender, RoutedEventArgs e)
        {
            EvaAppHelper.StartProcess("https://jalbetra.example/");
        }

        /// <summary>
        /// Handles the Click event of the miEvaSenAnalysis control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void MiEvaSenAnalysisClick(object sender, RoutedEventArgs e)
        {
            // The menu item stays disabled while the dialog and data generation run. It is
            // re-enabled on failure and after every dialog result.
            this.miEvaSenAnalysis.IsEnabled = false;
            var fmSenDat = new FunCreateSensitivityData.PickData();
            fmSenDat.CurrentWorkBook = this.viewModel.Workbook;
            fmSenDat.CurrentWorkSheet = this.viewModel.Workbook.ActiveWorksheet;
            try
            {
                var evaws = new EvaSenWorksheet(fmSenDat.BaseDataSheet);
                evaws.ReadBaseData();
                fmSenDat.BaseDataSheetInfo = evaws;

                EvaSenDataMaker dg = new EvaSenDataMaker(fmSenDat.BaseDataSheetInfo);
                fmSenDat.BestSituations = dg.FindBestRangeSituations();
                fmSenDat.WorstSituations = dg.FindWorstRangeSituations();
                // The redistribute situations use the same best-range search as the best
                // situations.
                fmSenDat.RedistributeSituations = dg.FindBestRangeSituations();
            }
            catch
            {
                this.miEvaSenAnalysis.IsEnabled = true;
                LuxMsgBox.Alert(
                    EvaUi.UIStr("SenDataWarn") + "\r\n" +
                    EvaUi.UIStr("ThisException"));
                return;
            }

            var res = fmSenDat.PopMe();
            switch (res)
            {
                case true:
                    FunDegreeOfConsistency.CreateSensitivityData(
                        fmSenDat.BaseDataSheetInfo,
                        EvaUi.UIStr("Best_situation"),
                        fmSenDat.BestMaximum,
                        fmSenDat.BestMinimum,
                        fmSenDat.WorstMaximum,
                        fmSenDat.WorstMinimum);
                    // The worst case passes the same four bounds with each best and worst pair
                    // swapped.
                    FunDegreeOfConsistency.CreateSensitivityData(
                        fmSenDat.BaseDataSheetInfo,
                        EvaUi.UIStr("Worst_situation"),
                        fmSenDat.BestMinimum,
                        fmSenDat.BestMaximum,
                        fmSenDat.WorstMinimum,
                        fmSenDat.WorstMaximum);
                    break;

                case false:
                    break;

                // A null dialog result sweeps eta and weight over their start, step and end values
                // and writes a best and a worst data set for each pair. A step of zero or less
                // never ends the loop, and accumulated floating-point error can skip the end
                // value.
                case null:
                    // 巡迴 Case 2 參數
                    var para = fmSenDat.BestSituations;

                    double etaStart = para.EtaStart;
                    double etaStep = para.EtaStep;
                    double etaEnd = para.EtaEnd;

                    double weightStart = para.WeightStart;
                    double weightStep = para.WeightStep;
                    double weightEnd = para.WeightEnd;

                    for (double eta = etaStart; eta <= etaEnd; eta += etaStep)
                    {
                        // use below to set x axis zero.
                        double etaRel = Math.Round(eta, 1);
                        for (double weight = weightStart; weight <= weightEnd; weight += weightStep)
                        {
                            // Beta is the complement of weight; for example, a weight of 0.3 gives
                            // beta 0.7.
                            double beta = 1 - weight;

                            FunDegreeOfConsistency.CreateSensitivityData(
                                fmSenDat.BaseDataSheetInfo,
                                EvaUi.UIStr("Best_situation"),
                                fmSenDat.BestMaximum + etaRel,
                                fmSenDat.BestMinimum - weight,
                                fmSenDat.WorstMaximum - weight,
                                fmSenDat.WorstMinimum + beta);

                            FunDegreeOfConsistency.CreateSensitivityData(
                                fmSenDat.BaseDataSheetInfo,
                                EvaUi.UIStr("Worst_situation"),
                                fmSenDat.BestMinimum - etaRel,
                                fmSenDat.BestMaximum + weight,
                                fmSenDat.WorstMinimum + weight,
                                fmSenDat.WorstMaximum - beta);
                        }
                    }

                    break;
            }

            this.miEvaSenAnalysis.IsEnabled = true;
        }

        /// <summary>
        /// Handles the Click event of the setColWidth control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void SetColWidth_Click(object sender, RoutedEventArgs e)
        {
            this.RadWsEditor.Columns.AutoFitWidth();
        }

        /// <summary>
        /// Handles the Click event of the previewBtn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void PreviewButtonClicked(object sender, RoutedEventArgs e)
        {
            this.viewModel.MainRibbon.IsBackstageOpen = false;
            // The chart is cleared on every toggle. The owner window is set only when the panel is
            // shown.
            this.scCharUC.Chart = null;
            if (this.ContentWindow.Visibility == Visibility.Visible)
            {
                this.ContentWindow.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.ContentWindow.Visibility = Visibility.Visible;
                this.scCharUC.MainWindow = this;
            }
        }

        #region 亂數變更權重

        /// <summary>
        /// Handles the Click event of the randomWeights control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void RandomWeights_Click(object sender, RoutedEventArgs e)
        {
            this.viewModel.MainRibbon.IsBackstageOpen = false;
            // With no weight fields selected, nothing is written to the sheet.
            if (this.weightListBox.SelectedItems.Count <= 0)
            {
                return;
            }

            Worksheet wsheet = this.viewModel.Workbook.ActiveWorksheet;
            string[] wbNumList = { "1.00", "1.00", "1.00", "1.00", "1.00" };
            Random eNumRd = new Random();
            List<string> eweights;

            // In the A-by-B mode eweights starts as five zeros and the last values come from
            // EvaA1I9P1a. Otherwise it starts as 0.5, 0, 0, 0, 0.5 and the values come from
            // EvaA1I9P1.
            if (this.viewModel.NumAByB)
            {
                eweights = new List<string> { "0", "0", "0", "0", "0" }; // A. 用字母代換！壓根不修改 Eta
                wbNumList = this.viewModel.CurrLastValues(Consts.EvaA1I9P1a);
                // When the sheet's weights are judged bad, row 0 is first filled from
                // UserRange.From with one default per entry of CurWeightsSum: "0.2" in A-by-B
                // mode, "1.0" otherwise. The last values are then read again.
                if (FunWeightAndSets.IsBadWeights(wsheet)) // 可能會有開新工作表
                {
                    Range userRange = (Range)MDev.EvaGlobal.Instance.UserRange;
                    double userIndex = Convert.ToDouble(userRange.From);
                    for (int m = 0; m < this.viewModel.CurWeightsSum.Length; m++)
                    {
                        wsheet.Cells[0, (int)userIndex + m].SetValue("0.2");
                    }

                    wbNumList = this.viewModel.CurrLastValues(Consts.EvaA1I9P1a);
                }
            }
            else
            {
                eweights = new List<string> { "0.5", "0.0", "0.0", "0.0", "0.5" };
                wbNumList = this.viewModel.CurrLastValues(Consts.EvaA1I9P1);
                if (FunWeightAndSets.IsBadWeights(wsheet)) // 可能會有開新工作表
                {
                    Range userRange = (Range)MDev.EvaGlobal.Instance.UserRange;
                    double userIndex = Convert.ToDouble(userRange.From);
                    for (int m = 0; m < this.viewModel.CurWeightsSum.Length; m++)
                    {
                        wsheet.Cells[0, (int)userIndex + m].SetValue("1.0");
                    }

                    wbNumList = this.viewModel.CurrLastValues(Consts.EvaA1I9P1);
                }
            }

            // B. 該序列數字後方的小數點位數求得。
            string wbNumShortest = FunWeightAndSets.ShortestStringAmong(wbNumList);
            if (this.viewModel.NumAByB)
            {
                // In the A-by-B mode each weight is divided by the sum of the list, so the list
                // adds up to about 1. For example, 1, 1, 2 gives 0.25, 0.25, 0.5 before formatting
                // with SlashSharps.
                var sum = FunWeightAndSets.SumOf(wbNumList);
                for (int i = 0; i < wbNumList.Length; i++)
                {
                    var factor = Convert.ToDouble(wbNumList[i]);
                    wbNumList[i] = (factor / sum).ToString(Consts.SlashSharps);
                }
            }

            // C. 該方法序列數字後方的小數點位數進位。
            wbNumShortest = FunWeightAndSets.ShortestStringAmong(wbNumList);
            // The weights are compared as integers by dropping the decimal point, so "0.35" counts
            // as 35 and "1.00" as 100. This only ranks the values consistently when they share the
            // same number of decimals.
            int wbNumMin = Convert.ToInt32(wbNumList[0].Replace(".", string.Empty));
            int wbNumMax = Convert.ToInt32(wbNumList[0].Replace(".", string.Empty));
            // The else-if means a value that replaces the minimum is never also tested as the
            // maximum. The first element seeds both the minimum and the maximum.
            for (int i = 1; i < wbNumList.Length; i++)
            {
                int tempCandi = Convert.ToInt32(wbNumList[i].Replace(".", string.Empty));
                if (tempCandi < wbNumMin)
                {
                    wbNumMin = tempCandi;
                }
                else if (tempCandi > wbNumMax)
                {
                    wbNumMax = tempCandi;
                }
            }

            // D. 該方法序列數字產生器開始（EDigit為最大值）
            string wHasFloatString = wbNumMax.ToString();
            // Puts a decimal point back into the largest digit string. A length of 1 or 2 becomes
            // "0.x" or "0.xx", a length of 3 such as "100" becomes "1.00", and any longer string
            // is prefixed with "0.".
            switch (wHasFloatString.Length)
            {
                case 1:
                    wHasFloatString = wHasFloatString.Insert(0, "0.");
                    break;
                case 2:
                    wHasFloatString = wHasFloatString.Insert(0, "0.");
                    break;
                case 3:
                    wHasFloatString = wHasFloatString.Insert(1, ".");
                    break;
                default:
                    wHasFloatString = wHasFloatString.Insert(0, "0.");
                    break;
            }

            // E. 取代該序列數字。
            int currentPlace = -1;
            string editText = string.Empty;
            Range range = (Range)MDev.EvaGlobal.Instance.UserRange;
            double rangeIndex = Convert.ToDouble(range.From); // 修改 Tag 值起點 2018/12/15 fix. 「當有刪除中間的權重項目，原先的亂數也 ok」於本列改寫範圍。
            // Writes one random value per entry of eweights, always five, into the active row
            // starting at the column UserRange.From. Each value is drawn from 0 up to the digits
            // of the matching wbNumList entry with the dot removed; for example "0.25" gives 25.
            while (++currentPlace < eweights.Count)
            {
                int eNumMin = 0;
                int eNumMax = Convert.ToInt32(wbNumList[currentPlace].Replace(".", string.Empty));

                int rowNumber = wsheet.ActiveCell.RowIndex;                                                         // 獲得目前工作表列號(index base = 0)
                CellSelection cell = wsheet.Cells[rowNumber, Convert.ToInt32(rangeIndex) + currentPlace];           // 獲得目前工作表欄號(index base = 0)
                // 當資料更改件數最大值為降低時，最小值不能夠大於其數量。若大於其數量Int32_e_num，則更改為與數字一樣大！
                if (eNumMin > eNumMax)
                {
                    // 當資料更改件數最大值為降低時，最小值不能夠大於其數量。若大於其數量Int32_e_num，則更改為與數字一樣大！
                    eNumMin = eNumMax;
                }

                // F. 執行代換。
                var eNum = eNumRd.Next(eNumMin * Btnrandweights.FineChangeFactor, eNumMax * Btnrandweights.FineChangeFactor); //// 精炼装置! [191119]
                // The draw is scaled by 0.001. It is then formatted with the shortest string from
                // the weight list, which here serves as a numeric format string.
                editText = (eNum * 0.001).ToString(wbNumShortest);

                // G. 出口。
                cell.SetValue(editText);
                // Keeps the written text in eweights. The second pass only takes wbNumList values
                // as its base when the sum of eweights is above 0.
                eweights[currentPlace] = editText;
            }

            EvaMethodType eMethod = this.viewModel.EvaMethod;
            // Methods outside this list, unless group subordination is on, finish after the first
            // pass with RandomDataForRB and never reach the per-selection pass below.
            if (eMethod != EvaMethodType.WAHPSI
                && eMethod != EvaMethodType.SEVERAL_STRUCT
                && eMethod != EvaMethodType.WATD
                && eMethod != EvaMethodType.WSCORE
                && eMethod != EvaMethodType.Segment
                && eMethod != EvaMethodType.WAJM
                && eMethod != EvaMethodType.WASAW
                && !this.viewModel.IsGroupSubordination)
            {
                FunWeightAndSets.RandomDataForRB(); // FYI should be here

                return;
            }
            else if (eMethod == EvaMethodType.Segment)
            {
                // Segment trims the selection down to at most five items, dropping from the end.
                // Any other listed method with fewer than six selected items stops here, after the
                // first pass.
                for (int i = this.weightListBox.SelectedItems.Count; i > 5; i--)
                {
                    this.weightListBox.SelectedIndex = this.weightListBox.SelectedItems.Count - 1;
                    if (this.weightListBox.SelectedIndex != this.weightListBox.Items.IndexOf(""))
                    {
                        this.weightListBox.SelectedItems.RemoveAt(this.weightListBox.SelectedItems.Count - 1);
                    }
                }
            }
            else if (this.weightListBox.SelectedItems.Count < 6)
            {
                return;
            }

            // B. 該方法序列數字後方的小數點位數求得。
            wbNumShortest = FunWeightAndSets.ShortestStringAmong(wbNumList);

            // E. 取代該序列數字。
            editText = string.Empty;
            Range range2 = (Range)MDev.EvaGlobal.Instance.UserRange;
            double rangeIndex2 = Convert.ToDouble(range2.From); // 修改 Tag 值起點 2018/12/15 fix. 「當有刪除中間的權重項目，原先的亂數也 ok」於本列改寫範圍。
            // The range is set again before the second pass writes per selected item. The second
            // pass reads its columns from UserRange.From, captured just before.
            this.BtSetrng_Click(null, null);
            for (int i = 0; i < this.weightListBox.SelectedItems.Count; i++)
            {
                EvaMethodType ehpMethod = this.viewModel.EvaMethod;
                if (ehpMethod == EvaMethodType.PH
                    || ehpMethod == EvaMethodType.WAHPSI
                    || ehpMethod == EvaMethodType.WATD
                    || ehpMethod == EvaMethodType.WAWA
                    || ehpMethod == EvaMethodType.TP_RAMK
                    || this.viewModel.IsGroupSubordination)
                {
                    // An item whose selected index matches the blank entry gets its weight zeroed
                    // in wbNumList instead of a random draw.
                    if (this.weightListBox.SelectedIndex == this.weightListBox.Items.IndexOf(""))
                    {
                        wbNumList[i] = "0";
                    }
                    else
                    {
                        int eNumMin = 0;
                        int eNumMax = Convert.ToInt32(wbNumList[i].Replace(".", string.Empty));

                        int rowNumber = wsheet.ActiveCell.RowIndex;                           // 獲得目前工作表列號(index base = 0)
                        int columnPlace = Convert.ToInt32(rangeIndex2) + i;                   // 定位剛才的元素位置
                        CellSelection cell = wsheet.Cells[rowNumber, columnPlace];            // 獲得目前工作表欄號(index base = 0)

                        if (FunWeightAndSets.SumOf(eweights.ToArray()) > 0)
                        {
                            wHasFloatString = wbNumList[i];
                        }

                        // F. 執行代換。

                        // 亂數一比較複雜沒有寫（先這樣沒關係，只要數字長度與範圍列表長度一樣）
                        // @o_num變更的時候取亂數若在 min=max=0 執行時會錯誤
                        eNumMin = 0;
                        eNumMax = Convert.ToInt32(wbNumList[i].Replace(".", string.Empty));

                        // 當資料更改件數最大值為降低時，最小值不能夠大於其數量。若大於其數量Int32_e_num，則更改為與數字一樣大！
                        if (eNumMin > eNumMax)
                        {
                            eNumMin = eNumMax;
                        }

                        var eNum = eNumRd.Next(eNumMin * Btnrandweights.FineChangeFactor, eNumMax * Btnrandweights.FineChangeFactor); // E. 取代該序列數字。 // 精炼装置! [191119]
                        // Unlike the first pass, this value is formatted with the fixed
                        // ZeroCommaSharps format instead of the shortest-string format.
                        editText = (eNum * 0.001).ToString(Consts.ZeroCommaSharps);

                        cell.SetValue(editText);
                    }
                }

                // Stops once the loop reaches the last entry of wbNumList, so it never indexes
                // past the five-value list when more items are selected.
                if (wbNumList.Length == i + 1)
                {
                    break;
                }
            }

            // Runs for every path that gets past the method checks above, after the sheet cells
            // have been written.
            FunWeightAndSets.RandomDataForRB();
        }

        #endregion
    }
}
