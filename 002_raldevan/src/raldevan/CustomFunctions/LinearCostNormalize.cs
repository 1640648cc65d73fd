/*
 * Implements the LINEARCOSTNORMALIZE spreadsheet function, which divides the smallest of the
 * comparison values by the value being scaled. It follows the same pattern as the benefit variant:
 * the static metadata is built once, and EvaluateOverride receives doubles, with the first
 * argument as the scaled value.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;

namespace raldevan.CustomFunctions
{
    public class LinearCostNormalize : NumbersInFunction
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

        static LinearCostNormalize()
        {
            // FunctionName has to be assigned first, because the FunctionInfo created below uses
            // it as its name.
            FunctionName = "LINEARCOSTNORMALIZE";
            const string desc = "返回线性成本型规范化后的结果";
            IEnumerable<ArgumentInfo> args = new[]
            {
                new ArgumentInfo("array1", "标量", ArgumentType.Reference, true)
            };
            IEnumerable<ArgumentInfo> argsMore = new[]
            {
                new ArgumentInfo("array2", "标量", ArgumentType.Reference, true)
            };
            Info = new FunctionInfo(FunctionName, FunctionCategory.MathTrig, desc, args, argsMore, 254, true);
        }

        public LinearCostNormalize()
        {
        }

        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            var args = context.Arguments;

            // At least one comparison value must follow the scaled value, or the function returns
            // a number error.
            if (args.Length < 2)
                return ErrorExpressions.NumberError;

            // 第一个参数为被规范属性的值
            double value = args[0];
            double max = args[1];
            double min = args[1];
            // Only args[1] onward feed min, so the scaled value itself is not part of the minimum.
            for (int i = 1; i < args.Length; ++i)
            {
                if (args[i] < min)
                    min = args[i];
                if (args[i] > max)
                    max = args[i];
            }

            double resultValue;
            // The guard is on the scaled value, which is the divisor here. Example: comparisons 2,
            // 5 and 8 give min 2, so value 4 yields 0.5 and value 2 yields 1, which means smaller
            // costs score higher.
            if (System.Math.Abs(value) < 1e-6)
                resultValue = 1;
            else
                resultValue = min / value;
            // An overflow from a tiny value just above the 1e-6 guard also returns 1.
            if (double.IsInfinity(resultValue))
            {
                return new NumberExpression(1);
            }

            return new NumberExpression(resultValue);
        }
    }
}
