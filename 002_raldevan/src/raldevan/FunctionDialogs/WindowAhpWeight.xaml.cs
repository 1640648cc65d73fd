/*
 * A dialog for editing a list of named weights in the main grid, with a second grid of Ahp weights
 * that can serve as a source of values. The constructor binds each grid to its own
 * CustomWeightsViewModel and shows the starting total. The DataLoaded handlers then set up the
 * columns. A row edit, a paste, or the copy command each sum the main grid's rows again and
 * refresh LabelTotalWeight. Button_Set may check that the sum is 1, copies the rows into Weights
 * and WeightsName, and closes with DialogResult true, so callers should read those arrays only
 * after ShowDialog returns true.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using raldevan.Common;
using raldevan.ViewModel;

namespace raldevan.FunctionDialogs
{
    /// <summary>
    /// WindowAhpWeight.xaml 的交互逻辑
    /// </summary>
    public partial class WindowAhpWeight
    {
        /// <summary>
        /// Filled only by Button_Set on confirm. Entry i holds the weight of main grid row i, and
        /// the array length is set from the constructor's weights.
        /// </summary>
        public double[] Weights { get; set; }
        /// <summary>
        /// Names matching Weights index by index, copied from the main grid rows on confirm.
        /// </summary>
        public string[] WeightsName { get; set; }

        /// <summary>
        ///     生成权重设置窗口.
        /// </summary>
        public WindowAhpWeight(double[] weights, string[] names, double[] ahpWeights, string[] ahpNames)
        {
            InitializeComponent();

            // On a length mismatch the window stops here, before the result arrays are allocated
            // or either grid gets an ItemsSource.
            if (weights.Length != names.Length)
            {
                MessageBox.Show("Something is wrong…", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The arrays start as zeros and nulls and stay so until the user confirms.
            Weights = new double[weights.Length];
            WeightsName = new string[names.Length];

            // The main grid holds the editable weights whose values are returned.
            var viewmain = new CustomWeightsViewModel(names, weights);
            RadGridViewMain.DataContext = viewmain;
            RadGridViewMain.ItemsSource = viewmain.CustomWeights;

            // The Ahp grid supplies values that the copy and the command transfer into the main
            // grid.
            var viewmodel = new CustomWeightsViewModel(ahpNames, ahpWeights);
            RadGridViewAhp.DataContext = viewmodel;
            RadGridViewAhp.ItemsSource = viewmodel.CustomWeights;

            // Starting total, for example weights {0.2, 0.3, 0.5} give 1.0, and "F03" shows it as
            // "1.000".
            var t = 0.0;
            for (var ai = 0; ai < weights.Length; ai++)
            {
                t += weights[ai];
            }
            LabelTotalWeight.Content = t.ToString("F03");
        }

        /// <summary>
        /// Column setup for the main grid. It indexes Columns directly, so the grid must have at
        /// least two columns, with index 1 holding the value.
        /// </summary>
        private void RadGridViewMain_DataLoaded(object sender, EventArgs e)
        {
            // The weight is edited in a text box bound to the row's weight.
            FrameworkElementFactory weightEditor = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBox));
            // Binding the editor text to the row's Weight property converts the typed text back
            // into the number when the edit commits.
            weightEditor.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding("Weight"));
            // The edit template replaces only the editing cell, so display mode keeps the column's
            // normal look.
            RadGridViewMain.Columns[1].CellEditTemplate = new DataTemplate(typeof(double)) { VisualTree = weightEditor };
            RadGridViewMain.Columns[1].IsFilterable = false;
            ((GridViewDataColumn)RadGridViewMain.Columns[1]).EditTriggers = GridViewEditTriggers.CurrentCellClick;
            ((GridViewDataColumn)RadGridViewMain.Columns[1]).IsSortable = false;
            // The value column is narrow and the name column wide, and both have sorting and
            // filtering turned off so row order stays as given.
            RadGridViewMain.Columns[1].Width = 66;
            RadGridViewMain.Columns[1].Header = "Value";

            RadGridViewMain.Columns[0].Width = 226;
            RadGridViewMain.Columns[0].Header = "Weight";
            RadGridViewMain.Columns[0].IsFilterable = false;
            ((GridViewDataColumn)RadGridViewMain.Columns[0]).IsSortable = false;
            ((GridViewDataColumn)RadGridViewMain.Columns[0]).IsReadOnly = true;
        }

        /// <summary>
        /// Same column setup as the main grid, applied to the Ahp grid, whose value column is also
        /// editable by click.
        /// </summary>
        private void RadGridViewAhp_DataLoaded(object sender, EventArgs e)
        {
            // The weight is edited in a text box bound to the row's weight.
            FrameworkElementFactory weightEditor = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBox));
            weightEditor.SetBinding(System.Windows.Controls.TextBox.TextProperty, new System.Windows.Data.Binding("Weight"));
            RadGridViewAhp.Columns[1].CellEditTemplate = new DataTemplate(typeof(double)) { VisualTree = weightEditor };
            RadGridViewAhp.Columns[1].IsFilterable = false;
            ((GridViewDataColumn)RadGridViewAhp.Columns[1]).EditTriggers = GridViewEditTriggers.CurrentCellClick;
            ((GridViewDataColumn)RadGridViewAhp.Columns[1]).IsSortable = false;
            RadGridViewAhp.Columns[1].Width = 66;
            RadGridViewAhp.Columns[1].Header = "Value";

            RadGridViewAhp.Columns[0].Width = 226;
            RadGridViewAhp.Columns[0].Header = "Name";
            RadGridViewAhp.Columns[0].IsFilterable = false;
            ((GridViewDataColumn)RadGridViewAhp.Columns[0]).IsSortable = false;
            ((GridViewDataColumn)RadGridViewAhp.Columns[0]).IsReadOnly = true;
        }

        /// <summary>
        /// Refreshes the total after a committed row edit. Items that are not CustomWeights add
        /// nothing to the sum.
        /// </summary>
        private void RadGridViewMain_RowEditEnded(object sender, GridViewRowEditEndedEventArgs e)
        {
            if (RadGridViewMain.Items == null)
                return;
            if (RadGridViewMain.Items.Count <= 0)
                return;
            var n = RadGridViewMain.Items.Count;
            var totalWeightChange = 0.0;
            for (var i = 0; i < n; ++i)
            {
                var weight = RadGridViewMain.Items[i] as CustomWeights;
                if (weight != null)
                    totalWeightChange += weight.Weight;
            }

            LabelTotalWeight.Content = totalWeightChange.ToString("F03");
        }

        /// <summary>
        /// Confirm handler. It sums the main grid, optionally checks the sum, then writes the
        /// results and closes.
        /// </summary>
        private void Button_Set(object sender, RoutedEventArgs e)
        {
            if (RadGridViewMain.Items == null || RadGridViewMain.Items.Count <= 0)
                return;

            var n = RadGridViewMain.Items.Count;
            var totalWeightChange = 0.0;
            for (var i = 0; i < n; ++i)
            {
                var weight = RadGridViewMain.Items[i] as CustomWeights;
                if (weight != null)
                    totalWeightChange += weight.Weight;
            }

            // IsChecked is a nullable bool, so the comparison with true below treats an
            // indeterminate state as unchecked.
            var sumEqualsOne = CheckBoxSumEqualsOne.IsChecked;

            // A tolerance of 0.0001 absorbs rounding, so a sum of 0.99995 passes while 0.999 is
            // rejected and the dialog stays open.
            if (sumEqualsOne == true && !(Math.Abs(totalWeightChange - 1) < 0.0001))
            {
                MessageBox.Show(this, "Sum of all element weights must equal to 1.0", "Error", MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            if ((RadGridViewMain.Items == null) || RadGridViewMain.Items.Count <= 0)
            {
                MessageBox.Show(this, "Something is wrong…", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // set weight values.
            n = RadGridViewMain.Items.Count;
            // Rows map to array slots by index. A row that is not CustomWeights is skipped and its
            // slot keeps its default value.
            for (var i = 0; i < n; ++i)
            {
                var weight = RadGridViewMain.Items[i] as CustomWeights;
                if (weight == null)
                    continue;
                WeightsName[i] = weight.Name;
                Weights[i] = weight.Weight;
            }

            // Setting DialogResult tells the ShowDialog caller that Weights and WeightsName now
            // hold the edited values.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Pastes a number from the clipboard into the selected main row, then refreshes the total.
        /// </summary>
        private void MenuItem_Paste(object sender, RoutedEventArgs e)
        {
            if (RadGridViewMain.Items == null || RadGridViewMain.Items.Count <= 0)
            {
                MessageBox.Show(this, "Something is wrong…", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (RadGridViewMain.SelectedItem == null)
            {
                if (RadGridViewMain.CurrentItem == null)
                    return;

                var result = MessageBox.Show(this, "No row is selected. Paste into the current row?", "Jalbetra",
                    MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result != MessageBoxResult.Yes)
                {
                    return;
                }

                // Makes the current row the selected row, so the cast below has a target.
                RadGridViewMain.SelectedItem = RadGridViewMain.CurrentItem;
            }

            var data = Clipboard.GetDataObject();
            if (data.GetDataPresent(DataFormats.Text) == false)
                return;
            var clipboardWeight = -1.0;
            try
            {
                // Parsing uses the current culture. Text that is not a number throws, the catch
                // shows a message, and the -1 starting value is never applied.
                clipboardWeight = Convert.ToDouble((string)data.GetData(DataFormats.Text));
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Invalid clipboard data.", "Clipboard Error", MessageBoxButton.OK,
                    MessageBoxImage.Information);
                return;
            }

            ((CustomWeights)RadGridViewMain.SelectedItem).Weight = clipboardWeight;

            // Total is summed again so the label matches the pasted value.
            var n = RadGridViewMain.Items.Count;
            var totalWeight = 0.0;
            for (var i = 0; i < n; i++)
            {
                var weight = RadGridViewMain.Items[i] as CustomWeights;
                if (weight != null)
                    totalWeight += weight.Weight;
            }

            LabelTotalWeight.Content = totalWeight.ToString("F03");
        }

        /// <summary>
        /// Puts the selected Ahp row's weight on the clipboard as text, for pasting into the main
        /// grid.
        /// </summary>
        private void MenuItem_Copy(object sender, RoutedEventArgs e)
        {
            if (RadGridViewAhp.Items == null || RadGridViewAhp.Items.Count <= 0)
            {
                MessageBox.Show(this, "Something is wrong…", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (RadGridViewAhp.SelectedItem == null)
            {
                if (RadGridViewAhp.CurrentItem == null)
                    return;

                var result = MessageBox.Show(this, "No row is selected. Copy the current row?", "Jalbetra",
                    MessageBoxButton.YesNo, MessageBoxImage.Question);
                if (result != MessageBoxResult.Yes)
                {
                    return;
                }

                RadGridViewAhp.SelectedItem = RadGridViewAhp.CurrentItem;
            }

            // The value is formatted with the current culture, the same culture the paste handler
            // uses to read it back.
            Clipboard.SetDataObject(((CustomWeights)RadGridViewAhp.SelectedItem).Weight.ToString());
        }

        /// <summary>
        /// Copies the selected Ahp weight straight into the selected main row without using the
        /// clipboard, then refreshes the total.
        /// </summary>
        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (RadGridViewAhp.SelectedItem == null || RadGridViewMain.SelectedItem == null)
            {
                MessageBox.Show("Something is wrong…", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            var weight = ((CustomWeights)RadGridViewAhp.SelectedItem).Weight;
            ((CustomWeights)RadGridViewMain.SelectedItem).Weight = weight;

            var totalWeightChange = 0.0;
            var n = RadGridViewMain.Items.Count;
            for (var i = 0; i < n; i++)
            {
                var myweights = RadGridViewMain.Items[i] as CustomWeights;
                if (myweights == null)
                    continue;
                totalWeightChange += myweights.Weight;
            }

            LabelTotalWeight.Content = totalWeightChange.ToString("F03");
        }

        /// <summary>
        /// Enables the command only when both grids have rows and a selected row each. The checks
        /// for null grids cover queries that arrive before the named elements are assigned.
        /// </summary>
        private void CommandBinding_OnCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (RadGridViewAhp == null || RadGridViewMain == null)
            {
                e.CanExecute = false;
                return;
            }

            if (RadGridViewAhp.Items == null || RadGridViewAhp.Items.Count <= 0)
            {
                e.CanExecute = false;
                return;
            }

            if (RadGridViewMain.Items == null || RadGridViewMain.Items.Count <= 0)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = RadGridViewAhp.SelectedItem != null && RadGridViewMain.SelectedItem != null;
        }
    }
}
