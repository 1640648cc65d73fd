/*
 * Computes a weighted score for each alternative (row) and ranks the scores, either as numbers or
 * as spreadsheet formulas over cell positions. The array constructor prepares Calc, which needs
 * data and weights, and the coordinate constructor prepares CalcFormula, which needs only
 * positions. Both methods return two result columns, score then rank, with their titles and no row
 * results. GetResultsRowNumber and GetResultsColumnNumber report that shape as 0 rows and 2
 * columns.
 */
using System;
using System.Collections.Generic;
using raldevan.Common;
namespace raldevan.Eva
{
    public class WeightedEvaMethod : IEvaMethod
    {
        /// <summary>
        /// Alternatives by indicators, stored by reference from the array constructor and read only
        /// by Calc.
        /// </summary>
        double[][] data;
        double[] weights;
        int oriDataRowLength;
        int oriDataColumnLength;
        /// <summary>
        /// The score column plus the rank column, which size the result arrays and titles in both
        /// Calc and CalcFormula.
        /// </summary>
        int resultsColumnNumber = 2;
        /// <summary>
        /// Stays 0, which matches calcRowResults always being null.
        /// </summary>
        int resultsRowNumber;
        /// <summary>
        /// Cell coordinates used only by CalcFormula: oriX0 is the first row of the score column,
        /// dataX0/dataY0 the top-left data cell, and weightX0/weightY0 the first cell of the weight
        /// row.
        /// </summary>
        int oriX0;
        int oriY0;
        int dataX0;
        int dataY0;
        int weightX0;
        int weightY0;
        /// <summary>
        /// Only the first row's width is checked against the weights; the column count comes from
        /// weights and the row count from data.
        /// </summary>
        public WeightedEvaMethod(double[][] data, double[] weights)
        {
            if (data == null || weights == null)
            {
                throw new Exception("数据或评价指标数组为空");
            }
            if (data.Length == 0)
            {
                throw new Exception("数据集为空");
            }
            if (data[0].Length == 0)
            {
                throw new Exception("数据集无指标");
            }
            if (weights.Length == 0)
            {
                throw new Exception("评价指标数组为空");
            }
            if (weights.Length != data[0].Length)
            {
                throw new Exception("数据集的指标数量与权重长度不相等");
            }
            this.weights = weights;
            this.oriDataColumnLength = weights.Length;
            this.oriDataRowLength = data.Length;
            resultsRowNumber = 0;
            this.data = data;
        }
        /// <summary>
        /// Leaves data and weights null, so this instance is meant for CalcFormula.
        /// </summary>
        public WeightedEvaMethod(int oriX0, int oriY0, int dataX0, int dataY0, int weightX0, int weightY0, int columnNumber, int rowNumber)
        {
            this.oriX0 = oriX0;
            this.oriY0 = oriY0;
            this.dataX0 = dataX0;
            this.dataY0 = dataY0;
            this.weightX0 = weightX0;
            this.weightY0 = weightY0;
            oriDataColumnLength = columnNumber;

            oriDataRowLength = rowNumber;

            resultsRowNumber = 0;
        }
        public int GetResultsRowNumber()
        {
            return resultsRowNumber;
        }
        public int GetResultsColumnNumber()
        {
            return resultsColumnNumber;
        }

        public bool Calc(out double[][] calcRowResults, out double[][] calcColumnResults, out string[] calcRowTitles, out string[] calcColumnTitles)
        {
            double[][] columnResults;
            string[] columnTitles;
            List<double> sortedResults;
            int rowIndex;
            int resultIndex;
            double sum;
            int columnIndex;
            double currentValue;
            int sortedIndex;
            calcRowResults = null;
            columnResults = new double[resultsColumnNumber][];
            columnTitles = new string[resultsColumnNumber];
            calcRowTitles = null;
            columnTitles[0] = "方案指标";
            columnTitles[1] = "归一化指标";
            for (resultIndex = 0; resultIndex < resultsColumnNumber; resultIndex++)
            {
                columnResults[resultIndex] = new double[oriDataRowLength];
            }
            for (rowIndex = 0; rowIndex < oriDataRowLength; rowIndex++)
            {
                // Dot product of the row with the weights, e.g. [2,4] with weights [0.5,0.25]
                // gives 1 + 1 = 2.
                for (columnIndex = 0, sum = 0; columnIndex < oriDataColumnLength; columnIndex++)
                {
                    sum += data[rowIndex][columnIndex] * weights[columnIndex];

                }
                columnResults[0][rowIndex] = sum;
            }

            sortedResults = new List<double>(oriDataRowLength);
            for (rowIndex = 0; rowIndex < oriDataRowLength; rowIndex++)
            {
                sortedResults.Add(columnResults[0][rowIndex]);
            }
            // Ascending copy of the scores; a score's rank comes from where it sits in this list.
            sortedResults.Sort();
            for (rowIndex = 0; rowIndex < oriDataRowLength; rowIndex++)
            {
                currentValue = columnResults[0][rowIndex];
                // Searching down from the highest score stops at the last position that matches
                // within 1e-6, so tied scores share the best rank.
                for (sortedIndex = sortedResults.Count - 1; sortedIndex >= 0; sortedIndex--)
                {
                    if (Math.Abs(currentValue - sortedResults[sortedIndex]) < 0.000001)
                    {
                        break;
                    }
                }
                // Rank is Count minus that index: scores [3,7,5] sort to [3,5,7] and get ranks 3,
                // 1, 2. A NaN score matches nothing, which leaves the index at -1 and the rank at
                // Count + 1.
                columnResults[1][rowIndex] = sortedResults.Count - sortedIndex;
            }
            calcColumnResults = columnResults;
            calcColumnTitles = columnTitles;
            return true;
        }
        public bool CalcFormula(out string[][] calcRowResults, out string[][] calcColumnResults, out string[] calcRowTitles, out string[] calcColumnTitles)
        {
            string[][] columnResults;
            string[] columnTitles;
            System.Text.StringBuilder formulas;
            string columnName;
            int columnIndex;
            int rowIndex;
            string rowWeightName;
            string lastRowName;
            string firstRowName;
            int resultIndex;
            calcRowResults = null;
            columnResults = new string[resultsColumnNumber][];
            columnTitles = new string[resultsColumnNumber];
            calcRowTitles = null;
            columnTitles[0] = "方案指标";
            columnTitles[1] = "归一化指标";
            for (resultIndex = 0; resultIndex < resultsColumnNumber; resultIndex++)
            {
                columnResults[resultIndex] = new string[oriDataRowLength];
            }
            // The two ends of the score column, used as the range for GRANK.
            firstRowName = Index2Name.RowColumnIndexToName(oriX0, dataY0 + oriDataColumnLength);
            // Places the score column directly right of the last data column, starting at row
            // oriX0; with three indicators and dataY0 = 1, it is column 4.
            lastRowName = Index2Name.RowColumnIndexToName(oriX0 + oriDataRowLength - 1, dataY0 + oriDataColumnLength);
            for (rowIndex = 0; rowIndex < oriDataRowLength; rowIndex++)
            {
                formulas = new System.Text.StringBuilder();
                formulas.Append("=");
                // Adds one data cell times weight cell term per indicator, with the weight at the
                // same column offset in the weight row; only the first term has no leading plus.
                for (columnIndex = 0; columnIndex < oriDataColumnLength; columnIndex++)
                {
                    rowWeightName = Index2Name.RowColumnIndexToName(weightX0, weightY0 + columnIndex);
                    columnName = Index2Name.RowColumnIndexToName(dataX0 + rowIndex, dataY0 + columnIndex);
                    if (columnIndex == 0)
                    {
                        formulas.Append(columnName + "*" + rowWeightName);
                    }
                    else
                    {
                        formulas.Append("+" + columnName + "*" + rowWeightName);
                    }

                }
                // Yields a formula such as "=<data cell 0>*<weight cell 0>+<data cell 1>*<weight
                // cell 1>" for a row with two indicators.
                columnResults[0][rowIndex] = formulas.ToString();
            }
            for (rowIndex = 0; rowIndex < oriDataRowLength; rowIndex++)
            {
                // This row's own score cell, in the column located above.
                columnName = Index2Name.RowColumnIndexToName(oriX0 + rowIndex, dataY0 + oriDataColumnLength);
                // Passes each score together with the whole score column range to the registered
                // GRANK function, which ranks like Calc (1 = highest, ties share the best rank).
                columnResults[1][rowIndex] = "=GRANK(" + columnName + "," + firstRowName + ":" + lastRowName + ")";
            }
            calcColumnResults = columnResults;
            calcColumnTitles = columnTitles;
            return true;
        }
    }
}
