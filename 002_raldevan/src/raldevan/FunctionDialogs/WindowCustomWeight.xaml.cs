/*
 * Shows a dialog where the user edits a list of named weights in a grid, keeps a running total
 * shown as a percentage, and can import or export the list as a CSV file. The constructor builds a
 * view model from the given names and weights and binds the grid to its rows, and the grid's load
 * and edit events then work on those rows. The public Weights and WeightsName arrays are sized in
 * the constructor but filled from the grid only when OK passes its checks, after which the dialog
 * closes with a true result. Import, export and OK all read the grid's rows by index, in grid
 * order.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using raldevan.ViewModel;
using raldevan.Common;
using Microsoft.Win32;
using System.IO;

namespace raldevan.FunctionDialogs
{
    /// <summary>
    /// Interaction logic for WindowCustomWeight.xaml
    /// </summary>
    public partial class WindowCustomWeight : Window
    {
        /// <summary>
        /// Holds the weights handed back to the caller; sized in the constructor and filled, row by
        /// row in grid order, only by the OK handler.
        /// </summary>
        private double[] _customWeights;
        /// <summary>
        /// Custom weights.
        /// </summary>
        public double[] Weights
        {
            get { return _customWeights; }
            set { _customWeights = value; }
        }

        /// <summary>
        /// Names paired by index with the weights; its length also fixes how many lines an imported
        /// file must have.
        /// </summary>
        private string[] _customWeightsName;
        /// <summary>
        /// Custom weights name.
        /// </summary>
        public string[] WeightsName
        {
            get { return _customWeightsName; }
            set { _customWeightsName = value; }
        }

        public WindowCustomWeight(double[] weights, string[] names)
        {
            this.InitializeComponent();

            // The weights and names must be the same length; on a mismatch an error is shown and
            // the constructor returns before the grid is bound or the result arrays are created.
            if (weights.Length != names.Length)
            {
                MessageBox.Show("Weights not match weight names.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The result arrays start with default values rather than copies of the inputs, so
            // Weights and WeightsName hold zeros and nulls until OK succeeds.
            this._customWeights = new double[weights.Length];

            this._customWeightsName = new string[names.Length];

            CustomWeightsViewModel view = new CustomWeightsViewModel(names, weights);
            this.RadGridViewMain.DataContext = view;
            this.RadGridViewMain.ItemsSource = view.CustomWeights;
            // Example: weights 0.25 and 0.5 sum to 0.75, which the "P" format shows as a
            // percentage with two decimals, such as 75.00 %.
            double _totalWeight = 0;
            for (int i = 0; i < weights.Length; i++)
            {
                _totalWeight += weights[i];
            }
            LabelTotalWeight.Content = _totalWeight.ToString("P");
        }

        private void RadGridViewMain_DataLoaded(object sender, EventArgs e)
        {
            // Column 0 is treated as the name and column 1 as the weight; both get fixed widths
            // and are kept out of filtering and sorting.
            RadGridViewMain.Columns[0].IsFilterable = false;
            RadGridViewMain.Columns[0].IsSortable = false;
            RadGridViewMain.Columns[0].Header = "Weight Name";
            RadGridViewMain.Columns[1].Header = "Weight";
            RadGridViewMain.Columns[0].Width = new Telerik.Windows.Controls.GridViewLength(226.0);
            RadGridViewMain.Columns[1].Width = new Telerik.Windows.Controls.GridViewLength(66.0);
            RadGridViewMain.Columns[1].IsFilterable = false;
            // Weight edits start on a single click of the current cell, in a text box bound to
            // the row's weight, and names cannot be edited.
            FrameworkElementFactory weightEditor = new FrameworkElementFactory(typeof(TextBox));
            weightEditor.SetBinding(TextBox.TextProperty, new System.Windows.Data.Binding("Weight"));
            RadGridViewMain.Columns[1].CellEditTemplate = new DataTemplate(typeof(TextBox)) { VisualTree = weightEditor };
            RadGridViewMain.Columns[0].IsReadOnly = true;
            RadGridViewMain.Columns[1].EditTriggers = Telerik.Windows.Controls.GridView.GridViewEditTriggers.CurrentCellClick;
            RadGridViewMain.Columns[1].IsSortable = false;
        }

        private void RadGridViewMain_RowEditEnded(object sender, Telerik.Windows.Controls.GridViewRowEditEndedEventArgs e)
        {
            int count ;
            Double _totalWeight = 0.0;
            Common.CustomWeights customWeights;
            int index = 0;

            // The total is recomputed from every row after each edit rather than adjusted by the
            // change. With no rows there is nothing to total and the label keeps its last value.
            if (RadGridViewMain.Items == null || RadGridViewMain.Items.Count <= 0)
            {
                return;
            }

            count = RadGridViewMain.Items.Count;
            for (index = 0; index < count; index++)
            {
                // Rows that are not CustomWeights add nothing to the total.
                customWeights = RadGridViewMain.Items[index] as Common.CustomWeights;

                if (customWeights == null)
                {
                    continue;
                }

                _totalWeight+= customWeights.Weight;
            }
            LabelTotalWeight.Content = _totalWeight.ToString("P");
        }

        private void ButtonOkOnClick(object sender, RoutedEventArgs e)
        {
            int count;
            int index;
            Common.CustomWeights customWeights;
            Nullable<bool> sumEqualsOne;
            bool sumIsOne;
            double _totalWeight = 0.0;

            if (RadGridViewMain.Items == null || RadGridViewMain.Items.Count <= 0)
            {
                return;
            }

            // OK sums the rows itself rather than reading the label, which holds only formatted
            // text.
            count = RadGridViewMain.Items.Count;
            index = 0;

            while (index < count)
            {
                customWeights = RadGridViewMain.Items[index] as Common.CustomWeights;

                if (customWeights != null)
                {
                    _totalWeight += customWeights.Weight;
                }

                index++;
            }

            // Sums within 0.0001 of 1 count as one, to absorb floating-point error: a total of
            // 0.99995 passes, while 0.9 fails by 0.1.
            sumIsOne = Math.Abs(_totalWeight - 1.0) < 0.0001;
            // IsChecked is nullable; only an explicit true enforces the sum, so an unchecked or
            // indeterminate box lets any total through.
            sumEqualsOne = this.CheckBoxSumEqualsOne.IsChecked;

            if (sumEqualsOne == true && !sumIsOne)
            {
                MessageBox.Show("Please make sure sum of weight preferences equals to 1", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (RadGridViewMain.Items == null || RadGridViewMain.Items.Count <= 0)
            {
                MessageBox.Show("Weight information is required.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            count = RadGridViewMain.Items.Count;

            // Rows are copied into the result arrays in grid order, so the caller's names and
            // weights stay paired by index.
            for (index = 0; index < count; index++)
            {
                customWeights = RadGridViewMain.Items[index] as Common.CustomWeights;

                this._customWeightsName[index] = customWeights.Name;
                this._customWeights[index] = customWeights.Weight;
            }

            // ShowDialog then returns true to the caller, which signals that Weights and
            // WeightsName now hold the edited values.
            this.DialogResult = true;
            this.Close();
        }

        private void ButtonImportWeightsOnClick(object sender, RoutedEventArgs e)
        {            
            double _weight;
            string _name;
            int count;
            int index;
            string line;
            List<TextDoublePair> weightPairs;
            Common.CustomWeights customWeights;

            // create OpenFileDialog 
            OpenFileDialog dlg = new OpenFileDialog();

            // Set filter for file extension and default file extension 
            dlg.DefaultExt = ".csv";
            dlg.Filter = Consts.CSVFileFilter ;
            dlg.Title = Consts.WeightFileDialogTitle;

            // Display OpenFileDialog by calling ShowDialog method 
            // A cancelled or closed dialog returns false or null; both leave the weights
            // untouched.
            if (dlg.ShowDialog() != true)
            {
                return;
            }

            string filename = dlg.FileName;
            
            // Store weights name and weights value from text file.
            weightPairs = new List<TextDoublePair>();

            try
            {
                using (System.IO.StreamReader file = new System.IO.StreamReader(filename))
                {
                    while ((line = file.ReadLine()) != null)
                    {                        
                        // The first bad line aborts the whole import, so the grid is left
                        // unchanged.
                        if (!TextDoublePair.TryParseWeightLine(line, out _name, out _weight))
                        {
                            // When the parse gives back a name but no valid number, the message
                            // shows that name; when it gives back no name, a general message is
                            // used.
                            MessageBox.Show(this, _name == null ? "Invalid information." : String.Concat("Invalid number: ", _name), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                            return ;
                        }
                        weightPairs.Add(new TextDoublePair(_name, _weight));
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while opening or reading the file, such as a missing or locked
                // file, ends the import with the grid unchanged.
                MessageBox.Show(this, "Failed to import weight information from selected file.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The file must have exactly as many entries as the dialog was given names, so a file
            // with an extra or missing entry is rejected before any matching.
            if (weightPairs.Count != this._customWeightsName.Length)
            {
                MessageBox.Show(this, "Invalid information.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;                
            }

            if (RadGridViewMain.Items == null || RadGridViewMain.Items.Count <= 0)
            {
                MessageBox.Show(this, "Invalid Information.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Validate weight preferences.
            count = RadGridViewMain.Items.Count;
            // Each row is checked in turn and its imported value kept aside; the grid is changed
            // only once every name has matched, so a missing name leaves it as it was.
            double[] importedWeights = new double[count];
            for (index = 0; index < count; index++)
            { 
                bool _weightPreNameMatched = false;
                customWeights = RadGridViewMain.Items[index] as Common.CustomWeights;


                // Names are compared after trimming and case-sensitively, so the file's line order
                // need not match the grid: rows A and B match lines named " B" and "A" in that
                // order. With duplicate names the first matching line wins.
                foreach (TextDoublePair textPair in weightPairs)
                {
                    if (textPair.Text.Trim().Equals(customWeights.Name.Trim()))
                    {
                        _weightPreNameMatched = true;
                        break;
                    }
                }

                if (!_weightPreNameMatched)
                {
                    MessageBox.Show(this, String.Concat("Weight not found in import weight file: ", customWeights.Name), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // This second pass repeats the same match to take the value, so it picks the same
                // first matching line found above.
                foreach (TextDoublePair textPair in weightPairs)
                {
                    if (textPair.Text.Trim().Equals(customWeights.Name.Trim()))
                    {
                        importedWeights[index] = textPair.Value;
                        break;
                    }
                }                    
            }

            for (index = 0; index < count; index++)
            {
                ((Common.CustomWeights)RadGridViewMain.Items[index]).Weight = importedWeights[index];
            }
            // The label is set from the imported values directly, the same sum the row-edit
            // handler would compute from the grid.
            LabelTotalWeight.Content = importedWeights.Sum().ToString("P");
        }

        private void ButtonExportWeightsOnClick(object sender, RoutedEventArgs e)
        {
            Common.CustomWeights customWeights;
            string[] weightsName;
            double[] weights;

            // The arrays are sized from the constructor's names and weights, while the loop below
            // fills them from the grid's rows by index.
            weightsName = new String[this._customWeightsName.Length];
            weights = new double[this._customWeights.Length];

            if (weightsName.Length != weights.Length)
            {
                MessageBox.Show(this, "Weights not match weight names.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (RadGridViewMain.Items == null || RadGridViewMain.Items.Count <= 0)
            {
                MessageBox.Show(this, "Invalid Information.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            int index = 0;
            int count = RadGridViewMain.Items.Count;
            while (index < count)
            {
                customWeights = RadGridViewMain.Items[index] as Common.CustomWeights;

                // A row that is not a CustomWeights stops the export, and the message gives its
                // 1-based position.
                if (customWeights == null)
                {
                    MessageBox.Show(this, String.Concat("Invalid Information: ", index + 1), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                weightsName[index] = customWeights.Name;
                weights[index] = customWeights.Weight;
                index++;
            }

            // create SaveFileDialog 
            SaveFileDialog dlg = new SaveFileDialog();

            // Set filter for file extension and default file extension
            dlg.DefaultExt = ".csv";
            dlg.Filter = Consts.CSVFileFilter;
            dlg.Title = "Export Weights";

            // Display SaveFileDialog by calling ShowDialog method 
            if (dlg.ShowDialog() != true)
            {
                return;
            }

            string filename = dlg.FileName;

            for (int i = 0; i < weightsName.Length; i++)
            {
                // Blank names are checked after the file is chosen but before the writer is
                // opened, so a rejected export creates or overwrites no file.
                if (weightsName[i].Trim().Length == 0)
                {
                    MessageBox.Show(this, "Weight name is required.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            try
            {
                // StreamWriter on a path creates the file or replaces an existing one, writing one
                // line per row in grid order so the result can be imported back into a dialog with
                // the same names.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(filename))
                {
                    for (int i = 0; i < weightsName.Length; i++)
                    {
                        // Names are trimmed on write, matching the trimmed comparison on import.
                        file.WriteLine(TextDoublePair.FormatWeightLine(weightsName[i], weights[i]));
                    }
                }

                MessageBox.Show(this, String.Concat("Succeed. Export weights information to ", filename), "Information", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception)
            {
                // Any exception while creating or writing the file is reported here instead of the
                // success message.
                MessageBox.Show(this, "Failed to export weight information.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
