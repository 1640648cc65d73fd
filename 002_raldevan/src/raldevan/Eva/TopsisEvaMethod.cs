/*
 * Ranks the rows of a matrix by how close each weighted row lies to a best point and how far it
 * lies from a worst point. The best point is the largest value in each column times its weight,
 * and the worst point is the smallest value in each column times its weight. Calc works on the
 * numbers given to the first constructor and returns both points, the two Euclidean distances for
 * each row, a closeness score and a rank. CalcFormula works on the cell origins given to the
 * second constructor and builds formula text that lays out the same results in a sheet. Titles,
 * messages and formula fragments are "$"-prefixed keys, not final text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using raldevan.Common;

namespace raldevan.Eva
{
    public class TopsisEvaMethod : IEvaMethod
    {
        /// <summary>
        /// Each row is one item being ranked and each column one criterion. The array is stored as
        /// given, and Calc only reads it.
        /// </summary>
        private double[][] oriData;
        private double[] weights;

        private int oriRowNumber;
        private int oriColumnNumber;
        /// <summary>
        /// There are two row results (best and worst point), each with one value per column. There
        /// are four column results (distance to best, distance to worst, closeness, rank), each
        /// with one value per data row.
        /// </summary>
        private int resultsRowNumber = 2;
        private int resultsColumnNumber = 4;
        /// <summary>
        /// These origins are used only by CalcFormula, to place cell references. The second
        /// constructor sets them.
        /// </summary>
        private int oriX0;
        private int oriY0;
        private int dataX0;
        private int dataY0;
        private int weightX0;
        private int weightY0;

        /// <summary>
        /// Validates the shape before storing it. There must be at least one row and one column,
        /// and the weights must have one entry per column of the first row.
        /// </summary>
        public TopsisEvaMethod(double[][] data, double[] weights)
        {
            if (data == null)
            {
                throw new Exception("$TopsisEvaMethod_TopsisEvaMethod_Error1");
            }
            if (weights == null)
            {
                throw new Exception("$TopsisEvaMethod_TopsisEvaMethod_Error1");
            }

            if (data.Length == 0)
            {
                throw new Exception("$TopsisEvaMethod_TopsisEvaMethod_Error3");
            }
            if (data[0].Length == 0)
            {
                throw new Exception("$TopsisEvaMethod_TopsisEvaMethod_Error4");
            }

            if (weights.Length == 0)
            {
                throw new Exception("$TopsisEvaMethod_TopsisEvaMethod_Error5");
            }
            if (weights.Length != data[0].Length)
            {
                throw new Exception("$TopsisEvaMethod_TopsisEvaMethod_Error6");
            }

            this.oriData = data;
            this.weights = weights;

            this.oriRowNumber = data.Length;
            // The column count comes from the first row alone, so every later row is indexed with
            // this width.
            this.oriColumnNumber = data[0].Length;
        }

        /// <summary>
        /// Records sizes and sheet origins for CalcFormula. oriData and weights stay null here, so
        /// Calc needs an instance built by the first constructor.
        /// </summary>
        public TopsisEvaMethod(int oriX0, int oriY0, int dataX0, int dataY0, int weightX0, int weightY0, int columnNumber, int rowNumber)
        {
            this.oriColumnNumber = columnNumber;
            this.oriRowNumber = rowNumber;
            
            this.oriX0 = oriX0;
            this.oriY0 = oriY0;
            this.dataX0 = dataX0;
            this.dataY0 = dataY0;
            this.weightX0 = weightX0;
            this.weightY0 = weightY0;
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
            calcRowResults = new double[resultsRowNumber][];
            calcColumnResults = new double[resultsColumnNumber][];

            calcRowTitles = new string[resultsRowNumber];
            calcRowTitles[0] = "$TopsisEvaMethod_CalcRowTitles_Title1";
            calcRowTitles[1] = "$TopsisEvaMethod_CalcRowTitles_Title2";

            calcColumnTitles = new string[resultsColumnNumber];
            calcColumnTitles[0] = "$TopsisEvaMethod_CalcColumnTitles_Title1";
            calcColumnTitles[1] = "$TopsisEvaMethod_CalcColumnTitles_Title2";
            calcColumnTitles[2] = "$TopsisEvaMethod_CalcColumnTitles_Title3";
            calcColumnTitles[3] = "$TopsisEvaMethod_CalcColumnTitles_Title4";

            for (int i = 0; i < resultsColumnNumber; i++)
            {
                calcColumnResults[i] = new double[oriRowNumber];
            }
            for (int i = 0; i < resultsRowNumber; i++)
            {
                calcRowResults[i] = new double[oriColumnNumber];
            }

            // Builds the best point column by column. Seeding with row 0 means a column of equal
            // values still gives that value.
            for (int j = 0; j < oriColumnNumber; j++)
            {
                double maxValue = oriData[0][j];
                for (int i = 0; i < oriRowNumber; i++)
                {
                    if (maxValue < oriData[i][j])
                    {
                        maxValue = oriData[i][j];
                    }
                }
                calcRowResults[0][j] = maxValue * weights[j];
            }

            // Builds the worst point the same way, keeping the minimum in each column.
            for (int j = 0; j < oriColumnNumber; j++)
            {
                double minValue = oriData[0][j];
                for (int i = 0; i < oriRowNumber; i++)
                {
                    if (minValue > oriData[i][j])
                    {
                        minValue = oriData[i][j];
                    }
                }
                calcRowResults[1][j] = minValue * weights[j];
            }

            {
                // For each row, takes the Euclidean distance from the weighted row to each point.
                // For example, with weights [0.5,0.5] and rows [2,4] and [6,2], best is [3,2] and
                // worst is [1,1]. Row 0 weighs to [1,2], with distance 2 to best and 1 to worst.
                // Row 1 weighs to [3,1], with distance 1 to best and 2 to worst.
                for (int i = 0; i < oriRowNumber; i++)
                {
                    double bestSquareSum = 0, worstSquareSum = 0;
                    for (int j = 0; j < oriColumnNumber; j++)
                    {
                        bestSquareSum += (oriData[i][j] * weights[j] - calcRowResults[0][j]) * (oriData[i][j] * weights[j] - calcRowResults[0][j]);
                        worstSquareSum += (oriData[i][j] * weights[j] - calcRowResults[1][j]) * (oriData[i][j] * weights[j] - calcRowResults[1][j]);
                    }

                    calcColumnResults[0][i] = Math.Sqrt(bestSquareSum);
                    calcColumnResults[1][i] = Math.Sqrt(worstSquareSum);
                }
            }

            // Closeness is distance-to-worst over the sum of both distances. In the example, row 0
            // gets 1/3 and row 1 gets 2/3. When both distances are about zero, the row equals both
            // points and gets 0 instead of a division by zero.
            for (int i = 0; i < oriRowNumber; i++)
            {
                if (Math.Abs(calcColumnResults[0][i] + calcColumnResults[1][i]) < 0.000001)
                {
                    calcColumnResults[2][i] = 0.0;
                    continue;
                }

                calcColumnResults[2][i] = calcColumnResults[1][i] / (calcColumnResults[0][i] + calcColumnResults[1][i]);
            }

            {
                // Ranks are worked out from an ascending copy of the closeness values. Rank 1 goes
                // to the largest value.
                List<double> sortedCloseness = new List<double>(oriRowNumber);

                for (int i = 0; i < oriRowNumber; i++)
                {
                    sortedCloseness.Add(calcColumnResults[2][i]);
                }

                sortedCloseness.Sort();

                for (int i = 0; i < oriRowNumber; i++)
                {
                    double result = calcColumnResults[2][i];
                    int indexOfResults = sortedCloseness.Count - 1;

                    // Scans from the largest value down to the first position that matches this
                    // row's closeness. The rank is then count minus position, and the scan moves
                    // on if that rank was already given to an earlier row. For closeness
                    // [0.4,0.7,0.4], row 1 gets rank 1, row 0 gets rank 2, and row 2 skips the
                    // used rank 2 and gets rank 3. Ties therefore get distinct ranks in row order.
                    for (; indexOfResults >= 0; indexOfResults--)
                    {
                        if (Math.Abs(result - sortedCloseness[indexOfResults]) < 0.000001)
                        {
                            bool isUsed = false;
                            for (int k = 0; k < oriRowNumber; k++)
                            {
                                // The rank column starts at all zeros and every real rank is at
                                // least 1, so rows that are not yet ranked never look used.
                                if (Math.Abs(calcColumnResults[3][k] - (sortedCloseness.Count - indexOfResults)) < 0.000001)
                                {
                                    isUsed = true;
                                    break;
                                }
                            }

                            if (!isUsed)
                            {
                                break;
                            }
                        }
                    }

                    calcColumnResults[3][i] = sortedCloseness.Count - indexOfResults;
                }
            }

            return true;
        }

        /// <summary>
        /// Produces the same four column results and two row results as Calc, but as formula text.
        /// It assumes the data block sits at dataX0/dataY0 with the weights at weightX0/weightY0.
        /// The two point rows go directly below the data, and the distance, closeness and rank
        /// columns go directly to the right of it.
        /// </summary>
        public bool CalcFormula(out string[][] calcRowResults, out string[][] calcColumnResults, out string[] calcRowTitles, out string[] calcColumnTitles)
        {
            calcRowResults = new string[resultsRowNumber][];
            calcColumnResults = new string[resultsColumnNumber][];

            calcRowTitles = new string[resultsRowNumber];
            calcRowTitles[0] = "$TopsisEvaMethod_CalcRowTitles_Title1";
            calcRowTitles[1] = "$TopsisEvaMethod_CalcRowTitles_Title2";

            calcColumnTitles = new string[resultsColumnNumber];
            calcColumnTitles[0] = "$TopsisEvaMethod_CalcColumnTitles_Title1";
            calcColumnTitles[1] = "$TopsisEvaMethod_CalcColumnTitles_Title2";
            calcColumnTitles[2] = "$TopsisEvaMethod_CalcColumnTitles_Title3";
            calcColumnTitles[3] = "$TopsisEvaMethod_CalcColumnTitles_Title4";

            for (int i = 0; i < resultsColumnNumber; i++)
            {
                calcColumnResults[i] = new string[oriRowNumber];
            }
            for (int i = 0; i < resultsRowNumber; i++)
            {
                calcRowResults[i] = new string[oriColumnNumber];
            }

            StringBuilder pieceForms = new StringBuilder();

            // Each best-point entry multiplies the column's weight cell by a range call over that
            // column's data cells, from the first data row to the last. The worst-point entries
            // below differ only in the fragment key.
            for (int j = 0; j < oriColumnNumber; j++)
            {
                pieceForms.Clear();
                string weight = Index2Name.RowColumnIndexToName(weightX0, weightY0 + j);
                pieceForms.Append("=" + weight + "$TopsisEvaMethod_CalcFormula_Text1");

                string firstCell = Index2Name.RowColumnIndexToName(dataX0, dataY0 + j);
                string lastCell = Index2Name.RowColumnIndexToName(dataX0 + oriRowNumber - 1, dataY0 + j);
                pieceForms.Append(firstCell + "$TopsisEvaMethod_CalcFormula_Text3" + lastCell + ")");

                calcRowResults[0][j] = pieceForms.ToString();
            }

            for (int j = 0; j < oriColumnNumber; j++)
            {
                pieceForms.Clear();
                string weight = Index2Name.RowColumnIndexToName(weightX0, weightY0 + j);
                pieceForms.Append("=" + weight + "$TopsisEvaMethod_CalcFormula_Text2");

                string firstCell = Index2Name.RowColumnIndexToName(dataX0, dataY0 + j);
                string lastCell = Index2Name.RowColumnIndexToName(dataX0 + oriRowNumber - 1, dataY0 + j);
                pieceForms.Append(firstCell + "$TopsisEvaMethod_CalcFormula_Text3" + lastCell + ")");

                calcRowResults[1][j] = pieceForms.ToString();
            }

            // Builds the weighted squared differences against the best-point cell, which sits one
            // row past the last data row (dataX0 + oriRowNumber). Terms are joined with "+" and
            // wrapped by the Text4 fragment and a closing parenthesis.
            for (int i = 0; i < oriRowNumber; i++)
            {
                pieceForms.Clear();
                for (int j = 0; j < oriColumnNumber; j++)
                {
                    if (j != 0)
                    {
                        pieceForms.Append("+");
                    }

                    string weight = Index2Name.RowColumnIndexToName(weightX0, weightY0 + j);
                    string valueCell = Index2Name.RowColumnIndexToName(dataX0 + i, dataY0 + j);
                    string objectForm = Index2Name.RowColumnIndexToName(dataX0 + oriRowNumber, dataY0 + j);

                    pieceForms.Append("(" + weight + "*" + valueCell + "-" + objectForm + ")*(" + weight + "*" + valueCell + "-" + objectForm + ")");
                }

                calcColumnResults[0][i] = "$TopsisEvaMethod_CalcFormula_Text4" + pieceForms.ToString() + ")";
            }

            for (int i = 0; i < oriRowNumber; i++)
            {
                pieceForms.Clear();
                for (int j = 0; j < oriColumnNumber; j++)
                {
                    if (j != 0)
                    {
                        pieceForms.Append("+");
                    }

                    string weight = Index2Name.RowColumnIndexToName(weightX0, weightY0 + j);
                    string valueCell = Index2Name.RowColumnIndexToName(dataX0 + i, dataY0 + j);
                    // The worst-point cell is the next row down, at dataX0 + oriRowNumber + 1.
                    string objectForm = Index2Name.RowColumnIndexToName(dataX0 + oriRowNumber + 1, dataY0 + j);

                    pieceForms.Append("(" + weight + "*" + valueCell + "-" + objectForm + ")*(" + weight + "*" + valueCell + "-" + objectForm + ")");
                }

                calcColumnResults[1][i] = "$TopsisEvaMethod_CalcFormula_Text4" + pieceForms.ToString() + ")";
            }

            // Closeness refers to the two distance cells that sit just right of the data columns
            // in row oriX0 + i. It mirrors Calc: distance-to-worst over the sum of both distances.
            for (int i = 0; i < oriRowNumber; i++)
            {
                pieceForms.Clear();
                string positiveDistance = Index2Name.RowColumnIndexToName(oriX0 + i, dataY0 + oriColumnNumber);
                string negativeDistance = Index2Name.RowColumnIndexToName(oriX0 + i, dataY0 + oriColumnNumber + 1);

                pieceForms.Append("=" + negativeDistance + "/(" + positiveDistance + "+" + negativeDistance + ")");

                calcColumnResults[2][i] = pieceForms.ToString();
            }

            {
                // Each rank formula compares the row's closeness cell against the full closeness
                // column, which sits two columns past the distances and spans all data rows.
                string firstCloseness = Index2Name.RowColumnIndexToName(oriX0, dataY0 + oriColumnNumber + 2);
                string lastCloseness = Index2Name.RowColumnIndexToName(oriX0 + oriRowNumber - 1, dataY0 + oriColumnNumber + 2);

                for (int i = 0; i < oriRowNumber; i++)
                {
                    pieceForms.Clear();
                    string closeness = Index2Name.RowColumnIndexToName(oriX0 + i, dataY0 + oriColumnNumber + 2);

                    pieceForms.Append("$TopsisEvaMethod_CalcFormula_Text5" + closeness + "$TopsisEvaMethod_CalcFormula_Text6"
                        + firstCloseness + "$TopsisEvaMethod_CalcFormula_Text3" + lastCloseness + ")");

                    calcColumnResults[3][i] = pieceForms.ToString();
                }
            }

            return true;
        }
    }
}
