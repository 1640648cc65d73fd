/*
 * Scores its first argument inversely against the range of the remaining arguments, so the largest
 * reference maps to 0 and the smallest to 1. The static constructor fixes the name and
 * FunctionInfo once, the property overrides expose them to the spreadsheet engine, and
 * EvaluateOverride turns the double argument array into a NumberExpression or an error.
 */
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;

namespace raldevan.CustomFunctions
{
    public class CostNormalize : NumbersInFunction
    {
        /// <summary>
        /// The FunctionName constant can be used in queries to avoid hard-coded function names.
        /// </summary>
        public static readonly string FunctionName;

        private static readonly FunctionInfo Info;

		/// <summary>
		/// Info reads FunctionName, so the name has to be set first or the FunctionInfo would carry
		/// null.
		/// </summary>
		static CostNormalize()
        {
			FunctionName = "CostNormalize";
			
            Info = new FunctionInfo(
                FunctionName,
                FunctionCategory.Statistical,
                "Normalization of input o,b,c: (B-o)/(b-c), Example CostNormalize(xij, bj, cj) = (xij-bj)/(cj-bj).",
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
            // With only the target supplied there is no range, so the call returns a number error.
            if(arr.Length < 2)
            {
                return ErrorExpressions.NumberError;
            }
            // Only arr[1] onward sets the bounds, and the loop rechecks arr[1] harmlessly; a
            // target beyond the bounds gives a result below 0 or above 1.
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
            // A range under 0.000001 would mean dividing by almost zero, so equal references score
            // 1.0 instead.
            if(MaximumValue - MinimumValue < 0.000001)
            {
                return new NumberExpression(1.0);
            }
            // Example: CostNormalize(2, 10, 0) gives (10-2)/(10-0) = 0.8, so lower targets score
            // higher.
            double result = (MaximumValue - target) / (MaximumValue - MinimumValue);
            if(double.IsInfinity(result))
            {
                return new NumberExpression(1.0);
            }
            return new NumberExpression(result);
        }
    }
}
