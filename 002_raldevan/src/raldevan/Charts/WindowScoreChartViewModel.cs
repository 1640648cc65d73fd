using raldevan.Annotations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Telerik.Windows.Controls.ChartView;
using MDChart;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace raldevan.Charts
{
	/// <summary>
	/// Backing state for the score chart window; every property setter raises PropertyChanged so
	/// the bound view refreshes.
	/// </summary>
	public class WindowScoreChartViewModel : INotifyPropertyChanged
	{
		[NotNull]
		List<List<BaseMultiData>> _data;
		[NotNull]
		ChartProp _chartProperties;
		[NotNull]
		ChartPalette _palette;
		[NotNull]
		List<ChartPalette> _palettes;
		[NotNull]
		public List<List<BaseMultiData>> Data
		{
			get { return _data; }
			set
			{
				_data = value;
				OnPropertyChanged(nameof(Data));
			}
		}
		[NotNull]
		public ChartProp ChartProperties
		{
			get { return _chartProperties; }
			set
			{
				_chartProperties = value;
				OnPropertyChanged(nameof(ChartProperties));
			}
		}
		[NotNull]
		public ChartPalette Palette
		{
			get { return _palette; }
			set
			{
				// Reference comparison skips the notification when the same palette object is
				// assigned again, so the view does not redraw for no change.
				if (!ReferenceEquals(_palette, value))
				{
					_palette = value;
					OnPropertyChanged(nameof(Palette));
				}
			}
		}
		[NotNull]
		public List<ChartPalette> Palettes
		{
			get { return _palettes; }
			set
			{
				if (!Equals(_palettes, value))
				{
					_palettes = value;
					OnPropertyChanged(nameof(Palettes));
				}
			}
		}

		/// <summary>
		/// The score chart data of a result sheet: the indicators are the row-header cells of row
		/// 2 from column 1 on, the evaluation's result columns follow them, and the label of the
		/// last one tells the method. A weighted sum gives one series per indicator of each
		/// alternative's normalised value times the indicator's weight; TOPSIS gives the
		/// closeness and VIKOR the Q of each alternative as one series. Throws, with the message
		/// to show, when the sheet holds no evaluation results.
		/// </summary>
		public static List<List<BaseMultiData>> ReadScores(Worksheet worksheet, out string label, out bool isMultiSeries)
		{
			int i, header_end_col = -1, score_end_col = -1;
			bool is_topsis = false, is_vikor = false;
			int row_count = 0, weight_row = -1, data_start_row = -1;
			double result = 0;

			CellValueFormat put_value_format = new CellValueFormat(Consts.DecimalFormat);

			CellValueFormat format = new CellValueFormat("0.00");

			//行列数チェック
			try
			{
				//先頭列ヘッダチェック
				if (worksheet.Cells[2, 1].GetStyleName().Value != Consts.RowHeaderStyle)
				{
					throw new FormatException("指定の形式のファイルではありません");
				}

				// Scans right from column 2 while cells keep the row-header style. The first column with
				// another style ends the run, and header_end_col is the last header column. For example,
				// header columns 1–4 give header_end_col = 4.
				for (i = 2; i < Consts.MaxColumnNumber; i++)
				{
					if (worksheet.Cells[2, i].GetStyleName().Value != Consts.RowHeaderStyle) break;
				}

				//最終列まで終了
				if (i == Consts.MaxColumnNumber)
				{
					throw new FormatException("指定の形式のファイルではありません");
				}

				header_end_col = i - 1;

				// Score-header columns must follow the row-header run directly. score_end_col becomes the
				// last of them, and its label decides the layout.
				for (i = header_end_col + 1; i < Consts.MaxColumnNumber; i++)
				{
					if (worksheet.Cells[2, i].GetStyleName().Value != Consts.ScoreColumnHeaderStyle) break;
				}

				//最終列まで終了
				if (i == Consts.MaxColumnNumber)
				{
					throw new FormatException("指定の形式のファイルではありません");
				}

				score_end_col = i - 1;

				// The last result column is the rank of a weighted sum, of TOPSIS or the compromise of
				// VIKOR.
				string header = worksheet.Cells[2, score_end_col].GetValue().Value.GetValueAsString(format);
				if (header != "归一化指标" && header != "$TopsisEvaMethod_CalcColumnTitles_Title4" && header != "折中方案")
				{
					throw new FormatException("評点・評価点列が見つからなかったため処理を終了します");
				}

				// The column just left of the last result column picks the mode. The weighted sum's score
				// means the weighted multi-series chart, TOPSIS's closeness means one value per row from
				// that same column, and VIKOR's overall rank means one value per row from five columns
				// further left, its Q.
				header = worksheet.Cells[2, score_end_col - 1].GetValue().Value.GetValueAsString(format);
				if (header == "方案指标")
				{
					is_topsis = false;
					is_vikor = false;
				}
				else if (header == "$TopsisEvaMethod_CalcColumnTitles_Title3")
				{
					is_topsis = true;
					is_vikor = false;
				}
				else if (header == "综合排序")
				{
					is_topsis = false;
					is_vikor = true;
				}
				else
				{
					throw new FormatException("指定の形式のファイルではありません");
				}
			}
			catch (FormatException)
			{
				throw;
			}
			catch (Exception)
			{
				throw new FormatException("指定の形式のファイルではありません");
			}

			List<string> row_name_list = new List<string>();
			List<double> row_value_list = new List<double>();

			//各見出し行項目取得・重み付け行取得
			for (i = 3; i < Consts.MaxRowNumber; i++)
			{
				if (worksheet.Cells[i, 0].GetStyleName().Value != Consts.WeightRowHeaderStyle)
				{
					row_name_list.Add(worksheet.Cells[i, 0].GetValue().Value.GetValueAsString(format));
					continue;
				}

				string weight_label = worksheet.Cells[i, 0].GetValue().Value.GetValueAsString(format);
				if (weight_label == Language.ComprehensiveScore || weight_label == Language.ComprehensiveWeight)
				{
					weight_row = i;
					break;
				}
			}

			// No matching weight row within MaxRowNumber means the layout is rejected.
			if (i == Consts.MaxRowNumber || weight_row == -1)
			{
				throw new FormatException("指定の形式のファイルではありません");
			}

			row_count = row_name_list.Count;

			if (is_topsis || is_vikor)
			{
				// TOPSIS's closeness stands just left of its rank, VIKOR's Q five columns left of
				// its compromise.
				int value_col = is_topsis ? score_end_col - 1 : score_end_col - 5;
				for (i = 0; i < row_count; i++)
				{
					try
					{
						// Blank or non-numeric cells make double.Parse throw, and the value is charted as 0.
						result = double.Parse(worksheet.Cells[3 + i, value_col].GetValue().Value.GetResultValueAsString(put_value_format));
					}
					catch (Exception)
					{
						result = 0;
					}
					row_value_list.Add(result);
				}

				List<List<BaseMultiData>> data_list = new List<List<BaseMultiData>>();
				List<BaseMultiData> temp_list = new List<BaseMultiData>();
				string value_label = worksheet.Cells[2, value_col].GetValue().Value.GetValueAsString(format);

				for (i = 0; i < row_count; i++)
				{
					temp_list.Add(new BaseMultiData(row_name_list[i], value_label, row_value_list[i]));
				}

				data_list.Add(temp_list);

				label = value_label;
				isMultiSeries = false;
				return data_list;
			}

			// The title of the normalised table sits either two or three rows below the weight row.
			// Item data starts three rows after it, so at weight_row + 5 or weight_row + 6. For example,
			// a weight row of 10 with the title at 12 gives data starting at 15.
			string class_label1 = worksheet.Cells[weight_row + 2, 0].GetValue().Value.GetValueAsString(format);
			string class_label2 = worksheet.Cells[weight_row + 3, 0].GetValue().Value.GetValueAsString(format);

			if (class_label1 == Language.Rank)
			{
				data_start_row = weight_row + 5;
			}
			else if (class_label2 == Language.Rank)
			{
				data_start_row = weight_row + 6;
			}
			else
			{
				throw new FormatException("クラス帯のプルダウン選択(「組未満」の列)が無いため、画面を終了します。");
			}

			//出力項目が一致しているかを調査
			for (i = 0; i < row_count; i++)
			{
				if (worksheet.Cells[data_start_row + i, 0].GetStyleName().Value != Consts.ColumnHeaderStdStyle)
				{
					throw new FormatException("クラス帯のプルダウン選択(「組未満」の列)が無いため、画面を終了します。");
				}

				string comp_data = worksheet.Cells[3 + i, 0].GetValue().Value.GetValueAsString(format);
				if (worksheet.Cells[data_start_row + i, 0].GetValue().Value.GetValueAsString(format) != comp_data)
				{
					throw new FormatException("不正なデータが含まれているために画面が開けません");
				}
			}

			List<List<BaseMultiData>> wklist = new List<List<BaseMultiData>>();

			// Builds one series per header column 1..header_end_col, using the header text as the series
			// name and one point per item row.
			for (i = 0; i < header_end_col; i++)
			{
				List<BaseMultiData> wkdata = new List<BaseMultiData>();
				string series_name = worksheet.Cells[2, 1 + i].GetValue().Value.GetValueAsString(format);

				for (int j = 0; j < row_count; j++)
				{
					string row_name = worksheet.Cells[data_start_row + j, 0].GetValue().Value.GetValueAsString(format);
					double score;
					double weight;

					try
					{
						score = double.Parse(worksheet.Cells[data_start_row + j, 1 + i].GetValue().Value.GetResultValueAsString(put_value_format));
					}
					catch (Exception)
					{
						score = 0;
					}

					try
					{
						weight = double.Parse(worksheet.Cells[weight_row, 1 + i].GetValue().Value.GetResultValueAsString(put_value_format));
					}
					catch (Exception)
					{
						weight = 0;
					}

					// For example, a score of 80.0 with a weight of 1.5 gives 120.0.
					wkdata.Add(new BaseMultiData(row_name, series_name, score * weight));
				}

				wklist.Add(wkdata);
			}

			label = worksheet.Cells[2, score_end_col - 1].GetValue().Value.GetValueAsString(format);
			isMultiSeries = true;
			return wklist;
		}

		public WindowScoreChartViewModel()
		{
			// Set directly before MakeColors, so the later Palette assignment there finds the same
			// reference and raises no event.
			_palette = ChartPalettes.Material;
			_chartProperties = new ChartProp();

			MakeColors();
		}
		/// <summary>
		/// Builds the fixed palette list in display order; Material comes first and is the default
		/// selection.
		/// </summary>
		void MakeColors()
		{
			var palettes = new List<ChartPalette>();
			palettes.Add(ChartPalettes.Material);
			palettes.Add(ChartPalettes.Office2016);
			palettes.Add(ChartPalettes.Green);
			palettes.Add(ChartPalettes.VisualStudio2013);
			palettes.Add(ChartPalettes.Office2013);
			palettes.Add(ChartPalettes.Windows8);
			palettes.Add(ChartPalettes.Arctic);
			palettes.Add(ChartPalettes.Autumn);
			palettes.Add(ChartPalettes.Cold);
			palettes.Add(ChartPalettes.Flower);
			palettes.Add(ChartPalettes.Forest);
			palettes.Add(ChartPalettes.Grayscale);
			palettes.Add(ChartPalettes.Ground);
			palettes.Add(ChartPalettes.Lilac);
			palettes.Add(ChartPalettes.Natural);
			palettes.Add(ChartPalettes.Pastel);
			palettes.Add(ChartPalettes.Rainbow);
			palettes.Add(ChartPalettes.Spring);
			palettes.Add(ChartPalettes.Summer);
			palettes.Add(ChartPalettes.Warm);
			Palettes = palettes;
			Palette = ChartPalettes.Material;
		}

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged(string propertyName)
		{
			// Copying the handler first keeps a subscriber removed on another thread from causing
			// a null call.
			var pc = PropertyChanged;
			if (pc != null)
				pc(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
