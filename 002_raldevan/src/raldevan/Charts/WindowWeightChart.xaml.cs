/*
 * Shows one list of data as two bar charts, MdChartControlBarVertical and
 * MdChartControlBarHorizonal, and keeps them in step. Each option handler (palette, labels, grid,
 * sorting) applies the same setting to both charts. TabBelt decides which chart is exported.
 * Export goes either to a PNG file chosen by the user, or through a temporary PNG into the
 * worksheet as a floating image. The worksheet, row and column captured by the constructor are
 * used only by that insert.
 */
using Common.Interface;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls.ChartView;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;
using Win32 = Microsoft.Win32;
using Color = System.Windows.Media.Color;
using ColorConverter = System.Windows.Media.ColorConverter;
using MDChart;
using System.Resources;
using System.IO;

namespace raldevan.Charts
{
    /// <summary>
    /// Interaction logic for WindowWeightChart.xaml
    /// </summary>
    public partial class WindowWeightChart : System.Windows.Window
    {
        /// <summary>
        /// Not created here: it is read from the DataContext that the XAML sets, then filled by the
        /// constructor.
        /// </summary>
        private WindowWeightChartViewModel ViewModel;

        /// <summary>
        /// Target sheet and cell for BnInsertToSheet_Click; the picture's top-left corner is
        /// anchored at (row, col).
        /// </summary>
        private Worksheet worksheet = null;
        private int row;
        private int col;

        /// <summary>
        /// The data list is required, while palette and chartProp fall back to defaults. The
        /// palette argument reaches only the view model; each chart control takes whatever
        /// ComboBoxPalette has selected at this point.
        /// </summary>
        public WindowWeightChart(Worksheet worksheet, int row, int col, List<BaseData> data = null, ChartPalette palette = null, ChartProp chartProp = null)
        {
            InitializeComponent();

            MdChartControlBarVertical.AxisTitleHorizontal = null;
            MdChartControlBarHorizonal.AxisTitleHorizontal = null;
            this.worksheet = worksheet;
            this.row = row;
            this.col = col;

            // Thrown after the sheet and cell are stored but before either chart receives data.
            if (data == null)
            {
                throw new Exception(Properties.Resources.Translations.Chart_DataNull());
            }
            if (palette == null)
            {
                palette = ChartPalettes.Material;
            }
            if (chartProp == null)
            {
                chartProp = new ChartProp();
            }

            MdChartControlBarVertical.Data = data;
            MdChartControlBarVertical.Palette = (ChartPalette)ComboBoxPalette.SelectedItem;

            MdChartControlBarHorizonal.Data = data;
            MdChartControlBarHorizonal.Palette = (ChartPalette)ComboBoxPalette.SelectedItem;

            // The cast throws if the DataContext is not a WindowWeightChartViewModel, after both
            // charts already hold the data.
            this.ViewModel = (WindowWeightChartViewModel)this.DataContext;
            this.ViewModel.Palette = palette;
            this.ViewModel.ChartProperties = chartProp;
            this.ViewModel.Data = data;
        }

        /// <summary>
        /// Guards against the chart fields being unset, for example if the selection changes while
        /// the window is still being built.
        /// </summary>
        private void ComboBoxPalette_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (MdChartControlBarVertical == null || MdChartControlBarHorizonal == null) return;
            MdChartControlBarVertical.Palette = (ChartPalette)(((ComboBox)sender).SelectedItem);
            MdChartControlBarHorizonal.Palette = (ChartPalette)(((ComboBox)sender).SelectedItem);
        }

        /// <summary>
        /// IsChecked is a nullable bool, so comparing with true treats null (indeterminate) as
        /// unchecked.
        /// </summary>
        private void CbShowLabel_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (true == CbShowLabel.IsChecked)
            {
                MdChartControlBarVertical.ShowLabel = true;
                MdChartControlBarHorizonal.ShowLabel = true;
            }
            else
            {
                MdChartControlBarVertical.ShowLabel = false;
                MdChartControlBarHorizonal.ShowLabel = false;
            }
        }

        /// <summary>
        /// Each chart's ChartProperties is read, changed and assigned back. When the grid is on,
        /// the vertical chart shows Y major lines and the horizontal chart shows X lines; when it
        /// is off, both use None.
        /// </summary>
        private void CbShowGrid_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (true == CbShowGrid.IsChecked)
            {
                ChartProp propGraph;
                propGraph = MdChartControlBarVertical.ChartProperties;
                propGraph.MajorLinesVisibility = Telerik.Windows.Controls.ChartView.GridLineVisibility.Y;
                MdChartControlBarVertical.ChartProperties = propGraph;
                propGraph = MdChartControlBarHorizonal.ChartProperties;
                propGraph.MajorLinesVisibility = Telerik.Windows.Controls.ChartView.GridLineVisibility.X;
                MdChartControlBarHorizonal.ChartProperties = propGraph;
            }
            else
            {
                ChartProp propGraph;
                propGraph = MdChartControlBarVertical.ChartProperties;
                propGraph.MajorLinesVisibility = Telerik.Windows.Controls.ChartView.GridLineVisibility.None;
                MdChartControlBarVertical.ChartProperties = propGraph;
                propGraph = MdChartControlBarHorizonal.ChartProperties;
                propGraph.MajorLinesVisibility = Telerik.Windows.Controls.ChartView.GridLineVisibility.None;
                MdChartControlBarHorizonal.ChartProperties = propGraph;
            }
        }

        /// <summary>
        /// The nullable IsChecked value is passed straight to Sort, so both charts re-sort in the
        /// new direction.
        /// </summary>
        private void CbSortDescend_Checked(object sender, RoutedEventArgs e)
        {
            MdChartControlBarVertical.Sort(CbSortDescend.IsChecked);
            MdChartControlBarHorizonal.Sort(CbSortDescend.IsChecked);
        }

        /// <summary>
        /// The descending option can only be used while sorting is on; turning sorting off disables
        /// it and calls NoSort on both charts.
        /// </summary>
        private void CbSort_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (true == CbSort.IsChecked)
            {
                CbSortDescend.IsEnabled = true;
                MdChartControlBarVertical.Sort(CbSortDescend.IsChecked);
                MdChartControlBarHorizonal.Sort(CbSortDescend.IsChecked);
            }
            else
            {
                CbSortDescend.IsEnabled = false;
                MdChartControlBarVertical.NoSort();
                MdChartControlBarHorizonal.NoSort();
            }
        }

        /// <summary>
        /// If the dialog is cancelled, the method returns without exporting. An export failure is
        /// reported with the exception text and leaves no further action.
        /// </summary>
        private void BnSaveToFile_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string fileName;
            Win32.SaveFileDialog dlgSave = new Win32.SaveFileDialog();
            dlgSave.Filter = Properties.Resources.Translations.BarchartGemma_FilenameFilter();
            dlgSave.DefaultExt = Properties.Resources.Translations.BarchartGemma_FilenameDefaultExt();
            dlgSave.Title = Properties.Resources.Translations.BarchartGemma_WindowTitle();
            if (dlgSave.ShowDialog() == true)
            {
                fileName = dlgSave.FileName;
            }
            else
            {
                return;
            }

            try
            {
                // When TabBelt is selected, the horizontal chart is written; otherwise the
                // vertical one.
                if (this.TabBelt.IsSelected)
                    MdChartControlBarHorizonal.ExportToPng(fileName);
                else
                    MdChartControlBarVertical.ExportToPng(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.Translations.BarchartGemma_ErrorExportToFile() + Environment.NewLine + ex.Message,
                    Properties.Resources.Translations.Message_alert_Titile_Oops(),
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }

            
        }


        /// <summary>
        /// GetTempFileName creates an empty file with a unique name; ExportToPng then writes the
        /// PNG to that path.
        /// </summary>
        private void BnInsertToSheet_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string fileName = System.IO.Path.GetTempFileName();
            try
            {
                if (this.TabBelt.IsSelected)
                    MdChartControlBarHorizonal.ExportToPng(fileName);
                else
                    MdChartControlBarVertical.ExportToPng(fileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Properties.Resources.Translations.BarchartGemma_ErrorExportToFile() + Environment.NewLine + ex.Message,
                    Properties.Resources.Translations.Message_alert_Titile_Oops(),
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
                // No picture is added to the sheet when the PNG could not be written; the temp
                // file is removed.
                try { System.IO.File.Delete(fileName); } catch (Exception) { }
                return;
            }
            // Anchored at the stored cell with zero offsets.
            FloatingImage image = new FloatingImage(worksheet, new CellIndex(row, col), 0, 0);
            try
            {
                // The using block closes the stream before the temp file is deleted at the end of
                // the method.
                using (System.IO.Stream stream = System.IO.File.Open(fileName, System.IO.FileMode.Open))
                {
                    image.ImageSource = new Telerik.Windows.Documents.Media.ImageSource(stream, "png");
                }

                // Large images are shrunk by one factor for both sides, so the aspect ratio is
                // kept. For example, width 1600 becomes 800, width 1200 becomes about 706, width
                // 800 becomes about 533, and widths of 600 or less are left unchanged.
                if (image.Width > 1500)
                {
                    image.Width /= 2.0;
                    image.Height /= 2.0;
                }
                else if(image.Width > 1000)
                {
                    image.Width /= 1.7;
                    image.Height /= 1.7;
                }
                else if (image.Width > 600)
                {
                    image.Width /= 1.5;
                    image.Height /= 1.5;
                }
                // Added only when loading and scaling succeed; any failure skips this and shows
                // the insert error instead.
                this.worksheet.Shapes.Add(image);
            }
            catch (Exception ex)
            {
                // Unlike the export error, this message joins the resource text and the exception
                // text with no line break.
                MessageBox.Show(Properties.Resources.Translations.BarchartGemma_ErrorInsertToSheet() + ex.Message,
                    Properties.Resources.Translations.Message_alert_Titile_Oops(),
                    MessageBoxButton.OK,
                    MessageBoxImage.Hand);
            }

            // Reached after both success and insert failure; errors from the delete are ignored.
            try { System.IO.File.Delete(fileName); } catch (Exception) { }
        }
    }
}
