using raldevan.Annotations;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Telerik.Windows.Controls.ChartView;
using MDChart;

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
			var i = new List<ChartPalette>();
			i.Add(ChartPalettes.Material);
			i.Add(ChartPalettes.Office2016);
			i.Add(ChartPalettes.Green);
			i.Add(ChartPalettes.VisualStudio2013);
			i.Add(ChartPalettes.Office2013);
			i.Add(ChartPalettes.Windows8);
			i.Add(ChartPalettes.Arctic);
			i.Add(ChartPalettes.Autumn);
			i.Add(ChartPalettes.Cold);
			i.Add(ChartPalettes.Flower);
			i.Add(ChartPalettes.Forest);
			i.Add(ChartPalettes.Grayscale);
			i.Add(ChartPalettes.Ground);
			i.Add(ChartPalettes.Lilac);
			i.Add(ChartPalettes.Natural);
			i.Add(ChartPalettes.Pastel);
			i.Add(ChartPalettes.Rainbow);
			i.Add(ChartPalettes.Spring);
			i.Add(ChartPalettes.Summer);
			i.Add(ChartPalettes.Warm);
			Palettes = i;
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
