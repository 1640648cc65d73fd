/*
 * Defines five custom spreadsheet formulas for Telerik's spreadsheet engine: VIKORRANK, RRANK,
 * SCATTERDEGREE, SOLVE and GRANK. Each class pairs a static name and a static FunctionInfo with
 * the Name and FunctionInfo overrides, and does its work in EvaluateOverride. The numeric
 * functions receive their arguments as a flat double array and read meaning from each position.
 * They report bad input through ErrorExpressions.NumberError, or through -1 when a value is not
 * found. The classes share no state, and each result depends only on the arguments of one call.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using raldevan.Common;

namespace raldevan.CustomFunctions
{
     //正理想佳权，VIKOR Range，计算方案的VIKOR序号
    public class VikorRank : NumbersInFunction
    {
        /// <summary>
        /// The formula name users type in a cell; the Name override returns it, so the two always
        /// agree.
        /// </summary>
        public static readonly string FunctionName = "VIKORRANK";

        static readonly FunctionInfo Info = new FunctionInfo(FunctionName, FunctionCategory.Statistical,
            "正理想佳权，VIKOR Range，计算方案的VIKOR序号（去掉方案序列范围）",
            new ArgumentInfo[] {
            new ArgumentInfo("方案ID","方案ID（用于标示和唯一确定方案）", ArgumentType.Number, true)
            }, new ArgumentInfo[] {
            new ArgumentInfo("数列序列", "方案ID（用于标示和唯一确定方案）", ArgumentType.Number, true)
             }, 254, true, null);

        public override ArgumentConversionRules ArgumentConversionRules
        {
            get { return ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion; }
        }

        public override string Name
        {
            get { return VikorRank.FunctionName; }
        }
        public override FunctionInfo FunctionInfo
        {
            get { return VikorRank.Info; }
        }

        /// <summary>
        /// Expects the arguments as id, n, then four blocks of n values each (S, R, Q, RankQ) and
        /// returns the rank that Algorithms.GetRankOfSRQ gives for the option whose Q value equals
        /// id.
        /// </summary>
        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            double[] args = context.Arguments;
            // Six is the shortest valid call, which has n = 1: id, n and one value per block.
            if (args.Length < 6)
                return ErrorExpressions.NumberError;

            double id = args[0];
            int n = (int)(args[1]);//方案数量

            // The count must match n exactly. For n = 3 there must be 3 * 4 + 2 = 14 arguments;
            // any extra or missing value gives a number error. Because n is truncated, a
            // fractional count such as 2.7 is read as 2.
            if (args.Length != n * 4 + 2)
                return ErrorExpressions.NumberError;

            double[] S = new double[n];
            double[] R = new double[n];
            double[] Q = new double[n];
            double[] RankQ = new double[n];

            // The blocks follow each other in a fixed order: S, then R, then Q, then RankQ. The
            // option at position j takes the j-th value from each block.
            for (int j = 0; j < n; j++)
            {
                S[j] = args[j + 2];
                R[j] = args[j + 2 + n];
                Q[j] = args[j + 2 + n * 2];
                RankQ[j] = args[j + 2 + n * 3];
            }

            // The helper gets all four blocks in option order, and its result is read by option
            // position below, so the arrays must keep the same index-to-option mapping.
            double[] ranks = Algorithms.GetRankOfSRQ(S, R, Q, RankQ);
            int indexOfId = -1;
            for (int j = 0; j < n; j++)
            {
                // The requested ID is looked up in the Q block, not in the RankQ block. The match
                // uses a 1e-06 tolerance because spreadsheet values arrive as doubles.
                if (Math.Abs(id - Q[j]) < 1e-06)
                {
                    indexOfId = j;
                    break;
                }
            }

            // If no Q value matches, the result is -1 instead of an error.
            double result = -1;
            if (indexOfId >= 0)
                result = ranks[indexOfId];

            return new NumberExpression(result);
        }
    }
    //排序：返回数值在序列中从小到大的位置
    public class RRank : NumbersInFunction
    {
        public static readonly string FunctionName = "RRANK";

        static readonly FunctionInfo Info = new FunctionInfo(FunctionName, FunctionCategory.Statistical,
            "", new ArgumentInfo[] {
            new ArgumentInfo("方案ID","方案ID（用于标示和唯一确定方案）", ArgumentType.Number, true)
            }, new ArgumentInfo[] {
            new ArgumentInfo("数列序列","方案ID（用于标示和唯一确定方案）", ArgumentType.Number, true)
            }, 254, true, null);

        public override ArgumentConversionRules ArgumentConversionRules
        {
            get { return ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion; }
        }

        public override string Name
        {
            get { return RRank.FunctionName; }
        }
        public override FunctionInfo FunctionInfo
        {
            get { return RRank.Info; }
        }

        /// <summary>
        /// Returns the 1-based position of id among the remaining arguments sorted ascending, or -1
        /// when no value lies within 1e-06 of id.
        /// </summary>
        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            double[] args = context.Arguments;
            if (args.Length < 2)
                return ErrorExpressions.NumberError;

            double id = args[0];

            List<double> V = new List<double>(args.Length - 1);
            for (int j = 1; j < args.Length; j++)
                V.Add(args[j]);

            V.Sort();
            int indexOfId = -1;
            // Scanning from the top of the sorted list makes duplicates resolve to their highest
            // position. For id 5 and values 3, 5, 5, 9, the sorted list is [3, 5, 5, 9], the first
            // match is at j = 2, and the result is 3.
            for (int j = V.Count - 1; j >= 0; j--)
            {
                if (Math.Abs(id - V[j]) < 1e-06)
                {
                    indexOfId = j + 1;
                    break;
                }
            }

            return new NumberExpression(indexOfId);
        }
    }
    //散布：计算矩阵转置与矩阵乘积的主特征向量中指定位置的值
    public class ScatterDegree : NumbersInFunction
    {
        public static readonly string FunctionName = "SCATTERDEGREE";
        static readonly FunctionInfo Info = new FunctionInfo(FunctionName, FunctionCategory.Statistical,
            "", new ArgumentInfo[] {
             new ArgumentInfo("矩阵维数","矩阵维数（一个整数，如：1）", ArgumentType.Number, true)
             }, new ArgumentInfo[] {
             new ArgumentInfo("数列序列","矩阵数据，维数为矩阵维数^2", ArgumentType.Number, true),
             }, 254, true, null);

        public override ArgumentConversionRules ArgumentConversionRules
        {
            get { return ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion; }
        }

        public override string Name
        {
            get { return ScatterDegree.FunctionName; }
        }
        public override FunctionInfo FunctionInfo
        {
            get { return ScatterDegree.Info; }
        }
        /// <summary>
        /// Reads a dims-row matrix stored row by row, forms the product of its transpose with
        /// itself, and returns one element of that product's principal eigenvector, selected by a
        /// 1-based index.
        /// </summary>
        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            try
            {
                double[] args = context.Arguments;
                int dims = (int)args[0];
                // Two leading arguments (dims and the index) are excluded, and the remaining
                // values are split into dims rows. For example, dims = 2 with six matrix values
                // gives cols = 3. The integer division drops any leftover values, and dims = 0
                // throws and ends in the catch below.
                int cols = (args.Length - 2) / dims;
                int indexOfVector = (int)args[1];
                // Only the upper bound is checked here. An index of zero or below fails when the
                // eigenvector is read and is turned into a number error by the catch.
                if (indexOfVector > cols)
                    return ErrorExpressions.NumberError;

                double[][] M = new double[dims][];
                for (int i = 0; i < dims; i++)
                    M[i] = new double[cols];

                double[][] RV = new double[cols][];
                for (int i = 0; i < cols; i++)
                    RV[i] = new double[dims];
                for (int i = 0; i < dims; i++)
                {
                    for (int j = 0; j < cols; j++)
                    {
                        // The same value is written into M at [i][j] and into RV at [j][i], so RV
                        // is the transpose of M (cols by dims).
                        M[i][j] = args[2 + i * cols + j];
                        RV[j][i] = args[2 + i * cols + j];
                    }
                }

                double[][] MRM = MatrixAlgorithms.MatrixMultiply(RV, M);
                // The product must be square with side cols, matching the number of matrix
                // columns, before the eigen calculation is attempted.
                if (MRM == null || MRM.Length == 0 || MRM.Length != MRM[0].Length || MRM.Length != cols)
                    return ErrorExpressions.NumberError;

                #region 计算主特征向量

                double eigenRoot;//计算得到的主特征根
                // The power method is requested; the eigenvalue is returned through eigenRoot but
                // does not affect the result.
                double[] eigenVector = MatrixAlgorithms.CalcMatrixEigen(MatrixCalcType.Power, MRM, out eigenRoot);

                #endregion


                // The index is 1-based, so index 1 reads the first vector element.
                return new NumberExpression(eigenVector[indexOfVector - 1]);

            }
            catch (Exception)
            {
                // Any exception in the steps above, such as division by a zero dimension or an
                // out-of-range index, becomes a number error instead of propagating to the
                // spreadsheet.
                return ErrorExpressions.NumberError;
            }
        }
    }
    //Solve：返回固定的计算结果文本
    public class Solve : StringsInFunction
    {
        public static readonly string FunctionName = "SOLVE";

        static readonly FunctionInfo Info = new FunctionInfo(FunctionName, FunctionCategory.Statistical,
            "直接计算", new ArgumentInfo[] {
            new ArgumentInfo("求解类型","求解类型", ArgumentType.Text, true)
            }, new ArgumentInfo[] {
            new ArgumentInfo("求解结果","求解结果，可以使方法的调用结果", ArgumentType.Text, true),

            }, 254, true, null);

        public override ArgumentConversionRules ArgumentConversionRules
        {
            get { return ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion; }
        }

        public override string Name
        {
            get { return Solve.FunctionName; }
        }
        public override FunctionInfo FunctionInfo
        {
            get { return Solve.Info; }
        }

        /// <summary>
        /// The arguments are never read, so every call returns the same fixed text.
        /// </summary>
        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<string> context)
        {
            return new StringExpression("计算结果");
        }
    }
    //Rank：返回数值在序列中从大到小的位置
    public class Rank : NumbersInFunction
    {
        public static readonly string FunctionName = "GRANK";

        static readonly FunctionInfo Info = new FunctionInfo(FunctionName, FunctionCategory.Statistical,
            "从小到大排序", new ArgumentInfo[] {
            new ArgumentInfo("方案ID","方案ID（用于标示和唯一确定方案）", ArgumentType.Number, true)
            }, new ArgumentInfo[] {
            new ArgumentInfo("数列序列","方案ID（用于标示和唯一确定方案）", ArgumentType.Number, true)
            }, 254, true, null);

        public override ArgumentConversionRules ArgumentConversionRules
        {
            get { return ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion; }
        }

        public override string Name
        {
            get { return Rank.FunctionName; }
        }
        public override FunctionInfo FunctionInfo
        {
            get { return Rank.Info; }
        }

        /// <summary>
        /// Returns the 1-based position of id counted from the largest value, or -1 when no value
        /// lies within 1e-06 of id.
        /// </summary>
        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            double[] args = context.Arguments;
            if (args.Length < 2)
                return ErrorExpressions.NumberError;

            double id = args[0];

            List<double> V = new List<double>(args.Length - 1);
            for (int j = 1; j < args.Length; j++)
                V.Add(args[j]);

            V.Sort();
            int indexOfId = -1;
            // Scanning from the end finds the highest-index match in the ascending list, which
            // gives the best (smallest) descending position when values repeat.
            for (int j = V.Count - 1; j >= 0; j--)
            {
                if (Math.Abs(id - V[j]) < 1e-06)
                {
                    // With the list [3, 5, 5, 9] and id 5, the match is at j = 2, so the result is
                    // 4 - 2 = 2. An id of 9 matches at j = 3, which gives 1.
                    indexOfId = V.Count - j;
                    break;
                }
            }
            return new NumberExpression(indexOfId);
        }
    }

}
