using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Model;
using System.ComponentModel;
using Telerik.Windows.Controls.ChartView;
using raldevan.Annotations;

using MDChart;

namespace raldevan.Charts
{
	///  <seealso cref="System.ComponentModel.INotifyPropertyChanged" />
	public class WindowWeightChartViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the list reference as given; the chart is notified only when Data is reassigned,
        /// not when items in the list are added or removed.
        /// </summary>
        private List<BaseData> _dataChart;

        private ChartProp _chartProperties = new ChartProp();

        /// <summary>
        /// The palette list must be filled here so a bound palette selector has items and a
        /// selection as soon as the window binds.
        /// </summary>
        public WindowWeightChartViewModel()
        {
            SetFillType();
        }

		public List<BaseData> Data
        {
            get => _dataChart;
            set
            {
                _dataChart = value;
                OnPropertyChanged(nameof(Data));
            }
        }

		public ChartProp ChartProperties
        {
            get => _chartProperties;
            set
            {
                _chartProperties = value;
                OnPropertyChanged(nameof(ChartProperties));
            }
        }

        /// <summary>
        /// Starts as Material, the same value SetFillType selects, so the default is consistent
        /// before and after construction.
        /// </summary>
        private ChartPalette _palette = ChartPalettes.Material;

		public ChartPalette Palette
        {
            get => _palette;
            set
            {
                // Raising only on a real change stops a two-way binding from echoing the same
                // palette back and forth.
                if (_palette != value)
                {
                    _palette = value;
                    OnPropertyChanged(nameof(Palette));
                }
            }
        }

        private List<ChartPalette> _palettes;

		public List<ChartPalette> Palettes
        {
            get => _palettes;
            set
            {
                if (_palettes != value)
                {
                    _palettes = value;
                    OnPropertyChanged(nameof(Palettes));
                }
            }
        }

        /// <summary>
        /// The weights of a result sheet, one per indicator, as the weight chart shows them: the
        /// indicators are the row-header cells of row 2 from column 1 on, and the weights the row
        /// whose label in column 0 names the final or the combined weight. Null when the sheet
        /// holds no such rows.
        /// </summary>
        public static List<BaseData> ReadWeights(Worksheet worksheet)
        {
            List<string> categories;
            List<double> values;
            CellValueFormat format, format1;

            categories = new List<string>();
            values = new List<double>();
            format1 = new CellValueFormat("0.0#");
            format = new CellValueFormat("#,##0");

            try
            {
                // The results sheet must have indicator header cells in row 2 starting at column 1,
                // marked by Consts.RowHeaderStyle.
                if (!worksheet.Cells[2, 1].GetStyleName().Value.Trim().Equals(Consts.RowHeaderStyle))
                {
                    return null;
                }

                int maxIndex = 1;//一行的最大值
                int i;
                for (i = 2; i < Consts.MaxColumnNumber; i++)
                {
                    if (!worksheet.Cells[2, i].GetStyleName().Value.Trim().Equals(Consts.RowHeaderStyle))
                    {
                        // maxIndex is the number of header cells from column 1. With headers in
                        // columns 1 to 4, column 5 fails the check and maxIndex is 4.
                        maxIndex = i - 1;
                        break;
                    }
                }

                // If no column up to Consts.MaxColumnNumber ends the header run, the sheet is
                // rejected rather than charting that many indicators.
                if (i == Consts.MaxColumnNumber)
                {
                    return null;
                }

                //列头名称
                for (i = 0; i < maxIndex; i++)
                {
                    categories.Add(worksheet.Cells[2, 1 + i].GetValue().Value.GetValueAsString(format));
                }

                int weightRow = -1;

                // The search starts in column 0 below the headers and takes the first weight row
                // labelled as the final or the combined weight.
                for (i = 3; i < Consts.MaxRowNumber; i++)
                {
                    if (worksheet.Cells[i, 0].GetStyleName().Value.Trim().Equals(Consts.WeightRowHeaderStyle))
                    {
                        string label = worksheet.Cells[i, 0].GetValue().Value.GetValueAsString(format);
                        if (label.Trim().Equals(Language.ComprehensiveScore) || label.Trim().Equals(Language.ComprehensiveWeight))
                        {
                            weightRow = i;
                            break;
                        }
                    }
                }

                // The loop breaks on a match, so reaching MaxRowNumber means no row was found.
                if ((i == Consts.MaxRowNumber) || weightRow == -1)
                {
                    return null;
                }

                for (i = 0; i < maxIndex; i++)
                {
                    double val;
                    try
                    {
                        val = double.Parse(worksheet.Cells[weightRow, 1 + i].GetValue().Value.GetResultValueAsString(format1));
                    }
                    catch (Exception e)
                    {
                        // An unreadable or non-numeric value is charted as 0 so that values stay
                        // aligned with categories.
                        val = 0.0;
                    }

                    values.Add(val);
                }
            }
            catch (Exception e)
            {
                return null;
            }

            List<BaseData> datas = new List<BaseData>();

            // categories and values always have the same length here, since both loops run
            // maxIndex times.
            for (int j = 0; j < categories.Count; j++)
            {
                datas.Add(new BaseData(categories[j], values[j]));
            }

            return datas;
        }

		/// <summary>
		/// Order here is the order shown in the palette list; Material is first because it is the
		/// default.
		/// </summary>
		private void SetFillType()
        {
            List<ChartPalette> palletes =
                new List<ChartPalette>();
            palletes.Add(ChartPalettes.Material);

            palletes.Add(ChartPalettes.Office2016);

            palletes.Add(ChartPalettes.Green);

            palletes.Add(ChartPalettes.VisualStudio2013);

            palletes.Add(ChartPalettes.Office2013);

            palletes.Add(ChartPalettes.Windows8);

            palletes.Add(ChartPalettes.Arctic);

            palletes.Add(ChartPalettes.Autumn);
            palletes.Add(ChartPalettes.Cold);

            palletes.Add(ChartPalettes.Flower);

            palletes.Add(ChartPalettes.Forest);

            palletes.Add(ChartPalettes.Grayscale);

            palletes.Add(ChartPalettes.Ground);

            palletes.Add(ChartPalettes.Lilac);

            palletes.Add(ChartPalettes.Natural);
            palletes.Add(ChartPalettes.Pastel);

            palletes.Add(ChartPalettes.Rainbow);

            palletes.Add(ChartPalettes.Spring);
            palletes.Add(ChartPalettes.Summer);
            palletes.Add(ChartPalettes.Warm);

            // Palettes is set before Palette so the selected value is already in the list when
            // bindings see it.
            Palettes = palletes;
            Palette = ChartPalettes.Material;
        }

		#region INotifyPropertyChanged 接口

		public event PropertyChangedEventHandler PropertyChanged;

		///  <summary>
		/// 触发 <see cref="PropertyChanged"/> 事件
		///  </summary>
		/// <param name="propertyName">属性名</param>
		[NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the handler first means a subscriber leaving on another thread between the
            // null check and the call cannot cause a null reference.
            var eventHandler = PropertyChanged;
            eventHandler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
		#endregion
	}
}
