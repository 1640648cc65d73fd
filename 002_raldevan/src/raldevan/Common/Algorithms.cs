/*
 * Numeric helpers for ranking and regression work; all methods are static and share no state.
 * Entropy returns a normalized Shannon entropy of a set of values. Two routes give, for each
 * variable, how well the other variables explain it. Corelation2 reads it off the inverse of the
 * pairwise Pearson matrix from GetRelationMatrix and RelationOfVector. Corelation fits a
 * least-squares regression with MathNet and correlates the fit, built by Predict, with the data.
 * The VIKOR part starts from a Q ranking: CompareVikor judges two alternatives by their Q gap and
 * by S or R, and GetRankOfSRQ and GetCompromiseResult build on it.
 */
using System;
using System.Collections.Generic;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.LinearRegression;

namespace raldevan.Common
{
	public class Algorithms
	{
		/// <summary>
		/// Returns -Σ p ln p / ln(count), with p = value / total. For non-negative input the result
		/// lies in 0..1: [1, 1] gives p = 0.5 twice and ln 2 / ln 2 = 1, while [1, 0] gives 0.
		/// </summary>
		public static double Entropy(double[] arguments)
		{
			var count = arguments.Length;
			var total = 0.0;
			for (var i = 0; i < count; i++)
			{
				total += arguments[i];
			}


			// Checked after summing, so an empty array throws here, not on access. A single value
			// gives 0 / Log(1) = NaN below and is caught by the finiteness check.
			if (count < 1)
			{
				throw new Exception("aggregate function does not support");
			}


			var sum = 0.0;
			for (var i = 0; i < count; i++)
			{
				double term = 0;
				// Near-zero values are skipped because 0 · ln 0 would be NaN. The cutoff applies
				// to the raw value, not to its share p.
				if (Math.Abs(arguments[i]) < 1e-6)
				{
					term = 0;
				}
				else
				{
					term = (arguments[i] / total) * Math.Log(arguments[i] / total);
				}


				sum += term;
			}


			var result = (-1 * sum) / Math.Log(count);

			if (!double.IsFinite(result))
			{
				throw new Exception("aggregate function does not support");
			}

			return result;
		}

		/// <summary>
		/// arguments is sample-major (arguments[sample][variable]). results[l] gets rᵀR⁻¹r, where R
		/// is the correlation matrix of the other variables and r holds their correlations with
		/// variable l. That is the squared multiple correlation of l on the rest.
		/// </summary>
		public static void Corelation2(double[][] arguments, double[] results)
		{
			var variableCount = arguments[0].Length;
			var sampleCount = arguments.Length;
			if (results.Length != variableCount)
			{
				throw new Exception("undefined different input and result sets length");
			}


			// Transposed into one array per variable, because GetRelationMatrix treats each row as
			// a variable.
			var columns = new double[variableCount][];
			for (var i = 0; i < variableCount; i++)
			{
				columns[i] = new double[sampleCount];
			}


			for (var j = 0; j < variableCount; j++)
			{
				for (var k = 0; k < sampleCount; k++)
				{
					columns[j][k] = arguments[k][j];
				}
			}


			var relationMatrix = GetRelationMatrix(columns);
			for (var l = 0; l < variableCount; l++)
			{
				var minor = new double[variableCount - 1][];
				for (var m = 0; m < variableCount - 1; m++)
				{
					minor[m] = new double[variableCount - 1];
				}


				// Copies R without row and column l, moving indices past l up by one; with l = 1,
				// entry [2][0] lands at minor[1][0].
				for (var row = 0; row < variableCount; row++)
				{
					for (var column = 0; column < variableCount; column++)
					{
						if (row != l && column != l)
						{
							minor[row < l ? row : row - 1][column < l ? column : column - 1] = relationMatrix[row][column];
						}
					}
				}


				// DenseMatrix reads its storage column-major, so this row-major flattening depends
				// on the correlation minor being symmetric.
				var minorValues = new double[minor.Length * minor.Length];
				for (var row = 0; row < minor.Length; row++)
				{
					for (var column = 0; column < minor.Length; column++)
					{
						minorValues[row * minor.Length + column] = minor[row][column];
					}
				}


				// Throws if the reduced correlation matrix is singular, for example when two
				// remaining variables are perfectly correlated. One variable leaves a 0x0 matrix,
				// and minor[0] fails.
				var inverse = new DenseMatrix(minor.Length, minor[0].Length, minorValues).Inverse().ToColumnArrays();
				var correlations = new double[variableCount - 1];
				for (var i = 0; i < variableCount; i++)
				{
					if (i < l)
					{
						correlations[i] = relationMatrix[l][i];
					}
					else if (i > l)
					{
						correlations[i - 1] = relationMatrix[l][i];
					}
				}


				// MultRMxV with the inverse's columns gives rᵀA, and the dot with r completes rᵀA
				// r.
				results[l] = DotProduct(MultRMxV(correlations, inverse), correlations);
			}
		}

		/// <summary>
		/// Each data[j] holds one variable's samples. Only the upper triangle is computed and then
		/// mirrored. The diagonal is set to 1 rather than computed, so a constant variable still
		/// gets 1 there while its off-diagonal entries come out NaN.
		/// </summary>
		public static double[][] GetRelationMatrix(double[][] data)
		{
			var count = data.Length;
			var matrix = new double[count][];
			for (int i = 0; i < count; i++)
			{
				matrix[i] = new double[count];
			}

			for (int j = 0; j < count; j++)
			{
				for (int k = j + 1; k < count; k++)
				{
					var relation = RelationOfVector(data[j], data[k]);
					matrix[j][k] = relation;
					matrix[k][j] = relation;
				}
			}

			for (int l = 0; l < count; l++)
			{
				matrix[l][l] = 1;
			}

			return matrix;
		}

		/// <summary>
		/// items[z] is x dotted with y[z]; when y holds the columns of a matrix A, the result is
		/// xᵀA. Only the outer length of y is checked, so each y[z] must also be at least x's
		/// length.
		/// </summary>
		static double[] MultRMxV(double[] x, double[][] y)
		{
			double[] items;
			if (x.Length != y.Length)
			{
				throw new Exception("so fail my god");
			}
			int length = x.Length;
			items = new double[length];
			for (int z = 0; z < length; z++)
			{
				double sum = 0.0;
				for (int i = 0; i < length; i++)
				{
					sum += x[i] * y[z][i];
				}
				items[z] = sum;
			}

			return items;
		}

		static double DotProduct(double[] x, double[] y)
		{
			if (x.Length != y.Length)
			{
				throw new Exception("so fail my god");
			}
			int length = x.Length;
			double sum = 0.0;
			for (int i = 0; i < length; i++)
			{
				sum += x[i] * y[i];
			}

			return sum;
		}

		/// <summary>
		/// Gauss-Jordan elimination on [A | I] with no row swaps. A zero pivot divides by zero and
		/// fills the result with Infinity or NaN instead of throwing.
		/// </summary>
		public static double[][] Inverse(double[][] matrix)
		{
			var rowCount = matrix.Length;
			var columnCount = matrix[0].Length;
			// The augmented matrix is [A | I] with a spare row and column. The identity starts at
			// column columnCount and needs a square input.
			var augmented = new double[2 * rowCount + 1][];
			for (var i = 0; i < 2 * rowCount + 1; i++)
			{
				augmented[i] = new double[2 * columnCount + 1];
			}


			for (var j = 0; j < rowCount; j++)
			{
				for (var k = 0; k < columnCount; k++)
				{
					augmented[j][k] = matrix[j][k];
				}
			}


			for (var j = 0; j < rowCount; j++)
			{
				for (var l = columnCount; l <= columnCount * 2; l++)
				{
					augmented[j][l] = l - j == rowCount ? 1.0 : 0.0;
				}
			}


			for (var pivot = 0; pivot < rowCount; pivot++)
			{
				// A pivot within 1e-5 of 1 is left unscaled. Columns left of the pivot are skipped
				// because earlier eliminations already zeroed them in this row.
				if (Math.Abs(augmented[pivot][pivot] - 1) > 0.00001)
				{
					var pivotValue = augmented[pivot][pivot];
					augmented[pivot][pivot] = 1.0;
					for (var column = pivot + 1; column < 2 * columnCount; column++)
					{
						augmented[pivot][column] /= pivotValue;
					}
				}


				// Clears the pivot column in every other row, above and below. After the last
				// pivot the left half is the identity and the right half is A⁻¹.
				for (var row = 0; row < rowCount; row++)
				{
					if (row == pivot)
					{
						continue;
					}

					var factor = augmented[row][pivot];
					for (var column = 0; column < 2 * columnCount; column++)
					{
						augmented[row][column] -= factor * augmented[pivot][column];
					}
				}
			}


			var inverse = new double[rowCount][];
			for (int l = 0; l < rowCount; l++)
			{
				inverse[l] = new double[columnCount];
			}

			for (int n = 0; n < rowCount; n++)
			{
				for (int column = columnCount; column < 2 * columnCount; column++)
				{
					inverse[n][column - columnCount] = augmented[n][column];
				}
			}

			return inverse;
		}

		/// <summary>
		/// Runs the regressions for every variable and returns only the one at index, so each call
		/// costs a full set of fits.
		/// </summary>
		public static double Corelation(double[][] arguments, int index)
		{
			double[] results;
			if (arguments == null || arguments.Length == 0 || arguments[0].Length == 0 || index >= arguments[0].Length)
			{
				throw new Exception("undefined different input and result sets length");
			}

			results = new double[arguments[0].Length];
			Corelation(arguments, results);
			return results[index];
		}

		/// <summary>
		/// For each variable j, regresses column j on all other columns with an intercept. It
		/// stores the Pearson correlation between j and its fitted values, which is the multiple
		/// correlation R, the square root of Corelation2's value for the same data. variableCount
		/// comes from results.Length, so results must match the column count.
		/// </summary>
		public static void Corelation(double[][] arguments, double[] results)
		{
			var variableCount = results.Length;
			var sampleCount = arguments.Length;
			// Reused for every j; each pass overwrites all variableCount - 1 columns, keeping the
			// other variables in their original order.
			var others = new double[sampleCount][];
			var y = new double[sampleCount];
			for (var i = 0; i < sampleCount; i++)
			{
				others[i] = new double[variableCount - 1];
			}


			for (var j = 0; j < variableCount; j++)
			{
				for (var k = 0; k < sampleCount; k++)
				{
					y[k] = arguments[k][j];
				}


				var column = 0;
				for (var l = 0; l < variableCount; l++)
				{
					if (l == j)
					{
						continue;
					}

					for (var m = 0; m < sampleCount; m++)
					{
						others[m][column] = arguments[m][l];
					}


					column++;
				}


				// With intercept set to true, the coefficients come back intercept first, which is
				// the layout Predict expects.
				var items = Predict(MultipleRegression.Svd(others, y, true), others);
				results[j] = MathNet.Numerics.Statistics.Correlation.Pearson(y, items);
			}
		}

		/// <summary>
		/// Evaluates c0 + Σ c[j]·row[j-1] for each row, so coefficients needs one more entry than a
		/// row; c = [1, 2] with row [3] gives 7.
		/// </summary>
		static double[] Predict(double[] coefficients, double[][] rows)
		{
			var length = rows.Length;
			var count = rows[0].Length;
			var items = new double[length];
			for (var i = 0; i < length; i++)
			{
				var prediction = coefficients[0];
				for (var j = 1; j <= count; j++)
				{
					prediction += coefficients[j] * rows[i][j - 1];
				}

				items[i] = prediction;
			}

			return items;
		}

		/// <summary>
		/// Pearson correlation from raw sums. With x = [1,2,3] and y = [2,4,6] the numerator is 84
		/// - 72 = 12, and 12 / (√6·√24) = 1. A constant vector makes the denominator 0, giving NaN
		/// or Infinity.
		/// </summary>
		public static double RelationOfVector(double[] x, double[] y)
		{
			double sumX = 0.0;
			double sumY = 0.0;
			double sumXX = 0.0;
			var n = x.Length;
			for (var i = 0; i < n; i++)
			{
				sumX += x[i];
			}


			for (var j = 0; j < n; j++)
			{
				sumY += y[j];
			}


			double sumXY = 0.0;
			var sumYY = 0.0;
			for (var k = 0; k < n; k++)
			{
				sumXY += x[k] * y[k];
			}


			for (var l = 0; l < n; l++)
			{
				sumXX += x[l] * x[l];
			}


			for (var m = 0; m < n; m++)
			{
				sumYY += y[m] * y[m];
			}


			return (n * sumXY - sumX * sumY) / (Math.Sqrt(n * sumXX - sumX * sumX) * Math.Sqrt(n * sumYY - sumY * sumY));
		}

		/// <summary>
		/// Centres both y and yHat on the mean of y. For a least-squares fit with an intercept,
		/// yHat has the same mean, so this equals Pearson(y, yHat); for other inputs it differs.
		/// </summary>
		public static double Corrcoef(double[] y, double[] yHat)
		{
			var n = y.Length;
			var sum = 0.0;
			for (var i = 0; i < n; i++)
			{
				sum += y[i];
			}

			var mean = sum / n;
			double fitSquares = 0.0;
			var ySquares = 0.0;
			var crossProducts = 0.0;
			for (var j = 0; j < n; j++)
			{
				fitSquares += (yHat[j] - mean) * (yHat[j] - mean);
			}


			for (var k = 0; k < n; k++)
			{
				crossProducts += (y[k] - mean) * (yHat[k] - mean);
			}


			for (var l = 0; l < n; l++)
			{
				ySquares += (y[l] - mean) * (y[l] - mean);
			}


			return crossProducts / (Math.Sqrt(ySquares * fitSquares));
		}

		/// <summary>
		/// rankQ holds each alternative's rank by Q, 1 first. Each pair of Q-adjacent alternatives
		/// is settled with CompareVikor, and a later pair overwrites an earlier one. An
		/// alternative's rank therefore comes from its comparison with the next one down, and gaps
		/// are closed afterwards. With Q order A, B, C, A clearly ahead and B tied with C, the
		/// ranks become 1, 3, 3 and then 1, 2, 2.
		/// </summary>
		public static double[] GetRankOfSRQ(double[] s, double[] r, double[] q, double[] rankQ)
		{
			var count = s.Length;
			var ranks = new double[count];
			var qRanks = new List<int>(count);
			for (var i = 0; i < count; i++)
			{
				qRanks.Add((int)rankQ[i]);
			}


			for (var rank = 1; rank < count; rank++)
			{
				var first = qRanks.IndexOf(rank);
				var second = qRanks.IndexOf(rank + 1);
				if (first >= 0 && second >= 0)
				{
					int type;
					// A positive comparison means the first alternative keeps its lead; a negative
					// one means the second moves ahead.
					var comparison = CompareVikor(s, r, q, first, second, out type);
					if (comparison > 0)
					{
						ranks[first] = rank;
						ranks[second] = rank + 1;
					}

					if (comparison < 0)
					{
						ranks[first] = rank + 1;
						ranks[second] = rank;
					}

					// A tie gives both alternatives the lower rank, rank+1.
					if (comparison == 0)
					{
						ranks[first] = rank + 1;
						ranks[second] = rank + 1;
					}
				}
				else
				{
					// At most one of the two ranks exists in rankQ, so the present one gets rank. Ties
					// (RANK in the worksheet gives them one rank) can leave neither; nothing is set then.
					if (first < 0 && second >= 0)
					{
						ranks[second] = rank;
					}

					if (second < 0 && first >= 0)
					{
						ranks[first] = rank;
					}
				}
			}


			// Collects the ranks 1..count that nobody holds. Entries never set stay 0 and are left
			// as they are.
			var unusedRanks = new List<int>();
			for (var j = count; j >= 1; j--)
			{
				var used = false;
				for (var k = 0; k < count; k++)
				{
					if (ranks[k] == j)
					{
						used = true;
						break;
					}
				}

				if (!used)
				{
					unusedRanks.Add(j);
				}
			}


			// Gaps are closed from the highest down, so closing one never shifts values that a
			// lower gap still refers to. Ascending order would miss values after the first shift.
			foreach (var unusedRank in unusedRanks)
			{
				for (var l = 0; l < count; l++)
				{
					if (ranks[l] > unusedRank)
					{
						ranks[l] = ranks[l] - 1;
					}
				}
			}

			return ranks;
		}

		/// <summary>
		/// Builds the compromise set from the Q leader's comparison with the runner-up. Type 0
		/// keeps only the leader and type 1 adds the runner-up. Types 2 and 3 also add each
		/// alternative whose Q is within 1/(count - 1) of the leader's.
		/// </summary>
		public static bool[] GetCompromiseResult(double[] s, double[] r, double[] q, double[] rankQ)
		{
			var count = s.Length;
			var compromise = new bool[count];
			if (count == 1)
			{
				compromise[0] = true;
				return compromise;
			}

			var qRanks = new List<int>(count);
			for (var i = 0; i < count; i++)
			{
				compromise[i] = false;
				qRanks.Add((int)rankQ[i]);
			}


			var best = qRanks.IndexOf(1);
			var second = qRanks.IndexOf(2);
			// A tie for the best Q leaves no rank 2 (RANK in the worksheet gives ties one rank); the
			// second alternative is then the next one ranked 1.
			if (second < 0)
			{
				second = qRanks.IndexOf(1, best + 1);
			}
			int type;
			// Compares the Q-ranked first and second alternatives. If rankQ has no 1, or no 2 and
			// no tie for 1, IndexOf returns -1 and the array access throws.
			CompareVikor(s, r, q, best, second, out type);
			if (type == 0)
			{
				compromise[best] = true;
			}
			else if (type == 1)
			{
				compromise[best] = true;
				compromise[second] = true;
			}
			else if (type == 2 || type == 3)
			{
				compromise[best] = true;
				compromise[second] = true;
				// Walks Q ranks from 1 and stops at the first whose gap reaches the threshold.
				// With count = 5 the threshold is 0.25, so Q values 0.1, 0.2, 0.3, 0.4 admit the
				// first three. Ranks missing because of ties are skipped.
				double threshold = 1.0 / (count - 1.0);
				for (var rank = 1; rank <= count; rank++)
				{
					var index = qRanks.IndexOf(rank);
					if (index < 0)
					{
						continue;
					}

					if (!(q[index] - q[best] < threshold))
					{
						break;
					}

					// Every alternative sharing the rank joins, since tied ranks share one Q.
					for (var j = 0; j < count; j++)
					{
						if (qRanks[j] == rank)
						{
							compromise[j] = true;
						}
					}
				}
			}

			return compromise;
		}

		/// <summary>
		/// Judges index1 against index2. qGapHolds when index2's Q exceeds index1's by at least
		/// 1/(count - 1); count = 3 needs 0.5. sOrRBetter when index1 has the lower S or the lower
		/// R. Both give type 0 and return 1, the gap alone gives type 1 and 0, S or R alone gives
		/// type 2 and 0, and neither gives type 3 and -1.
		/// </summary>
		public static int CompareVikor(double[] s, double[] r, double[] q, int index1, int index2, out int type)
		{
			var count = s.Length;
			var threshold = 1.0 / (count - 1.0);
			bool qGapHolds = q[index2] - q[index1] >= threshold;
			bool sOrRBetter = s[index1] < s[index2] || r[index1] < r[index2];
			if (qGapHolds && sOrRBetter)
			{
				type = 0;
				return 1;
			}

			if (qGapHolds)
			{
				type = 1;
				return 0;
			}

			if (sOrRBetter)
			{
				type = 2;
				return 0;
			}

			type = 3;
			return -1;
		}
	}
}
