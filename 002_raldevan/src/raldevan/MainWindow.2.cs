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
    /// <summary>
    /// Reads the active sheet's header row (row 2) to pick one of three layouts, then opens a score
    /// chart. Any layout mismatch shows an error and returns without opening a chart.
    /// </summary>
    private void OpenProg()
    {
      int i, num_start_col = -1, score_end_col = -1;
      bool has_class_back_num = false, has_male_female = false;
      int row_count = 0, weight_row = -1, data_start_row = -1;
      double result = 0;

      CellValueFormat put_value_format = new CellValueFormat("#,##0.0");

      if (this.viewModel.Workbook.Sheets == null || this.viewModel.Workbook.Sheets.ActiveSheetIndex < 0)
      {
        MessageBox.Show("計算を中止するためグラフ表示を行えません", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      Worksheet worksheet = (Worksheet)this.viewModel.Workbook.ActiveSheet;
      CellValueFormat format = new CellValueFormat("0.00");

      //行列数チェック
      try
      {
        //先頭列ヘッダチェック
        if (worksheet.Cells[2, 1].GetStyleName().Value.ToString() != Consts.RowHeaderStyle)
        {
          MessageBox.Show("指定の形式のファイルではありません", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
          return;
        }

        // Scans right from column 2 while cells keep the row-header style. The first column with
        // another style ends the run, and num_start_col is the last header column. For example,
        // header columns 1–4 give num_start_col = 4.
        for (i = 2; i < Consts.MaxColumnNumber; i++)
        {
          if (worksheet.Cells[2, i].GetStyleName().Value.ToString() != Consts.RowHeaderStyle) break;
        }

        //最終列まで終了
        if (i == Consts.MaxColumnNumber)
        {
          MessageBox.Show("指定の形式のファイルではありません", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
          return;
        }

        num_start_col = i - 1;

        // Score-header columns must follow the row-header run directly. score_end_col becomes the
        // last of them, and its label decides the layout.
        for (i = num_start_col + 1; i < Consts.MaxColumnNumber; i++)
        {
          if (worksheet.Cells[2, i].GetStyleName().Value.ToString() != Consts.ScoreColumnHeaderStyle) break;
        }

        //最終列まで終了
        if (i == Consts.MaxColumnNumber)
        {
          MessageBox.Show("指定の形式のファイルではありません", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
          return;
        }

        score_end_col = i - 1;

        string header = worksheet.Cells[2, score_end_col].GetValue().Value.GetValueAsString(format).ToString();
        if (header != "評点" && header != "評価点")
        {
          MessageBox.Show("評点・評価点列が見つからなかったため処理を終了します", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
          return;
        }

        // The column just left of the score column picks the mode. "自大学評価点" means the weighted
        // multi-series chart, "クラス" means one value per row from that same column, and the
        // base-value/gender label means one value per row from five columns further left.
        header = worksheet.Cells[2, score_end_col - 1].GetValue().Value.GetValueAsString(format).ToString();
        if (header == "自大学評価点")
        {
          has_class_back_num = false;
          has_male_female = false;
        }
        else if (header == "クラス")
        {
          has_class_back_num = true;
          has_male_female = false;
        }
        else if (header == "　基準値\n　性別")
        {
          has_class_back_num = false;
          has_male_female = true;
        }
        else
        {
          MessageBox.Show("指定の形式のファイルではありません", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
          return;
        }
      }
      catch (Exception)
      {
        MessageBox.Show("指定の形式のファイルではありません", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      List<string> user_column_list = new List<string>();
      List<double> user_column_weight_list = new List<double>();

      //各見出し行項目取得・重み付け行取得
      for (i = 3; i < Consts.MaxRowNumber; i++)
      {
        if (worksheet.Cells[i, 0].GetStyleName().Value.ToString() != Consts.WeightRowHeaderStyle)
        {
          user_column_list.Add(worksheet.Cells[i, 0].GetValue().Value.GetValueAsString(format));
          continue;
        }

        string weight_label = worksheet.Cells[i, 0].GetValue().Value.GetValueAsString(format);
        if (weight_label.ToString() == "大学CD" || weight_label.ToString() == "年度")
        {
          weight_row = i;
          break;
        }
      }

      // No matching weight row within MaxRowNumber means the layout is rejected.
      if (i == Consts.MaxRowNumber || weight_row == -1)
      {
        MessageBox.Show("指定の形式のファイルではありません", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      row_count = user_column_list.Count;

      if (has_class_back_num)
      {
        for (i = 0; i < row_count; i++)
        {
          try
          {
            // Blank or non-numeric cells make double.Parse throw, and the value is charted as 0.
            result = double.Parse(worksheet.Cells[3 + i, score_end_col - 1].GetValue().Value.GetValueAsString(put_value_format));
          }
          catch (Exception)
          {
            result = 0;
          }
          user_column_weight_list.Add(result);
        }

        List<List<BaseMultiData>> data_list = new List<List<BaseMultiData>>();
        List<BaseMultiData> temp_list = new List<BaseMultiData>();

        for (i = 0; i < row_count; i++)
        {
          BaseMultiData temp_data = new BaseMultiData(user_column_list[i], "クラス", user_column_weight_list[i]);
          temp_list.Add(temp_data);
        }

        data_list.Add(temp_list);

        // The chart window gets the editor's active cell position. Here the row index goes into
        // x_pos and the column index into y_pos.
        int x_pos = this.radSpreadsheet.ActiveWorksheetEditor.Selection.ActiveCellIndex.RowIndex;
        int y_pos = this.radSpreadsheet.ActiveWorksheetEditor.Selection.ActiveCellIndex.ColumnIndex;

        raldevan.Charts.WindowScoreChart window = new raldevan.Charts.WindowScoreChart(
          this.radSpreadsheet.ActiveWorksheet, x_pos, y_pos, data_list, "クラス", null, null);
        window.ShowMultiChart = false;
        window.Owner = this;
        window.ShowDialog();
        return;
      }

      if (has_male_female)
      {
        for (i = 0; i < row_count; i++)
        {
          try
          {
            result = double.Parse(worksheet.Cells[3 + i, score_end_col - 5].GetValue().Value.GetValueAsString(put_value_format));
          }
          catch (Exception)
          {
            result = 0;
          }
          user_column_weight_list.Add(result);
        }

        List<List<BaseMultiData>> data_list = new List<List<BaseMultiData>>();
        List<BaseMultiData> temp_list = new List<BaseMultiData>();

        for (i = 0; i < row_count; i++)
        {
          BaseMultiData temp_data = new BaseMultiData(user_column_list[i], "基準値", user_column_weight_list[i]);
          temp_list.Add(temp_data);
        }

        data_list.Add(temp_list);

        int x_pos = this.radSpreadsheet.ActiveWorksheetEditor.Selection.ActiveCellIndex.RowIndex;
        int y_pos = this.radSpreadsheet.ActiveWorksheetEditor.Selection.ActiveCellIndex.ColumnIndex;

        raldevan.Charts.WindowScoreChart window2 = new raldevan.Charts.WindowScoreChart(
          this.radSpreadsheet.ActiveWorksheet, x_pos, y_pos, data_list, "基準値", null, null);
        window2.ShowMultiChart = false;
        window2.Owner = this;
        window2.ShowDialog();
        return;
      }

      // The "組\n未満" label sits either two or three rows below the weight row. Item data starts
      // three rows after it, so at weight_row + 5 or weight_row + 6. For example, a weight row of
      // 10 with the label at 12 gives data starting at 15.
      string class_label1 = worksheet.Cells[weight_row + 2, 0].GetValue().Value.GetValueAsString(format).ToString();
      string class_label2 = worksheet.Cells[weight_row + 3, 0].GetValue().Value.GetValueAsString(format).ToString();

      if (class_label1.ToString() == "組\n未満")
      {
        data_start_row = weight_row + 5;
      }
      else if (class_label2.ToString() == "組\n未満")
      {
        data_start_row = weight_row + 6;
      }
      else
      {
        MessageBox.Show("クラス帯のプルダウン選択(「組未満」の列)が無いため、画面を終了します。", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      //出力項目が一致しているかを調査
      for (i = 0; i < row_count; i++)
      {
        if (worksheet.Cells[data_start_row + i, 0].GetStyleName().Value.ToString() != Consts.ColumnHeaderStdStyle)
        {
          MessageBox.Show("クラス帯のプルダウン選択(「組未満」の列)が無いため、画面を終了します。", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
          return;
        }

        string comp_data = worksheet.Cells[3 + i, 0].GetValue().Value.GetValueAsString(format).ToString();
        if (worksheet.Cells[data_start_row + i, 0].GetValue().Value.GetValueAsString(format).ToString().ToString() != comp_data.ToString())
        {
          MessageBox.Show("不正なデータが含まれているために画面が開けません", "エラー", MessageBoxButton.OK, MessageBoxImage.Error);
          return;
        }
      }

      List<List<BaseMultiData>> wklist = new List<List<BaseMultiData>>();

      // Builds one series per header column 1..num_start_col, using the header text as the series
      // name and one point per item row.
      for (i = 0; i < num_start_col; i++)
      {
        List<BaseMultiData> wkdata = new List<BaseMultiData>();
        string l_big = worksheet.Cells[2, 1 + i].GetValue().Value.GetValueAsString(format).ToString();

        for (int j = 0; j < row_count; j++)
        {
          string l_small = worksheet.Cells[data_start_row + j, 0].GetValue().Value.GetValueAsString(format).ToString();
          double score;
          double weight;

          try
          {
            score = double.Parse(worksheet.Cells[data_start_row + j, 1 + i].GetValue().Value.GetValueAsString(put_value_format));
          }
          catch (Exception)
          {
            score = 0;
          }

          try
          {
            weight = double.Parse(worksheet.Cells[weight_row, 1 + i].GetValue().Value.GetValueAsString(put_value_format));
          }
          catch (Exception)
          {
            weight = 0;
          }

          // For example, a score of 80.0 with a weight of 1.5 gives 120.0.
          result = score * weight;

          BaseMultiData wkbasedata = new BaseMultiData(l_small, l_big, result);
          wkdata.Add(wkbasedata);
        }

        wklist.Add(wkdata);
      }

      int row_pos = this.radSpreadsheet.ActiveWorksheetEditor.Selection.ActiveCellIndex.RowIndex;
      int col_pos = this.radSpreadsheet.ActiveWorksheetEditor.Selection.ActiveCellIndex.ColumnIndex;

      raldevan.Charts.WindowScoreChart window3 = new raldevan.Charts.WindowScoreChart(
        this.radSpreadsheet.ActiveWorksheet, row_pos, col_pos, wklist, "自大学評価点", null, null);
      window3.ShowMultiChart = true;
      window3.Owner = this;
      window3.ShowDialog();
    }
  }
}
