using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using MathNet.Numerics.LinearAlgebra.Double;
using MathNet.Numerics.LinearRegression;

namespace raldevan.Common
{
	public class Algorithms
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double Entropy(double[] arguments)
		{
			var num = arguments.Length;
			var num2 = 0.0;
			for (var i = 0; i < num; i++)
			{
				num2 += arguments[i];
			}


			// Checked after summing, so an empty array throws here, not on access. A single value
			// gives 0 / Log(1) = NaN below and is caught by the finiteness check.
			if (num < 1)
			{
				throw new Exception("aggregate function does not support");
			}


			var num3 = 0.0;
			for (var num4 = 0; num4 < num; num4++)
			{
				double num5 = 0;
				// Values within 1e-6 of zero add nothing, following the convention that 0*log 0 =
				// 0, instead of producing NaN.
				if (Math.Abs(arguments[num4] - 0) < 1e-6)
				{
					num5 = 0;
				}
				else
				{
					num5 = (arguments[num4] / num2) * Math.Log(arguments[num4] / num2);
				}


				num3 += num5;
			}


			// Normalising by ln(n) puts the result in [0,1] for non-negative inputs. For example,
			// {1,1} gives -2*(0.5*ln 0.5)/ln 2 = 1.
			var num6 = (-1 * num3) / Math.Log(num);

			if (!double.IsFinite(num6))
			{
				throw new Exception("aggregate function does not support");
			}

			return num6;
		}

		/// <summary>
		/// Computes, for each variable, r' R⁻¹ r over the correlation matrix of the other
		/// variables: the squared multiple correlation. With 2 variables and a correlation of 0.6,
		/// the result is 0.36.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Corelation2(double[][] arguments, double[] results)
		{
			var num = arguments[0].Length;
			var num2 = arguments.Length;
			if (results.Length != num)
			{
				throw new Exception("undefined different input and result sets length");
			}


			var array = new double[num][];
			for (var i = 0; i < num; i++)
			{
				array[i] = new double[num2];
			}


			for (var j = 0; j < num; j++)
			{
				for (var k = 0; k < num2; k++)
				{
					array[j][k] = arguments[k][j];
				}
			}


			var relationMatrix = GetRelationMatrix(array);
			for (var l = 0; l < num; l++)
			{
				var array2 = new double[num - 1][];
				for (var m = 0; m < num - 1; m++)
				{
					array2[m] = new double[num - 1];
				}


				for (var n = 0; n < num; n++)
				{
					for (var num3 = 0; num3 < num; num3++)
					{
						if (n != l && num3 != l)
						{
							// Drops row and column l and shifts the higher indices down by one.
							array2[n < l ? n : n - 1][num3 < l ? num3 : num3 - 1] = relationMatrix[n][num3];
						}
					}
				}


				var array3 = new double[array2.Length * array2.Length];
				for (var num4 = 0; num4 < array2.Length; num4++)
				{
					for (var num5 = 0; num5 < array2.Length; num5++)
					{
						array3[num4 * array2.Length + num5] = array2[num4][num5];
					}
				}


				// Throws if the reduced correlation matrix is singular, for example when two
				// remaining variables are perfectly correlated. One variable leaves a 0x0 matrix,
				// and array2[0] fails.
				var inverse = new DenseMatrix(array2.Length, array2[0].Length, array3).Inverse().ToColumnArrays();
				var array4 = new double[num - 1];
				for (var num6 = 0; num6 < num; num6++)
				{
					if (num6 < l)
					{
						array4[num6] = relationMatrix[l][num6];
					}
					else if (num6 > l)
					{
						array4[num6 - 1] = relationMatrix[l][num6];
					}
				}


				results[l] = DotProduct(MultRMxV(array4, inverse), array4);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double[][] GetRelationMatrix(double[][] data)
		{
			var num = data.Length;
			var array = new double[num][];
			for (int i = 0; i < num; i++)
			{
				array[i] = new double[num];
			}

			for (int j = 0; j < num; j++)
			{
				for (int k = j + 1; k < num; k++)
				{
					var num2 = RelationOfVector(data[j], data[k]);
					array[j][k] = num2;
					array[k][j] = num2;
				}
			}

			for (int l = 0; l < num; l++)
			{
				array[l][l] = 1;
			}

			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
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
				double num = 0.0;
				for (int i = 0; i < length; i++)
				{
					num += x[i] * y[z][i];
				}
				items[z] = num;
			}

			return items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static double DotProduct(double[] x, double[] y)
		{
			if (x.Length != y.Length)
			{
				throw new Exception("so fail my god");
			}
			int length = x.Length;
			double num = 0.0;
			for (int i = 0; i < length; i++)
			{
				num += x[i] * y[i];
			}

			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double[][] Inverse(double[][] matrix)
		{
			var num = matrix.Length;
			var num2 = matrix[0].Length;
			// The augmented matrix is [A | I] with a spare row and column. The identity starts at
			// column num2 and needs a square input.
			var array = new double[2 * num + 1][];
			for (var i = 0; i < 2 * num + 1; i++)
			{
				array[i] = new double[2 * num2 + 1];
			}


			for (var j = 0; j < num; j++)
			{
				for (var k = 0; k < num2; k++)
				{
					array[j][k] = matrix[j][k];
				}
			}


			for (var j = 0; j < num; j++)
			{
				for (var l = num2; l <= num2 * 2; l++)
				{
					array[j][l] = l - j == num ? 1.0 : 0.0;
				}
			}


			// Gauss–Jordan elimination without pivoting. A zero pivot divides by zero and yields
			// infinities or NaN, not an exception.
			for (var num3 = 0; num3 < num; num3++)
			{
				if (Math.Abs(array[num3][num3] - 1) > 0.00001)
				{
					var num4 = array[num3][num3];
					array[num3][num3] = 1.0;
					for (var num5 = num3 + 1; num5 < 2 * num2; num5++)
					{
						array[num3][num5] /= num4;
					}
				}


				for (var num6 = 0; num6 < num; num6++)
				{
					if (num6 == num3)
					{
						continue;
					}

					var num7 = array[num6][num3];
					for (var num8 = 0; num8 < 2 * num2; num8++)
					{
						array[num6][num8] -= num7 * array[num3][num8];
					}
				}
			}


			var array2 = new double[num][];
			for (int l = 0; l < num; l++)
			{
				array2[l] = new double[num2];
			}

			for (int n = 0; n < num; n++)
			{
				for (int num9 = num2; num9 < 2 * num2; num9++)
				{
					array2[n][num9 - num2] = array[n][num9];
				}
			}

			return array2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double Corelation(double[][] arguments, int index)
		{
			double[] array;
			if (arguments == null || arguments.Length == 0 || arguments[0].Length == 0 || index >= arguments[0].Length)
			{
				throw new Exception("undefined different input and result sets length");
			}

			array = new double[arguments[0].Length];
			Corelation(arguments, array);
			return array[index];
		}

		/// <summary>
		/// results.Length sets the number of variables. Each column is regressed on the rest,
		/// intercept included, by SVD, and the result is the Pearson correlation of the column with
		/// its fit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Corelation(double[][] arguments, double[] results)
		{
			var num = results.Length;
			var num2 = arguments.Length;
			var array = new double[num2][];
			var y = new double[num2];
			for (var i = 0; i < num2; i++)
			{
				array[i] = new double[num - 1];
			}


			for (var j = 0; j < num; j++)
			{
				for (var k = 0; k < num2; k++)
				{
					y[k] = arguments[k][j];
				}


				var num3 = 0;
				for (var l = 0; l < num; l++)
				{
					if (l == j)
					{
						continue;
					}

					for (var m = 0; m < num2; m++)
					{
						array[m][num3] = arguments[m][l];
					}


					num3++;
				}


				var items = Predict(MultipleRegression.Svd(array, y, true), array);
				results[j] = MathNet.Numerics.Statistics.Correlation.Pearson(y, items);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static double[] Predict(double[] coefficients, double[][] rows)
		{
			var length = rows.Length;
			var count = rows[0].Length;
			var items = new double[length];
			for (var i = 0; i < length; i++)
			{
				// coefficients[0] is the intercept, matching the intercept=true flag of the Svd
				// call.
				var num = coefficients[0];
				for (var j = 1; j <= count; j++)
				{
					num += coefficients[j] * rows[i][j - 1];
				}

				items[i] = num;
			}

			return items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double RelationOfVector(double[] x, double[] y)
		{
			double num = 0.0;
			double num2 = 0.0;
			double num3 = 0.0;
			var num4 = x.Length;
			for (var i = 0; i < num4; i++)
			{
				num += x[i];
			}


			for (var j = 0; j < num4; j++)
			{
				num2 += y[j];
			}


			double num5 = 0.0;
			var num6 = 0.0;
			for (var k = 0; k < num4; k++)
			{
				num5 += x[k] * y[k];
			}


			for (var l = 0; l < num4; l++)
			{
				num3 += x[l] * x[l];
			}


			for (var m = 0; m < num4; m++)
			{
				num6 += y[m] * y[m];
			}


			// Pearson correlation from raw sums. Constant x or y makes the denominator 0 and
			// returns NaN.
			return (num4 * num5 - num * num2) / (Math.Sqrt(num4 * num3 - num * num) * Math.Sqrt(num4 * num6 - num2 * num2));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double Corrcoef(double[] y, double[] yHat)
		{
			var num = y.Length;
			var num2 = 0.0;
			for (var i = 0; i < num; i++)
			{
				num2 += y[i];
			}

			// Centres both y and yHat on the mean of y, not on their own means.
			var num3 = num2 / num;
			double num4 = 0.0;
			var num5 = 0.0;
			var num6 = 0.0;
			for (var j = 0; j < num; j++)
			{
				num4 += (yHat[j] - num3) * (yHat[j] - num3);
			}


			for (var k = 0; k < num; k++)
			{
				num6 += (y[k] - num3) * (yHat[k] - num3);
			}


			for (var l = 0; l < num; l++)
			{
				num5 += (y[l] - num3) * (y[l] - num3);
			}


			return num6 / (Math.Sqrt(num5 * num4));
		}

		/// <summary>
		/// Re-ranks alternatives from the initial Q ranks. rankQ values are truncated to int, so
		/// they must be whole numbers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double[] GetRankOfSRQ(double[] s, double[] r, double[] q, double[] rankQ)
		{
			var num = s.Length;
			var array = new double[num];
			var list = new List<int>(num);
			for (var i = 0; i < num; i++)
			{
				list.Add((int)rankQ[i]);
			}


			// Walks adjacent rank pairs (1,2), (2,3) and so on, and reorders each pair by
			// CompareVikor. A later pair can overwrite what an earlier pair assigned to the same
			// index.
			for (var item = 1; item < num; item++)
			{
				var num5 = list.IndexOf(item);
				var num6 = list.IndexOf(item + 1);
				if (num5 >= 0 && num6 >= 0)
				{
					int num3;
					var num7 = CompareVikor(s, r, q, num5, num6, out num3);
					if (num7 > 0)
					{
						array[num5] = item;
						array[num6] = item + 1;
					}

					if (num7 < 0)
					{
						array[num5] = item + 1;
						array[num6] = item;
					}

					// A tie gives both alternatives the lower rank, item+1.
					if (num7 == 0)
					{
						array[num5] = item + 1;
						array[num6] = item + 1;
					}
				}
				else
				{
					// At most one of the two ranks exists in rankQ, so the present one gets item. Ties
					// (RANK in the worksheet gives them one rank) can leave neither; nothing is set then.
					if (num5 < 0 && num6 >= 0)
					{
						array[num6] = item;
					}

					if (num6 < 0 && num5 >= 0)
					{
						array[num5] = item;
					}
				}
			}


			// Collects, from highest down, the rank numbers no alternative holds after the pair
			// pass.
			var list2 = new List<int>();
			for (var j = num; j >= 1; j--)
			{
				var flag = false;
				for (var k = 0; k < num; k++)
				{
					if (array[k] == j)
					{
						flag = true;
						break;
					}
				}

				if (!flag)
				{
					list2.Add(j);
				}
			}


			// Closes the gaps left by unused ranks. For example, ranks {1,3,3} with 2 unused
			// become {1,2,2}.
			foreach (var item2 in list2)
			{
				for (var l = 0; l < num; l++)
				{
					if (array[l] > item2)
					{
						array[l] = array[l] - 1;
					}
				}
			}

			return array;
		}

		/// <summary>
		/// Marks which alternatives form the compromise set, using rankQ positions (1 = best Q). A
		/// single alternative is always the answer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool[] GetCompromiseResult(double[] s, double[] r, double[] q, double[] rankQ)
		{
			var num = s.Length;
			var array2 = new bool[num];
			if (num == 1)
			{
				array2[0] = true;
				return array2;
			}

			var list = new List<int>(num);
			for (var i = 0; i < num; i++)
			{
				array2[i] = false;
				list.Add((int)rankQ[i]);
			}


			var item2 = list.IndexOf(1);
			var num5 = list.IndexOf(2);
			// A tie for the best Q leaves no rank 2 (RANK in the worksheet gives ties one rank); the
			// second alternative is then the next one ranked 1.
			if (num5 < 0)
			{
				num5 = list.IndexOf(1, item2 + 1);
			}
			int num6;
			// Compares the Q-ranked first and second alternatives. If rankQ has no 1, or no 2 and
			// no tie for 1, IndexOf returns -1 and the array access throws.
			CompareVikor(s, r, q, item2, num5, out num6);
			if (num6 == 0)
			{
				// Type 0 marks the best alternative as the only compromise solution.
				array2[item2] = true;
			}
			else if (num6 == 1)
			{
				array2[item2] = true;
				array2[num5] = true;
			}
			else if (num6 == 2 || num6 == 3)
			{
				array2[item2] = true;
				array2[num5] = true;
				// Same 1/(n-1) threshold as in CompareVikor; the scan only adds alternatives whose
				// Q stays within it of the best.
				double num2 = 1.0 / (num - 1.0);
				for (var num4 = 1; num4 <= num; num4++)
				{
					var num9 = list.IndexOf(num4);
					if (num9 < 0)
					{
						continue;
					}

					// Stops at the first rank whose Q gap reaches the threshold. Rank values that
					// are missing are skipped, not treated as a stop.
					if (!(q[num9] - q[item2] < num2))
					{
						break;
					}

					// Every alternative sharing the rank joins, since tied ranks share one Q.
					for (var j = 0; j < num; j++)
					{
						if (list[j] == num4)
						{
							array2[j] = true;
						}
					}
				}
			}

			return array2;
		}

		/// <summary>
		/// Compares the alternatives at index1 and index2. Returns 1 when both tests hold (type 0),
		/// 0 when only one holds (type 1 for the Q gap, type 2 for S/R), and -1 when neither holds
		/// (type 3).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int CompareVikor(double[] s, double[] r, double[] q, int index1, int index2, out int type)
		{
			var num = s.Length;
			var num2 = 1.0 / (num - 1.0);
			// Q gap of at least 1/(n-1) between the two alternatives, the VIKOR
			// acceptable-advantage threshold; with 5 alternatives DQ = 0.25. n = 1 divides by
			// zero, giving an infinite threshold, so the condition is then false.
			bool num3 = q[index2] - q[index1] >= num2;
			// Second test: index1 beats index2 on S or on R. Smaller S, R and Q count as better
			// throughout this class.
			bool flag = s[index1] < s[index2] || r[index1] < r[index2];
			if (num3 && flag)
			{
				type = 0;
				return 1;
			}

			if (num3)
			{
				type = 1;
				return 0;
			}

			if (flag)
			{
				type = 2;
				return 0;
			}

			type = 3;
			return -1;
		}
	}
}
