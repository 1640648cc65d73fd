/*
 * Finds the block of non-empty cells in a worksheet, reads header names from the first worksheet,
 * compares string arrays, switches the window's cursors to wait and back, and opens a weight chart
 * for the active sheet. Export scans cells and returns bounds whose end values are exclusive.
 * ExportCsv calls Export on the first sheet and reads header names from the top row of that block,
 * skipping its first column. SetWaitCursor saves the current cursor in a shared field that
 * RestoreCursor puts back, so the two must be called in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using raldevan.ViewModel;
using Telerik.Windows.Controls;
using MDChart;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Controls.Spreadsheet.Controls;
using System.Windows.Threading;
using System.Management;

namespace raldevan
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : RadRibbonWindow
    {
        /// <summary>
        /// 获取sheet中有数据的区域
        /// </summary>
        /// <param name="startRow">第一行有数据的行号</param>
        /// <param name="endRow">最后一行有数据的行号加1</param>
        /// <param name="startColumn">第一列有数据的列号</param>
        /// <param name="endColumn">最后一列有数据的列号加1</param>
        /// <param name="useActiveSheet">true：使用当前sheet；false：使用第一个sheet</param>
        void Export(out int startRow, out int endRow, out int startColumn, out int endColumn, bool useActiveSheet = true)
        {
            Worksheet worksheet;

            // The active sheet is cast to Worksheet; when false, the first sheet in the workbook
            // is used instead.
            if (useActiveSheet)
            {
                worksheet = (Worksheet)viewModel.Workbook.ActiveSheet;
            }
            else
            {
                // With no worksheets all four bounds are zero, so callers see an empty range.
                if (viewModel.Workbook.Worksheets == null || viewModel.Workbook.Worksheets.Count <= 0)
                {
                    startRow = 0;
                    endRow = 0;
                    startColumn = 0;
                    endColumn = 0;
                    return;
                }
                worksheet = viewModel.Workbook.Worksheets[0];
            }

            // The scan runs from index 0 to the used range's last row and column, and checks each
            // cell's value to narrow the block to cells that are not empty.
            CellRange usedRange = worksheet.UsedCellRange;
            int lastRowIndex = usedRange.ToIndex.RowIndex;
            int lastColumnIndex = usedRange.ToIndex.ColumnIndex;

            // 999999 marks "no non-empty cell seen yet". Example: values only at row 2 col 1 and
            // row 4 col 3 give startRow 2, endRow 5, startColumn 1, endColumn 4.
            int minRow = 999999;
            int minColumn = 999999;
            int maxRow = 0;
            int maxColumn = 0;
            for (int i = 0; i <= lastRowIndex; i++)
            {
                for (int j = 0; j <= lastColumnIndex; j++)
                {
                    if (((CellSelection)worksheet.Cells[i, j]).GetValue().Value.ValueType == CellValueType.Empty)
                    {
                        continue;
                    }
                    if (minRow > i)
                    {
                        minRow = i;
                    }
                    if (minColumn > j)
                    {
                        minColumn = j;
                    }
                    if (maxRow < i)
                    {
                        maxRow = i;
                    }
                    if (maxColumn < j)
                    {
                        maxColumn = j;
                    }
                }
            }
            // If every scanned cell is empty, the minimums fall back to 0 while the maximums stay
            // 0, so the result is a 1×1 range at the top-left corner.
            if (minRow == 999999)
            {
                minRow = 0;
            }
            if (minColumn == 999999)
            {
                minColumn = 0;
            }

            startRow = minRow;
            // Adding 1 makes the end values exclusive, so endRow - startRow is the row count.
            endRow = maxRow + 1;
            startColumn = minColumn;
            endColumn = maxColumn + 1;
        }

        /// <summary>
        /// 显示等待光标
        /// </summary>
        void SetWaitCursor()
        {
            // Each call overwrites the saved cursor, so calls must be paired with RestoreCursor
            // and not nested.
            currentCursor = this.Cursor;
            this.Cursor = Cursors.Wait;
            RibbonViewMain.Cursor = Cursors.Wait;
            formulaBar.Cursor = Cursors.Wait;
            radSpreadsheet.Cursor = Cursors.Wait;
        }

        /// <summary>
        /// 恢复原来的光标
        /// </summary>
        void RestoreCursor()
        {
            this.Cursor = currentCursor;
            RibbonViewMain.Cursor = currentCursor;
            formulaBar.Cursor = currentCursor;
            radSpreadsheet.Cursor = currentCursor;
        }

        /// <summary>
        /// 读取第一个sheet中数据区域的列头名称
        /// </summary>
        /// <param name="csvNames">列头名称</param>
        /// <returns>-1： 没有数据，否则列头名称的个数</returns>
        int ExportCsv(out string[] csvNames)
        {
            Worksheet worksheet;

            int startRow, endRow, startColumn, endColumn;
            // Passing false makes Export use the first sheet, the same sheet read below.
            Export(out startRow, out endRow, out startColumn, out endColumn, false);

            // When there are no sheets this returns 0 with a null array, not the -1 used for an
            // empty range.
            if (viewModel.Workbook.Worksheets == null || viewModel.Workbook.Worksheets.Count <= 0)
            {
                csvNames = null;
                return 0;
            }

            worksheet = viewModel.Workbook.Worksheets[0];

            int row = endRow - startRow;
            int column = endColumn - startColumn;

            if (row == 0 || column == 0)
            {
                MessageBox.Show(this, "箱形图导出出错：没有可导出的数据", "出错", MessageBoxButton.OK, MessageBoxImage.Hand);
                csvNames = null;
                return -1;
            }

            // Cell values are read through this format, so a numeric header such as 1234 becomes
            // "1,234".
            CellValueFormat format = new CellValueFormat("#,##0");
            try
            {
                // If the cell right of the top-left corner holds a normalisation marker, the top row
                // is not the header row and headers are read one row lower.
                if (raldevan.Common.NormalizeInfo.FromMarker(worksheet.Cells[startRow, startColumn + 1].GetValue().Value.GetValueAsString(format)) != null)
                {
                    ++startRow;
                }
            }
            catch (Exception e)
            {
            }

            // The first column of the block is skipped. Example: startColumn 0 and endColumn 5
            // give 4 names, read from columns 1 to 4. A block only one column wide gives an empty
            // array and returns 0.
            int count = endColumn - startColumn - 1;
            string[] _csvNames = new string[count];

            for (int i = startColumn + 1; i < endColumn; i++)
            {
                try
                {
                    _csvNames[i - startColumn - 1] = worksheet.Cells[startRow, i].GetValue().Value.GetValueAsString(format);
                }
                catch (Exception e)
                {
                    // A cell that fails to read yields an empty name, so the array keeps one slot
                    // per column.
                    _csvNames[i - startColumn - 1] = "";
                }
            }

            csvNames = _csvNames;
            return count;
        }

        /// <summary>
        /// Arrays match only when both are non-null, have the same length, and each pair of
        /// elements is equal after trimming. Two empty arrays match.
        /// </summary>
        private bool ComparArry(string[] Array1, string[] Array2)
        {
            int i;
            if (Array1 == null || Array2 == null)
            {
                return false;
            }
            if (Array1.Length != Array2.Length)
            {
                return false;
            }
            for (i = 0; i < Array1.Length; i++)
            {
                if (Array1[i].Trim() != Array2[i].Trim())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 显示小窗权重分析中的平方根图表
        /// </summary>
        void ExportWindowWeightChartData()
        {
            Worksheet worksheet;
            List<BaseData> datas;
            int activeRow, activeColumn;

            // At least one worksheet must exist, even though the weights are then read from the
            // active sheet.
            if (viewModel.Workbook.Worksheets == null || viewModel.Workbook.Worksheets.Count <= 0)
            {
                MessageBox.Show("文件中不存在sheet表，请先导入表", "出错", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            worksheet = (Worksheet)viewModel.Workbook.ActiveSheet;
            // A null result means the active sheet holds no window information, and no chart is
            // shown.
            datas = Charts.WindowWeightChartViewModel.ReadWeights(worksheet);
            if (datas == null)
            {
                MessageBox.Show("选中sheet表中不存在窗口信息", "出错", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The active cell's row and column are passed to the chart together with the
            // spreadsheet's active sheet.
            activeRow = radSpreadsheet.ActiveWorksheetEditor.Selection.ActiveCellIndex.RowIndex;
            activeColumn = radSpreadsheet.ActiveWorksheetEditor.Selection.ActiveCellIndex.ColumnIndex;

            Charts.WindowWeightChart windowWeightChart = new Charts.WindowWeightChart((Worksheet)radSpreadsheet.ActiveSheet, activeRow, activeColumn, datas, null, null);
            windowWeightChart.Owner = this;
            // ShowDialog blocks until the chart window is closed.
            windowWeightChart.ShowDialog();
        }
    }
}
