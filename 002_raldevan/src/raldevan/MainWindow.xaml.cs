using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Common;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using System.Windows.Threading;
using Microsoft.Win32;
using Telerik.Windows.Controls.Spreadsheet;
using raldevan.CalcBackgroundRelated;
using raldevan.ViewModel;
using raldevan.Common;
using Lang = raldevan.Language;
using MessageBox = Telerik.Windows.Controls.RadWindow;
using Window = Telerik.Windows.Controls.RadWindow;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;

namespace raldevan
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RadRibbonWindow
    {
        /// <summary>
        /// Starts the calculation of weights, and of the evaluation that EvaMethod names, on a copy
        /// of the first sheet, which stays as the result sheet. The table is the data area of that
        /// sheet: when its top row holds normalisation markers, the header row is the row under
        /// it, and a column without a marker takes the default normalisation. The progress window
        /// stays open until the worker completes.
        /// </summary>
        void CalculateWeight(WeightCalcMethod weightMethod, bool isMultiply, double ratio, double[] customWeights)
        {
            // The sensitivity data of an earlier evaluation does not outlive this calculation.
            viewModel.SensitiveData = null;
            viewModel.SensitiveResult = null;
            Workbook workbook = viewModel.Workbook;
            Worksheet worksheet = workbook.Worksheets.Add();
            worksheet.CopyFrom(workbook.Worksheets[0]);
            workbook.Sheets.ActiveSheet = worksheet;

            int startRow, endRow, startColumn, endColumn;
            Export(out startRow, out endRow, out startColumn, out endColumn, true);
            CellValueFormat textFormat = new CellValueFormat("@");
            List<NormalizeInfo> normalizeInfos = new List<NormalizeInfo>();
            try
            {
                for (int c = startColumn + 1; c < endColumn; c++)
                {
                    normalizeInfos.Add(NormalizeInfo.FromMarker(worksheet.Cells[startRow, c].GetValue().Value.GetValueAsString(textFormat)));
                }
            }
            catch (Exception ex)
            {
                workbook.Worksheets.Remove(worksheet);
                System.Windows.MessageBox.Show(this, ex.Message, Lang.Warning, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (normalizeInfos.Exists(info => info != null))
            {
                startRow++;
            }
            for (int i = 0; i < normalizeInfos.Count; i++)
            {
                if (normalizeInfos[i] == null)
                    normalizeInfos[i] = new NormalizeInfo(viewModel.DataNormalizeType);
            }

            bwCalc = new BackgroundWorker();
            bwCalc.WorkerReportsProgress = true;
            bwCalc.WorkerSupportsCancellation = true;
            bwCalc.DoWork += bwCalc_DoWork;
            bwCalc.ProgressChanged += bwCalc_ProgressChanged;
            bwCalc.RunWorkerCompleted += bwCalc_RunWorkerCompleted;
            calcProgressWindow = new WndCalcProgress(bwCalc);
            calcProgressWindow.Owner = this;
            bwCalc.RunWorkerAsync(new CalcThreadPara(weightMethod, isMultiply, ratio, customWeights, startRow, endRow, startColumn, endColumn, normalizeInfos,
                setStyleToCell, mergeCells, setTextToCell, setValueToCell, setValueToCell, setFormatToCell, autoFitColumn, setFormulaToCell, FreezePanes));
            calcProgressWindow.ShowDialog();
        }

        void FreezePanes(int row, int column)
        {
            radSpreadsheet.ActiveWorksheetEditor.FreezePanes(new CellIndex(row, column));
        }

        /// <summary>
        /// Runs on the UI thread when the worker reports progress; a report with no UserState
        /// changes nothing in the progress window.
        /// </summary>
        void bwCalc_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                // A report carrying any other UserState type throws an invalid cast here.
                var userData = (CalcProgressUserData)e.UserState;

                calcProgressWindow.TotalText = userData.TotalText;

                calcProgressWindow.SubText = userData.SubText;

                calcProgressWindow.TotalProgress = userData.TotalPercent;

                calcProgressWindow.SubProgress = userData.SubPercent;
            }
        }

        void bwCalc_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A completed calculation leaves its sheet shown. A cancelled or failed one removes its
            // working sheet, and the failure is told.
            Worksheet remWs=null;

            if (e.Error != null || e.Cancelled)
            {
                remWs = (Worksheet)viewModel.Workbook.ActiveSheet;
                viewModel.Workbook.Sheets.Remove(remWs);

                // Shows the first sheet again, the one the calculation copied.
                viewModel.Workbook.Sheets.ActiveSheet = viewModel.Workbook.Sheets[0];
            }
            else
            {
                // The written sheet changes the document, so closing, New and Open offer to save it.
                viewModel.IsDirty = true;
            }

            if (calcProgressWindow != null)
            {
                calcProgressWindow.Close();
            }

            if (e.Error != null)
            {
                System.Windows.MessageBox.Show(this, e.Error.Message, Lang.Warning, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            ExcelMainVersion.AddRemoveConditionalFormattingStep();
        }

        /// <summary>
        /// Runs on the worker thread. Nothing runs when the argument is not a CalcThreadPara.
        /// </summary>
        void bwCalc_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = sender as BackgroundWorker;
            CalcThreadPara computeInfo = e.Argument as CalcThreadPara;

            if (computeInfo != null)
            {
                    CalcWeightAndEvaluate(bw, e, computeInfo.WeightCalcMethod, computeInfo.IsMultiCombin, computeInfo.ScaleOfWeightCombin, computeInfo.CustomWeights, computeInfo.MinX, computeInfo.MaxX, computeInfo.MinY, computeInfo.MaxY, computeInfo.NormalizeInfos, this.defaultNumberFormat,
                    computeInfo.SetStyleNameInvokeDelegate, computeInfo.MergeInvokeDelegate, computeInfo.SetValueAsTextInvokeDelegate, computeInfo.SetValueAsDoubleInvokeDelegate, computeInfo.SetValueInvokeDelegate, computeInfo.SetFormatInvokeDelegate, computeInfo.AutoFitWidthInvokeDelegate, computeInfo.SetValueAsFormulaInvokeDelegate, computeInfo.FreezeInvokeDelegate);
            }


        }


    }
}
