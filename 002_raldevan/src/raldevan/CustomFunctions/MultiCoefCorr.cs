/*
 * Registers a spreadsheet function named CoefCorrMul that reshapes its flattened numeric arguments
 * into equal-length series and passes them, with a chosen series index, to
 * Common.Algorithms.Corelation. The static constructor builds the name and FunctionInfo once, and
 * the properties return them. EvaluateOverride reshapes the values on each evaluation and turns
 * any exception into a number error.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using raldevan.Common;

namespace raldevan.CustomFunctions
{
    public class MultiCoefCorr : NumbersInFunction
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

        static MultiCoefCorr()
        {
            string summary = "Evaluates the difference of the distinct values in the provided range.";
            IEnumerable<ArgumentInfo> arguments = new[]
            {
                new ArgumentInfo("o1", "The values or ranges.", ArgumentType.Logical)
            };
            IEnumerable<ArgumentInfo> prerequisites = new[]
            {
                new ArgumentInfo("o1", "value1 (, value2,...)", ArgumentType.Logical)
            };
            FunctionName = "CoefCorrMul";
            Info = new FunctionInfo(FunctionName, FunctionCategory.Statistical, summary, arguments, prerequisites, 254, true, null);
        }

        // Evaluates the given expression.
        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            try
            {
                double[] argumentValues = context.Arguments;
                // The first argument is the number of series, and the cast truncates, so 2.7 gives
                // 2. A count of zero makes the integer division below throw, and a negative count
                // makes the array allocation throw. Both cases end in the catch.
                var count = (int)argumentValues[0];
                // Each series length is what remains after the two leading values, split evenly.
                // Trailing values that do not fill a whole series are dropped. For 8 arguments and
                // a count of 2, rows is 3.
                var rows = (argumentValues.Length - 2) / count;
                // The second argument is a 1-based position, turned into a 0-based index when
                // Corelation is called. Values larger than rows are rejected just below.
                var colExp = (int)argumentValues[1] ;
                if (colExp > rows)
                {
                    return ErrorExpressions.NumberError; 
                } 
                var matrix = new double[count][];
                for (var i = 0; i < count; i++)
                {
                    matrix[i] = new double[rows];
                }

                for (var i = 0; i < count; i++)
                {
                    for (var j = 0; j < rows; j++)
                    {
                        // Series are read back to back: with count 2 and rows 3, series 0 takes
                        // arguments 2 to 4 and series 1 takes arguments 5 to 7.
                        matrix[i][j] = argumentValues[2 + i * rows + j];
                    }
                }

                return new NumberExpression(Common.Algorithms.Corelation(matrix,colExp-1));
            }
            catch (Exception)
            {
                return ErrorExpressions.NumberError;
            }
        }

        // Initializes a new instance of the MultiCoefCorr class.
        public MultiCoefCorr()
        {
        }

        #endregion
    }
}
