/*
 * Rescales its first argument against the smallest and largest of the remaining arguments, so the
 * lowest reference maps to 0 and the highest to 1. The static constructor builds the name and
 * FunctionInfo once, the overridden properties hand them to the spreadsheet engine, and
 * EvaluateOverride turns the double argument array into a NumberExpression or an error.
 */
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;

namespace raldevan.CustomFunctions
{
    public class BenefitNormalize : NumbersInFunction
    {
        /// <summary>
        /// The FunctionName constant can be used in queries to avoid hard-coded function names.
        /// </summary>
        public static readonly string FunctionName;

        private static readonly FunctionInfo Info;

		/// <summary>
		/// FunctionName must be assigned before Info is built, because the FunctionInfo constructor
		/// reads it; swapping the two statements would register a null name.
		/// </summary>
		static BenefitNormalize()
        {
            FunctionName = "BenefitNormalize";

            Info = new FunctionInfo(
                FunctionName,
                FunctionCategory.Statistical,
                "Normalization of input o,b,c: (o-c)/(b-c), Example BenefitNormalize(xij, bj, cj) = (xij-cj)/(bj-cj).",
                new ArgumentInfo[] { new ArgumentInfo("xij", "js", ArgumentType.Number) },
                new ArgumentInfo[] { new ArgumentInfo("num", "js", ArgumentType.Number) },
                254, true, null);
        }

		/// <summary>
        /// Gets the ArgumentConversionRules instance for this NumbersInFunction.
        /// </summary>
		public override ArgumentConversionRules ArgumentConversionRules
        {
            get
            {
				return ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion;
            }
        }

		/// <summary>
        /// Gets the name of the function.
        /// </summary>
        public override string Name
        {
			get
            { 
                return FunctionName;
            }
        }

		/// <summary>
        /// Gets the FunctionInfo instance corresponding to this function.
        /// </summary>
        public override FunctionInfo FunctionInfo
        {
			get
            {
				return Info;
            }
        }

        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            double[] arr = context.Arguments;
            // Besides the target, at least one reference value is needed, otherwise there is no
            // range to scale against.
            if(arr.Length < 2)
            {
                return ErrorExpressions.NumberError;
            }
            // The target is left out of the min/max scan, and both bounds start from arr[1], so a
            // target outside the references gives a result below 0 or above 1.
            double target = arr[0], MaximumValue = arr[1], MinimumValue = arr[1];
            for (int i = 1; i < arr.Length; i++)
            {
                if(arr[i] < MinimumValue) 
                {
                    MinimumValue = arr[i];
                }
                if(arr[i] > MaximumValue)
                {
                    MaximumValue = arr[i];
                }
            }
            // When all references are equal or nearly equal, the result is 1.0 rather than a
            // division by a near-zero range.
            if(MaximumValue - MinimumValue < 0.000001)
            {
                return new NumberExpression(1.0);
            }
            // Example: BenefitNormalize(5, 10, 0) gives min 0 and max 10, so the result is
            // (5-0)/(10-0) = 0.5.
            double result = (target - MinimumValue) / (MaximumValue - MinimumValue);
            if(double.IsInfinity(result))
            {
                return new NumberExpression(1.0);
            }
            return new NumberExpression(result);
        }
    }
}
