/*
 * Registers a spreadsheet function named Normaliser that places a value on a 0-to-1 scale between
 * two bounds given as its second and third arguments. The static constructor builds the name and
 * FunctionInfo once. EvaluateOverride picks the direction of the scale from the order of the
 * bounds, and returns a number error only when the result is infinite.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;

namespace raldevan.CustomFunctions
{
    public class ThresholdNormalize : NumbersInFunction
    {
        #region Fields

        public static readonly string FunctionName;

        // Holds the information of the function
        private static readonly FunctionInfo Info;
        #endregion

        // Gets the arguments conversion rules. We will convert all arguments to numbers and ignore the indirect ones.
        public override ArgumentConversionRules ArgumentConversionRules
        {
            get { return ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion; }
        }

        #region Properties

        // Gets the name of the function.
        public override string Name
        {
            get { return FunctionName; }
        }

        // Gets the information for the function.
        public override FunctionInfo FunctionInfo
        {
            get { return Info; }
        }
        #endregion

        #region Constructors, initialization

        static ThresholdNormalize()
        {
            string summary = "Normalisation d'une valeur par rapport aux valeurs constantes max/min";
            IEnumerable<ArgumentInfo> arguments = new[]
            {
                new ArgumentInfo("val", "valeurs à normaliser", ArgumentType.Logical),
                new ArgumentInfo("max", "valeur maximale", ArgumentType.Logical),
                new ArgumentInfo("min", "valeur minimale", ArgumentType.Logical)
            };
            IEnumerable<ArgumentInfo> prerequisites = new[]
            {
                new ArgumentInfo("o1", "valeurs à normaliser", ArgumentType.Logical)
            };
            FunctionName = "Normaliser";
            Info = new FunctionInfo(FunctionName, FunctionCategory.Statistical, summary, arguments, prerequisites, 254, true, null);
        }
        // Evaluates the given expression.
        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        { 
            double[] arguments = context.Arguments;
            double v = arguments[0];
            double a, b, norm;
            // When the third argument exceeds the second by more than 0.0001, the scale runs from
            // the second up to the third. For (5, 0, 10) the result is (5 - 0) / 10 = 0.5, and a
            // value of 2 gives 0.2. Values outside the bounds are not clamped.
            if (arguments[2] - arguments[1] > 0.0001)
            {
                a = arguments[1];
                b = arguments[2];
                norm = (v - a) / (b - a);
            }
            else
            {
                // Otherwise the scale is inverted, so a value at the second argument maps to 0 and
                // a value at the third maps to 1. For (2, 10, 0) the result is (10 - 2) / 10 =
                // 0.8.
                a = arguments[2];
                b = arguments[1];
                // Bounds closer than 0.000001 return 1 instead of dividing by a near-zero span.
                // This includes a third argument only slightly above the second.
                if (b - a < 0.000001)
                {
                    return new NumberExpression(1);
                }
                norm = (b - v) / (b - a);
            }

            if (Double.IsInfinity(norm))
                return ErrorExpressions.NumberError;

            return new NumberExpression(norm);
        }

        // Initializes a new instance of the ThresholdNormalize class.
        public ThresholdNormalize()
        {
        }

        #endregion
    }
}
