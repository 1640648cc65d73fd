/*
 * Ranks alternatives with the VIKOR method, either by computing the numbers directly or by
 * generating worksheet formulas that compute the same tables. Calc works on the matrix and weights
 * given to the first constructor. It finds each indicator's weighted best and worst values, then
 * derives per alternative the group utility S, the regret R and the compromise index Q with v =
 * 0.5. It ranks all three ascending and passes S, R, Q and the Q ranks to Algorithms for the
 * combined rank and the compromise set. CalcFormula instead uses the cell positions given to the
 * second constructor and returns formula text in the same two-table shape: 8 arrays indexed by
 * alternative and 2 arrays indexed by indicator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using raldevan.Common;

namespace raldevan.Eva
{
	public class VikorEvaMethod : IEvaMethod
	{
		/// <summary>
		/// Alternatives by indicators: dataMatrix[i][k] is alternative i's value on indicator k.
		/// Only the first constructor sets it and weights, and Calc reads both.
		/// </summary>
		private double[][] dataMatrix;
		private double[] weights;
		/// <summary>
		/// Row count n of the data and indicator count m; the second constructor sets them from
		/// rowNumber and columnNumber instead.
		/// </summary>
		private int numberOfAlternatives;
		private int numberOfIndicators;

		#region 结果导出参数
		/// <summary>
		/// Row and column origins of the output, data and weight blocks, read only by CalcFormula
		/// to build cell references.
		/// </summary>
		private int oriX0;
		private int oriY0;
		private int dataX0;
		private int dataY0;
		private int weightX0;
		private int weightY0;
		/// <summary>
		/// Sizes of the two result tables: 2 arrays of per-indicator best and worst values, and 8
		/// per-alternative arrays for S, R, Q, the three ranks, the combined rank and the
		/// compromise flag.
		/// </summary>
		private int rowCount = 2;
		private int columncCount = 8;
		#endregion

		public VikorEvaMethod(double[][] data, double[] weights)
		{
			// Only data[0]'s length is compared with the weight count; the lengths of later rows
			// are not checked.
			if (data == null || weights == null)
			{
				throw new Exception("指标数据为null");

			}
			else if (data.Length == 0)
			{
				throw new Exception("至少需要1个评估对象和1个评估指标!");
			}
			else if (data[0].Length == 0)
			{
				throw new Exception("至少需要1个评估对象和1个评估指标!");
			}
			else if (weights.Length == 0)
			{
				throw new Exception("至少需要1个评估对象和1个评估指标!");
			}
			else if (weights.Length != data[0].Length)
			{
				throw new Exception("权重个数与指标个数不符!");

			}

			this.dataMatrix = data;
			this.weights = weights;
			// After the checks above, weights.Length equals data[0].Length.
			this.numberOfIndicators = weights.Length;
			this.numberOfAlternatives = data.Length;
		}

		/// <summary>
		/// 该构造方法为CalcFormula()函数提供参数
		/// </summary>
		/// <param name="oriX0">输出区域起始行号</param>
		/// <param name="oriY0">输出区域起始列号</param>
		/// <param name="dataX0">数据区域起始行号</param>
		/// <param name="dataY0">数据区域起始列号</param>
		/// <param name="weightX0">权重区域起始行号</param>
		/// <param name="weightY0">权重区域起始列号</param>
		/// <param name="columnNumber">数据列数</param>
		/// <param name="rowNumber">数据行数</param>
		public VikorEvaMethod(int oriX0, int oriY0, int dataX0, int dataY0, int weightX0, int weightY0, int columnNumber, int rowNumber)
		{
			// Only positions and sizes are stored here; dataMatrix and weights stay null.
			this.oriX0 = oriX0;
			this.oriY0 = oriY0;
			this.dataX0 = dataX0;
			this.dataY0 = dataY0;
			this.weightX0 = weightX0;
			this.weightY0 = weightY0;
			this.numberOfAlternatives = rowNumber;
			this.numberOfIndicators = columnNumber;
		}

		#region IEvaMethod成员

		public int GetResultsRowNumber()
		{
			return rowCount;
		}

		public int GetResultsColumnNumber()
		{
			return columncCount;
		}

		/// <summary>
		/// 计算方式改为论文《Substitute of ideals in Vikor method》中提到的经过改正的VIKOR方法s=0.5
		/// 论文提供了在Excel中计算的方法，该函数是用C#写的模拟Excel的过程。
		/// 可参考论文“基于AHP与VIKOR方法的综合评价与排序”
		/// </summary>
		/// <param name="calcRowResults"></param>
		/// <param name="calcColumnResults"></param>
		/// <param name="calcRowTitles"></param>
		/// <param name="calcColumnTitles"></param>
		/// <returns></returns>
		public bool Calc(
			out double[][] calcRowResults,
			out double[][] calcColumnResults,
			out string[] calcRowTitles,
			out string[] calcColumnTitles)
		{
			//R0
			double[][] p = new double[columncCount][];
			//行标题
			string[] titles1 = new string[columncCount];
			//R1
			double[][] r = new double[rowCount][];
			//行标题
			string[] titles2 = new string[rowCount];

			titles1[0] = "S";
			titles1[1] = "R";
			titles1[2] = "Q";
			titles1[3] = "S排序";
			titles1[4] = "R排序";
			titles1[5] = "Q排序";
			titles1[6] = "综合排序";
			titles1[7] = "折中方案";

			// Each result array gets one slot per alternative; the new doubles start at 0, and the
			// ranking loops rely on that.
			for (int i = 0; i < columncCount; i++)
			{
				p[i] = new double[numberOfAlternatives];
			}

			titles2[0] = "加权最优值";
			titles2[1] = "加权最劣值";

			for (int i = 0; i < rowCount; i++)
			{
				r[i] = new double[numberOfIndicators];
			}

			#region 计算R1
			//加权最优值
			for (int k = 0; k < numberOfIndicators; k++)
			{
				// The best value is the column maximum times its weight, so each indicator is read
				// as larger-is-better. For example, values 2, 5, 8 with weight 0.5 give 4.
				double max = dataMatrix[0][k];
				for (int i = 0; i < numberOfAlternatives; i++)
				{
					if (max < dataMatrix[i][k])
					{
						max = dataMatrix[i][k];
					}
				}
				r[0][k] = max * weights[k];
			}

			//加权最劣值
			for (int k = 0; k < numberOfIndicators; k++)
			{
				// The worst value is the column minimum times its weight; for 2, 5, 8 with weight
				// 0.5 this gives 1.
				double min = dataMatrix[0][k];
				for (int i = 0; i < numberOfAlternatives; i++)
				{
					if (min > dataMatrix[i][k])
					{
						min = dataMatrix[i][k];
					}
				}
				r[1][k] = min * weights[k];
			}
			#endregion

			//计算过程可参考论文“基于AHP与VIKOR方法的综合评价与排序”
			#region 计算S R Q
			//S
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				double sum = 0;
				for (int k = 0; k < numberOfIndicators; k++)
				{
					// Indicators whose best and worst differ by less than 1e-6 are skipped to
					// avoid division by zero. For nonzero w, the term w·(best − w·x)/(best −
					// worst) reduces to w·(max − x)/(max − min); with the example above and x = 5
					// it is 0.5·(1.5/3) = 0.25.
					if (!(Math.Abs(r[0][k] - r[1][k]) < 0.000001))
					{
						sum += weights[k] * ((r[0][k] - weights[k] * dataMatrix[i][k]) / (r[0][k] - r[1][k]));
					}
				}
				p[0][i] = sum;
			}

			//R
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				// R is the largest single indicator term. Seeding it with the first term, or with
				// 0 when that term is skipped, and then rescanning from k = 0 gives the same
				// maximum.
				double max = 0;
				if (!(Math.Abs(r[0][0] - r[1][0]) < 0.000001))
				{
					max = weights[0] * ((r[0][0] - weights[0] * dataMatrix[i][0]) / (r[0][0] - r[1][0]));
				}
				for (int k = 0; k < numberOfIndicators; k++)
				{
					double value = 0;
					if (!(Math.Abs(r[0][k] - r[1][k]) < 0.000001))
					{
						value = weights[k] * ((r[0][k] - weights[k] * dataMatrix[i][k]) / (r[0][k] - r[1][k]));
					}
					if (value > max)
					{
						max = value;
					}
				}
				p[1][i] = max;
			}

			//Q
			double v = 0.5;
			// Minimum and maximum of S and of R across all alternatives, seeded from alternative
			// 0.
			double sMin = p[0][0];
			double sMax = p[0][0];
			double rMin = p[1][0];
			double rMax = p[1][0];
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				if (p[0][i] < sMin)
				{
					sMin = p[0][i];
				}
				if (p[0][i] > sMax)
				{
					sMax = p[0][i];
				}
			}
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				if (p[1][i] < rMin)
				{
					rMin = p[1][i];
				}
				if (p[1][i] > rMax)
				{
					rMax = p[1][i];
				}
			}
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				// If all S or all R values are equal within 1e-6, every Q becomes 0. For example,
				// S ranging 0.2 to 0.6 and R ranging 0.1 to 0.3 give S = 0.4, R = 0.3 the value
				// 0.5·0.5 + 0.5·1 = 0.75.
				if (Math.Abs(sMax - sMin) < 0.000001 || Math.Abs(rMax - rMin) < 0.000001)
				{
					p[2][i] = 0.0;
				}
				else
				{
					p[2][i] = v * ((p[0][i] - sMin) / (sMax - sMin)) + (1.0 - v) * ((p[1][i] - rMin) / (rMax - rMin));
				}
			}
			#endregion

			#region 计算排序结果
			//S 排序号
			List<double> sortedS = new List<double>(numberOfAlternatives);
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				sortedS.Add(p[0][i]);
			}
			// The sort is ascending, so the smallest S gets rank 1.
			sortedS.Sort();
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				// The search walks the sorted list from the top and takes the highest position
				// that holds an equal value and whose rank is not yet in p[3]. Unassigned entries
				// are 0 and ranks start at 1, so those entries never block a rank. Ties thus get
				// distinct ranks, with earlier alternatives getting the higher ones: S = 0.3, 0.1,
				// 0.3 sorts to 0.1, 0.3, 0.3 and ranks 3, 1, 2.
				int rank = sortedS.Count - 1;
				while (rank >= 0)
				{
					if (Math.Abs(p[0][i] - sortedS[rank]) < 0.000001)
					{
						bool used = false;
						for (int m = 0; m < numberOfAlternatives; m++)
						{
							if (Math.Abs(p[3][m] - (rank + 1)) < 0.000001)
							{
								used = true;
							}
						}
						if (!used)
						{
							break;
						}
					}
					rank--;
				}
				// rank + 1 turns the zero-based position into a 1-based rank.
				p[3][i] = rank + 1;
			}

			//R 排序号
			List<double> sortedR = new List<double>(numberOfAlternatives);
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				sortedR.Add(p[1][i]);
			}
			sortedR.Sort();
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				// The same tie-breaking search as for S, recorded in p[4].
				int rank = sortedR.Count - 1;
				while (rank >= 0)
				{
					if (Math.Abs(p[1][i] - sortedR[rank]) < 0.000001)
					{
						bool used = false;
						for (int m = 0; m < numberOfAlternatives; m++)
						{
							if (Math.Abs(p[4][m] - (rank + 1)) < 0.000001)
							{
								used = true;
							}
						}
						if (!used)
						{
							break;
						}
					}
					rank--;
				}
				p[4][i] = rank + 1;
			}

			//Q 排序号
			List<double> sortedQ = new List<double>(numberOfAlternatives);
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				sortedQ.Add(p[2][i]);
			}
			sortedQ.Sort();
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				// The same search for Q, recorded in p[5]. These Q ranks also feed both Algorithms
				// calls below.
				int rank = sortedQ.Count - 1;
				while (rank >= 0)
				{
					if (Math.Abs(p[2][i] - sortedQ[rank]) < 0.000001)
					{
						bool used = false;
						for (int m = 0; m < numberOfAlternatives; m++)
						{
							if (Math.Abs(p[5][m] - (rank + 1)) < 0.000001)
							{
								used = true;
							}
						}
						if (!used)
						{
							break;
						}
					}
					rank--;
				}
				p[5][i] = rank + 1;
			}

			//综合排序
			double[] rankOfSRQ = Algorithms.GetRankOfSRQ(p[0], p[1], p[2], p[5]);
			if (rankOfSRQ != null && rankOfSRQ.Length == numberOfAlternatives)
			{
				for (int i = 0; i < numberOfAlternatives; i++)
				{
					p[6][i] = rankOfSRQ[i];
				}
			}

			//折中方案
			bool[] compromise = Algorithms.GetCompromiseResult(p[0], p[1], p[2], p[5]);
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				if (!compromise[i])
				{
					// Alternatives outside the compromise set are marked -1.0 (read as "Rejected");
					// members keep 0.
					p[7][i] = -1.0;
				}
			}
			#endregion

			#region 将矩阵信息赋给索取信息变量

			//R1
			calcRowResults = r;
			//R0
			calcColumnResults = p;
			//R1的titles
			calcRowTitles = titles2;
			//R0的titles
			calcColumnTitles = titles1;
			#endregion

			// r is the 2 × m best and worst table and p the 8 × n per-alternative table; when the
			// method returns, it returns true.
			return true;
		}

		/// <summary>
		/// 与计算方法重载，自动将相应Excel表格的数据填入并计算出结果
		/// </summary>
		/// <param name="calcRowResults"></param>
		/// <param name="calcColumnResults"></param>
		/// <param name="calcRowTitles"></param>
		/// <param name="calcColumnTitles"></param>
		/// <returns></returns>
		public bool CalcFormula(
			out string[][] calcRowResults,
			out string[][] calcColumnResults,
			out string[] calcRowTitles,
			out string[] calcColumnTitles)
		{
			//R0
			string[][] returnMatrixOne = new string[columncCount][];
			//行标题
			string[] returnTitlesOne = new string[columncCount];
			//R1
			string[][] returnMatrixTwo = new string[rowCount][];
			//行标题
			string[] returnTiteswTwo = new string[rowCount];

			returnTitlesOne[0] = "S";
			returnTitlesOne[1] = "R";
			returnTitlesOne[2] = "Q";
			returnTitlesOne[3] = "S排序";
			returnTitlesOne[4] = "R排序";
			returnTitlesOne[5] = "Q排序";
			returnTitlesOne[6] = "综合排序";
			returnTitlesOne[7] = "折中方案";

			for (int i = 0; i < columncCount; i++)
			{
				returnMatrixOne[i] = new string[numberOfAlternatives];
			}

			returnTiteswTwo[0] = "加权最优值";
			returnTiteswTwo[1] = "加权最劣值";

			for (int i = 0; i < rowCount; i++)
			{
				returnMatrixTwo[i] = new string[numberOfIndicators];
			}

			// One builder is reused for every cell and cleared before each formula.
			StringBuilder formula = new StringBuilder();

			#region R1 加权最优值与加权最劣值
			// Weights lie along row weightX0 from column weightY0, and data rows run from dataX0
			// to dataX0 + n − 1 from column dataY0. Best is weight*MAX over the column and worst
			// is weight*MIN, matching r[0] and r[1] in Calc.
			for (int k = 0; k < numberOfIndicators; k++)
			{
				formula.Clear();
				string weightCell = Index2Name.RowColumnIndexToName(weightX0, weightY0 + k);
				formula.Append("=" + weightCell + "*MAX(");
				string firstCell = Index2Name.RowColumnIndexToName(dataX0, dataY0 + k);
				string lastCell = Index2Name.RowColumnIndexToName(dataX0 + numberOfAlternatives - 1, dataY0 + k);
				formula.Append(firstCell + ":" + lastCell + ")");
				returnMatrixTwo[0][k] = formula.ToString();
			}

			for (int k = 0; k < numberOfIndicators; k++)
			{
				formula.Clear();
				string weightCell = Index2Name.RowColumnIndexToName(weightX0, weightY0 + k);
				formula.Append("=" + weightCell + "*MIN(");
				string firstCell = Index2Name.RowColumnIndexToName(dataX0, dataY0 + k);
				string lastCell = Index2Name.RowColumnIndexToName(dataX0 + numberOfAlternatives - 1, dataY0 + k);
				formula.Append(firstCell + ":" + lastCell + ")");
				returnMatrixTwo[1][k] = formula.ToString();
			}
			#endregion

			#region S R
			// The S and R formulas read best and worst from the two rows just below the data
			// block, dataX0 + n and dataX0 + n + 1, so the row table must be written there for
			// these references to hold.
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				formula.Clear();
				for (int k = 0; k < numberOfIndicators; k++)
				{
					if (k != 0)
					{
						formula.Append("+");
					}
					string weightCell = Index2Name.RowColumnIndexToName(weightX0, weightY0 + k);
					string valueCell = Index2Name.RowColumnIndexToName(dataX0 + i, dataY0 + k);
					string bestCell = Index2Name.RowColumnIndexToName(dataX0 + numberOfAlternatives, dataY0 + k);
					string worstCell = Index2Name.RowColumnIndexToName(dataX0 + numberOfAlternatives + 1, dataY0 + k);
					// When best equals worst (a constant indicator or a zero weight) the numerator is
					// 0 too, so the 0.000001 floor makes the term 0, as Calc skips it, instead of
					// dividing by zero.
					formula.Append(weightCell + "*((" + bestCell + "-" + weightCell + "*" + valueCell + ")/MAX(" + bestCell + "-" + worstCell + ",0.000001))");
				}
				returnMatrixOne[0][i] = "=" + formula.ToString();
			}

			// The same terms are joined by commas inside one MAX, giving the largest term as R
			// does in Calc.
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				formula.Clear();
				for (int k = 0; k < numberOfIndicators; k++)
				{
					if (k != 0)
					{
						formula.Append(",");
					}
					string weightCell = Index2Name.RowColumnIndexToName(weightX0, weightY0 + k);
					string valueCell = Index2Name.RowColumnIndexToName(dataX0 + i, dataY0 + k);
					string bestCell = Index2Name.RowColumnIndexToName(dataX0 + numberOfAlternatives, dataY0 + k);
					string worstCell = Index2Name.RowColumnIndexToName(dataX0 + numberOfAlternatives + 1, dataY0 + k);
					formula.Append(weightCell + "*((" + bestCell + "-" + weightCell + "*" + valueCell + ")/MAX(" + bestCell + "-" + worstCell + ",0.000001))");
				}
				returnMatrixOne[1][i] = "=MAX(" + formula.ToString() + ")";
			}
			#endregion

			#region Q
			// Output columns follow straight after the data columns on rows from oriX0. S sits at
			// dataY0 + m, R at +1, Q at +2, the S, R and Q ranks at +3, +4 and +5, the combined
			// rank at +6 and the compromise flag at +7, so the 8 arrays must be written in that
			// order.
			string sFirst = Index2Name.RowColumnIndexToName(oriX0, dataY0 + numberOfIndicators);
			string sLast = Index2Name.RowColumnIndexToName(oriX0 + numberOfAlternatives - 1, dataY0 + numberOfIndicators);
			string rFirst = Index2Name.RowColumnIndexToName(oriX0, dataY0 + numberOfIndicators + 1);
			string rLast = Index2Name.RowColumnIndexToName(oriX0 + numberOfAlternatives - 1, dataY0 + numberOfIndicators + 1);

			// The whole-range MIN and MAX expressions are repeated inside every Q formula.
			string minS = "MIN(" + sFirst + ":" + sLast + ")";
			string maxS = "MAX(" + sFirst + ":" + sLast + ")";
			string minR = "MIN(" + rFirst + ":" + rLast + ")";
			string maxR = "MAX(" + rFirst + ":" + rLast + ")";
			string v = "0.5";

			for (int i = 0; i < numberOfAlternatives; i++)
			{
				formula.Clear();
				string sCell = Index2Name.RowColumnIndexToName(oriX0 + i, dataY0 + numberOfIndicators);
				string rCell = Index2Name.RowColumnIndexToName(oriX0 + i, dataY0 + numberOfIndicators + 1);
				// Written as (x-min)/(max-min), as in Calc. Unlike Calc, it has no guard for equal
				// values, so the worksheet shows a division error where Calc returns 0.
				formula.Append(v + "*((" + sCell + "-" + minS + ")/(" + maxS + "-" + minS + "))+(1-" + v + ")*((" + rCell + "-" + minR + ")/(" + maxR + "-" + minR + "))");
				returnMatrixOne[2][i] = "=" + formula.ToString();
			}
			#endregion

			#region 排序
			//S 排序号
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				formula.Clear();
				string cell = Index2Name.RowColumnIndexToName(oriX0 + i, dataY0 + numberOfIndicators);
				// RANK with order 1 ranks ascending (smallest = 1), matching the in-memory ranking
				// except that ties share a rank here.
				formula.Append("=RANK(" + cell + "," + sFirst + ":" + sLast + ",1)");
				returnMatrixOne[3][i] = formula.ToString();
			}

			//R 排序号
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				formula.Clear();
				string cell = Index2Name.RowColumnIndexToName(oriX0 + i, dataY0 + numberOfIndicators + 1);
				formula.Append("=RANK(" + cell + "," + rFirst + ":" + rLast + ",1)");
				returnMatrixOne[4][i] = formula.ToString();
			}

			//Q 排序号
			string qFirst = Index2Name.RowColumnIndexToName(oriX0, dataY0 + numberOfIndicators + 2);
			string qLast = Index2Name.RowColumnIndexToName(oriX0 + numberOfAlternatives - 1, dataY0 + numberOfIndicators + 2);
			for (int i = 0; i < numberOfAlternatives; i++)
			{
				formula.Clear();
				string cell = Index2Name.RowColumnIndexToName(oriX0 + i, dataY0 + numberOfIndicators + 2);
				formula.Append("=RANK(" + cell + "," + qFirst + ":" + qLast + ",1)");
				returnMatrixOne[5][i] = formula.ToString();
			}

			//综合排序与折中方案
			string qRankFirst = Index2Name.RowColumnIndexToName(oriX0, dataY0 + numberOfIndicators + 5);
			string qRankLast = Index2Name.RowColumnIndexToName(oriX0 + numberOfAlternatives - 1, dataY0 + numberOfIndicators + 5);
			string ranges = sFirst + ":" + sLast + "," + rFirst + ":" + rLast + "," + qFirst + ":" + qLast + "," + qRankFirst + ":" + qRankLast + ")";

			for (int i = 0; i < numberOfAlternatives; i++)
			{
				formula.Clear();
				string qCell = Index2Name.RowColumnIndexToName(oriX0 + i, dataY0 + numberOfIndicators + 2);
				// VIKORRANK and VIKORBEST are the registered custom functions over
				// GetRankOfSRQ and GetCompromiseResult; the alternative's Q cell or index and the
				// count n come before the four ranges.
				formula.Append("=VIKORRANK(" + qCell + "," + numberOfAlternatives.ToString() + "," + ranges);
				returnMatrixOne[6][i] = formula.ToString();
			}

			for (int i = 0; i < numberOfAlternatives; i++)
			{
				formula.Clear();
				formula.Append("=VIKORBEST(" + i.ToString() + "," + numberOfAlternatives.ToString() + "," + ranges);
				returnMatrixOne[7][i] = formula.ToString();
			}
			#endregion

			#region 计算方法和Tableone、TableTwo的字符串转化

			//R1
			calcRowResults = returnMatrixTwo;
			//R0
			calcColumnResults = returnMatrixOne;
			//R1的titles
			calcRowTitles = returnTiteswTwo;
			//R0的titles
			calcColumnTitles = returnTitlesOne;
			#endregion

			// The row table holds 2 × m best and worst formulas and the column table 8 × n
			// per-alternative formulas; no path returns false.
			return true;

		}
		#endregion

	}
}
