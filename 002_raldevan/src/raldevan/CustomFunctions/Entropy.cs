using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using raldevan.Common;

namespace raldevan.CustomFunctions
{
    /// <summary>
    /// Shannon entropy of the numeric arguments. The computation is done in
    /// Common.Algorithms.Entropy.
    /// </summary>
    public class Entropy : NumbersInFunction
    {
        #region Fields

        public static readonly string FunctionName;

        // Holds the information of the function
        private static readonly FunctionInfo Info;
        #endregion

        // Gets the arguments conversion rules. We will convert all arguments to numbers and ignore the indirect ones.
        public override ArgumentConversionRules ArgumentConversionRules
        {
            // Non-numeric values in referenced ranges are skipped, so only numbers reach Entropy.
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

        static Entropy()
        {
            string summary = "Entropie de Shannon";
            IEnumerable<ArgumentInfo> arguments = new[]
            {
                new ArgumentInfo("o1", "Les valeurs pour les calculs.", ArgumentType.Logical)
            };
            IEnumerable<ArgumentInfo> prerequisites = new[]
            {
                new ArgumentInfo("o1", "Les valeurs pour les calculs.", ArgumentType.Logical)
            };
            FunctionName = "Entropie";
            Info = new FunctionInfo(FunctionName, FunctionCategory.Statistical, summary, arguments, prerequisites, 254, true, null);
        }

        // Evaluates the given expression.
        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            double[] arguments = context.Arguments;

            // Any exception thrown by Entropy is reported in the cell as a number error rather
            // than propagating out of evaluation.
            try
            {
                return new NumberExpression(Common.Algorithms.Entropy(arguments));
            }
            catch (Exception)
            {
                return ErrorExpressions.NumberError;
            }
        }

        // Initializes a new instance of the Entropy class.
        public Entropy()
        {
        }

        #endregion
    }
}
