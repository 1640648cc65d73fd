/*
 * Shows grouped score data as four charts and lets the user restyle, sort, save or insert the
 * chart on the selected tab. The four charts are single-series vertical and horizontal bars built
 * from per-item sums across groups, plus multi-group bar and belt charts drawn from the raw data.
 * The constructor sums the groups, gives every chart control its data and palette, then passes
 * palette, chart properties and raw data to the view model held in DataContext. Each event handler
 * applies one setting to the relevant chart controls. Saving and inserting export whichever
 * chart's tab is selected; inserting goes through a temporary PNG that is deleted afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MDChart;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;
using Telerik.Windows.Controls.TabControl;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;
using Telerik.Windows.Documents.Media;
 
namespace raldevan.Charts {
    /// <summary>
    /// WindowScoreChart.xaml 的交互逻辑
    /// </summary>
    public partial class WindowScoreChart : Window {
        /// <summary>
        /// View model read from DataContext in the constructor; it receives the palette, chart
        /// properties and raw grouped data.
        /// </summary>
        WindowScoreChartViewModel viewModel;
        /// <summary>
        /// Target worksheet and top-left cell (row, col) where BnInsertToSheet_Click anchors the
        /// exported image.
        /// </summary>
        Worksheet sheet;
        int row;
        int col;
        /// <summary>是否显示多分组图。默认为 true。</summary>
        public bool ShowMultiChart {
            get { return _ShowMultiChart; }
            // Hidden rather than Collapsed, so the two multi-group tabs keep their layout space
            // while invisible.
            set {
                _ShowMultiChart = value;
                if(value) {
                    TabBarMulti.Visibility = Visibility.Visible;
                    TabBeltMulti.Visibility = Visibility.Visible;
                } else {
                    TabBarMulti.Visibility = Visibility.Hidden;
                    TabBeltMulti.Visibility = Visibility.Hidden;
                }
            }
        }
        /// <summary>
        /// Backing field; writing it directly, as the constructor does, leaves tab visibility
        /// untouched.
        /// </summary>
        private bool _ShowMultiChart = true;

        /// <summary>Constructor</summary>
        /// <param name="worksheet">工作表</param>
        /// <param name="row">最终放置图像时候左上角放置的位置。</param>
        /// <param name="col"></param>
        /// <param name="data">多组数据</param>
        /// <param name="verticalAxisLabel">指标名称，如 "评价得分"。若中类或小类得分图，则在标题部分会自动添加。</param>
        public WindowScoreChart(Worksheet worksheet, int row, int col, List<List<BaseMultiData>> data = null, string verticalAxisLabel = null, ChartPalette palette = null, ChartProp chartProp = null) {
            _ShowMultiChart = true;

            // Must run before any named chart control is touched, since it creates them.
            InitializeComponent();


            // Horizontal axis titles are cleared on all four charts and vertical titles on the
            // multi-group ones; the single-series vertical titles are set below only when
            // verticalAxisLabel is given.
            MdChartControlBarVertical.AxisTitleHorizontal = null;
            MdChartControlBarHorizonal.AxisTitleHorizontal = null;
            MdChartControlBelt.AxisTitleHorizontal = null;
            MdChartControlBar.AxisTitleHorizontal = null;
            MdChartControlBelt.AxisTitleVerical = null;
            MdChartControlBar.AxisTitleVerical = null;
            sheet = worksheet;
            this.row = row;
            this.col = col;

            // Empty or null data is rejected because the summing below indexes data[0].
            if(data == null || data.Count <= 0) throw new Exception("没有数据应该调用另外的构造函数。");

            // Item count comes from the first group; every other group needs at least that many
            // items or data[i][j] throws, and any extra items are ignored.
            int ItemCount = data[0].Count;
            int GroupCount = data.Count;
            var baseData = new List<BaseData>(ItemCount);
            // Sums item j over all groups, e.g. groups [A=2, B=3] and [A=4, B=1] give A=6, B=4;
            // item names are taken from the first group.
            for(int j = 0; j < ItemCount; j++) {
                double val = 0.0;
                for(int i = 0; i < GroupCount; i++) {
                    val += data[i][j].Val;
                }
                baseData.Add(new BaseData(data[0][j].RepresentativeName, val));
            }
            // These defaults only affect what is handed to the view model.
            if(palette == null) palette = ChartPalettes.Material;
            if(chartProp == null) chartProp = new ChartProp();

            if(verticalAxisLabel != null) {
                MdChartControlBarVertical.AxisTitleVerical = verticalAxisLabel;
                MdChartControlBarHorizonal.AxisTitleVerical = verticalAxisLabel;
            }
            MdChartControlBarVertical.Data = baseData;
            // The single-series and multi-group charts start with the palette currently selected
            // in ComboBoxPalette, not the palette argument.
            MdChartControlBarVertical.Palette = (ChartPalette)ComboBoxPalette.SelectedItem;
            MdChartControlBarHorizonal.Data = baseData;
            MdChartControlBarHorizonal.Palette = (ChartPalette)ComboBoxPalette.SelectedItem;

            MdChartControlBelt.Data = data;
            MdChartControlBelt.Palette = (ChartPalette)ComboBoxPalette.SelectedItem;
            MdChartControlBar.Data = data;
            MdChartControlBar.Palette = (ChartPalette)ComboBoxPalette.SelectedItem;

            // DataContext must already hold a WindowScoreChartViewModel or the cast throws; a null
            // DataContext fails on the next line.
            viewModel = (WindowScoreChartViewModel)this.DataContext;
            viewModel.Palette = palette;
            viewModel.ChartProperties = chartProp;
            viewModel.Data = data;
        }

        // 以下为 事件处理部分。

        private void ComboBoxPalette_SelectionChanged(object sender , SelectionChangedEventArgs e) {
            // Selection can change while the window is still being built, before the chart fields
            // exist, so nothing is done until all four are set.
            if(MdChartControlBelt == null || MdChartControlBar == null || MdChartControlBarVertical == null || MdChartControlBarHorizonal == null) return;
            MdChartControlBar.Palette = (ChartPalette)(((ComboBox)sender).SelectedItem);
            MdChartControlBelt.Palette = (ChartPalette)(((ComboBox)sender).SelectedItem);

            MdChartControlBarHorizonal.Palette = (ChartPalette)(((ComboBox)sender).SelectedItem);
            MdChartControlBarVertical.Palette = (ChartPalette)(((ComboBox)sender).SelectedItem);
        }

        /// <summary>
        /// Reads IsChecked instead of assuming it is checked, so the same handler also works for
        /// unchecking.
        /// </summary>
        private void CbShowLabel_Checked(object sender , RoutedEventArgs e) {
            if(CbShowLabel.IsChecked == true) {
                MdChartControlBar.ShowLabel = true;
                MdChartControlBelt.ShowLabel = true;

                MdChartControlBarHorizonal.ShowLabel = true;
                MdChartControlBarVertical.ShowLabel = true;
            } else {
                MdChartControlBar.ShowLabel = false;
                MdChartControlBelt.ShowLabel = false;

                MdChartControlBarHorizonal.ShowLabel = false;
                MdChartControlBarVertical.ShowLabel = false;
            }
        }

        /// <summary>
        /// Each ChartProperties value is read, changed and assigned back so the control's setter
        /// runs; belt and horizontal bar charts use X grid lines, the two vertical bar charts use
        /// Y.
        /// </summary>
        private void CbShowGrid_Checked(object sender , RoutedEventArgs e) {
            ChartProp p;
            if(CbShowGrid.IsChecked == true) {
                p = MdChartControlBelt.ChartProperties;
                p.MajorLinesVisibility = GridLineVisibility.X;
                MdChartControlBelt.ChartProperties = p;
                p = MdChartControlBar.ChartProperties;
                p.MajorLinesVisibility = GridLineVisibility.Y;
                MdChartControlBar.ChartProperties = p;
                p = MdChartControlBarVertical.ChartProperties;
                p.MajorLinesVisibility = GridLineVisibility.Y;
                MdChartControlBarVertical.ChartProperties = p;
                p = MdChartControlBarHorizonal.ChartProperties;
                p.MajorLinesVisibility = GridLineVisibility.X;
                MdChartControlBarHorizonal.ChartProperties = p;
            } else {
                p = MdChartControlBelt.ChartProperties;
                p.MajorLinesVisibility = GridLineVisibility.None;
                MdChartControlBelt.ChartProperties = p;
                p = MdChartControlBar.ChartProperties;
                p.MajorLinesVisibility = GridLineVisibility.None;
                MdChartControlBar.ChartProperties = p;
                p = MdChartControlBarVertical.ChartProperties;
                p.MajorLinesVisibility = GridLineVisibility.None;
                MdChartControlBarVertical.ChartProperties = p;
                p = MdChartControlBarHorizonal.ChartProperties;
                p.MajorLinesVisibility = GridLineVisibility.None;
                MdChartControlBarHorizonal.ChartProperties = p;
            }
        }

        /// <summary>
        /// Only the two single-series charts are sorted; the nullable IsChecked is passed through
        /// to choose the direction.
        /// </summary>
        private void CbSortDescend_Checked(object sender , RoutedEventArgs e) {
            MdChartControlBarVertical.Sort(CbSortDescend.IsChecked);
            MdChartControlBarHorizonal.Sort(CbSortDescend.IsChecked);
        }

        private void CbSort_Checked(object sender , RoutedEventArgs e) {
            // The descending option is enabled only while sorting is on; turning sorting off
            // restores the original order through NoSort.
            if(CbSort.IsChecked == true) {
                CbSortDescend.IsEnabled = true;
                MdChartControlBarVertical.Sort(CbSortDescend.IsChecked);
                MdChartControlBarHorizonal.Sort(CbSortDescend.IsChecked);
            } else {
                CbSortDescend.IsEnabled = false;
                MdChartControlBarVertical.NoSort();
                MdChartControlBarHorizonal.NoSort();
            }
        }

        private void BnSaveToFile_Click(object sender , RoutedEventArgs e) {
            Microsoft.Win32.SaveFileDialog saveFile = new Microsoft.Win32.SaveFileDialog {
                DefaultExt = ".png",
                Title = "将图像保存到...",
                Filter = "PNG 可移植网络图形文件 (*.png)|*.png",
            };
            // A cancelled or closed dialog saves nothing.
            if(saveFile.ShowDialog() != true) return;

            String selectedFile = saveFile.FileName;
            try {
                // The final else covers the single-series vertical bar tab and any state where
                // none of the other three tabs is selected.
                if(TabBeltMulti.IsSelected) MdChartControlBelt.ExportToPng(selectedFile);
                else if(TabBarMulti.IsSelected) MdChartControlBar.ExportToPng(selectedFile);
                else if(TabBelt.IsSelected) MdChartControlBarHorizonal.ExportToPng(selectedFile);
                else MdChartControlBarVertical.ExportToPng(selectedFile);
            } catch(Exception ex) {
                // Export errors are reported to the user and not rethrown.
                MessageBox.Show("保存图像到文件时出现错误。\r\n" + ex.Message , "错误" , MessageBoxButton.OK , MessageBoxImage.Error);
            }
        }
        private void BnInsertToSheet_Click(object sender , RoutedEventArgs e) {
            // GetTempFileName creates an empty file, which the export below then writes over.
            String tmp = System.IO.Path.GetTempFileName();
            try {
                if(TabBeltMulti.IsSelected) MdChartControlBelt.ExportToPng(tmp);
                else if(TabBarMulti.IsSelected) MdChartControlBar.ExportToPng(tmp);
                else if(TabBelt.IsSelected) MdChartControlBarHorizonal.ExportToPng(tmp);
                else MdChartControlBarVertical.ExportToPng(tmp);
            } catch(Exception ex) {
                // On a failed export nothing is inserted, and any error while deleting the
                // temporary file is ignored.
                MessageBox.Show("保存图像到文件时出现错误。\r\n" + ex.Message , "错误" , MessageBoxButton.OK , MessageBoxImage.Error);
                // Nothing is inserted into the sheet if the export fails; the temp file goes.
                try { System.IO.File.Delete(tmp); } catch(Exception) { }
                return;
            }
            // Anchored to the stored cell with zero offsets.
            FloatingImage image = new FloatingImage(sheet , new CellIndex(row , col) , 0 , 0);
            try {
                // The stream is closed before the temporary file is deleted at the end.
                using(System.IO.Stream inputFileStream = System.IO.File.Open(tmp , System.IO.FileMode.Open)) {
                    image.ImageSource = new ImageSource(inputFileStream , ".png");
                }
                // Large images are scaled down by one factor on both sides, keeping the aspect
                // ratio: width 1600 becomes 800, 1200 becomes about 706, 800 becomes about 533,
                // and 600 or less stays unchanged.
                if(image.Width > 1500) {
                    image.Width = image.Width / 2.0;
                    image.Height = image.Height / 2.0;
                } else if(image.Width > 1000) {
                    image.Width = image.Width / 1.7;
                    image.Height = image.Height / 1.7;
                } else if(image.Width > 600) {
                    image.Width = image.Width / 1.5;
                    image.Height = image.Height / 1.5;
                }
                sheet.Shapes.Add(image);
            } catch(Exception ex) {
                // Insertion errors are shown, but the temporary file is still deleted below.
                MessageBox.Show("将图像插入到表格中时出现错误。\r\n" + ex.Message , "错误" , MessageBoxButton.OK , MessageBoxImage.Error);
            }
            // Runs after insertion succeeds or fails; a deletion error is swallowed.
            try {
                System.IO.File.Delete(tmp);
            } catch(Exception) {
            }
        }

        /// <summary>切换选项卡时需要做些调整。</summary>
        private void RadTabControl_SelectionChanged(object sender , RadSelectionChangedEventArgs e) {
            // Sorting applies only to the single-series tabs and the stack/cluster choice only to
            // the multi-group tabs; the multi-group charts are redrawn each time their tab is
            // shown.
            if(TabBar.IsSelected) {
                PanelSort.IsEnabled = true;
                PanelMultiShowType.IsEnabled = false;
            } else if(TabBarMulti.IsSelected) {
                PanelSort.IsEnabled = false;
                PanelMultiShowType.IsEnabled = true;
                MdChartControlBar.RedrawChart();
            } else if(TabBelt.IsSelected) {
                PanelSort.IsEnabled = true;
                PanelMultiShowType.IsEnabled = false;
            } else if(TabBeltMulti.IsSelected) {
                PanelSort.IsEnabled = false;
                PanelMultiShowType.IsEnabled = true;
                MdChartControlBelt.RedrawChart();
            }
        }

        private void RbMultiShowType_Click(object sender , RoutedEventArgs e) {
            // The stack or cluster mode is applied to both multi-group charts at once so they stay
            // consistent.
            if(RbStack.IsChecked == true) {
                MdChartControlBar.BarCombineMode = Telerik.Charting.ChartSeriesCombineMode.Stack;
                MdChartControlBelt.BarCombineMode = Telerik.Charting.ChartSeriesCombineMode.Stack;
            } else {
                MdChartControlBar.BarCombineMode = Telerik.Charting.ChartSeriesCombineMode.Cluster;
                MdChartControlBelt.BarCombineMode = Telerik.Charting.ChartSeriesCombineMode.Cluster;
            }
        }
    }
}
