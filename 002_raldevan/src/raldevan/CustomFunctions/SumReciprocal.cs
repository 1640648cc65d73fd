/*
 * Registers a spreadsheet function named Sinv that returns the sum of the reciprocals of its
 * numeric arguments. The name and FunctionInfo are built once in the static constructor, and the
 * sum is computed in EvaluateOverride.
 */
using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using raldevan.Common;

namespace raldevan.CustomFunctions
{
    public class SumReciprocal : NumbersInFunction
    {
        public static readonly string FunctionName;

        // Holds the information of the function
        private static readonly FunctionInfo Info;
     
        // Gets the arguments conversion rules. We will convert all arguments to numbers and ignore the indirect ones.
        public override ArgumentConversionRules ArgumentConversionRules
        {
            get { return ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion; }
        }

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

     
        static SumReciprocal()
        {
            string summary = "Retourne la somme des inverses d'une série de valeurs numériques.";
            IEnumerable<ArgumentInfo> arguments = new[]
            {
                new ArgumentInfo("o1", "Les nombres dont la somme des inverses doit être calculé.", ArgumentType.Logical)
            };
            IEnumerable<ArgumentInfo> prerequisites = new[]
            {
                new ArgumentInfo("o1", "valeur1 - Obligatoire. valeur2, ... - Facultatif. De 2 à 255 nombres dont la somme des inverses doit être calculé.", ArgumentType.Logical)
            };
            FunctionName = "Sinv";
            Info = new FunctionInfo(FunctionName, FunctionCategory.Statistical, summary, arguments, prerequisites, 254, true, null);
        }

      
        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            double[] numbers = context.Arguments;
            // With no arguments the loop does not run and the result is 0.
            double sum = 0;
            for (int i = 0; i < numbers.Length; i++)
            {
                // Double division does not throw on zero. A 0 argument adds positive infinity and
                // a negative zero adds negative infinity. Having both yields NaN, and all of these
                // come back as a number rather than an error. For arguments 2 and 4 the sum is 0.5
                // + 0.25 = 0.75.
                sum += 1 / numbers[i];
            }
            return new NumberExpression(sum);
        }

    
        public SumReciprocal()
        {
        }
    }



}
