// Stands in for Telerik's spreadsheet document library (Telerik.Windows.Documents.Spreadsheet):
// spreadsheet functions, their description, argument conversion and registry, and the built-in
// functions the program's formulas use (SUM, MAX, MIN, RANK, ROWS, SQRT).
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.Expressions.Functions
{
    public enum FunctionCategory
    {
        MathTrig,
        Statistical
    }

    public enum ArgumentType
    {
        Logical,
        Number,
        Reference,
        Text
    }

    public class ArgumentInfo
    {
        public ArgumentInfo(string name, string description, ArgumentType type, bool isDefaultValueUsed = false, RadExpression defaultValue = null, string nameLocalizationKey = null)
        {
            Name = name;
            Type = type;
        }

        internal string Name { get; }
        internal ArgumentType Type { get; }
    }

    public class FunctionInfo
    {
        /// <param name="optionalArgumentsRepetitionCount">How many times the optional arguments may repeat.</param>
        public FunctionInfo(string name, FunctionCategory category, string description, IEnumerable<ArgumentInfo> requiredArgumentsInfos,
            IEnumerable<ArgumentInfo> optionalArgumentsInfos, int optionalArgumentsRepetitionCount, bool allowsVariableArguments, string descriptionLocalizationKey = null)
        {
            Name = name;
            RequiredCount = requiredArgumentsInfos?.Count() ?? 0;
            MaxCount = RequiredCount + (optionalArgumentsInfos?.Count() ?? 0) * optionalArgumentsRepetitionCount;
        }

        internal string Name { get; }
        internal int RequiredCount { get; }
        internal int MaxCount { get; }
    }

    /// <summary>How a function's arguments become the values it is given.</summary>
    public class ArgumentConversionRules
    {
        private ArgumentConversionRules() { }

        /// <summary>
        /// Every argument becomes values: ranges are flattened row by row, and the cells reached through a reference
        /// that hold no number (text, booleans, empty cells) are skipped; a direct value is converted (text that is no
        /// number gives #VALUE!). An error value stops the function and is its result.
        /// </summary>
        public static ArgumentConversionRules NaryIgnoreIndirectNumberFunctionConversion { get; } = new ArgumentConversionRules();
    }

    public class FunctionEvaluationContext<T>
    {
        internal FunctionEvaluationContext(T[] arguments) { Arguments = arguments; }

        public T[] Arguments { get; }
    }

    public abstract class FunctionBase
    {
        public abstract string Name { get; }
        public abstract FunctionInfo FunctionInfo { get; }

        /// <summary>Computes the function from its evaluated arguments (constants, errors or references).</summary>
        internal abstract RadExpression Evaluate(RadExpression[] arguments);
    }

    public abstract class NumbersInFunction : FunctionBase
    {
        public abstract ArgumentConversionRules ArgumentConversionRules { get; }

        protected abstract RadExpression EvaluateOverride(FunctionEvaluationContext<double> context);

        internal override RadExpression Evaluate(RadExpression[] arguments)
        {
            var values = new List<double>();
            foreach (RadExpression argument in arguments)
            {
                IEnumerable<RadExpression> items = argument is ReferenceExpression reference ? reference.Values() : new[] { RadExpression.ToNumber(argument) };
                foreach (RadExpression item in items)
                {
                    if (item is ErrorExpression)
                        return item;
                    if (item is NumberExpression number)
                        values.Add(number.Value);
                }
            }
            return EvaluateOverride(new FunctionEvaluationContext<double>(values.ToArray()));
        }
    }

    public abstract class StringsInFunction : FunctionBase
    {
        public abstract ArgumentConversionRules ArgumentConversionRules { get; }

        protected abstract RadExpression EvaluateOverride(FunctionEvaluationContext<string> context);

        /// <summary>Every argument becomes text as a cell shows it; ranges are flattened row by row, empty cells skipped.</summary>
        internal override RadExpression Evaluate(RadExpression[] arguments)
        {
            var values = new List<string>();
            foreach (RadExpression argument in arguments)
            {
                IEnumerable<RadExpression> items = argument is ReferenceExpression reference ? reference.Values() : new[] { argument.Dereference() };
                foreach (RadExpression item in items)
                {
                    if (item is ErrorExpression)
                        return item;
                    if (!(item is EmptyExpression))
                        values.Add(CellValues.Display(item, CellValueFormat.General));
                }
            }
            return EvaluateOverride(new FunctionEvaluationContext<string>(values.ToArray()));
        }
    }

    public static class FunctionManager
    {
        private static readonly Dictionary<string, FunctionBase> functions = new Dictionary<string, FunctionBase>(StringComparer.OrdinalIgnoreCase);

        static FunctionManager()
        {
            RegisterFunction(new Aggregate("SUM", 1, v => new NumberExpression(v.Sum())));
            RegisterFunction(new Aggregate("MAX", 1, v => new NumberExpression(v.Length == 0 ? 0 : v.Max())));
            RegisterFunction(new Aggregate("MIN", 1, v => new NumberExpression(v.Length == 0 ? 0 : v.Min())));
            RegisterFunction(new Aggregate("SQRT", 0, v => v[0] < 0 ? ErrorExpressions.NumberError : new NumberExpression(Math.Sqrt(v[0]))));
            RegisterFunction(new RankFunction());
            RegisterFunction(new RowsFunction());
        }

        /// <summary>Makes the function callable by its name (in any letter case) in every formula, replacing one of the same name.</summary>
        public static void RegisterFunction(FunctionBase function)
        {
            lock (functions)
                functions[function.Name] = function;
        }

        internal static FunctionBase GetFunction(string name)
        {
            lock (functions)
                return functions.TryGetValue(name, out FunctionBase function) ? function : null;
        }

        private static IEnumerable<ArgumentInfo> Numbers(int count) =>
            Enumerable.Range(1, count).Select(i => new ArgumentInfo("Number" + i, "", ArgumentType.Number)).ToArray();

        /// <summary>SUM, MAX, MIN (numbers and ranges, up to 255) and SQRT (one number).</summary>
        private sealed class Aggregate : NumbersInFunction
        {
            private readonly Func<double[], RadExpression> compute;

            internal Aggregate(string name, int optionalCount, Func<double[], RadExpression> compute)
            {
                Name = name;
                FunctionInfo = new FunctionInfo(name, FunctionCategory.MathTrig, "", Numbers(1), Numbers(optionalCount), 254, false);
                this.compute = compute;
            }

            public override string Name { get; }
            public override FunctionInfo FunctionInfo { get; }
            public override ArgumentConversionRules ArgumentConversionRules => ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion;

            protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context) => compute(context.Arguments);
        }

        /// <summary>RANK(number, ref[, order]): 1 + how many numbers of ref are greater (order 0 or omitted) or smaller; ties share a rank.</summary>
        private sealed class RankFunction : FunctionBase
        {
            public override string Name => "RANK";
            public override FunctionInfo FunctionInfo { get; } = new FunctionInfo("RANK", FunctionCategory.Statistical, "", Numbers(2), Numbers(1), 1, false);

            internal override RadExpression Evaluate(RadExpression[] arguments)
            {
                RadExpression number = RadExpression.ToNumber(arguments[0]);
                if (!(number is NumberExpression x))
                    return number;
                if (!(arguments[1] is ReferenceExpression reference))
                    return arguments[1] is ErrorExpression ? arguments[1] : ErrorExpressions.ValueError;
                bool ascending = false;
                if (arguments.Length > 2)
                {
                    RadExpression order = RadExpression.ToNumber(arguments[2]);
                    if (!(order is NumberExpression o))
                        return order;
                    ascending = o.Value != 0;
                }
                var values = new List<double>();
                foreach (RadExpression item in reference.Values())
                {
                    if (item is ErrorExpression)
                        return item;
                    if (item is NumberExpression n)
                        values.Add(n.Value);
                }
                if (!values.Contains(x.Value))
                    return ErrorExpressions.NotAvailableError;
                return new NumberExpression(1 + values.Count(v => ascending ? v < x.Value : v > x.Value));
            }
        }

        /// <summary>ROWS(ref): the number of rows of ref.</summary>
        private sealed class RowsFunction : FunctionBase
        {
            public override string Name => "ROWS";
            public override FunctionInfo FunctionInfo { get; } = new FunctionInfo("ROWS", FunctionCategory.MathTrig, "", new[] { new ArgumentInfo("Array", "", ArgumentType.Reference) }, null, 0, false);

            internal override RadExpression Evaluate(RadExpression[] arguments) =>
                arguments[0] is ReferenceExpression reference ? new NumberExpression(reference.Range.RowCount)
                : arguments[0] is ErrorExpression ? arguments[0] : ErrorExpressions.ValueError;
        }
    }
}
