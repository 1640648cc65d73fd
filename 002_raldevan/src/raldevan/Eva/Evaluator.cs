/*
 * Runs one stage of a multi-criteria evaluation on a background worker and writes the outputs into
 * a spreadsheet through delegates marshalled to the UI dispatcher. Execute builds a Weighted,
 * Topsis or Vikor method, with Weighted as the fallback. When isCalcWithoutFormula is set, it
 * computes numbers from the standardized data and the weight vector. Otherwise it asks the method
 * for formula strings built from one-based sheet coordinates. Both paths style the result headers,
 * fill one result column per result name for every alternative row, then append extra weight rows
 * under the data, checking for cancellation and reporting progress between cell writes.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using MathNet.Numerics.LinearAlgebra;
using raldevan.Common;
using System.Threading;
using System.Windows.Threading;
using static System.Math;
using Telerik.Windows.Documents.Spreadsheet.Model;
using raldevan.CalcBackgroundRelated;

namespace raldevan.Eva
{
    /// <summary>
    /// One instance carries all layout coordinates and delegates for a single stage, and
    /// GetResultsColumnNumber is meaningful only after Execute has run.
    /// </summary>
    public class Evaluator
    {
        /// <summary>
        /// Also decides which result indexes IsIntegerResultColumn formats as whole numbers, and
        /// whether result index 7 is written as text.
        /// </summary>
        private EvaMethodType evaMethodType; //篩選的評選方法

        /// <summary>
        /// Every sheet write and message box goes through dispatcher.Invoke, so Execute can run on
        /// the worker thread while the sheet is changed on the dispatcher's thread.
        /// </summary>
        private Dispatcher dispatcher;
        private BackgroundWorker bWorker;
        /// <summary>
        /// Each failure or cancellation sets Cancel on these args as well as returning false, so
        /// the worker's completion sees the stage as cancelled.
        /// </summary>
        private DoWorkEventArgs doWorkEventArgs;

        WeightCalcMethod wcm;
        CellValueFormat numDoublFormat;
        /// <summary>
        /// Created in the constructor with the "0" pattern, so integer result columns display no
        /// decimals.
        /// </summary>
        CellValueFormat numIntFormat;

        /// <summary>
        /// These are called through Dispatcher.Invoke with loosely typed arguments, so the row,
        /// column and value passed in Execute must match each delegate's parameter list, or the
        /// call fails at run time.
        /// </summary>
        SetValueAsTextInvokeDelegate setValueAsTextInvokeDelegate;
        SetValueAsDoubleInvokeDelegate setValueAsDoubleInvokeDelegate;
        SetFormatInvokeDelegate setFormatInvokeDelegate;
        AutoFitWidthInvokeDelegate autoFitWidthInvokeDelegate;
        SetValueAsFormulaInvokeDelegate setValueAsFormulaInvokeDelegate;
        SetStyleNameInvokeDelegate setStyleNameInvokeDelegate;
        SetValueInvokeDelegate setValueInvokeDelegate;

        private int rowNumber; // 替代方案數,規格選項數(列數),值的個數
        private double[][] stdData; //標準化的數據

        private int columnNumber; // 變數數(欄數)
        private double[] resultsWeight; // 變數的權重向量

        /// <summary>
        /// Result cells sit at row oriX + alternative index and column oriY + columnNumber + result
        /// index, directly right of the data block.
        /// </summary>
        private int oriX; // 計算資料的起始點Row
        private int oriY; // 計算資料的起始點Col
        private int stdWeightRow; // 權重向量Row座標
        /// <summary>
        /// Weight rows start at styX + rowNumber, right below the rowNumber alternative rows, with
        /// their labels in column oriY - 1.
        /// </summary>
        private int styX; // 計算資料強調格式的起始點Row
        private int stdY; // 標準化資料的起始點

        /// <summary>
        /// The result headers go in this row, and rows oriBeginRow + 1 through oriBeginRow +
        /// rowNumber get the score column style.
        /// </summary>
        private int oriBeginRow; // 原始資料的起始點Row

        private int resultColumn; // 最終結果輸出欄位
        private int currentStage; // 目前階段
        private int totalStage; // 總共階段數
        /// <summary>
        /// When true, numeric values are computed here and written. When false, live formulas are
        /// written and stdData and resultsWeight are not read.
        /// </summary>
        private bool isCalcWithoutFormula;
        private int cellDisplayPrecise;
        /// <summary>
        /// Stays -1 until Execute gets a successful Calc or CalcFormula. After that it holds the
        /// number of result names, or 0 when the method returns none.
        /// </summary>
        private int resultsColumnNumber; // 結果欄位數
        private int weightRowsNumber;

        /// <summary>
        /// 構造函數1
        /// </summary>
        public Evaluator(EvaMethodType evaMethodType, Dispatcher dispatcher, BackgroundWorker bWorker, DoWorkEventArgs doWorkEventArgs,
            WeightCalcMethod wcm, CellValueFormat numDoubleFormat,
            SetValueAsTextInvokeDelegate setValueAsTextInvokeDelegate,
            SetValueAsDoubleInvokeDelegate setValueAsDoubleInvokeDelegate,
            SetFormatInvokeDelegate setFormatInvokeDelegate,
            AutoFitWidthInvokeDelegate autoFitWidthInvokeDelegate,
            SetValueAsFormulaInvokeDelegate setValueAsFormulaInvokeDelegate,
            SetStyleNameInvokeDelegate setStyleNameInvokeDelegate,
            SetValueInvokeDelegate setValueInvokeDelegate,
            int rowNumber, double[][] stdData,
            int columnNumber, double[] resultsWeight,
            int oriX, int oriY, int stdWeightRow, int styX, int stdY,
            int oriBeginRow, int resultColumn, int currentStage, int totalStage,
            bool isCalcWithoutFormula, int cellDisplayPrecise)
        {
            this.evaMethodType = evaMethodType;

            this.dispatcher = dispatcher;
            this.bWorker = bWorker;
            this.doWorkEventArgs = doWorkEventArgs;

            this.wcm = wcm;
            this.numDoublFormat = numDoubleFormat;
            numIntFormat = new CellValueFormat("0");

            this.setValueAsTextInvokeDelegate = setValueAsTextInvokeDelegate;
            this.setValueAsDoubleInvokeDelegate = setValueAsDoubleInvokeDelegate;
            this.setFormatInvokeDelegate = setFormatInvokeDelegate;
            this.autoFitWidthInvokeDelegate = autoFitWidthInvokeDelegate;
            this.setValueAsFormulaInvokeDelegate = setValueAsFormulaInvokeDelegate;
            this.setStyleNameInvokeDelegate = setStyleNameInvokeDelegate;
            this.setValueInvokeDelegate = setValueInvokeDelegate;

            this.rowNumber = rowNumber;
            this.stdData = stdData;

            this.columnNumber = columnNumber;
            this.resultsWeight = resultsWeight;

            this.oriX = oriX;
            this.oriY = oriY;
            this.stdWeightRow = stdWeightRow;
            this.styX = styX;
            this.stdY = stdY;

            this.oriBeginRow = oriBeginRow;
            this.resultColumn = resultColumn;
            this.currentStage = currentStage;
            this.totalStage = totalStage;
            this.isCalcWithoutFormula = isCalcWithoutFormula;
            this.cellDisplayPrecise = cellDisplayPrecise;
            // -1 marks that Execute has not yet produced a result count.
            resultsColumnNumber = -1;
        }

        /// <summary>
        /// Returns -1 if Execute has not run, or if it stopped before the method's calculation
        /// succeeded.
        /// </summary>
        public int GetResultsColumnNumber()
        {
            return resultsColumnNumber;
        }

        /// <summary>
        /// Returns true only after every header, result and weight cell is written. A false return
        /// always comes with doWorkEventArgs.Cancel set, and cells already written stay in the
        /// sheet.
        /// </summary>
        public bool Execute()
        {
            CalcProgressUserData UserProcessData;
            // The stage counter advances once per call. For example, constructed with currentStage
            // 1 and totalStage 4, it becomes 2, and stageProgress is (1*100)/4 = 25.
            currentStage++;
            int stageProgress = (int)((double)((currentStage - 1) * 100) / totalStage);
            UserProcessData = new CalcProgressUserData($"Current stage: {currentStage} of {totalStage} stages, calculating.", $"Current stage: {currentStage}, please wait.", stageProgress, 0);
            bWorker.ReportProgress(0, UserProcessData);

            // In the numeric path, result-cell progress is scaled into the range 30 to 100,
            // leaving the lower part for the header phase.
            int writeProgressStart = 30;

            if (isCalcWithoutFormula)
            {
                // Both inputs are required only in the numeric path. The formula path below works
                // from coordinates alone.
                if (stdData == null)
                {
                    dispatcher.Invoke(() => MessageBox.Show("No data to evaluate.", "Error", MessageBoxButton.OK, MessageBoxImage.Error));
                    doWorkEventArgs.Cancel = true; return false;
                }
                if (resultsWeight == null)
                {
                    dispatcher.Invoke(() => MessageBox.Show("No data to evaluate.", "Error", MessageBoxButton.OK, MessageBoxImage.Error));
                    doWorkEventArgs.Cancel = true; return false;
                }
                // The one-millisecond pause before each cancellation check means every written
                // cell costs at least that long.
                Thread.Sleep(1);
                if (bWorker.CancellationPending) { doWorkEventArgs.Cancel = true; return false; }

                IEvaMethod evaMethod;
                // An exception from any method constructor is shown in a message box and ends the
                // stage as cancelled instead of propagating to the worker.
                try
                {
                    switch (evaMethodType)
                    {
                        case EvaMethodType.Weighted:
                            evaMethod = new WeightedEvaMethod(stdData, resultsWeight); break;
                        case EvaMethodType.Topsis:
                            evaMethod = new TopsisEvaMethod(stdData, resultsWeight); break;
                        case EvaMethodType.Vikor:
                            evaMethod = new VikorEvaMethod(stdData, resultsWeight); break;
                        default:
                            evaMethod = new WeightedEvaMethod(stdData, resultsWeight); break;
                    }
                }
                catch (Exception ex)
                {
                    dispatcher.Invoke(() => MessageBox.Show("Error：" + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error));
                    doWorkEventArgs.Cancel = true;
                    return false;
                }

                double[][] weightRowsData; double[][] resultsData; string[] weightRowsName; string[] resultsName;
                // Calc fills the arrays with a [result][alternative] layout for resultsData and a
                // [weight row][criterion] layout for weightRowsData. The name arrays set how many
                // of each are written.
                if (!evaMethod.Calc(out weightRowsData, out resultsData, out weightRowsName, out resultsName))
                {
                    dispatcher.Invoke(() => MessageBox.Show("Evaluation method calculation failed.", "Error", MessageBoxButton.OK, MessageBoxImage.Error));
                    doWorkEventArgs.Cancel = true; return false;
                }
                // A null name array counts as zero, so the matching write loop is skipped
                // entirely.
                weightRowsNumber = weightRowsName != null ? weightRowsName.Length : 0;
                int weightRowsCount = weightRowsNumber;
                resultsColumnNumber = resultsName != null ? resultsName.Length : 0;
                int resultsCount = resultsColumnNumber;

                // For each result column, the cells below the header are styled first, then the
                // header cell gets its style and name. Two progress reports follow for each
                // column.
                for (int col = 0; col < resultsCount; col++) // result headers
                {
                    for (int row = 0; row < rowNumber; row++)
                    {
                        Thread.Sleep(1);
                        if (bWorker.CancellationPending) { doWorkEventArgs.Cancel = true; return false; }
                        dispatcher.Invoke(setStyleNameInvokeDelegate, oriBeginRow + row + 1, resultColumn + col, Consts.ScoreColumnStyle);
                    }
                    dispatcher.Invoke(setStyleNameInvokeDelegate, oriBeginRow, resultColumn + col, Consts.ScoreColumnHeaderStyle);
                    dispatcher.Invoke(setValueInvokeDelegate, oriBeginRow, resultColumn + col, resultsName[col]);

                    UserProcessData = new CalcProgressUserData($"Current stage: {currentStage} of {totalStage} stages, result column written.", $"Current stage: {currentStage}, please wait.", stageProgress, 5);
                    bWorker.ReportProgress(0, UserProcessData);
                    UserProcessData = new CalcProgressUserData($"Current stage: {currentStage} of {totalStage} stages, calculating.", $"Current stage: {currentStage}, writing results.", stageProgress, 10);
                    bWorker.ReportProgress(writeProgressStart, UserProcessData);
                }

                for (int x = 0; x < resultsCount; x++) // results
                {
                    for (int y = 0; y < rowNumber; y++)
                    {
                        Thread.Sleep(1);
                        if (bWorker.CancellationPending) { doWorkEventArgs.Cancel = true; return false; }

                        int cellRow = oriX + y;
                        int cellColumn = oriY + columnNumber + x;
                        // For Vikor, result index 7 is written as a label rather than a number. A
                        // value of -0.2 gives "Rejected", while 0 or anything positive gives
                        // "Accepted".
                        if (evaMethodType == EvaMethodType.Vikor && x == 7)
                        {
                            string conditionText = "Accepted";
                            if (resultsData[x][y] < 0d)
                            {
                                conditionText = "Rejected";
                            }
                            dispatcher.Invoke(setValueAsTextInvokeDelegate, cellRow, cellColumn, conditionText);
                        }
                        else
                        {
                            dispatcher.Invoke(setValueAsDoubleInvokeDelegate, cellRow, cellColumn, resultsData[x][y]);
                        }
                        // The number format is still applied to the text cells of Vikor index 7,
                        // because IsIntegerResultColumn only chooses between the two formats.
                        dispatcher.Invoke(setFormatInvokeDelegate, cellRow, cellColumn, IsIntegerResultColumn(x) ? numIntFormat : numDoublFormat);
                        dispatcher.Invoke(autoFitWidthInvokeDelegate, cellColumn);

                        int totalCells = resultsCount * rowNumber;
                        // Example: resultsCount 2 and rowNumber 5 give totalCells 10. At x=1, y=2
                        // the report is (7*70)/10 + 30 = 79.
                        int currentProgressReport = (int)((double)((x * rowNumber + y) * (100 - writeProgressStart)) / totalCells) + writeProgressStart;
                        UserProcessData = new CalcProgressUserData($"Current stage: {currentStage} of {totalStage} stages, writing results to Excel.", $"Current stage: {currentStage}, writing cell to Excel: {x * rowNumber + y + 1} of {totalCells}.", stageProgress, currentProgressReport);
                        bWorker.ReportProgress(0, UserProcessData);
                    }
                }

                // Weight rows go below the alternatives. With styX 3 and rowNumber 5, the first
                // weight row is row 8, and its name is in column oriY - 1.
                for (int x = 0; x < weightRowsCount; x++) // weight rows
                {
                    dispatcher.Invoke(setValueAsTextInvokeDelegate, styX + rowNumber + x, oriY - 1, weightRowsName[x]);
                    dispatcher.Invoke(setStyleNameInvokeDelegate, styX + rowNumber + x, oriY - 1, Consts.WeightRowHeaderStyle);
                    dispatcher.Invoke(autoFitWidthInvokeDelegate, oriY - 1);
                    for (int y = 0; y < columnNumber; y++)
                    {
                        Thread.Sleep(1);
                        if (bWorker.CancellationPending) { doWorkEventArgs.Cancel = true; return false; }
                        dispatcher.Invoke(setValueAsDoubleInvokeDelegate, styX + rowNumber + x, oriY + y, weightRowsData[x][y]);
                        dispatcher.Invoke(setFormatInvokeDelegate, styX + rowNumber + x, oriY + y, numDoublFormat);
                        dispatcher.Invoke(setStyleNameInvokeDelegate, styX + rowNumber + x, oriY + y, Consts.WeightRowStyle);
                        dispatcher.Invoke(autoFitWidthInvokeDelegate, oriY + y);

                        int totalCells = weightRowsCount * columnNumber;
                        // Progress restarts at 0 for this phase. With 2 weight rows and 4
                        // criteria, x=1, y=1 reports (5*100)/8 = 62.
                        int currentProgressReport = (int)((double)((x * columnNumber + y) * 100) / totalCells);
                        UserProcessData = new CalcProgressUserData($"Current stage: {currentStage} of {totalStage} stages, writing weights to Excel.", $"Current stage: {currentStage}, writing cell to Excel: {x * columnNumber + y + 1} / {totalCells}.", stageProgress, currentProgressReport);
                        bWorker.ReportProgress(0, UserProcessData);
                    }
                }
                return true;
            }

            // Every coordinate is shifted by one, turning the zero-based indexes used by the
            // delegates into the one-based row and column numbers used in cell references. stdY +
            // 1 is passed for two different parameters.
            IEvaMethod formulaEvaMethod;
            try
            {
                switch (evaMethodType)
                {
                    case EvaMethodType.Weighted:
                        formulaEvaMethod = new WeightedEvaMethod(oriX + 1, oriY + 1, styX + 1, stdY + 1, stdWeightRow + 1, stdY + 1, columnNumber, rowNumber); break;
                    case EvaMethodType.Topsis:
                        formulaEvaMethod = new TopsisEvaMethod(oriX + 1, oriY + 1, styX + 1, stdY + 1, stdWeightRow + 1, stdY + 1, columnNumber, rowNumber); break;
                    case EvaMethodType.Vikor:
                        formulaEvaMethod = new VikorEvaMethod(oriX + 1, oriY + 1, styX + 1, stdY + 1, stdWeightRow + 1, stdY + 1, columnNumber, rowNumber); break;
                    default:
                        formulaEvaMethod = new WeightedEvaMethod(oriX + 1, oriY + 1, styX + 1, stdY + 1, stdWeightRow + 1, stdY + 1, columnNumber, rowNumber); break;
                }
            }
            catch (Exception ex)
            {
                dispatcher.Invoke(() => MessageBox.Show("Error：" + ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error));
                doWorkEventArgs.Cancel = true;
                return false;
            }

            string[][] weightRowsFormula; string[][] resultsFormula; string[] weightRowsFormulaName; string[] resultsFormulaName;
            // CalcFormula returns formula strings in the same [result][alternative] and [weight
            // row][criterion] shapes as the numeric Calc.
            if (!formulaEvaMethod.CalcFormula(out weightRowsFormula, out resultsFormula, out weightRowsFormulaName, out resultsFormulaName))
            {
                dispatcher.Invoke(() => MessageBox.Show("Evaluation method calculation failed.", "Error", MessageBoxButton.OK, MessageBoxImage.Error));
                doWorkEventArgs.Cancel = true; return false;
            }
            weightRowsNumber = weightRowsFormulaName != null ? weightRowsFormulaName.Length : 0;
            int weightFormulaRowsCount = weightRowsNumber;
            resultsColumnNumber = resultsFormulaName != null ? resultsFormulaName.Length : 0;
            int resultsFormulaCount = resultsColumnNumber;

            // Unlike the numeric path, the header column is auto-fitted here, and only the 5
            // percent report is sent for each column.
            for (int col = 0; col < resultsFormulaCount; col++) // result headers
            {
                for (int row = 0; row < rowNumber; row++)
                {
                    Thread.Sleep(1);
                    if (bWorker.CancellationPending) { doWorkEventArgs.Cancel = true; return false; }
                    dispatcher.Invoke(setStyleNameInvokeDelegate, oriBeginRow + row + 1, resultColumn + col, Consts.ScoreColumnStyle);
                }
                dispatcher.Invoke(setStyleNameInvokeDelegate, oriBeginRow, resultColumn + col, Consts.ScoreColumnHeaderStyle);
                dispatcher.Invoke(setValueInvokeDelegate, oriBeginRow, resultColumn + col, resultsFormulaName[col]);
                dispatcher.Invoke(autoFitWidthInvokeDelegate, resultColumn + col);

                UserProcessData = new CalcProgressUserData($"Current stage: {currentStage} of {totalStage} stages, result column written.", $"Current stage: {currentStage}, please wait.", stageProgress, 5);
                bWorker.ReportProgress(0, UserProcessData);
            }

            for (int x = 0; x < resultsFormulaCount; x++) // results
            {
                for (int y = 0; y < rowNumber; y++)
                {
                    Thread.Sleep(1);
                    if (bWorker.CancellationPending) { doWorkEventArgs.Cancel = true; return false; }
                    // The spreadsheet evaluates these formulas, so results follow later edits to
                    // the referenced data and weight cells.
                    dispatcher.Invoke(setValueAsFormulaInvokeDelegate, oriX + y, oriY + columnNumber + x, resultsFormula[x][y]);
                    dispatcher.Invoke(setFormatInvokeDelegate, oriX + y, oriY + columnNumber + x, IsIntegerResultColumn(x) ? numIntFormat : numDoublFormat);

                    int totalCells = resultsFormulaCount * rowNumber;
                    // No 30 percent offset is applied here. Progress runs from 0 toward 100 across
                    // all result cells.
                    int currentProgressReport = (int)((double)((x * rowNumber + y) * 100) / totalCells);
                    UserProcessData = new CalcProgressUserData($"Current stage: {currentStage} of {totalStage} stages, writing results to Excel.", $"Current stage: {currentStage}, writing cell to Excel: {x * rowNumber + y + 1} / {totalCells}.", stageProgress, currentProgressReport);
                    bWorker.ReportProgress(0, UserProcessData);
                }
                // Width is fitted once per result column after its rows are filled, rather than
                // after every cell.
                dispatcher.Invoke(autoFitWidthInvokeDelegate, oriY + columnNumber + x);
            }

            // Same layout as the numeric weight rows, but formulas are written instead of values.
            for (int x = 0; x < weightFormulaRowsCount; x++) // weight rows
            {
                dispatcher.Invoke(setValueAsTextInvokeDelegate, styX + rowNumber + x, oriY - 1, weightRowsFormulaName[x]);
                dispatcher.Invoke(setStyleNameInvokeDelegate, styX + rowNumber + x, oriY - 1, Consts.WeightRowHeaderStyle);
                dispatcher.Invoke(autoFitWidthInvokeDelegate, oriY - 1);
                for (int y = 0; y < columnNumber; y++)
                {
                    Thread.Sleep(1);
                    if (bWorker.CancellationPending) { doWorkEventArgs.Cancel = true; return false; }
                    dispatcher.Invoke(setValueAsFormulaInvokeDelegate, styX + rowNumber + x, oriY + y, weightRowsFormula[x][y]);
                    dispatcher.Invoke(setFormatInvokeDelegate, styX + rowNumber + x, oriY + y, numDoublFormat);
                    dispatcher.Invoke(setStyleNameInvokeDelegate, styX + rowNumber + x, oriY + y, Consts.WeightRowStyle);
                    dispatcher.Invoke(autoFitWidthInvokeDelegate, oriY + y);

                    int totalCells = weightFormulaRowsCount * columnNumber;
                    int currentProgressReport = (int)((double)((x * columnNumber + y) * 100) / totalCells);
                    UserProcessData = new CalcProgressUserData($"Current stage: {currentStage} of {totalStage} stages, writing weights to Excel.", $"Current stage: {currentStage}, writing cell to Excel: {x * columnNumber + y + 1} of {totalCells}.", stageProgress, currentProgressReport);
                    bWorker.ReportProgress(0, UserProcessData);
                }
            }

            return true;
        }

        /// <summary>
        /// Maps a result index to the integer format for each method: index 1 for Weighted, index 3
        /// for Topsis, and indexes 3 to 6 for Vikor. Any other method type or index gets the
        /// decimal format.
        /// </summary>
        private bool IsIntegerResultColumn(int resultIndex)
        {
            switch (evaMethodType)
            {
                case EvaMethodType.Weighted:
                    return resultIndex == 1;
                case EvaMethodType.Vikor:
                    return resultIndex == 3 || resultIndex == 4 || resultIndex == 5 || resultIndex == 6;
                case EvaMethodType.Topsis:
                    return resultIndex == 3;
                default:
                    return false;
            }
        }

    }
}
