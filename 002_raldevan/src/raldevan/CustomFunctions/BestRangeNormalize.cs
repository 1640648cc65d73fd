/*
 * Scores a value from 0 to 1 on a trapezoid as a spreadsheet function: 1 inside the best interval,
 * a linear slope toward each outer bound, and 0 outside them. The static constructor builds the
 * FunctionInfo once, and EvaluateOverride reads the numbers the engine has already converted from
 * the arguments.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;

namespace raldevan.CustomFunctions
{
    public class BestRangeNormalize : NumbersInFunction
    {
        public static readonly string FunctionName = "BestRange.NORMALIZE";
        private static readonly FunctionInfo Info;
        public override ArgumentConversionRules ArgumentConversionRules
        {
            get { return ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion; }
        }

        public override string Name
        {
            get { return FunctionName; }
        }

        public override FunctionInfo FunctionInfo
        {
            get { return Info; }
        }

        static BestRangeNormalize()
        {
            string description = "BestRange.NORMALIZE(double x,double y,double a,double b)";
            IEnumerable<ArgumentInfo> argumentsInfo = new ArgumentInfo[]
				{
					new ArgumentInfo("num", "要规范化的指标值", ArgumentType.Number),
					new ArgumentInfo("start","最佳区间左边界",ArgumentType.Number),
					new ArgumentInfo("end","最佳区间右边界",ArgumentType.Number),
					new ArgumentInfo("finalStart","可用区间左边界",ArgumentType.Number),
					new ArgumentInfo("finalEnd","可用区间右边界",ArgumentType.Number)

				};
            IEnumerable<ArgumentInfo> argumentsInfo1 = new ArgumentInfo[]
                {
					new ArgumentInfo("values", "要规范化的指标值",ArgumentType.Number),
                };
            // The five-entry list describes the arguments read by position below; the single
            // "values" list goes in as the second argument list with count 254.
            Info = new FunctionInfo(FunctionName, FunctionCategory.Statistical, description, argumentsInfo,argumentsInfo1, 254, true);
        }
        protected override Telerik.Windows.Documents.Spreadsheet.Expressions.RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {

            // Reads only indexes 0 to 4, so at least five numbers are needed and any further ones
            // are ignored.
            double[] numbers = context.Arguments;
            double num = numbers[0];
            double finalStart = numbers[3];
            double finalEnd = numbers[4];
            double start = numbers[1];//最佳区间左边界
            double end = numbers[2];//最佳区间右边界
            double result;
            // Rising slope: finalStart 0, start 10 and num 5 give 1 - 5/10 = 0.5; a num equal to
            // finalStart falls through to 0.
            if (num > finalStart && num < start)
            {
                if (Math.Abs(start - finalStart) <= 0.000001) result = 0.0;
                else result = 1 - (start - num) / (start - finalStart);
            }
            else if (num >= start && num <= end)
            {
                result = 1.0;
            }
            else if (num > end && num < finalEnd)
            {
                // Mirrors the rising slope: end 20, finalEnd 30 and num 25 give 0.5, and a width
                // within 1e-6 gives 0 rather than a division.
                if (Math.Abs(finalEnd - end) <= 0.000001) result = 0.0;
                else result = 1 - (num - end) / (finalEnd - end);
            }
            else result = 0.0;
            // An infinite result is returned as 1.0.
            if (System.Double.IsInfinity(result)) return new NumberExpression(1.0);

            return new NumberExpression(result);
        }
        public BestRangeNormalize()
        {
        }
    }
}
