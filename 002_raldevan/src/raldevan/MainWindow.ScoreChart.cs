/*
 * Opens a modal score chart for the active worksheet: it checks that a sheet is active, reads the
 * scores and a label from it, and hands them with the editor's active cell position to the chart
 * window.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using MDChart;
using raldevan.Charts;
using raldevan.ViewModel;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Controls;

namespace raldevan
{
  public partial class MainWindow : RadRibbonWindow
  {
    private void OpenProg()
    {
      // Without sheets or with a negative active index there is nothing to read, so an error
      // dialog is shown and no chart opens.
      if (this.viewModel.Workbook.Sheets == null || this.viewModel.Workbook.Sheets.ActiveSheetIndex < 0)
      {
        MessageBox.Show("計算を中止するためグラフ表示を行えません", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      Worksheet worksheet = (Worksheet)this.viewModel.Workbook.ActiveSheet;
      List<List<BaseMultiData>> data_list;
      string label;
      bool is_multi;
      try
      {
        // Any exception from reading is shown by its message, and the method returns before
        // creating the window.
        data_list = WindowScoreChartViewModel.ReadScores(worksheet, out label, out is_multi);
      }
      catch (Exception e)
      {
        MessageBox.Show(e.Message, "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      // The chart window gets the editor's active cell position.
      int activeRow = this.radSpreadsheet.ActiveWorksheetEditor.Selection.ActiveCellIndex.RowIndex;
      int activeColumn = this.radSpreadsheet.ActiveWorksheetEditor.Selection.ActiveCellIndex.ColumnIndex;

      raldevan.Charts.WindowScoreChart window = new raldevan.Charts.WindowScoreChart(
        this.radSpreadsheet.ActiveWorksheet, activeRow, activeColumn, data_list, label, null, null);
      // This is set before ShowDialog, which blocks until the chart window closes.
      window.ShowMultiChart = is_multi;
      window.Owner = this;
      window.ShowDialog();
    }
  }
}
