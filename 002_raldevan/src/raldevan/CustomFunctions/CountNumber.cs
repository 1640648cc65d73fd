using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;

namespace raldevan.CustomFunctions
{
    /// <summary>
    /// Counts only the arguments that reach the function as numbers. Text and other non-numeric
    /// values held in referenced cells are dropped by the conversion rule before evaluation.
    /// </summary>
    public class CountNumber : NumbersInFunction
    {
        #region Fields

        public static readonly string FunctionName;

        // Holds the information of the function
        private static readonly FunctionInfo Info;
        #endregion

        // Gets the arguments conversion rules. We will convert all arguments to numbers and ignore the indirect ones.
        public override ArgumentConversionRules ArgumentConversionRules
        {
            // With this rule, range contents that are not numeric are skipped rather than raising
            // an error, so they are left out of the count.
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

        /// <summary>
        /// Builds the metadata once. It allows up to 254 further optional arguments after the
        /// first.
        /// </summary>
        static CountNumber()
        {
            string summary = "Retourne le nombre de valeurs numériques dans la liste des arguments.";
            IEnumerable<ArgumentInfo> arguments = new[]
            {
                new ArgumentInfo("o1", "Les valeurs ou plages de cellule.", ArgumentType.Logical)
            };
            IEnumerable<ArgumentInfo> prerequisites = new[]
            {
                new ArgumentInfo("o1", "valeur1 (, valeur2,...)", ArgumentType.Logical)
            };
            FunctionName = "Cnb";
            Info = new FunctionInfo(FunctionName, FunctionCategory.Statistical, summary, arguments, prerequisites, 254, true, null);
        }

        // Evaluates the given expression.
        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            // The count is the length of the converted argument array, so an empty range gives 0.
            return new NumberExpression(context.Arguments.Length);
        }

      

        // Initializes a new instance of the CountNumber class.
        public CountNumber()
        {
        }

        #endregion
    }
}
