using System.Windows.Controls;
using Telerik.Windows.Controls;
using raldevan.ViewModel;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Model;
using System.Windows;
using raldevan.FunctionDialogs;
using raldevan.Common;

namespace raldevan
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RadRibbonWindow
    {
        /// <summary>
        /// Выбор метода объективизации
        /// </summary>
        private void RatioButtonWeightComputeMethod_Click(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // Проверяем размерность данных
            if (!CheckLicense(out var rowCount, out var columnCount))
            {
                // The message puts each measured count next to the matching limit value, with
                // columns first and rows second, and the command stops without touching the method
                // type.
                MessageBox.Show(this, $"Некорректный размер данных: {columnCount}/{JdLcPolYtb}, {rowCount}/{ruOc07sMT0}",
                                "Info", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The method type is reset before any weights are applied, so a stale choice does not
            // survive this command.
            viewModel.EvaMethod = EvaMethodType.None;

            // Получаем вариант задания метода объективизации
            var isNotScale = RadioButtonScaleWeight.IsChecked == false;

            // Обработка случая выбора адаптивного алгоритма
            if (RadioButtonWeightCompEvaEntropyRelation.IsChecked == true)
                CalculateWeight(WeightCalcMethod.EntropyAndCorlation, isNotScale, SliderWeight.Value, null);

            // Each option is tested on its own. Every checked option calls CalculateWeight with the
            // same slider value and the same scale flag.
            if (RadioButtonWeightCompEvaEntropyDiff.IsChecked == true)
                CalculateWeight(WeightCalcMethod.EntropyAndDiff, isNotScale, SliderWeight.Value, null);

            if (RadioButtonWeightCompEvaDiffRelation.IsChecked == true)
                CalculateWeight(WeightCalcMethod.DiffAndCorlation, isNotScale, SliderWeight.Value, null);

            if (RadioButtonWeightCompEvaEntropyAvg.IsChecked == true)
                CalculateWeight(WeightCalcMethod.EntropyAndAvg, isNotScale, SliderWeight.Value, null);

            if (RadioButtonWeightCompEvaDiffAvg.IsChecked == true)
                CalculateWeight(WeightCalcMethod.DiffAndAvg, isNotScale, SliderWeight.Value, null);

            if (RadioButtonWeightCompEvaRelationAvg.IsChecked == true)
                CalculateWeight(WeightCalcMethod.CorlationAndAvg, isNotScale, SliderWeight.Value, null);
        }

        /// <summary>
        /// Обработчик события, проверяющий возможность выполнения команды разметки
        /// </summary>
        private void CanSaveFactors_Click(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // Marking is always allowed, whatever the selection.
            e.CanExecute = true;
        }

        /// <summary>
        /// Обработчик команды разметки выделенных ячеек для нормализации benefit
        /// </summary>
        private void BenefitStandard_Click(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // SetWaitCursor runs before the cells are marked, and every path in this handler
            // reaches the matching RestoreCursor.
            AddStdMethodSettingStyle();
            SetWaitCursor();

            var columns = new List<int>();
            // This fills the row index and the list of selected columns. Every marked cell goes in
            // that one row.
            GetSelectedColumns(out var row, columns);

            foreach (var column in columns)
            {
                var cell = viewModel.Workbook.Worksheets[0].Cells[row, column];
                // Any existing content of the cell is replaced by the marker, and the style shows
                // it as a settings cell.
                cell.SetValue(Consts.FilledBenefitCell);
                cell.SetStyleName(Consts.StdMethodSettingStyle);
            }

            // This restores the cursor saved by SetWaitCursor, so each SetWaitCursor must be paired
            // with a RestoreCursor.
            RestoreCursor();
        }

        /// <summary>
        /// Обработчик команды разметки выделенных ячеек для нормализации cost
        /// </summary>
        private void CostStandard_Click(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            AddStdMethodSettingStyle();
            SetWaitCursor();

            var columns = new List<int>();
            GetSelectedColumns(out var row, columns);

            foreach (var column in columns)
            {
                var cell = viewModel.Workbook.Worksheets[0].Cells[row, column];
                cell.SetValue(Consts.FilledCostCell);
                cell.SetStyleName(Consts.StdMethodSettingStyle);
            }

            RestoreCursor();
        }

        /// <summary>
        /// Обработчик команды разметки выделенных ячеек для нормализации linear benefit
        /// </summary>
        private void LinearBenefitStandard_Click(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            AddStdMethodSettingStyle();
            SetWaitCursor();

            var columns = new List<int>();
            GetSelectedColumns(out var row, columns);

            foreach (var column in columns)
            {
                var cell = viewModel.Workbook.Worksheets[0].Cells[row, column];
                cell.SetValue(Consts.FilledLinearBenefitCell);
                cell.SetStyleName(Consts.StdMethodSettingStyle);
            }

            RestoreCursor();
        }

        /// <summary>
        /// Обработчик команды разметки выделенных ячеек для нормализации linear cost
        /// </summary>
        private void LinearCostStandard_Click(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            AddStdMethodSettingStyle();
            SetWaitCursor();

            var columns = new List<int>();
            GetSelectedColumns(out var row, columns);

            foreach (var column in columns)
            {
                var cell = viewModel.Workbook.Worksheets[0].Cells[row, column];
                cell.SetValue(Consts.FilledLinearCostCell);
                cell.SetStyleName(Consts.StdMethodSettingStyle);
            }

            RestoreCursor();
        }

        /// <summary>
        /// Обработчик события ввода интервала данных
        /// </summary>
        private void SetRange_Click(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            AddStdMethodSettingStyle();
            SetWaitCursor();

            // Определяем столбец по выделенным диапазонам
            var column = -999999;
            // When several ranges are selected, the loop keeps the column of the last range whose
            // start column is not past its end column.
            var cellRange = radSpreadsheet.ActiveWorksheetEditor.Selection.CellRanges;
            foreach (var cr in cellRange)
            {
                var fromColumn = cr.FromIndex.ColumnIndex;
                if (fromColumn <= cr.ToIndex.ColumnIndex)
                    column = fromColumn;
            }

            // These defaults are what the dialog gets if no selected range set a column, because
            // the column then stays negative.
            double max = 100;
            double min = 0;

            // Если столбец найден, то задаем диапазон на основе его значений
            if (column >= 0)
            {
                // The dialog is seeded from the values already in the found column, replacing the
                // 0 to 100 defaults.
                GetColumnMaxMin(column, out max, out min);
            }

            var window = new WindowRangeInput(max, min) { Owner = this };
            var result = window.ShowDialog();
            // ShowDialog returns a nullable bool. Only an explicit true writes cells; on cancel or
            // close the cursor is still restored below.
            if (result == true)
            {
                var columns = new List<int>();
                GetSelectedColumns(out var row, columns);

                // The four values are written in the order min, first centre, second centre, max,
                // after the range code. For example, 0, 40, 60 and 100 give "0050,40,60,100)".
                var txt = NormalizeInfo.RangeMarker(window.WorstMin, window.BestMin, window.BestMax, window.WorstMax);
                foreach (var t in columns)
                {
                    var cell = viewModel.Workbook.Worksheets[0].Cells[row, t];
                    cell.SetValue(txt);
                    cell.SetStyleName(Consts.StdMethodSettingStyle);
                }
            }

            RestoreCursor();
        }

        /// <summary>
        /// Обработчик команды разметки выделенных ячеек для нормализации vector
        /// </summary>
        private void VectorStandard_Click(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            AddStdMethodSettingStyle();
            SetWaitCursor();

            var columns = new List<int>();
            GetSelectedColumns(out var row, columns);

            foreach (var column in columns)
            {
                var cell = viewModel.Workbook.Worksheets[0].Cells[row, column];
                cell.SetValue(Consts.FilledVectorCell);
                cell.SetStyleName(Consts.StdMethodSettingStyle);
            }

            RestoreCursor();
        }

    }
}
