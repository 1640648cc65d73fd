/*
 * Runs the whole weighting pipeline on a BackgroundWorker thread over a rectangular table in the
 * active worksheet. It styles the table, writes rows of degrees and weights below it, writes a
 * normalised copy further down, turns per-column degrees into weights, optionally merges two
 * weight vectors, then hands off to an Evaluator and writes a merged title row. Every sheet read
 * and write goes through this.Dispatcher.Invoke with the delegates passed in, so the workbook is
 * touched on the UI thread while this thread does the arithmetic. IsCalcWithoutFormula on the view
 * model picks between computing numbers here and writing spreadsheet formulas that let the sheet
 * compute the same results. Progress runs through the calcStep and calcStepCount fields, which the
 * Evaluator also receives, and cancellation is polled inside each long loop, leaving cells already
 * written in place.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf;
using Telerik.Windows.Documents.Spreadsheet.Model;

using MathNet.Numerics;
using MathNet.Numerics.LinearAlgebra;
using Microsoft.Win32;
using System.ComponentModel;
using raldevan.Common;
using System.Text;
using raldevan.Eva;
using Lang = raldevan.Language;

namespace raldevan
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : RadRibbonWindow
    {
        /// <summary>
        /// Expects to run inside a BackgroundWorker DoWork handler whose worker reports progress,
        /// since it calls ReportProgress and sets doWorkArgs.Cancel. The table spans rows startRow
        /// to endRow - 1 and columns startColumn to endColumn - 1, with both end indices exclusive.
        /// Row startRow holds the column titles, column startColumn holds the row labels, and the
        /// data is the block inside them. normalizeInfos is indexed by data column and needs an
        /// entry for each one. customWeights, ratio and isMultiply matter only to the methods that
        /// read them. NoInlining stops the JIT from inlining this method into its caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void CalcWeightAndEvaluate(BackgroundWorker worker, DoWorkEventArgs doWorkArgs, WeightCalcMethod weightMethod, bool isMultiply, double ratio, double[] customWeights, int startRow, int endRow, int startColumn, int endColumn, List<NormalizeInfo> normalizeInfos, CellValueFormat cellFormat, CalcBackgroundRelated.SetStyleNameInvokeDelegate setStyleName, CalcBackgroundRelated.MergeInvokeDelegate merge, CalcBackgroundRelated.SetValueAsTextInvokeDelegate setValueAsText, CalcBackgroundRelated.SetValueAsDoubleInvokeDelegate setValueAsDouble, CalcBackgroundRelated.SetValueInvokeDelegate setValue, CalcBackgroundRelated.SetFormatInvokeDelegate setFormat, CalcBackgroundRelated.AutoFitWidthInvokeDelegate autoFitWidth, CalcBackgroundRelated.SetValueAsFormulaInvokeDelegate setValueAsFormula, CalcBackgroundRelated.FreezeInvokeDelegate freeze)
        {
            // Percentage of the current step given to computing before a writing loop starts.
            // Writing loops report i * (100 - progressSplit) / total + progressSplit, so the bar
            // carries on from where the computing part stopped instead of jumping back to 0. The
            // value is set afresh before each stage that uses it.
            int progressSplit = 0;
            // methodName labels the finished table in the title row written at the very end. All
            // six two-method combinations share one label here, unlike tempMethodCalcName further
            // down, which names each combination separately for the progress text. Enum values not
            // listed fall back to the entropy label.
            string methodName;
            switch (weightMethod)
            {
                case WeightCalcMethod.Average:
                    methodName = Lang.ControlLineageName;
                    break;
                case WeightCalcMethod.Entropy:
                    methodName = Lang.EntropyWeightCalcMethod;
                    break;
                case WeightCalcMethod.Corelation:
                    methodName = Lang.CorelationWeightCalcMethod;
                    break;
                case WeightCalcMethod.ScatterDegree:
                    methodName = Lang.ScatterDegreeWeightCalcMethod;
                    break;
                case WeightCalcMethod.EntropyAndCorlation:
                case WeightCalcMethod.EntropyAndDiff:
                case WeightCalcMethod.DiffAndCorlation:
                case WeightCalcMethod.EntropyAndAvg:
                case WeightCalcMethod.DiffAndAvg:
                case WeightCalcMethod.CorlationAndAvg:
                    methodName = Lang.LextWeightCalcMethodMethod;
                    break;
                case WeightCalcMethod.Custom:
                    methodName = Lang.CustomWeightCalcMethod;
                    break;
                case WeightCalcMethod.Ahp:
                    methodName = Lang.AhpWeightCalcMethod;
                    break;
                default:
                    methodName = Lang.EntropyWeightCalcMethod;
                    break;
            }

            // calcStep and calcStepCount are fields, not locals: the progress texts read them
            // here, and the Evaluator constructor receives them at the end, so the count must
            // already include the evaluation step. With no evaluation method the run has four
            // steps: layout, normalisation, degrees and weights. Any evaluation method adds a
            // fifth.
            calcStep = 1;
            calcStepCount = viewModel.EvaMethod == raldevan.Common.EvaMethodType.None ? 4 : 5;

            // Each report carries a status text, a detail text, the share of finished steps and a
            // percentage within the current step. The share of finished steps is (calcStep - 1) *
            // 100 / calcStepCount, so step 1 of 5 reports 0 and step 3 of 5 reports 40. The first
            // argument of ReportProgress is always 0 here; all progress information travels in
            // userData.
            CalcBackgroundRelated.CalcProgressUserData userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Success, Lang.NormalizeStep + calcStep.ToString() + Lang.BeforeStepping, (int)((double)((calcStep - 1) * 100) / calcStepCount), 0);
            worker.ReportProgress(0, userData);

            // Data row labels in column startColumn and the column titles in row startRow get
            // their header styles. Both loops start one past the corner, so the cell at startRow,
            // startColumn keeps its existing style.
            for (int i = startRow + 1; i < endRow; i++)
            {
                // Dispatcher.Invoke runs the delegate synchronously on the UI thread and blocks
                // this worker until it returns, so every later read through the Dispatcher sees
                // the writes issued before it.
                this.Dispatcher.Invoke(setStyleName, i, startColumn, Consts.ColumnHeaderStyle);
            }
            for (int i = startColumn + 1; i < endColumn; i++)
            {
                this.Dispatcher.Invoke(setStyleName, startRow, i, Consts.RowHeaderStyle);
            }

            // Rows below the table are placed relative to weightRow, the first row after the last
            // data row, which is endRow itself. The defaults fit Entropy and Corelation: the
            // degree row at weightRow and the result row right after it. firstRow and lastColumn
            // keep the original bounds for the right-hand label column and for the Evaluator.
            int firstRow = startRow;
            int lastColumn = endColumn;
            int rowCount = endRow - startRow;
            int weightRow = firstRow + rowCount;
            int resultRow = weightRow + 1;
            int extraWeightRow = -1;
            int firstDegreeRow = -1;
            int secondDegreeRow = -1;
            // EntropyAndCorlation needs two degree rows (entropy and correlation), then the two
            // per-method weight rows, then the merged result. With endRow 5 these are rows 5, 6,
            // 7, 8 and 9, and extraWeightRow is the only layout where that variable is not -1.
            if (weightMethod == WeightCalcMethod.EntropyAndCorlation)
            {
                weightRow = firstRow + rowCount;
                extraWeightRow = weightRow + 1;
                firstDegreeRow = weightRow + 2;
                secondDegreeRow = weightRow + 3;
                resultRow = weightRow + 4;
            }
            // A combination with one degree row puts that row first, then its two per-method
            // weight rows, then the merged result. With endRow 5 that gives rows 5, 6, 7 and 8.
            if (weightMethod == WeightCalcMethod.EntropyAndDiff)
            {
                weightRow = firstRow + rowCount;
                firstDegreeRow = weightRow + 1;
                secondDegreeRow = weightRow + 2;
                resultRow = weightRow + 3;
            }
            // Same layout as EntropyAndDiff; here the single degree row will hold correlation
            // degrees rather than entropy degrees.
            if (weightMethod == WeightCalcMethod.DiffAndCorlation)
            {
                weightRow = firstRow + rowCount;
                firstDegreeRow = weightRow + 1;
                secondDegreeRow = weightRow + 2;
                resultRow = weightRow + 3;
            }
            if (weightMethod == WeightCalcMethod.EntropyAndAvg)
            {
                weightRow = firstRow + rowCount;
                firstDegreeRow = weightRow + 1;
                secondDegreeRow = weightRow + 2;
                resultRow = weightRow + 3;
            }
            if (weightMethod == WeightCalcMethod.CorlationAndAvg)
            {
                weightRow = firstRow + rowCount;
                firstDegreeRow = weightRow + 1;
                secondDegreeRow = weightRow + 2;
                resultRow = weightRow + 3;
            }
            // DiffAndAvg has no degree row of its own, so its two weight rows start right at
            // endRow. weightRow keeps its default and is therefore the same row as firstDegreeRow.
            // The header label and the step 3 content written to weightRow for this method are
            // later replaced by what firstDegreeRow receives.
            if (weightMethod == WeightCalcMethod.DiffAndAvg)
            {
                firstDegreeRow = firstRow + rowCount;
                secondDegreeRow = firstDegreeRow + 1;
                resultRow = firstDegreeRow + 2;
            }
            // The normalised copy sits below the result row: one blank row, a merged rank heading
            // at standardHeaderRow - 2, another blank row, then the copy's own header at
            // standardHeaderRow. Example: Entropy with endRow 5 gives resultRow 6 and
            // standardHeaderRow 10. The heading lands on row 8 and the copy's data starts on row
            // 11.
            int standardHeaderRow = resultRow + 4;
            // These four methods have no degree row, and resultRow is moved up by one further
            // down. Lowering standardHeaderRow here, before resultRow has moved, keeps the same
            // gap beneath the result row. For Average with endRow 5, resultRow ends up as 5 and
            // standardHeaderRow as 9.
            if (weightMethod == WeightCalcMethod.ScatterDegree || weightMethod == WeightCalcMethod.Average || weightMethod == WeightCalcMethod.Custom || weightMethod == WeightCalcMethod.Ahp)
            {
                standardHeaderRow--;
            }

            // Step 1 reports fixed milestones within the step: 0, 10, 40, 50, 60, 75 and 100. Its
            // loops do not count cells toward the percentage.
            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Success, Lang.NormalizeStep + calcStep.ToString() + Lang.BeforeStepping, (int)((double)((calcStep - 1) * 100) / calcStepCount), 10);
            worker.ReportProgress(0, userData);

            // A degree row exists only for methods that compute a per-column entropy or
            // correlation degree. Scatter-degree, Average, Custom and AHP go straight to the result
            // row.
            if (weightMethod != WeightCalcMethod.ScatterDegree && weightMethod != WeightCalcMethod.Average && weightMethod != WeightCalcMethod.Custom && weightMethod != WeightCalcMethod.Ahp)
            {
                // Every loop that writes to the sheet sleeps for one millisecond per pass and then
                // polls CancellationPending. On a cancel request the method sets doWorkArgs.Cancel
                // and returns at once. Cells already styled or written stay in the sheet as they
                // are, and later steps simply do not run.
                for (int i = startColumn + 1; i < endColumn; i++)
                {
                    Thread.Sleep(1);
                    if (worker.CancellationPending)
                    {
                        doWorkArgs.Cancel = true;
                        return;
                    }
                    // Only EntropyAndCorlation has a second degree row, extraWeightRow. For every
                    // other method that variable is -1, so the extra styling and label calls are
                    // made for that method alone.
                    this.Dispatcher.Invoke(setStyleName, weightRow, i, Consts.WeightRowStyle);
                    if (weightMethod == WeightCalcMethod.EntropyAndCorlation)
                    {
                        this.Dispatcher.Invoke(setStyleName, extraWeightRow, i, Consts.WeightRowStyle);
                    }
                }
                this.Dispatcher.Invoke(setStyleName, weightRow, startColumn, Consts.WeightRowHeaderStyle);
                if (weightMethod == WeightCalcMethod.EntropyAndCorlation)
                {
                    this.Dispatcher.Invoke(setStyleName, extraWeightRow, startColumn, Consts.WeightRowHeaderStyle);
                }

                // Exactly one label is written. Combinations with two degree rows use column2Text
                // and column3Text; every other method uses column1Text. For DiffAndAvg the Weight
                // label lands in weightRow, which is its firstDegreeRow, and is replaced by that
                // row's own label a little further down.
                string column1Text = "";
                string column2Text = "";
                string column3Text = "";
                switch (weightMethod)
                {
                    case WeightCalcMethod.Average:
                    case WeightCalcMethod.ScatterDegree:
                        column1Text = Lang.Weight;
                        break;
                    case WeightCalcMethod.Entropy:
                        column1Text = Lang.EntropyDegree;
                        break;
                    case WeightCalcMethod.Corelation:
                        column1Text = Lang.CorelationDegree;
                        break;
                    case WeightCalcMethod.EntropyAndCorlation:
                        column2Text = Lang.EntropyDegree;
                        column3Text = Lang.CorelationDegree;
                        break;
                    case WeightCalcMethod.EntropyAndDiff:
                        column1Text = Lang.EntropyDegree;
                        break;
                    case WeightCalcMethod.DiffAndCorlation:
                        column1Text = Lang.CorelationDegree;
                        break;
                    case WeightCalcMethod.EntropyAndAvg:
                        column1Text = Lang.EntropyDegree;
                        break;
                    case WeightCalcMethod.CorlationAndAvg:
                        column1Text = Lang.CorelationDegree;
                        break;
                    case WeightCalcMethod.DiffAndAvg:
                        column1Text = Lang.Weight;
                        break;
                    case WeightCalcMethod.Custom:
                        column1Text = Lang.Weight;
                        break;
                    case WeightCalcMethod.Ahp:
                        column1Text = Lang.Weight;
                        break;
                    default:
                        column1Text = Lang.EntropyDegree;
                        break;
                }
                if (weightMethod == WeightCalcMethod.EntropyAndCorlation)
                {
                    this.Dispatcher.Invoke(setValue, weightRow, startColumn, column2Text);
                    this.Dispatcher.Invoke(setValue, extraWeightRow, startColumn, column3Text);
                }
                else
                {
                    this.Dispatcher.Invoke(setValue, weightRow, startColumn, column1Text);
                }
                // Fitting the label column's width after its new labels are written lets the fit
                // take their text into account.
                this.Dispatcher.Invoke(autoFitWidth, startColumn);
            }
            else
            {
                // Without a degree row, the result row takes weightRow's place directly under the
                // data: with endRow 5 it becomes row 5. standardHeaderRow was already lowered to
                // match this change.
                resultRow--;
            }
            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Success, Lang.NormalizeStep + calcStep.ToString() + Lang.BeforeStepping, (int)((double)((calcStep - 1) * 100) / calcStepCount), 40);
            worker.ReportProgress(0, userData);

            // The result row's data cells get the score style for every method. For
            // EntropyAndCorlation, both of its weight rows get the same style in this loop as
            // well.
            for (int i = startColumn + 1; i < endColumn; i++)
            {
                Thread.Sleep(1);
                if (worker.CancellationPending)
                {
                    doWorkArgs.Cancel = true;
                    return;
                }
                this.Dispatcher.Invoke(setStyleName, resultRow, i, Consts.ScoreColumnStyle);
                if (weightMethod == WeightCalcMethod.EntropyAndCorlation)
                {
                    this.Dispatcher.Invoke(setStyleName, firstDegreeRow, i, Consts.ScoreColumnStyle);
                    this.Dispatcher.Invoke(setStyleName, secondDegreeRow, i, Consts.ScoreColumnStyle);
                }
            }
            this.Dispatcher.Invoke(setStyleName, resultRow, startColumn, Consts.WeightRowHeaderStyle);
            // Combinations label their last row as a merged weight, and single methods label it as
            // a score. Only the text differs; in both cases the row index is resultRow.
            if (weightMethod == WeightCalcMethod.EntropyAndCorlation ||
                weightMethod == WeightCalcMethod.EntropyAndDiff ||
                weightMethod == WeightCalcMethod.DiffAndCorlation ||
                weightMethod == WeightCalcMethod.EntropyAndAvg ||
                weightMethod == WeightCalcMethod.CorlationAndAvg ||
                weightMethod == WeightCalcMethod.DiffAndAvg)
            {
                this.Dispatcher.Invoke(setValue, resultRow, startColumn, Lang.ComprehensiveWeight);
            }
            else
            {
                this.Dispatcher.Invoke(setValue, resultRow, startColumn, Lang.ComprehensiveScore);
            }
            // Each combination labels its two weight rows after its two ingredients, in the same
            // order that step 4 later writes their values. The first row holds the entropy weight
            // when entropy is involved, otherwise the correlation weight, otherwise the scatter
            // degree. The second row holds the remaining ingredient, which is the average weight
            // whenever Avg is part of the name.
            if (weightMethod == WeightCalcMethod.EntropyAndCorlation)
            {
                this.Dispatcher.Invoke(setStyleName, firstDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, firstDegreeRow, startColumn, Lang.ComprehensiveEntropyDegree);

                this.Dispatcher.Invoke(setStyleName, secondDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, secondDegreeRow, startColumn, Lang.ComprehensiveCorelationDegree);
            }
            if (weightMethod == WeightCalcMethod.EntropyAndDiff)
            {
                this.Dispatcher.Invoke(setStyleName, firstDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, firstDegreeRow, startColumn, Lang.ComprehensiveEntropyDegree);

                this.Dispatcher.Invoke(setStyleName, secondDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, secondDegreeRow, startColumn, Lang.ComprehensiveDiff);
            }
            if (weightMethod == WeightCalcMethod.DiffAndCorlation)
            {
                this.Dispatcher.Invoke(setStyleName, firstDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, firstDegreeRow, startColumn, Lang.ComprehensiveCorelationDegree);

                this.Dispatcher.Invoke(setStyleName, secondDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, secondDegreeRow, startColumn, Lang.ComprehensiveDiff);
            }
            if (weightMethod == WeightCalcMethod.EntropyAndAvg)
            {
                this.Dispatcher.Invoke(setStyleName, firstDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, firstDegreeRow, startColumn, Lang.ComprehensiveEntropyDegree);

                this.Dispatcher.Invoke(setStyleName, secondDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, secondDegreeRow, startColumn, Lang.AverageWeight);
            }
            if (weightMethod == WeightCalcMethod.CorlationAndAvg)
            {
                this.Dispatcher.Invoke(setStyleName, firstDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, firstDegreeRow, startColumn, Lang.ComprehensiveCorelationDegree);

                this.Dispatcher.Invoke(setStyleName, secondDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, secondDegreeRow, startColumn, Lang.AverageWeight);
            }
            if (weightMethod == WeightCalcMethod.DiffAndAvg)
            {
                this.Dispatcher.Invoke(setStyleName, firstDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, firstDegreeRow, startColumn, Lang.ComprehensiveDiff);

                this.Dispatcher.Invoke(setStyleName, secondDegreeRow, startColumn, Consts.WeightRowHeaderStyle);
                this.Dispatcher.Invoke(setValue, secondDegreeRow, startColumn, Lang.AverageWeight);
            }
            this.Dispatcher.Invoke(autoFitWidth, startColumn);

            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Success, Lang.NormalizeStep + calcStep.ToString() + Lang.BeforeStepping, (int)((double)((calcStep - 1) * 100) / calcStepCount), 50);
            worker.ReportProgress(0, userData);

            // The rank heading is merged across the full table width, from the label column to the
            // last data column. Every cell in that span, the label column included, then receives
            // the table header style.
            CellIndex cellIndex1 = new CellIndex(standardHeaderRow - 2, startColumn);
            CellIndex cellIndex2 = new CellIndex(standardHeaderRow - 2, endColumn - 1);
            this.Dispatcher.Invoke(merge, cellIndex1, cellIndex2);
            this.Dispatcher.Invoke(setValueAsText, standardHeaderRow - 2, startColumn, Lang.Rank);
            for (int i = startColumn; i < endColumn; i++)
            {
                Thread.Sleep(1);
                if (worker.CancellationPending)
                {
                    doWorkArgs.Cancel = true;
                    return;
                }
                this.Dispatcher.Invoke(setStyleName, standardHeaderRow - 2, i, Consts.TableHeaderStdStyle);
            }

            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Success, Lang.NormalizeStep + calcStep.ToString() + Lang.BeforeStepping, (int)((double)((calcStep - 1) * 100) / calcStepCount), 60);
            worker.ReportProgress(0, userData);

            // Copies each data row's label into the normalised copy's label column, so the copy
            // lines up row for row with the source. Source row startRow + 1 + i maps to
            // standardHeaderRow + 1 + i. The loop runs rowCount - 1 times, which equals the number
            // of data rows because rowCount includes the title row.
            for (int i = 0; i < rowCount - 1; i++)
            {
                Thread.Sleep(1);
                if (worker.CancellationPending)
                {
                    doWorkArgs.Cancel = true;
                    return;
                }
                this.Dispatcher.Invoke(setStyleName, standardHeaderRow + i + 1, startColumn, Consts.ColumnHeaderStdStyle);
                // A lambda passed to Dispatcher.Invoke returns its result to this thread, which is
                // how cell formats and values are read here. The source cell's format is fetched
                // first, and the value is rendered as text with that format before being copied.
                CellValueFormat cvf = this.Dispatcher.Invoke(() => viewModel.Workbook.ActiveWorksheet.Cells[i + startRow + 1, startColumn].GetFormat().Value);
                this.Dispatcher.Invoke(setValue, standardHeaderRow + i + 1, startColumn, this.Dispatcher.Invoke(() => viewModel.Workbook.ActiveWorksheet.Cells[i + startRow + 1, startColumn].GetValue().Value.GetValueAsString(cvf)));
                // With RightAlternativeNameColumn set, the same label is also written on the
                // source row at column lastColumn + 1, which is endColumn + 1. Column endColumn is
                // left between the data and these extra labels.
                if (viewModel.RightAlternativeNameColumn)
                {
                    this.Dispatcher.Invoke(setStyleName, startRow + i + 1, lastColumn + 1, Consts.ColumnHeaderStdRightStyle);
                    cvf = this.Dispatcher.Invoke(() => viewModel.Workbook.ActiveWorksheet.Cells[startRow + i + 1, lastColumn + 1].GetFormat().Value);
                    this.Dispatcher.Invoke(setValue, startRow + i + 1, lastColumn + 1, this.Dispatcher.Invoke(() => viewModel.Workbook.ActiveWorksheet.Cells[i + startRow + 1, startColumn].GetValue().Value.GetValueAsString(cvf)));
                }
            }

            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Success, Lang.NormalizeStep + calcStep.ToString() + Lang.BeforeStepping, (int)((double)((calcStep - 1) * 100) / calcStepCount), 75);
            worker.ReportProgress(0, userData);

            // Copies the column titles of row startRow into standardHeaderRow over the data
            // columns, so the normalised copy gets the same headings as the source table.
            for (int i = startColumn + 1; i < endColumn; i++)
            {
                Thread.Sleep(1);
                if (worker.CancellationPending)
                {
                    doWorkArgs.Cancel = true;
                    return;
                }
                this.Dispatcher.Invoke(setStyleName, standardHeaderRow, i, Consts.RowHeaderStdStyle);
                CellValueFormat cvf = this.Dispatcher.Invoke(() => viewModel.Workbook.ActiveWorksheet.Cells[standardHeaderRow, i].GetFormat().Value);
                this.Dispatcher.Invoke(setValue, standardHeaderRow, i, this.Dispatcher.Invoke(() => viewModel.Workbook.ActiveWorksheet.Cells[startRow, i].GetValue().Value.GetValueAsString(cvf)));
            }

            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Success, Lang.NormalizeStep + calcStep.ToString() + Lang.BeforeStepping, (int)((double)((calcStep - 1) * 100) / calcStepCount), 100);
            worker.ReportProgress(0, userData);

            // Step 2 begins: non-numeric cells are marked and the normalised copy is built. From
            // here the status text uses Lang.Main, and the overall share rises to (2 - 1) * 100 /
            // calcStepCount, which is 25 with four steps.
            calcStep++;
            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Main, Lang.NormalizeStep + calcStep.ToString() + Lang.BeforeStepping, (int)((double)((calcStep - 1) * 100) / calcStepCount), 0);
            worker.ReportProgress(0, userData);

            // start1 and start2 are the first data row and column of the source table. start1Final
            // is the first data row of the normalised copy. start2Final is the first data column, the
            // same for both copies.
            int start1 = startRow + 1;
            int start2 = startColumn + 1;
            int start1Final = standardHeaderRow + 1;
            int start2Final = start2;
            int fieldCount = endRow - startRow - 1;
            int alternativeCount = endColumn - startColumn - 1;

            // Every data cell that does not hold a number is overwritten in the source table with
            // the UnDefineAlpha marker text. The value path below fails to parse that marker and
            // reads it as 0. The formula path references the cell, so its formulas see the marker
            // text itself.
            for (int i = 0; i < alternativeCount; i++)
            {
                for (int j = 0; j < fieldCount; j++)
                {
                    if (this.Dispatcher.Invoke(() => viewModel.Workbook.ActiveWorksheet.Cells[start1 + j, start2 + i].GetValue().Value.ValueType) != CellValueType.Number)
                    {
                        this.Dispatcher.Invoke(setValue, start1 + j, start2 + i, Lang.UnDefineAlpha);
                    }
                }
            }

            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Main, Lang.NormalizeStep + calcStep.ToString() + Lang.BeforeStepping, (int)((double)((calcStep - 1) * 100) / calcStepCount), 0);
            worker.ReportProgress(0, userData);

            // standard holds the raw values and sclaedStandard the normalised values, both indexed
            // as [data row][data column]. Only the value path fills them. In formula mode both
            // stay null, and the evaluator receives that null as it is.
            double[][] standard = null;
            double[][] sclaedStandard = null;
            int progressTotal;
            // The value path computes every normalised number here and writes it as a constant.
            // The formula path instead writes formulas that recompute the normalisation from the
            // source cells, and keeps no normalised array in memory.
            if (viewModel.IsCalcWithoutFormula)
            {
                standard = new double[fieldCount][];
                sclaedStandard = new double[fieldCount][];
                for (int i = 0; i < fieldCount; i++)
                {
                    standard[i] = new double[alternativeCount];
                    sclaedStandard[i] = new double[alternativeCount];
                    for (int j = 0; j < alternativeCount; j++)
                    {
                        try
                        {
                            // The number is parsed back from the text that cellFormat renders,
                            // using the current culture. Any parse failure becomes 0; this
                            // includes the marker text written into non-numeric cells above.
                            standard[i][j] = Convert.ToDouble(this.Dispatcher.Invoke(() => viewModel.Workbook.ActiveWorksheet.Cells[start1 + i, start2 + j].GetValue().Value.GetValueAsString(cellFormat)));
                        }
                        catch (Exception)
                        {
                            standard[i][j] = 0;
                        }
                    }
                }

                // Per-column reference values are computed once, before the per-cell loop.
                // Benefit, Cost and the two linear types use the column's own maximum and minimum.
                // MaxMin uses the bounds configured in its NormalizeInfo. Vector stores the
                // column's Euclidean length in maxValues and leaves minValues at 0. Range needs
                // neither, because it reads its four bounds directly in the loop.
                double[] maxValues = new double[alternativeCount];
                double[] minValues = new double[alternativeCount];
                for (int j = 0; j < alternativeCount; j++)
                {
                    if (normalizeInfos[j].Type == NormalizeType.Benefit || normalizeInfos[j].Type == NormalizeType.Cost || normalizeInfos[j].Type == NormalizeType.LinearBenefit || normalizeInfos[j].Type == NormalizeType.LinearCost)
                    {
                        // Seeding max and min from row 0 requires at least one data row. The loop
                        // then visits row 0 again, which changes nothing.
                        double max = standard[0][j];
                        double min = standard[0][j];
                        for (int i = 0; i < fieldCount; i++)
                        {
                            if (max < standard[i][j])
                            {
                                max = standard[i][j];
                            }
                            if (min > standard[i][j])
                            {
                                min = standard[i][j];
                            }
                        }
                        maxValues[j] = max;
                        minValues[j] = min;
                    }
                    else if (normalizeInfos[j].Type == NormalizeType.MaxMin)
                    {
                        maxValues[j] = normalizeInfos[j].MaxValue;
                        minValues[j] = normalizeInfos[j].MinValue;
                    }
                    else if (normalizeInfos[j].Type == NormalizeType.Vector)
                    {
                        // Example: a column holding 3 and 4 gives sumSquare 25 and a length of 5,
                        // so the Vector branch later maps those cells to 0.6 and 0.8.
                        double sumSquare = 0;
                        for (int i = 0; i < fieldCount; i++)
                        {
                            sumSquare += standard[i][j] * standard[i][j];
                        }
                        maxValues[j] = Math.Sqrt(sumSquare);
                    }
                }

                // Normalising counts as the first 20 percent of this step, and writing the copy as
                // the remaining 80. With fieldCount 4, row index 2 reports 2 * 20 / 4 = 10.
                progressSplit = 20;
                progressTotal = fieldCount;
                for (int i = 0; i < fieldCount; i++)
                {
                    Thread.Sleep(1);
                    if (worker.CancellationPending)
                    {
                        doWorkArgs.Cancel = true;
                        return;
                    }
                    for (int j = 0; j < alternativeCount; j++)
                    {
                        // Benefit scales linearly from the column minimum up to the maximum; Cost
                        // runs the other way. Example with values 2, 5 and 8: min is 2 and max is
                        // 8. Under Benefit, 5 maps to (5 - 2) / 6 = 0.5 and 8 maps to 1. Under
                        // Cost, 2 maps to 1 and 8 maps to 0. A column whose range is under
                        // 0.000001 gets 1 in every cell instead of being divided by that range.
                        if (normalizeInfos[j].Type == NormalizeType.Benefit || normalizeInfos[j].Type == NormalizeType.Cost)
                        {
                            if (maxValues[j] - minValues[j] < 0.000001)
                            {
                                sclaedStandard[i][j] = 1;
                            }
                            else if (normalizeInfos[j].Type == NormalizeType.Benefit)
                            {
                                sclaedStandard[i][j] = (standard[i][j] - minValues[j]) / (maxValues[j] - minValues[j]);
                            }
                            else
                            {
                                sclaedStandard[i][j] = (maxValues[j] - standard[i][j]) / (maxValues[j] - minValues[j]);
                            }
                        }
                        else if (normalizeInfos[j].Type == NormalizeType.MaxMin)
                        {
                            // MaxMin uses the configured bounds rather than the data, so values
                            // outside those bounds map outside 0 to 1. With bounds 0 and 10, a
                            // value of 12 gives 1.2 and a value of -5 gives -0.5.
                            if ((maxValues[j] - minValues[j]) > 0.0001)
                            {
                                sclaedStandard[i][j] = (standard[i][j] - minValues[j]) / (maxValues[j] - minValues[j]);
                            }
                            else
                            {
                                // Reached when the configured span max - min is at most 0.0001.
                                // Nearly equal bounds, or a max only slightly above min, give 1.
                                // Only when min exceeds max by at least 0.000001 does the scale
                                // run downward from min. Example: min 10, max 0 and a value of 4
                                // give (10 - 4) / 10 = 0.6.
                                double min = minValues[j];
                                double max = maxValues[j];
                                if (min - max < 0.000001)
                                {
                                    sclaedStandard[i][j] = 1;
                                }
                                else
                                {
                                    sclaedStandard[i][j] = (min - standard[i][j]) / (min - max);
                                }
                            }
                        }
                        else if (normalizeInfos[j].Type == NormalizeType.LinearBenefit || normalizeInfos[j].Type == NormalizeType.LinearCost)
                        {
                            // LinearBenefit divides each value by the column maximum. LinearCost
                            // divides the column minimum by the value. Example with values 2, 5
                            // and 8: LinearBenefit gives 0.25, 0.625 and 1, and LinearCost gives
                            // 1, 0.4 and 0.25. A maximum within 0.000001 of zero, or under
                            // LinearCost a value that close to zero, gives 1 instead of a
                            // division.
                            if (normalizeInfos[j].Type == NormalizeType.LinearBenefit)
                            {
                                if (Math.Abs(maxValues[j]) < 0.000001)
                                {
                                    sclaedStandard[i][j] = 1;
                                }
                                else
                                {
                                    sclaedStandard[i][j] = standard[i][j] / maxValues[j];
                                }
                            }
                            else
                            {
                                if (Math.Abs(standard[i][j]) < 0.000001)
                                {
                                    sclaedStandard[i][j] = 1;
                                }
                                else
                                {
                                    sclaedStandard[i][j] = minValues[j] / standard[i][j];
                                }
                            }
                        }
                        else if (normalizeInfos[j].Type == NormalizeType.Range)
                        {
                            // Range gives 1 inside the ideal interval from RangeMinValue to
                            // RangeMaxValue. Outside it, the score falls linearly to 0 at the
                            // tolerance bounds on either side. Example with tolerance 0 to 30 and
                            // ideal 10 to 20: 5 gives 1 - 5 / 10 = 0.5, 15 gives 1, and 25 gives 1
                            // - 5 / 10 = 0.5. Values of 0, 30, or anything beyond the tolerance
                            // give 0.
                            double rightMax = normalizeInfos[j].RangeMaxValue;
                            double rightMin = normalizeInfos[j].RangeMinValue;
                            double leftMax = normalizeInfos[j].TolerateMaxValue;
                            double leftMin = normalizeInfos[j].TolerateMinValue;
                            if (standard[i][j] > leftMin && standard[i][j] < rightMin)
                            {
                                // A ramp narrower than 0.000001 scores 0 instead of being divided
                                // by its width, which is the same score as a value outside the
                                // tolerance.
                                if (Math.Abs(rightMin - leftMin) <= 0.000001)
                                {
                                    sclaedStandard[i][j] = 0;
                                }
                                else
                                {
                                    sclaedStandard[i][j] = 1 - (rightMin - standard[i][j]) / (rightMin - leftMin);
                                }
                            }
                            else if (standard[i][j] >= rightMin && standard[i][j] <= rightMax)
                            {
                                sclaedStandard[i][j] = 1;
                            }
                            else if (standard[i][j] > rightMax && standard[i][j] < leftMax)
                            {
                                if (Math.Abs(leftMax - rightMax) <= 0.000001)
                                {
                                    sclaedStandard[i][j] = 0;
                                }
                                else
                                {
                                    sclaedStandard[i][j] = 1 - (standard[i][j] - rightMax) / (leftMax - rightMax);
                                }
                            }
                            else
                                sclaedStandard[i][j] = 0;
                        }
                        else if (normalizeInfos[j].Type == NormalizeType.Vector)
                        {
                            // Vector divides each value by the column length stored in maxValues.
                            // A column whose type matches none of these branches keeps the 0 that
                            // the array was created with.
                            sclaedStandard[i][j] = standard[i][j] / maxValues[j];
                        }
                    }
                    int p = (int)((double)(i * progressSplit) / progressTotal);
                    userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Main, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + progressTotal.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                    worker.ReportProgress(0, userData);
                }

                // The copy is written column by column, and each cell's format is set after its
                // value. With IsStdDataMax100, only the number written to the sheet is multiplied
                // by 100. sclaedStandard itself stays on the unscaled values, which is why the
                // evaluation step builds its own copy times 100.
                progressTotal = alternativeCount;
                for (int i = 0; i < alternativeCount; i++)
                {
                    Thread.Sleep(1);
                    if (worker.CancellationPending)
                    {
                        doWorkArgs.Cancel = true;
                        return;
                    }
                    for (int j = 0; j < fieldCount; j++)
                    {
                        double value;
                        if (viewModel.IsStdDataMax100)
                        {
                            value = 100 * sclaedStandard[j][i];
                        }
                        else
                        {
                            value = sclaedStandard[j][i];
                        }
                        this.Dispatcher.Invoke(setValueAsDouble, start1Final + j, start2Final + i, value);
                        this.Dispatcher.Invoke(setFormat, start1Final + j, start2Final + i, cellFormat);
                    }
                    // Writing continues the bar from 20: with alternativeCount 5, column index 2
                    // reports 2 * 80 / 5 + 20 = 52.
                    int p = (int)((double)(i * (100 - progressSplit)) / progressTotal) + progressSplit;
                    userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Main, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizeStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                    worker.ReportProgress(0, userData);
                }
            }
            else
            {
                // Formula path: one formula per normalised cell, written column by column, so
                // progress counts every cell. Example: fieldCount 4 and alternativeCount 3 make 12
                // cells, and row 2 of column 1 reports (4 * 1 + 2) * 100 / 12 = 50.
                progressTotal = alternativeCount * fieldCount;
                for (int i = 0; i < alternativeCount; i++)
                {
                    // The row and column passed to Index2Name.RowColumnIndexToName are one greater
                    // than the zero-based indices used with the delegates. cell1Name and
                    // cellFinalName span this column's data rows in the source table, from start1
                    // to start1 + fieldCount - 1. Each formula uses that span as its reference
                    // range.
                    string cell1Name = Index2Name.RowColumnIndexToName(start1 + 1, start2 + i + 1);
                    string cellFinalName = Index2Name.RowColumnIndexToName(start1 + fieldCount, start2 + i + 1);
                    for (int j = 0; j < fieldCount; j++)
                    {
                        Thread.Sleep(1);
                        if (worker.CancellationPending)
                        {
                            doWorkArgs.Cancel = true;
                            return;
                        }
                        string cellIName = Index2Name.RowColumnIndexToName(start1 + j + 1, start2 + i + 1);
                        StringBuilder sb = new StringBuilder();
                        // Here normalizeInfos is indexed by i, because the outer loop runs over
                        // columns in this path. In the value path the column index is j. Either
                        // way, each column uses its own normalisation type.
                        if (normalizeInfos[i].Type == NormalizeType.Benefit || normalizeInfos[i].Type == NormalizeType.Cost)
                        {
                            if (normalizeInfos[i].Type == NormalizeType.Benefit)
                            {
                                sb.Append(Lang.StandardizeArtFormulaHead_Benefit);
                            }
                            else
                            {
                                sb.Append(Lang.StandardizeArtFormulaHead_Cost);
                            }
                            if (viewModel.IsStdDataMax100)
                            {
                                sb.Append(cellIName + Lang.FormulaComma + cell1Name + Lang.FormulaColon + cellFinalName + Lang.PercentBracket);
                            }
                            else
                            {
                                sb.Append(cellIName + Lang.FormulaComma + cell1Name + Lang.FormulaColon + cellFinalName + Lang.CloseBracket);
                            }
                        }
                        else if (normalizeInfos[i].Type == NormalizeType.MaxMin)
                        {
                            // MaxMin and Range take their bounds from normalizeInfos, not from any
                            // cell, so those numbers are written into the formula text itself. The
                            // other types need only the cell and its column range, because their
                            // reference values come from that range.
                            sb.Append(Lang.StandardizeArtFormulaHead_PositionMid);
                            if (viewModel.IsStdDataMax100)
                            {
                                // Numeric bounds are embedded as text in the invariant culture,
                                // which formulas read.
                                sb.Append(cellIName + Lang.SplitComma + normalizeInfos[i].MinValue.ToString(CultureInfo.InvariantCulture) + Lang.SplitComma + normalizeInfos[i].MaxValue.ToString(CultureInfo.InvariantCulture) + Lang.FormulaComma + cell1Name + Lang.FormulaColon + cellFinalName + Lang.PercentBracket);
                            }
                            else
                            {
                                sb.Append(cellIName + Lang.SplitComma + normalizeInfos[i].MinValue.ToString(CultureInfo.InvariantCulture) + Lang.SplitComma + normalizeInfos[i].MaxValue.ToString(CultureInfo.InvariantCulture) + Lang.FormulaComma + cell1Name + Lang.FormulaColon + cellFinalName + Lang.CloseBracket);
                            }
                        }
                        else if (normalizeInfos[i].Type == NormalizeType.LinearBenefit || normalizeInfos[i].Type == NormalizeType.LinearCost)
                        {
                            if (normalizeInfos[i].Type == NormalizeType.LinearBenefit)
                            {
                                sb.Append(Lang.StandardizeArtFormulaHead_AverageBenefit);
                            }
                            else
                            {
                                sb.Append(Lang.StandardizeArtFormulaHead_AverageCost);
                            }
                            if (viewModel.IsStdDataMax100)
                            {
                                sb.Append(cellIName + Lang.FormulaComma + cell1Name + Lang.FormulaColon + cellFinalName + Lang.PercentBracket);
                            }
                            else
                            {
                                sb.Append(cellIName + Lang.FormulaComma + cell1Name + Lang.FormulaColon + cellFinalName + Lang.CloseBracket);
                            }
                        }
                        else if (normalizeInfos[i].Type == NormalizeType.Range)
                        {
                            sb.Append(Lang.StandardizeArtFormulaHead_Range);
                            if (viewModel.IsStdDataMax100)
                            {
                                sb.Append(cellIName + Lang.SplitComma + normalizeInfos[i].RangeMinValue.ToString(CultureInfo.InvariantCulture) + Lang.SplitComma + normalizeInfos[i].RangeMaxValue.ToString(CultureInfo.InvariantCulture) + Lang.FormulaComma + normalizeInfos[i].TolerateMinValue.ToString(CultureInfo.InvariantCulture) + Lang.SplitComma + normalizeInfos[i].TolerateMaxValue.ToString(CultureInfo.InvariantCulture) + Lang.FormulaComma + cell1Name + Lang.FormulaColon + cellFinalName + Lang.PercentBracket);
                            }
                            else
                            {
                                sb.Append(cellIName + Lang.SplitComma + normalizeInfos[i].RangeMinValue.ToString(CultureInfo.InvariantCulture) + Lang.SplitComma + normalizeInfos[i].RangeMaxValue.ToString(CultureInfo.InvariantCulture) + Lang.FormulaComma + normalizeInfos[i].TolerateMinValue.ToString(CultureInfo.InvariantCulture) + Lang.SplitComma + normalizeInfos[i].TolerateMaxValue.ToString(CultureInfo.InvariantCulture) + Lang.FormulaComma + cell1Name + Lang.FormulaColon + cellFinalName + Lang.CloseBracket);
                            }
                        }
                        else if (normalizeInfos[i].Type == NormalizeType.Vector)
                        {
                            sb.Append(Lang.StandardizeArtFormulaHead_Vector);
                            if (viewModel.IsStdDataMax100)
                            {
                                sb.Append(cellIName + Lang.FormulaComma + cell1Name + Lang.FormulaColon + cellFinalName + Lang.PercentBracket);
                            }
                            else
                            {
                                sb.Append(cellIName + Lang.FormulaComma + cell1Name + Lang.FormulaColon + cellFinalName + Lang.CloseBracket);
                            }
                        }

                        // The formula goes into the normalised copy's cell at the same relative
                        // position as its source cell. cellFormat is applied after the formula has
                        // been set.
                        this.Dispatcher.Invoke(setValueAsFormula, start1Final + j, start2Final + i, sb.ToString());
                        this.Dispatcher.Invoke(setFormat, start1Final + j, start2Final + i, cellFormat);
                        int p = (int)((double)((fieldCount * i + j) * 100) / progressTotal);
                        userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Main, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizeArtStep + (j + 1).ToString() + Lang.Slash + fieldCount.ToString() + Lang.ColumnText + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                        worker.ReportProgress(0, userData);
                    }
                }
            }
            // tempMethodCalcName names the method in the progress text from step 3 onward. Unlike
            // methodName, it names each two-method combination separately.
            string tempMethodCalcName;
            switch (weightMethod)
            {
                case WeightCalcMethod.Average:
                    tempMethodCalcName = Lang.ControlLineageName;
                    break;
                case WeightCalcMethod.Entropy:
                    tempMethodCalcName = Lang.EntropyMethodName;
                    break;
                case WeightCalcMethod.Corelation:
                    tempMethodCalcName = Lang.CorelationMethodName;
                    break;
                case WeightCalcMethod.ScatterDegree:
                    tempMethodCalcName = Lang.ScatterDegreeWeightCalcMethod;
                    break;
                case WeightCalcMethod.EntropyAndCorlation:
                    tempMethodCalcName = Lang.EntropyAndCorlationWeightCalcMethod;
                    break;
                case WeightCalcMethod.EntropyAndDiff:
                    tempMethodCalcName = Lang.EntropyAndDiffWeightCalcMethod;
                    break;
                case WeightCalcMethod.DiffAndCorlation:
                    tempMethodCalcName = Lang.DiffAndCorlationWeightCalcMethod;
                    break;
                case WeightCalcMethod.EntropyAndAvg:
                    tempMethodCalcName = Lang.EntropyAndAverageWeightCalcMethod;
                    break;
                case WeightCalcMethod.CorlationAndAvg:
                    tempMethodCalcName = Lang.CorlationAndAverageWeightCalcMethod;
                    break;
                case WeightCalcMethod.DiffAndAvg:
                    tempMethodCalcName = Lang.DiffAndAverageWeightCalcMethod;
                    break;
                case WeightCalcMethod.Custom:
                    tempMethodCalcName = Lang.CustomWeightCalcMethod;
                    break;
                case WeightCalcMethod.Ahp:
                    tempMethodCalcName = Lang.AhpWeightCalcMethod;
                    break;
                default:
                    tempMethodCalcName = Lang.EntropyMethodName;
                    break;
            }
            // Step 3 begins: the per-column entropy or correlation degrees. Every method except
            // the four without a degree row takes part.
            calcStep++;
            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.CalcName + tempMethodCalcName, Lang.NormalizeStep + calcStep.ToString() + Lang.BeforeStepping, (int)((double)((calcStep - 1) * 100) / calcStepCount), 0);
            worker.ReportProgress(0, userData);

            // entropy holds the degree for single methods; Corelation also writes its correlation
            // degrees into this same array. entropyWhenAvgDiff and corelation hold the two degrees
            // that the combinations use. Each stays null unless the matching branch below
            // allocates it.
            double[] entropy = null;
            double[] entropyWhenAvgDiff = null;
            double[] corelation = null;

            progressTotal = alternativeCount;
            if (weightMethod != WeightCalcMethod.ScatterDegree && weightMethod != WeightCalcMethod.Average && weightMethod != WeightCalcMethod.Custom && weightMethod != WeightCalcMethod.Ahp)
            {
                if (viewModel.IsCalcWithoutFormula)
                {
                    if (sclaedStandard == null)
                    {
                        this.Dispatcher.Invoke(() => MessageBox.Show(Lang.SortingFailed, Lang.Warning, MessageBoxButton.OK, MessageBoxImage.Error));
                        doWorkArgs.Cancel = true;
                        return;
                    }

                    // Computing the degrees counts as the first 20 percent of this step, and
                    // writing them as the remaining 80. entropy is allocated for every method that
                    // reaches this point, combinations included; for combinations it stays all
                    // zeros.
                    progressSplit = 20;
                    progressTotal = alternativeCount;
                    entropy = new double[alternativeCount];
                    switch (weightMethod)
                    {
                        case WeightCalcMethod.Entropy:
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                Thread.Sleep(1);
                                if (worker.CancellationPending)
                                {
                                    doWorkArgs.Cancel = true;
                                    return;
                                }
                                // Algorithms.Entropy receives one data column of the normalised
                                // matrix, copied out because sclaedStandard is stored by row. If
                                // the call throws, the degree becomes -1, and the writing loop
                                // shows it as the UnDefine marker instead of a number.
                                double[] standardData = new double[fieldCount];
                                for (int j = 0; j < fieldCount; j++)
                                {
                                    standardData[j] = sclaedStandard[j][i];
                                }

                                double res;
                                try
                                {
                                    res = raldevan.Common.Algorithms.Entropy(standardData);
                                }
                                catch (Exception)
                                {
                                    res = -1;
                                }
                                entropy[i] = res;

                                int p = (int)((double)(i * progressSplit) / progressTotal);
                                userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.CalcName + tempMethodCalcName, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                                worker.ReportProgress(0, userData);
                            }
                            break;
                        case WeightCalcMethod.Corelation:
                            try
                            {
                                // Algorithms.Corelation gets the whole normalised matrix, with the
                                // entropy array as its destination for one degree per column. An
                                // exception is swallowed, so the array keeps whatever it held when
                                // the call stopped; entries never written remain 0.
                                raldevan.Common.Algorithms.Corelation(sclaedStandard, entropy);
                            }
                            catch (Exception)
                            {
                            }
                            break;
                        // All five of these combinations compute both the entropy degree and the
                        // correlation degree, even the ones that use only one of them. Each picks
                        // its own degree when writing and again in step 4. DiffAndAvg computes
                        // neither, because its ingredients come from the scatter-degree
                        // eigenvector and the equal split.
                        case WeightCalcMethod.EntropyAndCorlation:
                        case WeightCalcMethod.EntropyAndDiff:
                        case WeightCalcMethod.DiffAndCorlation:
                        case WeightCalcMethod.EntropyAndAvg:
                        case WeightCalcMethod.CorlationAndAvg:
                            entropyWhenAvgDiff = new double[alternativeCount];
                            corelation = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                Thread.Sleep(1);
                                if (worker.CancellationPending)
                                {
                                    doWorkArgs.Cancel = true;
                                    return;
                                }
                                double[] standardData = new double[fieldCount];
                                for (int j = 0; j < fieldCount; j++)
                                {
                                    standardData[j] = sclaedStandard[j][i];
                                }

                                double res;
                                try
                                {
                                    res = raldevan.Common.Algorithms.Entropy(standardData);
                                }
                                catch (Exception)
                                {
                                    res = -1;
                                }
                                entropyWhenAvgDiff[i] = res;

                                int p = (int)((double)(i * progressSplit) / progressTotal);
                                userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.CalcName + tempMethodCalcName, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                                worker.ReportProgress(0, userData);
                            }
                            try
                            {
                                raldevan.Common.Algorithms.Corelation(sclaedStandard, corelation);
                            }
                            catch (Exception)
                            {
                            }
                            break;
                        case WeightCalcMethod.DiffAndAvg:
                            break;
                        default:
                            throw new Exception(Lang.InnerError);
                    }

                    // Writes the degrees computed above into the degree rows, one column at a
                    // time, then fits each column's width. A negative degree, such as the -1 left
                    // by a failed entropy call, is shown as the UnDefine marker. The cell format
                    // is set on every cell, whichever branch wrote it.
                    for (int i = 0; i < alternativeCount; i++)
                    {
                        Thread.Sleep(1);
                        if (worker.CancellationPending)
                        {
                            doWorkArgs.Cancel = true;
                            return;
                        }

                        if (weightMethod == WeightCalcMethod.EntropyAndCorlation)
                        {
                            if (entropyWhenAvgDiff[i] < 0 || corelation[i] < 0)
                            {
                                if (entropyWhenAvgDiff[i] < 0)
                                {
                                    this.Dispatcher.Invoke(setValueAsText, weightRow, start2 + i, Lang.UnDefine);
                                }
                                if (corelation[i] < 0)
                                {
                                    this.Dispatcher.Invoke(setValueAsText, extraWeightRow, start2 + i, Lang.UnDefine);
                                }
                            }
                            else
                            {
                                this.Dispatcher.Invoke(setValueAsDouble, weightRow, start2 + i, entropyWhenAvgDiff[i]);
                                this.Dispatcher.Invoke(setValueAsDouble, extraWeightRow, start2 + i, corelation[i]);
                            }
                            this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setFormat, extraWeightRow, start2 + i, cellFormat);
                        }
                        else if (weightMethod == WeightCalcMethod.EntropyAndDiff)
                        {
                            // Combinations with a single degree row write that degree into
                            // weightRow. EntropyAndDiff and EntropyAndAvg write entropy;
                            // DiffAndCorlation and CorlationAndAvg write correlation.
                            if (entropyWhenAvgDiff[i] < 0)
                            {
                                if (entropyWhenAvgDiff[i] < 0)
                                {
                                    this.Dispatcher.Invoke(setValueAsText, weightRow, start2 + i, Lang.UnDefine);
                                }
                            }
                            else
                            {
                                this.Dispatcher.Invoke(setValueAsDouble, weightRow, start2 + i, entropyWhenAvgDiff[i]);
                            }
                            this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                        }
                        else if (weightMethod == WeightCalcMethod.DiffAndCorlation)
                        {
                            if (corelation[i] < 0)
                            {
                                if (corelation[i] < 0)
                                {
                                    this.Dispatcher.Invoke(setValueAsText, weightRow, start2 + i, Lang.UnDefine);
                                }
                            }
                            else
                            {
                                this.Dispatcher.Invoke(setValueAsDouble, weightRow, start2 + i, corelation[i]);
                            }
                            this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                        }
                        else if (weightMethod == WeightCalcMethod.EntropyAndAvg)
                        {
                            if (entropyWhenAvgDiff[i] < 0)
                            {
                                if (entropyWhenAvgDiff[i] < 0)
                                {
                                    this.Dispatcher.Invoke(setValueAsText, weightRow, start2 + i, Lang.UnDefine);
                                }
                            }
                            else
                            {
                                this.Dispatcher.Invoke(setValueAsDouble, weightRow, start2 + i, entropyWhenAvgDiff[i]);
                            }
                            this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                        }
                        else if (weightMethod == WeightCalcMethod.CorlationAndAvg)
                        {
                            if (corelation[i] < 0)
                            {
                                if (corelation[i] < 0)
                                {
                                    this.Dispatcher.Invoke(setValueAsText, weightRow, start2 + i, Lang.UnDefine);
                                }
                            }
                            else
                            {
                                this.Dispatcher.Invoke(setValueAsDouble, weightRow, start2 + i, corelation[i]);
                            }
                            this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                        }
                        else
                        {
                            // Entropy and Corelation arrive here with their degrees in entropy. So
                            // does DiffAndAvg, whose entropy array is still all zeros. For
                            // DiffAndAvg, weightRow is firstDegreeRow, so step 4 overwrites these
                            // zeros with the scatter-degree weights.
                            if (entropy[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, weightRow, start2 + i, Lang.UnDefine);
                            }
                            else
                            {
                                this.Dispatcher.Invoke(setValueAsDouble, weightRow, start2 + i, entropy[i]);
                            }
                            this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                        }
                        this.Dispatcher.Invoke(autoFitWidth, start2 + i);
                        // Writing continues from 20: with alternativeCount 4, index 1 reports 1 *
                        // 80 / 4 + 20 = 40.
                        int p = (int)((double)(i * (100 - progressSplit)) / progressTotal) + progressSplit;
                        userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.CalcName + tempMethodCalcName, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizeStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                        worker.ReportProgress(0, userData);
                    }
                }
                else
                {
                    // Formula path for step 3. The degree formulas read the normalised copy, not
                    // the source table, so they depend on the normalisation formulas written in
                    // step 2.
                    if (weightMethod != WeightCalcMethod.ScatterDegree && weightMethod != WeightCalcMethod.Average && weightMethod != WeightCalcMethod.Custom && weightMethod != WeightCalcMethod.Ahp)
                    {
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            Thread.Sleep(1);
                            if (worker.CancellationPending)
                            {
                                doWorkArgs.Cancel = true;
                                return;
                            }
                            // cell1Name and cellFinalName span this column of the normalised copy,
                            // rows start1Final to start1Final + fieldCount - 1. cellStart1Name and
                            // cellEndName span the whole copy. The correlation formula needs that
                            // whole span together with the column's 1-based position, i + 1.
                            string cell1Name = Index2Name.RowColumnIndexToName(start1Final + 1, start2 + i + 1);
                            string cellFinalName = Index2Name.RowColumnIndexToName(start1Final + fieldCount, start2 + i + 1);
                            string cellStart1Name = Index2Name.RowColumnIndexToName(start1Final + 1, start2 + 1);
                            string cellEndName = Index2Name.RowColumnIndexToName(start1Final + fieldCount, start2 + alternativeCount);
                            string formula1 = "";
                            string formula2 = "";
                            string formula3 = "";
                            switch (weightMethod)
                            {
                                case WeightCalcMethod.Entropy:
                                    formula1 = Lang.FormulaEntropy + cell1Name + Lang.FormulaColon + cellFinalName + Lang.CloseBracket;
                                    break;
                                case WeightCalcMethod.Corelation:
                                    formula1 = Lang.FormulaCorelation + cell1Name + Lang.FormulaColon + cellFinalName + Lang.FormulaColumn + (i + 1).ToString() + Lang.FormulaComma + cellStart1Name + Lang.FormulaColon + cellEndName + Lang.CloseBracket;
                                    break;
                                case WeightCalcMethod.EntropyAndCorlation:
                                case WeightCalcMethod.EntropyAndDiff:
                                case WeightCalcMethod.DiffAndCorlation:
                                case WeightCalcMethod.EntropyAndAvg:
                                case WeightCalcMethod.CorlationAndAvg:
                                    // Combinations build both an entropy formula and a correlation
                                    // formula. Below, each writes the one its degree row holds,
                                    // matching the value path.
                                    formula2 = Lang.FormulaEntropy + cell1Name + Lang.FormulaColon + cellFinalName + Lang.CloseBracket;
                                    formula3 = Lang.FormulaCorelation + cell1Name + Lang.FormulaColon + cellFinalName + Lang.FormulaColumn + (i + 1).ToString() + Lang.FormulaComma + cellStart1Name + Lang.FormulaColon + cellEndName + Lang.CloseBracket;
                                    break;
                                case WeightCalcMethod.Average:
                                case WeightCalcMethod.Custom:
                                case WeightCalcMethod.Ahp:
                                    break;
                                default:
                                    formula1 = Lang.FormulaEntropy + cell1Name + Lang.FormulaColon + cellFinalName + Lang.CloseBracket;
                                    break;
                            }

                            if (weightMethod == WeightCalcMethod.EntropyAndCorlation)
                            {
                                this.Dispatcher.Invoke(setValueAsFormula, weightRow, start2 + i, formula2);
                                this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                                this.Dispatcher.Invoke(setValueAsFormula, extraWeightRow, start2 + i, formula3);
                                this.Dispatcher.Invoke(setFormat, extraWeightRow, start2 + i, cellFormat);
                            }
                            else if (weightMethod == WeightCalcMethod.EntropyAndDiff)
                            {
                                this.Dispatcher.Invoke(setValueAsFormula, weightRow, start2 + i, formula2);
                                this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                            }
                            else if (weightMethod == WeightCalcMethod.DiffAndCorlation)
                            {
                                this.Dispatcher.Invoke(setValueAsFormula, weightRow, start2 + i, formula3);
                                this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                            }
                            else if (weightMethod == WeightCalcMethod.EntropyAndAvg)
                            {
                                this.Dispatcher.Invoke(setValueAsFormula, weightRow, start2 + i, formula2);
                                this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                            }
                            else if (weightMethod == WeightCalcMethod.CorlationAndAvg)
                            {
                                this.Dispatcher.Invoke(setValueAsFormula, weightRow, start2 + i, formula3);
                                this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                            }
                            else
                            {
                                // DiffAndAvg falls to the default case of the switch above and
                                // ends up in this final branch, putting an entropy formula into
                                // weightRow. That row is its firstDegreeRow, so step 4 replaces
                                // the formula.
                                this.Dispatcher.Invoke(setValueAsFormula, weightRow, start2 + i, formula1);
                                this.Dispatcher.Invoke(setFormat, weightRow, start2 + i, cellFormat);
                            }
                            this.Dispatcher.Invoke(autoFitWidth, start2 + i);
                            // Formula writing has no separate computing part, so progress uses the
                            // full 0 to 100 range: with 4 columns, index 3 reports 75.
                            int p = (int)((double)(i * 100) / progressTotal);
                            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.CalcName + tempMethodCalcName, Lang.NormalizeStep + calcStep.ToString() + Lang.CalcRatioArtStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                            worker.ReportProgress(0, userData);
                        }
                    }
                }
            }

            // Step 4 begins: degrees become weights, and combinations merge two weight vectors.
            // weight is always allocated. The other arrays are created only by the methods that
            // use them. combinedScore is what the six combinations later pass to the evaluator.
            calcStep++;
            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.BeforeStepping, (int)((double)((calcStep - 1) * 100) / calcStepCount), 0);
            worker.ReportProgress(0, userData);
            double[] weight = new double[alternativeCount];
            double[] corelationScore = null;
            double[] diffScore = null;
            double[] averageScore = null;
            double[] combinedScore = null;

            progressTotal = alternativeCount;
            if (viewModel.IsCalcWithoutFormula)
            {
                // Before any division, a method that needs a degree array but has none ends the
                // run with an error message and a cancel.
                if (weightMethod != WeightCalcMethod.ScatterDegree && weightMethod != WeightCalcMethod.Average && weightMethod != WeightCalcMethod.Custom && weightMethod != WeightCalcMethod.Ahp && entropy == null)
                {
                    this.Dispatcher.Invoke(() => MessageBox.Show(Lang.SortingFailed, Lang.Warning, MessageBoxButton.OK, MessageBoxImage.Error));
                    doWorkArgs.Cancel = true;
                    return;
                }

                if (weightMethod == WeightCalcMethod.EntropyAndCorlation)
                {
                    if (entropyWhenAvgDiff == null || corelation == null)
                    {
                        this.Dispatcher.Invoke(() => MessageBox.Show(Lang.SortingFailed, Lang.Warning, MessageBoxButton.OK, MessageBoxImage.Error));
                        doWorkArgs.Cancel = true;
                        return;
                    }
                }

                // tmpSum is reused across the stages of one case and reset to 0 before each new
                // sum. rate is the equal share, for example 0.25 for four columns.
                double tmpSum = 0;
                double rate = 1.0 / alternativeCount;
                switch (weightMethod)
                {
                    case WeightCalcMethod.Average:
                        progressSplit = 10;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            weight[i] = rate;
                        }
                        break;
                    // Scatter degree: sclaedStandard is fieldCount by alternativeCount, so its
                    // transpose times itself is an alternativeCount by alternativeCount matrix. If
                    // the product is missing or has an unexpected shape, or if anything throws,
                    // every weight becomes 0. In the shape case, break leaves the switch directly
                    // from inside the try.
                    case WeightCalcMethod.ScatterDegree:
                        progressSplit = 10;

                        double[][] transposed = new double[alternativeCount][];
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            transposed[i] = new double[fieldCount];
                        }
                        for (int i = 0; i < fieldCount; i++)
                        {
                            for (int j = 0; j < alternativeCount; j++)
                            {
                                transposed[j][i] = sclaedStandard[i][j];
                            }
                        }

                        double[][] matrixMultiple;
                        double eigenValueTmp;
                        double[] vKArr;
                        try
                        {
                            matrixMultiple = raldevan.Common.MatrixAlgorithms.MatrixMultiply(transposed, sclaedStandard);
                            if (matrixMultiple == null || matrixMultiple.Length == 0 || matrixMultiple.Length != matrixMultiple[0].Length || matrixMultiple.Length != alternativeCount)
                            {
                                for (int i = 0; i < alternativeCount; i++)
                                {
                                    weight[i] = 0;
                                }
                                break;
                            }

                            // CalcMatrixEigen is asked for MatrixCalcType.Power on the product
                            // matrix. The vector it returns becomes the weights as returned, and
                            // the eigenvalue that comes out through eigenValueTmp is not used.
                            vKArr = raldevan.Common.MatrixAlgorithms.CalcMatrixEigen(MatrixCalcType.Power, matrixMultiple, out eigenValueTmp);
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                weight[i] = vKArr[i];
                            }
                        }
                        catch (Exception)
                        {
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                weight[i] = 0;
                            }
                        }
                        break;
                    case WeightCalcMethod.Custom:
                    case WeightCalcMethod.Ahp:
                        progressSplit = 10;
                        // Custom and Ahp use the weights passed in only when there is one per data
                        // column. A missing or wrong-length array is replaced by equal shares, so
                        // three values for four columns give 0.25 each. Assigning the parameter
                        // here replaces only the local reference; the caller's array is not
                        // touched.
                        if (customWeights == null || customWeights.Length != alternativeCount)
                        {
                            customWeights = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                customWeights[i] = rate;
                            }
                        }
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            weight[i] = customWeights[i];
                        }
                        break;
                    // Entropy weight: w_i = (1 - e_i) / (n - sum of e). Example with n 3 and
                    // degrees 0.9, 0.8 and 0.7: the sum is 2.4 and the denominator 0.6, giving
                    // weights 0.167, 0.333 and 0.5, which add up to 1. If every degree is 1, the
                    // denominator is within 0.000001 of zero, and every weight becomes -1, shown
                    // later as UnDefine.
                    case WeightCalcMethod.Entropy:
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            tmpSum += entropy[i];
                        }
                        progressSplit = 10;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            Thread.Sleep(1);
                            if (worker.CancellationPending)
                            {
                                doWorkArgs.Cancel = true;
                                return;
                            }
                            double temp2 = entropy[i];
                            if (Math.Abs(alternativeCount - tmpSum) < 0.000001)
                            {
                                weight[i] = -1;
                            }
                            else
                            {
                                weight[i] = (1 - temp2) / (alternativeCount - tmpSum);
                            }
                            int p = (int)((double)(i * progressSplit) / progressTotal);
                            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                            worker.ReportProgress(0, userData);
                        }
                        break;
                    // Correlation weight: each degree's reciprocal divided by the sum of all
                    // reciprocals, so a smaller degree yields a larger weight. Example: degrees 1,
                    // 2 and 4 have reciprocals 1, 0.5 and 0.25 with sum 1.75, giving weights
                    // 0.571, 0.286 and 0.143.
                    case WeightCalcMethod.Corelation:
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            tmpSum += 1.0 / entropy[i];
                        }
                        progressSplit = 10;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            Thread.Sleep(1);
                            if (worker.CancellationPending)
                            {
                                doWorkArgs.Cancel = true;
                                return;
                            }
                            weight[i] = (1 / entropy[i]) / tmpSum;
                            int p = (int)((double)(i * progressSplit) / progressTotal);
                            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                            worker.ReportProgress(0, userData);
                        }
                        break;
                    // EntropyAndCorlation computes the entropy weights into weight and the
                    // correlation weights into corelationScore, using the same rules as the two
                    // single methods above, then merges the two vectors.
                    case WeightCalcMethod.EntropyAndCorlation:
                        corelationScore = new double[alternativeCount];
                        combinedScore = new double[alternativeCount];
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            tmpSum += entropyWhenAvgDiff[i];
                        }
                        progressSplit = 10;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            Thread.Sleep(1);
                            if (worker.CancellationPending)
                            {
                                doWorkArgs.Cancel = true;
                                return;
                            }
                            double temp2 = entropyWhenAvgDiff[i];
                            if (Math.Abs(alternativeCount - tmpSum) < 0.000001)
                            {
                                weight[i] = -1;
                            }
                            else
                            {
                                weight[i] = (1 - temp2) / (alternativeCount - tmpSum);
                            }
                            int p = (int)((double)(i * progressSplit) / progressTotal);
                            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                            worker.ReportProgress(0, userData);
                        }
                        tmpSum = 0;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            tmpSum += 1.0 / corelation[i];
                        }
                        progressSplit = 10;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            Thread.Sleep(1);
                            if (worker.CancellationPending)
                            {
                                doWorkArgs.Cancel = true;
                                return;
                            }
                            corelationScore[i] = (1 / (corelation[i])) / tmpSum;
                            int p = (int)((double)(i * progressSplit) / progressTotal);
                            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                            worker.ReportProgress(0, userData);
                        }

                        // With isMultiply, the two weights are multiplied and renormalised:
                        // entropy 0.5, 0.5 and correlation 0.2, 0.8 give products 0.1 and 0.4 with
                        // sum 0.5, so the result is 0.2 and 0.8. Otherwise ratio mixes them
                        // linearly, with 1 - ratio on the entropy weight. With ratio 0.3, entropy
                        // 0.5 and correlation 0.2 give 0.35 + 0.06 = 0.41 before renormalising.
                        // When both inputs sum to 1, the linear mix already sums to 1.
                        if (isMultiply)
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = corelationScore[i] * weight[i];
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        else
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = weight[i] * (1 - ratio) + corelationScore[i] * ratio;
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        break;
                    case WeightCalcMethod.EntropyAndDiff:
                        // EntropyAndDiff takes the entropy weights as in Entropy, and the
                        // scatter-degree eigenvector as diffScore, built as in the ScatterDegree
                        // case. A product with an unexpected shape stops the run, while an
                        // exception sets diffScore to zeros and the run continues. The merge below
                        // follows the EntropyAndCorlation rules, with diffScore taking the
                        // correlation weights' place and ratio applying to it.
                        diffScore = new double[alternativeCount];
                        combinedScore = new double[alternativeCount];
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            tmpSum += entropyWhenAvgDiff[i];
                        }
                        progressSplit = 10;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            Thread.Sleep(1);
                            if (worker.CancellationPending)
                            {
                                doWorkArgs.Cancel = true;
                                return;
                            }
                            double temp2 = entropyWhenAvgDiff[i];
                            if (Math.Abs(alternativeCount - tmpSum) < 0.000001)
                            {
                                weight[i] = -1;
                            }
                            else
                            {
                                weight[i] = (1 - temp2) / (alternativeCount - tmpSum);
                            }
                            int p = (int)((double)(i * progressSplit) / progressTotal);
                            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                            worker.ReportProgress(0, userData);
                        }

                        progressSplit = 10;
                        double[][] transposed2 = new double[alternativeCount][];
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            transposed2[i] = new double[fieldCount];
                        }
                        for (int i = 0; i < fieldCount; i++)
                        {
                            for (int j = 0; j < alternativeCount; j++)
                            {
                                transposed2[j][i] = sclaedStandard[i][j];
                            }
                        }

                        double[][] matrixMultiple2;
                        double eigenValueTmp2;
                        double[] vKArr2;
                        try
                        {
                            matrixMultiple2 = raldevan.Common.MatrixAlgorithms.MatrixMultiply(transposed2, sclaedStandard);
                            if (matrixMultiple2 == null || matrixMultiple2.Length == 0 || matrixMultiple2.Length != matrixMultiple2[0].Length || matrixMultiple2.Length != alternativeCount)
                            {
                                // The scatter degree cannot be computed, so there is no combination
                                // to write: the run is reported and stops.
                                this.Dispatcher.Invoke(() => MessageBox.Show(Lang.SortingFailed, Lang.Warning, MessageBoxButton.OK, MessageBoxImage.Error));
                                doWorkArgs.Cancel = true;
                                return;
                            }

                            vKArr2 = raldevan.Common.MatrixAlgorithms.CalcMatrixEigen(MatrixCalcType.Power, matrixMultiple2, out eigenValueTmp2);
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                diffScore[i] = vKArr2[i];
                            }
                        }
                        catch (Exception)
                        {
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                diffScore[i] = 0;
                            }
                        }

                        if (isMultiply)
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = weight[i] * diffScore[i];
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        else
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = weight[i] * (1 - ratio) + diffScore[i] * ratio;
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        break;
                    case WeightCalcMethod.DiffAndCorlation:
                        // DiffAndCorlation builds the scatter-degree vector first, then the
                        // correlation weights from the step 3 correlation degrees. In the linear
                        // mix, the scatter degree gets 1 - ratio and the correlation weight gets
                        // ratio. Step 1 placed the correlation weight in the first weight row and
                        // the scatter degree in the second.
                        progressSplit = 10;
                        diffScore = new double[alternativeCount];
                        corelationScore = new double[alternativeCount];
                        combinedScore = new double[alternativeCount];

                        double[][] transposed3 = new double[alternativeCount][];
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            transposed3[i] = new double[fieldCount];
                        }
                        for (int i = 0; i < fieldCount; i++)
                        {
                            for (int j = 0; j < alternativeCount; j++)
                            {
                                transposed3[j][i] = sclaedStandard[i][j];
                            }
                        }

                        double[][] matrixMultiple3;
                        double eigenValueTmp3;
                        double[] vKArr3;
                        try
                        {
                            matrixMultiple3 = raldevan.Common.MatrixAlgorithms.MatrixMultiply(transposed3, sclaedStandard);
                            if (matrixMultiple3 == null || matrixMultiple3.Length == 0 || matrixMultiple3.Length != matrixMultiple3[0].Length || matrixMultiple3.Length != alternativeCount)
                            {
                                this.Dispatcher.Invoke(() => MessageBox.Show(Lang.SortingFailed, Lang.Warning, MessageBoxButton.OK, MessageBoxImage.Error));
                                doWorkArgs.Cancel = true;
                                return;
                            }

                            vKArr3 = raldevan.Common.MatrixAlgorithms.CalcMatrixEigen(MatrixCalcType.Power, matrixMultiple3, out eigenValueTmp3);
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                diffScore[i] = vKArr3[i];
                            }
                        }
                        catch (Exception)
                        {
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                diffScore[i] = 0;
                            }
                        }

                        tmpSum = 0;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            tmpSum += 1.0 / corelation[i];
                        }
                        progressSplit = 10;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            Thread.Sleep(1);
                            if (worker.CancellationPending)
                            {
                                doWorkArgs.Cancel = true;
                                return;
                            }
                            corelationScore[i] = (1 / (corelation[i])) / tmpSum;
                            int p = (int)((double)(i * progressSplit) / progressTotal);
                            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                            worker.ReportProgress(0, userData);
                        }
                        if (isMultiply)
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = diffScore[i] * corelationScore[i];
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        else
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = diffScore[i] * (1 - ratio) + corelationScore[i] * ratio;
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        break;
                    case WeightCalcMethod.EntropyAndAvg:
                        // The average ingredient is the constant 1 / n for every column. Under
                        // isMultiply, multiplying by a constant and renormalising returns the
                        // entropy weights divided by their own sum, so the average has no effect.
                        // In the linear case with ratio 0.5, n 4 and an entropy weight of 0.4, the
                        // mix gives 0.2 + 0.125 = 0.325 before renormalising.
                        averageScore = new double[alternativeCount];
                        combinedScore = new double[alternativeCount];
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            averageScore[i] = 1.0 / alternativeCount;
                        }
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            tmpSum += entropyWhenAvgDiff[i];
                        }
                        progressSplit = 10;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            Thread.Sleep(1);
                            if (worker.CancellationPending)
                            {
                                doWorkArgs.Cancel = true;
                                return;
                            }
                            double temp2 = entropyWhenAvgDiff[i];
                            if (Math.Abs(alternativeCount - tmpSum) < 0.000001)
                            {
                                weight[i] = -1;
                            }
                            else
                            {
                                weight[i] = (1 - temp2) / (alternativeCount - tmpSum);
                            }
                            int p = (int)((double)(i * progressSplit) / progressTotal);
                            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                            worker.ReportProgress(0, userData);
                        }

                        if (isMultiply)
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = weight[i] * averageScore[i];
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        else
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = weight[i] * (1 - ratio) + averageScore[i] * ratio;
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        break;
                    case WeightCalcMethod.CorlationAndAvg:
                        // CorlationAndAvg mirrors EntropyAndAvg, with correlation weights in place
                        // of entropy weights. Here the correlation weight gets 1 - ratio and the
                        // equal share gets ratio.
                        progressSplit = 10;
                        corelationScore = new double[alternativeCount];
                        averageScore = new double[alternativeCount];
                        combinedScore = new double[alternativeCount];
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            averageScore[i] = 1.0 / alternativeCount;
                        }
                        tmpSum = 0;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            tmpSum += 1.0 / corelation[i];
                        }
                        progressSplit = 10;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            Thread.Sleep(1);
                            if (worker.CancellationPending)
                            {
                                doWorkArgs.Cancel = true;
                                return;
                            }
                            corelationScore[i] = (1 / (corelation[i])) / tmpSum;
                            int p = (int)((double)(i * progressSplit) / progressTotal);
                            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                            worker.ReportProgress(0, userData);
                        }

                        if (isMultiply)
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = corelationScore[i] * averageScore[i];
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        else
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = corelationScore[i] * (1 - ratio) + averageScore[i] * ratio;
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        break;
                    case WeightCalcMethod.DiffAndAvg:
                        // DiffAndAvg builds the scatter-degree vector as in DiffAndCorlation, then
                        // mixes it with the equal split. As in the other Avg cases, isMultiply
                        // gives back the scatter-degree vector divided by its own sum.
                        progressSplit = 10;
                        diffScore = new double[alternativeCount];
                        averageScore = new double[alternativeCount];
                        combinedScore = new double[alternativeCount];
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            averageScore[i] = 1.0 / alternativeCount;
                        }

                        double[][] transposed4 = new double[alternativeCount][];
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            transposed4[i] = new double[fieldCount];
                        }
                        for (int i = 0; i < fieldCount; i++)
                        {
                            for (int j = 0; j < alternativeCount; j++)
                            {
                                transposed4[j][i] = sclaedStandard[i][j];
                            }
                        }

                        double[][] matrixMultiple4;
                        double eigenValueTmp4;
                        double[] vKArr4;
                        try
                        {
                            matrixMultiple4 = raldevan.Common.MatrixAlgorithms.MatrixMultiply(transposed4, sclaedStandard);
                            if (matrixMultiple4 == null || matrixMultiple4.Length == 0 || matrixMultiple4.Length != matrixMultiple4[0].Length || matrixMultiple4.Length != alternativeCount)
                            {
                                this.Dispatcher.Invoke(() => MessageBox.Show(Lang.SortingFailed, Lang.Warning, MessageBoxButton.OK, MessageBoxImage.Error));
                                doWorkArgs.Cancel = true;
                                return;
                            }

                            vKArr4 = raldevan.Common.MatrixAlgorithms.CalcMatrixEigen(MatrixCalcType.Power, matrixMultiple4, out eigenValueTmp4);
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                diffScore[i] = vKArr4[i];
                            }
                        }
                        catch (Exception)
                        {
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                diffScore[i] = 0;
                            }
                        }

                        if (isMultiply)
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = diffScore[i] * averageScore[i];
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        else
                        {
                            tmpSum = 0;
                            double[] temp = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                temp[i] = diffScore[i] * (1 - ratio) + averageScore[i] * ratio;
                                tmpSum += temp[i];
                            }
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                combinedScore[i] = temp[i] / tmpSum;
                            }
                        }
                        break;
                    default:
                        // Enum values not listed above fall back to the entropy weight rule, using
                        // the entropy array.
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            tmpSum += entropy[i];
                        }
                        progressSplit = 10;
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            Thread.Sleep(1);
                            if (worker.CancellationPending)
                            {
                                doWorkArgs.Cancel = true;
                                return;
                            }
                            double temp2 = entropy[i];
                            if (Math.Abs(alternativeCount - tmpSum) < 0.000001)
                            {
                                weight[i] = -1;
                            }
                            else
                            {
                                weight[i] = (1 - temp2) / (alternativeCount - tmpSum);
                            }
                            int p = (int)((double)(i * progressSplit) / progressTotal);
                            userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizedStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                            worker.ReportProgress(0, userData);
                        }
                        break;
                }

                // Writes the step 4 results. Combinations fill three rows: the two ingredient
                // weights go into firstDegreeRow and secondDegreeRow, in the order their labels
                // were written, and the merged weight goes into resultRow. Single methods fill
                // resultRow only. Negative values are shown as the UnDefine marker, and the cell
                // format is set whichever branch wrote the cell.
                for (int i = 0; i < alternativeCount; i++)
                {
                    Thread.Sleep(1);
                    if (worker.CancellationPending)
                    {
                        doWorkArgs.Cancel = true;
                        return;
                    }

                    if (weightMethod == WeightCalcMethod.EntropyAndCorlation)
                    {
                        if (weight[i] < 0 || corelationScore[i] < 0)
                        {
                            if (weight[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, firstDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (corelationScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, secondDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (combinedScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, resultRow, start2 + i, Lang.UnDefine);
                            }
                        }
                        else
                        {
                            this.Dispatcher.Invoke(setValueAsDouble, firstDegreeRow, start2 + i, weight[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, secondDegreeRow, start2 + i, corelationScore[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, resultRow, start2 + i, combinedScore[i]);
                        }
                        this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                    }
                    else if (weightMethod == WeightCalcMethod.EntropyAndDiff)
                    {
                        if (weight[i] < 0 || diffScore[i] < 0)
                        {
                            if (weight[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, firstDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (diffScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, secondDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (combinedScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, resultRow, start2 + i, Lang.UnDefine);
                            }
                        }
                        else
                        {
                            this.Dispatcher.Invoke(setValueAsDouble, firstDegreeRow, start2 + i, weight[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, secondDegreeRow, start2 + i, diffScore[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, resultRow, start2 + i, combinedScore[i]);
                        }
                        this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                    }
                    else if (weightMethod == WeightCalcMethod.DiffAndCorlation)
                    {
                        if (corelationScore[i] < 0 || diffScore[i] < 0)
                        {
                            if (corelationScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, firstDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (diffScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, secondDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (combinedScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, resultRow, start2 + i, Lang.UnDefine);
                            }
                        }
                        else
                        {
                            this.Dispatcher.Invoke(setValueAsDouble, firstDegreeRow, start2 + i, corelationScore[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, secondDegreeRow, start2 + i, diffScore[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, resultRow, start2 + i, combinedScore[i]);
                        }
                        this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                    }
                    else if (weightMethod == WeightCalcMethod.EntropyAndAvg)
                    {
                        if (weight[i] < 0 || averageScore[i] < 0)
                        {
                            if (weight[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, firstDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (averageScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, secondDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (combinedScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, resultRow, start2 + i, Lang.UnDefine);
                            }
                        }
                        else
                        {
                            this.Dispatcher.Invoke(setValueAsDouble, firstDegreeRow, start2 + i, weight[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, secondDegreeRow, start2 + i, averageScore[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, resultRow, start2 + i, combinedScore[i]);
                        }
                        this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                    }
                    else if (weightMethod == WeightCalcMethod.CorlationAndAvg)
                    {
                        if (corelationScore[i] < 0 || averageScore[i] < 0)
                        {
                            if (corelationScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, firstDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (averageScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, secondDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (combinedScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, resultRow, start2 + i, Lang.UnDefine);
                            }
                        }
                        else
                        {
                            this.Dispatcher.Invoke(setValueAsDouble, firstDegreeRow, start2 + i, corelationScore[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, secondDegreeRow, start2 + i, averageScore[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, resultRow, start2 + i, combinedScore[i]);
                        }
                        this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                    }
                    else if (weightMethod == WeightCalcMethod.DiffAndAvg)
                    {
                        if (diffScore[i] < 0 || averageScore[i] < 0)
                        {
                            if (diffScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, firstDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (averageScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, secondDegreeRow, start2 + i, Lang.UnDefine);
                            }
                            if (combinedScore[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, resultRow, start2 + i, Lang.UnDefine);
                            }
                        }
                        else
                        {
                            this.Dispatcher.Invoke(setValueAsDouble, firstDegreeRow, start2 + i, diffScore[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, secondDegreeRow, start2 + i, averageScore[i]);
                            this.Dispatcher.Invoke(setValueAsDouble, resultRow, start2 + i, combinedScore[i]);
                        }
                        this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                        this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                    }
                    else
                    {
                        // For single methods, a negative weight becomes the marker. This includes
                        // the -1 that the entropy rule produces when every degree is 1.
                        if (weight[i] < 0)
                        {
                            this.Dispatcher.Invoke(setValueAsText, resultRow, start2 + i, Lang.UnDefine);
                        }
                        else
                        {
                            this.Dispatcher.Invoke(setValueAsDouble, resultRow, start2 + i, weight[i]);
                        }
                        this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                    }
                    this.Dispatcher.Invoke(autoFitWidth, start2 + i);
                    // Computing took the first 10 percent and writing takes the remaining 90: with
                    // alternativeCount 4, index 2 reports 2 * 90 / 4 + 10 = 55.
                    int p = (int)((double)(i * (100 - progressSplit)) / progressTotal) + progressSplit;
                    userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.StandardizeStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                    worker.ReportProgress(0, userData);
                }
            }
            else
            {
                // Formula path for step 4, for the methods without a degree row. Average and
                // ScatterDegree get formulas in resultRow. Custom and Ahp get constant numbers,
                // because their weights come from outside the sheet.
                if (weightMethod == WeightCalcMethod.ScatterDegree || weightMethod == WeightCalcMethod.Average || weightMethod == WeightCalcMethod.Custom || weightMethod == WeightCalcMethod.Ahp)
                {
                    // The equal-weight formula, which the Average method writes as it is.
                    // Scatter-degree writes one formula per column instead.
                    string averageFormula = Lang.ArtFormulaWeight + alternativeCount.ToString();

                    string[] weightFormulas = new string[alternativeCount];
                    if (weightMethod == WeightCalcMethod.ScatterDegree)
                    {
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            Thread.Sleep(1);
                            if (worker.CancellationPending)
                            {
                                doWorkArgs.Cancel = true;
                                return;
                            }
                            // The scatter-degree formula reads this column's range in the
                            // normalised copy, the column's 1-based position i + 1, and the whole
                            // copy, in the same way as the step 3 correlation-degree formula.
                            string cell1Name = Index2Name.RowColumnIndexToName(start1Final + 1, start2 + i + 1);
                            string cellFinalName = Index2Name.RowColumnIndexToName(start1Final + fieldCount, start2 + i + 1);
                            string cellStart1Name = Index2Name.RowColumnIndexToName(start1Final + 1, start2 + 1);
                            string cellEndName = Index2Name.RowColumnIndexToName(start1Final + fieldCount, start2 + alternativeCount);
                            weightFormulas[i] = Lang.FormulaDiff + cell1Name + Lang.FormulaColon + cellFinalName + Lang.FormulaColumn + (i + 1).ToString() + Lang.FormulaComma + cellStart1Name + Lang.FormulaColon + cellEndName + Lang.CloseBracket;
                        }
                    }
                    else if (weightMethod == WeightCalcMethod.Average)
                    {
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            weightFormulas[i] = averageFormula;
                        }
                    }
                    else
                    {
                        // Custom and Ahp repeat the value path's fallback: equal shares whenever
                        // customWeights does not hold exactly one value per data column. Unlike
                        // the formula cells, these numbers do not change when the sheet is edited
                        // later.
                        if (customWeights == null || customWeights.Length != alternativeCount)
                        {
                            double rate = 1.0 / alternativeCount;
                            customWeights = new double[alternativeCount];
                            for (int i = 0; i < alternativeCount; i++)
                            {
                                customWeights[i] = rate;
                            }
                        }
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            weight[i] = customWeights[i];
                        }
                    }

                    for (int i = 0; i < alternativeCount; i++)
                    {
                        Thread.Sleep(1);
                        if (worker.CancellationPending)
                        {
                            doWorkArgs.Cancel = true;
                            return;
                        }
                        if (weightMethod == WeightCalcMethod.Average || weightMethod == WeightCalcMethod.ScatterDegree)
                        {
                            this.Dispatcher.Invoke(setValueAsFormula, resultRow, start2 + i, weightFormulas[i]);
                            this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                        }
                        else
                        {
                            if (weight[i] < 0)
                            {
                                this.Dispatcher.Invoke(setValueAsText, resultRow, start2 + i, Lang.UnDefine);
                            }
                            else
                            {
                                this.Dispatcher.Invoke(setValueAsDouble, resultRow, start2 + i, weight[i]);
                            }
                            this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                        }
                        this.Dispatcher.Invoke(autoFitWidth, start2 + i);
                        int p = (int)((double)(i * 100) / progressTotal);
                        userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.CalcRatioArtStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                        worker.ReportProgress(0, userData);
                    }
                }
                else
                {
                    // cell11Name to cell12Name span weightRow across the data columns; this is the
                    // range the entropy and correlation weight formulas normalise over. cell13Name
                    // to cell14Name span extraWeightRow and are used only by EntropyAndCorlation.
                    // For other methods extraWeightRow is -1, and those two names go unused.
                    string cell11Name = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + 1);
                    string cell12Name = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + alternativeCount);
                    string cell13Name = Index2Name.RowColumnIndexToName(extraWeightRow + 1, start2 + 1);
                    string cell14Name = Index2Name.RowColumnIndexToName(extraWeightRow + 1, start2 + alternativeCount);
                    // sb collects one term per data column, one for each value of temp that the
                    // value path sums into tmpSum. It is built once and reused by every column's
                    // merged-weight formula, placed after that column's own term. The term is a
                    // product of the two weight cells under isMultiply, or otherwise their
                    // ratio-weighted sum. Coefficients are formatted with a format string built
                    // from Lang.FormulaPrecise and CellDisplayPrecise, in the invariant culture,
                    // so the formula text does not depend on the machine's culture.
                    StringBuilder sb = new StringBuilder();
                    if (weightMethod == WeightCalcMethod.EntropyAndCorlation ||
                        weightMethod == WeightCalcMethod.EntropyAndDiff ||
                        weightMethod == WeightCalcMethod.DiffAndCorlation ||
                        weightMethod == WeightCalcMethod.EntropyAndAvg ||
                        weightMethod == WeightCalcMethod.CorlationAndAvg ||
                        weightMethod == WeightCalcMethod.DiffAndAvg)
                    {
                        for (int i = 0; i < alternativeCount; i++)
                        {
                            string cellStan1Name = Index2Name.RowColumnIndexToName(firstDegreeRow + 1, start2 + i + 1);
                            string cellStan2Name = Index2Name.RowColumnIndexToName(secondDegreeRow + 1, start2 + i + 1);
                            // DiffAndCorlation weighs its second row by 1 - ratio, as its numerator does.
                            if (weightMethod == WeightCalcMethod.DiffAndCorlation)
                            {
                                cellStan1Name = Index2Name.RowColumnIndexToName(secondDegreeRow + 1, start2 + i + 1);
                                cellStan2Name = Index2Name.RowColumnIndexToName(firstDegreeRow + 1, start2 + i + 1);
                            }
                            if (isMultiply)
                            {
                                if (i == 0)
                                {
                                    sb.Append(cellStan1Name + Lang.FormulaArithmeticDot + cellStan2Name);
                                }
                                else
                                {
                                    sb.Append(Lang.FormulaSplit + cellStan1Name + Lang.FormulaArithmeticDot + cellStan2Name);
                                }
                            }
                            else
                            {
                                if (i == 0)
                                {
                                    sb.Append(Lang.FormulaSplitA + cellStan1Name + Lang.FormulaArithmeticDot + (1 - ratio).ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaSplit + cellStan2Name + Lang.FormulaArithmeticDot + ratio.ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.CloseBracket);
                                }
                                else
                                {
                                    sb.Append(Lang.FormulaSplitB + cellStan1Name + Lang.FormulaArithmeticDot + (1 - ratio).ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaSplit + cellStan2Name + Lang.FormulaArithmeticDot + ratio.ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.CloseBracket);
                                }
                            }
                        }
                    }

                    for (int i = 0; i < alternativeCount; i++)
                    {
                        Thread.Sleep(1);
                        if (worker.CancellationPending)
                        {
                            doWorkArgs.Cancel = true;
                            return;
                        }
                        // weightCellName is this column's cell in weightRow, holding the degree
                        // that the Entropy and Corelation formulas turn into a weight. The
                        // combination cases build their own cell names below.
                        string weightCellName = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + i + 1);
                        string formula1 = "";
                        string formula2 = "";
                        string formula3 = "";
                        string formula4 = "";
                        string leftCellName;
                        string rightCellName;
                        string rangeStartName;
                        string rangeEndName;
                        string stdFirstName;
                        string stdLastName;
                        string stdStartName;
                        string stdEndName;
                        switch (weightMethod)
                        {
                            case WeightCalcMethod.Entropy:
                                // The Entropy formula receives the same inputs the value path's
                                // entropy rule uses: this column's degree, the column count n and
                                // the whole degree row. The Corelation formula receives the degree
                                // and the row without the count.
                                formula1 = Lang.FormulaEntropyWeight + weightCellName + Lang.FormulaParamSplit + alternativeCount.ToString() + Lang.FormulaRangeSplit + cell11Name + Lang.FormulaColon + cell12Name + Lang.FormulaWeightEnd;
                                break;
                            case WeightCalcMethod.Corelation:
                                formula1 = Lang.FormulaCorelationWeight + weightCellName + Lang.FormulaColumnIndex + cell11Name + Lang.FormulaColon + cell12Name + Lang.CloseBracket;
                                break;
                            case WeightCalcMethod.EntropyAndCorlation:
                                // EntropyAndCorlation turns each degree row into its own weight
                                // row: the entropy weight comes from weightRow and the correlation
                                // weight from extraWeightRow. The merged value goes into
                                // resultRow, with sb supplying the terms for all columns.
                                string entropyCellName = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + i + 1);
                                string corelationCellName = Index2Name.RowColumnIndexToName(extraWeightRow + 1, start2 + i + 1);
                                leftCellName = Index2Name.RowColumnIndexToName(firstDegreeRow + 1, start2 + i + 1);
                                rightCellName = Index2Name.RowColumnIndexToName(secondDegreeRow + 1, start2 + i + 1);
                                formula2 = Lang.FormulaEntropyWeight + entropyCellName + Lang.FormulaParamSplit + alternativeCount.ToString() + Lang.FormulaRangeSplit + cell11Name + Lang.FormulaColon + cell12Name + Lang.FormulaWeightEnd;
                                formula3 = Lang.FormulaCorelationWeight + corelationCellName + Lang.FormulaColumnIndex + cell13Name + Lang.FormulaColon + cell14Name + Lang.CloseBracket;
                                if (isMultiply)
                                {
                                    // Under isMultiply, the merged formula holds this column's
                                    // product of its two weight cells followed by sb. Otherwise it
                                    // holds the ratio-weighted sum of the two, with the
                                    // coefficients formatted exactly as in sb.
                                    formula4 = Lang.FormulaArithmetic + leftCellName + Lang.FormulaArithmeticDot + rightCellName + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                else
                                {
                                    formula4 = Lang.FormulaArithmetic + leftCellName + Lang.FormulaArithmeticDot + (1 - ratio).ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaSplit + rightCellName + Lang.FormulaArithmeticDot + ratio.ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                break;
                            case WeightCalcMethod.EntropyAndDiff:
                                // EntropyAndDiff has no row of scatter degrees, so its second
                                // weight row gets a scatter-degree formula over the normalised
                                // copy. This is the same formula that ScatterDegree writes.
                                entropyCellName = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + i + 1);
                                leftCellName = Index2Name.RowColumnIndexToName(firstDegreeRow + 1, start2 + i + 1);
                                rightCellName = Index2Name.RowColumnIndexToName(secondDegreeRow + 1, start2 + i + 1);
                                formula2 = Lang.FormulaEntropyWeight + entropyCellName + Lang.FormulaParamSplit + alternativeCount.ToString() + Lang.FormulaRangeSplit + cell11Name + Lang.FormulaColon + cell12Name + Lang.FormulaWeightEnd;
                                stdFirstName = Index2Name.RowColumnIndexToName(start1Final + 1, start2 + i + 1);
                                stdLastName = Index2Name.RowColumnIndexToName(start1Final + fieldCount, start2 + i + 1);
                                stdStartName = Index2Name.RowColumnIndexToName(start1Final + 1, start2 + 1);
                                stdEndName = Index2Name.RowColumnIndexToName(start1Final + fieldCount, start2 + alternativeCount);
                                formula3 = Lang.FormulaDiff + stdFirstName + Lang.FormulaColon + stdLastName + Lang.FormulaColumn + (i + 1).ToString() + Lang.FormulaComma + stdStartName + Lang.FormulaColon + stdEndName + Lang.CloseBracket;
                                if (isMultiply)
                                {
                                    formula4 = Lang.FormulaArithmetic + leftCellName + Lang.FormulaArithmeticDot + rightCellName + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                else
                                {
                                    formula4 = Lang.FormulaArithmetic + leftCellName + Lang.FormulaArithmeticDot + (1 - ratio).ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaSplit + rightCellName + Lang.FormulaArithmeticDot + ratio.ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                break;
                            case WeightCalcMethod.DiffAndCorlation:
                                // DiffAndCorlation's single degree row holds correlation degrees,
                                // so the correlation weight formula reads weightRow. The linear
                                // merge puts 1 - ratio on rightCellName, the scatter-degree cell
                                // in secondDegreeRow, which matches the term order in sb.
                                rangeStartName = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + 1);
                                rangeEndName = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + alternativeCount);
                                corelationCellName = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + i + 1);
                                leftCellName = Index2Name.RowColumnIndexToName(firstDegreeRow + 1, start2 + i + 1);
                                rightCellName = Index2Name.RowColumnIndexToName(secondDegreeRow + 1, start2 + i + 1);
                                formula2 = Lang.FormulaCorelationWeight + corelationCellName + Lang.FormulaColumnIndex + rangeStartName + Lang.FormulaColon + rangeEndName + Lang.CloseBracket;
                                stdFirstName = Index2Name.RowColumnIndexToName(start1Final + 1, start2 + i + 1);
                                stdLastName = Index2Name.RowColumnIndexToName(start1Final + fieldCount, start2 + i + 1);
                                stdStartName = Index2Name.RowColumnIndexToName(start1Final + 1, start2 + 1);
                                stdEndName = Index2Name.RowColumnIndexToName(start1Final + fieldCount, start2 + alternativeCount);
                                formula3 = Lang.FormulaDiff + stdFirstName + Lang.FormulaColon + stdLastName + Lang.FormulaColumn + (i + 1).ToString() + Lang.FormulaComma + stdStartName + Lang.FormulaColon + stdEndName + Lang.CloseBracket;
                                if (isMultiply)
                                {
                                    formula4 = Lang.FormulaArithmetic + leftCellName + Lang.FormulaArithmeticDot + rightCellName + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                else
                                {
                                    formula4 = Lang.FormulaArithmetic + rightCellName + Lang.FormulaArithmeticDot + (1 - ratio).ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaSplit + leftCellName + Lang.FormulaArithmeticDot + ratio.ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                break;
                            case WeightCalcMethod.EntropyAndAvg:
                                entropyCellName = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + i + 1);
                                leftCellName = Index2Name.RowColumnIndexToName(firstDegreeRow + 1, start2 + i + 1);
                                rightCellName = Index2Name.RowColumnIndexToName(secondDegreeRow + 1, start2 + i + 1);
                                formula2 = Lang.FormulaEntropyWeight + entropyCellName + Lang.FormulaParamSplit + alternativeCount.ToString() + Lang.FormulaRangeSplit + cell11Name + Lang.FormulaColon + cell12Name + Lang.FormulaWeightEnd;
                                // formula3 is the equal-weight formula, the sheet counterpart of
                                // averageScore. It depends only on the column count.
                                formula3 = Lang.ArtFormulaWeight + alternativeCount.ToString();
                                if (isMultiply)
                                {
                                    formula4 = Lang.FormulaArithmetic + leftCellName + Lang.FormulaArithmeticDot + rightCellName + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                else
                                {
                                    formula4 = Lang.FormulaArithmetic + leftCellName + Lang.FormulaArithmeticDot + (1 - ratio).ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaSplit + rightCellName + Lang.FormulaArithmeticDot + ratio.ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                break;
                            case WeightCalcMethod.CorlationAndAvg:
                                rangeStartName = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + 1);
                                rangeEndName = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + alternativeCount);
                                corelationCellName = Index2Name.RowColumnIndexToName(weightRow + 1, start2 + i + 1);
                                leftCellName = Index2Name.RowColumnIndexToName(firstDegreeRow + 1, start2 + i + 1);
                                rightCellName = Index2Name.RowColumnIndexToName(secondDegreeRow + 1, start2 + i + 1);
                                formula2 = Lang.FormulaCorelationWeight + corelationCellName + Lang.FormulaColumnIndex + rangeStartName + Lang.FormulaColon + rangeEndName + Lang.CloseBracket;
                                formula3 = Lang.ArtFormulaWeight + alternativeCount.ToString();
                                if (isMultiply)
                                {
                                    formula4 = Lang.FormulaArithmetic + leftCellName + Lang.FormulaArithmeticDot + rightCellName + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                else
                                {
                                    formula4 = Lang.FormulaArithmetic + leftCellName + Lang.FormulaArithmeticDot + (1 - ratio).ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaSplit + rightCellName + Lang.FormulaArithmeticDot + ratio.ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                break;
                            case WeightCalcMethod.DiffAndAvg:
                                // DiffAndAvg's first weight row gets the scatter-degree formula,
                                // replacing the entropy formula that step 3 left in that row. Its
                                // second row gets the equal-weight formula.
                                leftCellName = Index2Name.RowColumnIndexToName(firstDegreeRow + 1, start2 + i + 1);
                                rightCellName = Index2Name.RowColumnIndexToName(secondDegreeRow + 1, start2 + i + 1);
                                stdFirstName = Index2Name.RowColumnIndexToName(start1Final + 1, start2 + i + 1);
                                stdLastName = Index2Name.RowColumnIndexToName(start1Final + fieldCount, start2 + i + 1);
                                stdStartName = Index2Name.RowColumnIndexToName(start1Final + 1, start2 + 1);
                                stdEndName = Index2Name.RowColumnIndexToName(start1Final + fieldCount, start2 + alternativeCount);
                                formula2 = Lang.FormulaDiff + stdFirstName + Lang.FormulaColon + stdLastName + Lang.FormulaColumn + (i + 1).ToString() + Lang.FormulaComma + stdStartName + Lang.FormulaColon + stdEndName + Lang.CloseBracket;
                                formula3 = Lang.ArtFormulaWeight + alternativeCount.ToString();
                                if (isMultiply)
                                {
                                    formula4 = Lang.FormulaArithmetic + leftCellName + Lang.FormulaArithmeticDot + rightCellName + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                else
                                {
                                    formula4 = Lang.FormulaArithmetic + leftCellName + Lang.FormulaArithmeticDot + (1 - ratio).ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaSplit + rightCellName + Lang.FormulaArithmeticDot + ratio.ToString(Lang.FormulaPrecise + viewModel.CellDisplayPrecise.ToString(), CultureInfo.InvariantCulture) + Lang.FormulaParamSplit + sb.ToString() + Lang.CloseBracket;
                                }
                                break;
                            default:
                                formula1 = Lang.FormulaEntropyWeight + weightCellName + Lang.FormulaParamSplit + alternativeCount.ToString() + Lang.FormulaRangeSplit + cell11Name + Lang.FormulaColon + cell12Name + Lang.FormulaWeightEnd;
                                break;
                        }

                        // Each combination writes its two weight rows before the merged row that
                        // refers to them. Single methods write only resultRow.
                        if (weightMethod == WeightCalcMethod.EntropyAndCorlation)
                        {
                            this.Dispatcher.Invoke(setValueAsFormula, firstDegreeRow, start2 + i, formula2);
                            this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, secondDegreeRow, start2 + i, formula3);
                            this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, resultRow, start2 + i, formula4);
                            this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                        }
                        else if (weightMethod == WeightCalcMethod.EntropyAndDiff)
                        {
                            this.Dispatcher.Invoke(setValueAsFormula, firstDegreeRow, start2 + i, formula2);
                            this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, secondDegreeRow, start2 + i, formula3);
                            this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, resultRow, start2 + i, formula4);
                            this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                        }
                        else if (weightMethod == WeightCalcMethod.DiffAndCorlation)
                        {
                            this.Dispatcher.Invoke(setValueAsFormula, firstDegreeRow, start2 + i, formula2);
                            this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, secondDegreeRow, start2 + i, formula3);
                            this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, resultRow, start2 + i, formula4);
                            this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                        }
                        else if (weightMethod == WeightCalcMethod.EntropyAndAvg)
                        {
                            this.Dispatcher.Invoke(setValueAsFormula, firstDegreeRow, start2 + i, formula2);
                            this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, secondDegreeRow, start2 + i, formula3);
                            this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, resultRow, start2 + i, formula4);
                            this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                        }
                        else if (weightMethod == WeightCalcMethod.CorlationAndAvg)
                        {
                            this.Dispatcher.Invoke(setValueAsFormula, firstDegreeRow, start2 + i, formula2);
                            this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, secondDegreeRow, start2 + i, formula3);
                            this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, resultRow, start2 + i, formula4);
                            this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                        }
                        else if (weightMethod == WeightCalcMethod.DiffAndAvg)
                        {
                            this.Dispatcher.Invoke(setValueAsFormula, firstDegreeRow, start2 + i, formula2);
                            this.Dispatcher.Invoke(setFormat, firstDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, secondDegreeRow, start2 + i, formula3);
                            this.Dispatcher.Invoke(setFormat, secondDegreeRow, start2 + i, cellFormat);
                            this.Dispatcher.Invoke(setValueAsFormula, resultRow, start2 + i, formula4);
                            this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                        }
                        else
                        {
                            this.Dispatcher.Invoke(setValueAsFormula, resultRow, start2 + i, formula1);
                            this.Dispatcher.Invoke(setFormat, resultRow, start2 + i, cellFormat);
                        }
                        this.Dispatcher.Invoke(autoFitWidth, start2 + i);
                        int p = (int)((double)(i * 100) / progressTotal);
                        userData = new CalcBackgroundRelated.CalcProgressUserData(Lang.NormalizeStep + calcStep.ToString() + Lang.Slash + calcStepCount.ToString() + Lang.Multiple, Lang.NormalizeStep + calcStep.ToString() + Lang.CalcRatioArtStep + (i + 1).ToString() + Lang.Slash + alternativeCount.ToString() + Lang.CloseBracket, (int)((double)((calcStep - 1) * 100) / calcStepCount), p);
                        worker.ReportProgress(0, userData);
                    }
                }
            }

            Evaluator evaluator;
            // Step 5, the evaluation, runs only when an evaluation method is set. calcStepCount
            // counted this step from the start.
            if (viewModel.EvaMethod != raldevan.Common.EvaMethodType.None)
            {
                double[] weightValues;
                double[][] inputValues = null;
                // Combinations are evaluated with the merged weights, and single methods with
                // weight. In formula mode these arrays were never filled: combinedScore stays
                // null, and weight stays at zero except for Custom and Ahp. The evaluator is also
                // told that IsCalcWithoutFormula is false.
                if (weightMethod == WeightCalcMethod.EntropyAndCorlation ||
                    weightMethod == WeightCalcMethod.EntropyAndDiff ||
                    weightMethod == WeightCalcMethod.DiffAndCorlation ||
                    weightMethod == WeightCalcMethod.EntropyAndAvg ||
                    weightMethod == WeightCalcMethod.CorlationAndAvg ||
                    weightMethod == WeightCalcMethod.DiffAndAvg)
                {
                    weightValues = combinedScore;
                }
                else
                {
                    weightValues = weight;
                }
                // The evaluator receives normalised data on the same scale the sheet shows: a copy
                // multiplied by 100 when IsStdDataMax100 is set, otherwise sclaedStandard itself.
                // In formula mode neither array exists, so it receives null either way.
                if (viewModel.IsStdDataMax100)
                {
                    if (viewModel.IsCalcWithoutFormula)
                    {
                        inputValues = new double[sclaedStandard.Length][];
                        for (int i = 0; i < sclaedStandard.Length; i++)
                        {
                            inputValues[i] = new double[sclaedStandard[0].Length];
                        }

                        for (int i = 0; i < sclaedStandard.Length; i++)
                        {
                            for (int j = 0; j < sclaedStandard[0].Length; j++)
                            {
                                inputValues[i][j] = sclaedStandard[i][j] * 100;
                            }
                        }
                    }
                    // The Evaluator receives the same layout indices used here: resultRow, where
                    // the weights end, and start1Final and start2Final, where the normalised copy
                    // starts. It also gets the shared delegates and the current calcStep, so it
                    // can address the cells this method wrote and continue the progress count.
                    evaluator = new Evaluator(viewModel.EvaMethod, this.Dispatcher, worker, doWorkArgs, weightMethod, cellFormat, setValueAsText, setValueAsDouble, setFormat, autoFitWidth, setValueAsFormula, setStyleName, setValue, fieldCount, inputValues, alternativeCount, weightValues, start1, start2, resultRow, start1Final, start2Final, firstRow, lastColumn, calcStep, calcStepCount, viewModel.IsCalcWithoutFormula, viewModel.CellDisplayPrecise);
                }
                else
                {
                    evaluator = new Evaluator(viewModel.EvaMethod, this.Dispatcher, worker, doWorkArgs, weightMethod, cellFormat, setValueAsText, setValueAsDouble, setFormat, autoFitWidth, setValueAsFormula, setStyleName, setValue, fieldCount, sclaedStandard, alternativeCount, weightValues, start1, start2, resultRow, start1Final, start2Final, firstRow, lastColumn, calcStep, calcStepCount, viewModel.IsCalcWithoutFormula, viewModel.CellDisplayPrecise);
                }
                // If Execute returns false, the method ends before the title row is written and
                // before the panes are frozen.
                if (!evaluator.Execute())
                {
                    return;
                }
                // The sensitivity analysis recomputes a weighted sum, so it works on the data of a
                // weighted-sum evaluation only, read from the sheet as written.
                if (viewModel.EvaMethod == raldevan.Common.EvaMethodType.Weighted)
                {
                    // FromSheet runs inside Dispatcher.Invoke because it is given the live
                    // worksheet. GetResultOriScore then runs on this worker thread, on the data
                    // that FromSheet returned.
                    viewModel.SensitiveData = this.Dispatcher.Invoke(() => Sensitive.SensitiveData.FromSheet(viewModel.Workbook.ActiveWorksheet, startRow, startColumn, fieldCount, alternativeCount, resultRow, start1Final));
                    viewModel.SensitiveResult = viewModel.SensitiveData.GetResultOriScore();
                }
            }
            else
            {
                evaluator = null;
            }
            // The title spans row 0 from startColumn to the last data column. When an evaluator
            // ran, the span is extended by its result columns: with endColumn 6 and 3 result
            // columns, the merge ends at column 8.
            CellIndex viewRangeBegin = new CellIndex(0, startColumn);
            int factorNumberEnd;
            CellIndex cellIndexEnd;
            if (evaluator == null)
            {
                cellIndexEnd = new CellIndex(0, endColumn - 1);
                factorNumberEnd = endColumn - 1;
            }
            else
            {
                cellIndexEnd = new CellIndex(0, endColumn + evaluator.GetResultsColumnNumber() - 1);
                factorNumberEnd = endColumn + evaluator.GetResultsColumnNumber() - 1;
            }
            this.Dispatcher.Invoke(merge, viewRangeBegin, cellIndexEnd);
            // methodName, the label chosen at the start, is written with the completion suffix.
            // The loop then styles every cell of the merged span, with both ends included.
            this.Dispatcher.Invoke(setValueAsText, new object[] { 0, startColumn, methodName + Lang.Suffix_CalcEnd });
            for (int i = startColumn; i <= factorNumberEnd; i++)
            {
                this.Dispatcher.Invoke(setStyleName, new object[] { 0, i, Consts.TableHeaderStdStyle });
            }
            this.Dispatcher.Invoke(freeze, startRow + 1, startColumn + 1);
        }
    }
}
