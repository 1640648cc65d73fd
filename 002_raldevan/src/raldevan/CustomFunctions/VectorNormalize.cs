/*
 * Implements the VECTORNORMALIZE spreadsheet function, which divides one component by the
 * Euclidean length of the vector given in the arguments after it. The static constructor builds
 * the metadata once. EvaluateOverride squares and sums the components, takes the square root, and
 * guards the division.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;

namespace raldevan.CustomFunctions
{
    public class VectorNormalize : NumbersInFunction
    {
        public static readonly string FunctionName;

        private static readonly FunctionInfo Info;

        public override string Name
        {
            get { return FunctionName; }
        }

        public override ArgumentConversionRules ArgumentConversionRules
        {
            get { return ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion; }
        }

        public override FunctionInfo FunctionInfo
        {
            get { return Info; }
        }

        static VectorNormalize()
        {
            // FunctionName is set first because the FunctionInfo below takes it as its name.
            FunctionName = "VECTORNORMALIZE";
            const string desc = "返回以数组表示的多维向量的规范化。";
            IEnumerable<ArgumentInfo> args = new[]
            {
                new ArgumentInfo("array1", "标量或以序列表示的多维向量", ArgumentType.Reference, true)
            };
            IEnumerable<ArgumentInfo> argsMore = new[]
            {
                new ArgumentInfo("array2", "标量或以序列表示的多维向量", ArgumentType.Reference, true, null, null)
            };
            Info = new FunctionInfo(FunctionName, FunctionCategory.MathTrig, desc, args, argsMore, 254, true);
        }

        public VectorNormalize()
        {
        }

        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            var args = context.Arguments;

            // 第一个参数为被规范化维度的值
            double value = args[0];
            double sNorm = 0.0;
            // The norm covers only args[1] onward, so the full vector, including the component
            // being normalized, must be passed after it.
            for (int i = 1; i < args.Length; ++i)
            {
                sNorm += args[i] * args[i];
            }

            double norm = System.Math.Sqrt(sNorm);
            // Example: value 3 with components 3 and 4 gives norm 5 and result 0.6. With a single
            // argument, the loop does not run, the norm is 0, and the result is 1.
            if (System.Math.Abs(norm) < 1e-6)
                return new NumberExpression(1);

            double resultValue = value / norm;
            // An overflow from a norm just above 1e-6 also falls back to 1.
            if (double.IsInfinity(resultValue))
            {
                return new NumberExpression(1);
            }

            return new NumberExpression(resultValue);
        }
    }
}
