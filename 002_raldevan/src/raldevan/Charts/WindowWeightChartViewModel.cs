using System.Collections.Generic;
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
