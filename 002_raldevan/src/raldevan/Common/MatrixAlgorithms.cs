/*
 * Computes matrix products and, for square matrices, a weight vector with an estimate of the
 * largest eigenvalue. CalcMatrixEigen checks the shape, then picks the root, sum or power routine
 * based on MatrixCalcType. A null weight array or a lambda of -1.0 is treated as failure. Each
 * routine scales its weights to sum to 1. The root and sum routines estimate lambda as the mean of
 * (A·w)_i / w_i, while the power routine uses the dominant component it converges to.
 */
using System;

namespace raldevan.Common
{
    public class MatrixAlgorithms
    {
        /// <summary>
        /// Returns null when the column count of m1's first row differs from m2's row count. Only
        /// row 0 of each input is measured, so every row is taken to have that length; for example,
        /// 2x3 times 3x4 gives 2x4.
        /// </summary>
        public static double[][] MatrixMultiply(double[][] m1, double[][] m2)
        {
            if (m1[0].Length != m2.Length)
                return null;
            double[][] mResult = new double[m1.Length][];
            int index;
            for (index = 0; index < mResult.Length; index++)
            {
                int column;
                // New double rows start at zero, which lets the inner loop accumulate with += and
                // no separate reset.
                mResult[index] = new double[m2[0].Length];
                for (column = 0; column < m2[0].Length; column++)
                {
                    for (int i = 0; i < m1[0].Length; i++)
                        mResult[index][column] += m1[index][i] * m2[i][column];
                }
            }
            return mResult;
        }

        /// <summary>
        /// An empty or non-square matrix (judged by row 0) returns null with lambda_max set to
        /// -1.0. Any calcType other than Root or Sum uses the power method with tolerance 1E-5.
        /// </summary>
        public static double[] CalcMatrixEigen(MatrixCalcType calcType, double[][] matrix, out double lambda_max)
        {
            if (matrix.Length <= 0)
            {
                lambda_max = -1.0;
                return null;
            }

            if (matrix[0].Length != matrix.Length)
            {
                lambda_max = -1.0;
                return null;
            }
            double[] weights;
            switch (calcType)
            {
                case MatrixCalcType.Root: //方根法
                    weights = RootMethod(matrix, out lambda_max);
                    break;

                case MatrixCalcType.Sum: //和法
                    weights = SumMethod(matrix, out lambda_max);
                    break;

                default: //幂法
                    weights = PowerMethod(1E-5, matrix, out lambda_max);
                    break;
            }
            // -1.0 is the failure sentinel shared with the shape checks above.
            if (lambda_max == -1.0)
                return null;
            if (weights != null)
                return weights;

            lambda_max = -1.0;
            return null;
        }

        /// <summary>
        /// Entries below 1E-06, including zero and negatives, are left out of the product, but the
        /// root still uses the full row length. For row [2, 0, 8] the product is 16, so the result
        /// is 16^(1/3) ≈ 2.52.
        /// </summary>
        private static double RowGeometricMean(double[][] matrix, int row)
        {
            double product = 1.0;
            for (int i = 0; i < matrix.Length; i++)
            {
                if (matrix[row][i] < 1E-06)
                    continue;
                product *= matrix[row][i];
            }
            return Math.Pow(product, 1.0 / matrix.Length);
        }

        /// <summary>
        /// For [[1,2],[0.5,1]] the geometric means are 1.414 and 0.707, which normalize to w =
        /// [0.667, 0.333]. A·w = [1.333, 0.667], so both ratios are 2 and lambda = 2.
        /// </summary>
        private static double[] RootMethod(double[][] matrix, out double lambda)
        {
            int n = matrix.Length;
            double[] weights = new double[n];
            double[] ratios = new double[n];
            double sum = 0.0;
            for (int i = 0; i < n; i++)
            {
                weights[i] = RowGeometricMean(matrix, i);
                sum += weights[i];
            }
            for (int i = 0; i < n; i++)
                weights[i] = weights[i] / sum;
            for (int i = 0; i < n; i++)
            {
                double value = 0.0;
                for (int j = 0; j < n; j++)
                    value += matrix[i][j] * weights[j];
                ratios[i] = value / weights[i];
            }
            double average = 0.0;
            for (int i = 0; i < n; i++)
                average += ratios[i];
            average /= n;
            lambda = average;
            return weights;
        }

        /// <summary>
        /// Divides each column by its sum, adds the rows and normalizes. For [[1,2],[0.5,1]] the
        /// column sums are 1.5 and 3, the row totals are 1.333 and 0.667, w = [0.667, 0.333] and
        /// lambda = 2.
        /// </summary>
        private static double[] SumMethod(double[][] matrix, out double lambda)
        {
            int n = matrix.Length;
            double[] weights = new double[n];
            double[] ratios = new double[n];
            double[] columnSums = new double[n];
            double[][] normalized = new double[n][];
            for (int i = 0; i < n; i++)
                normalized[i] = new double[n];
            // columnSums relies on zero initialization to accumulate.
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                    columnSums[j] += matrix[i][j];
            }
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                    normalized[i][j] = matrix[i][j] / columnSums[j];
            }
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < n; j++)
                    weights[i] += normalized[i][j];
            }
            double sum = 0.0;
            for (int i = 0; i < n; i++)
                sum += weights[i];
            for (int i = 0; i < n; i++)
                weights[i] = weights[i] / sum;
            for (int i = 0; i < n; i++)
            {
                double value = 0.0;
                for (int j = 0; j < n; j++)
                    value += matrix[i][j] * weights[j];
                ratios[i] = value / weights[i];
            }
            double average = 0.0;
            for (int i = 0; i < n; i++)
                average += ratios[i];
            average /= n;
            lambda = average;
            return weights;
        }

        /// <summary>
        /// Starts from an all-0.5 vector, multiplies by the matrix each round and rescales by the
        /// largest component. It stops once that component changes by less than epsilon between
        /// rounds.
        /// </summary>
        private static double[] PowerMethod(double epsilon, double[][] matrix, out double lambda)
        {
            int n = matrix.Length;
            double[] weights = new double[n];
            double[] product = new double[n];
            double[] vector = new double[n];
            for (int i = 0; i < n; i++)
                vector[i] = 0.5;
            double current = 0.5;
            double previous;
            do
            {
                previous = current;
                for (int i = 0; i < n; i++)
                {
                    double value = 0.0;
                    for (int j = 0; j < n; j++)
                        value += matrix[i][j] * vector[j];
                    product[i] = value;
                }
                // current is the largest signed component, not the largest absolute one. For
                // [[1,2],[0.5,1]] it goes 1.5, then 2, then 2, and stops with the vector at [1,
                // 0.5].
                current = product[0];
                for (int i = 1; i < n; i++)
                {
                    if (current < product[i])
                        current = product[i];
                }
                for (int i = 0; i < n; i++)
                    vector[i] = product[i] / current;
            }
            while (Math.Abs(current - previous) >= epsilon);

            // Rescales the converged vector so the weights sum to 1, giving [0.667, 0.333] in the
            // example above.
            double total = 0.0;
            for (int i = 0; i < n; i++)
                total += vector[i];
            for (int i = 0; i < n; i++)
                weights[i] = vector[i] / total;
            lambda = current;
            return weights;
        }
    }
}
