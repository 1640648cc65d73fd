// Stands in for Telerik's spreadsheet document library (Telerik.Windows.Documents.Spreadsheet):
// formula expressions, error values and the formula parser (A1 references and ranges, numbers,
// text, + - * /, parentheses, unary minus, function calls).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.Expressions
{
    public abstract class RadExpression
    {
        /// <summary>Computes the expression: a constant, an error or a reference.</summary>
        internal virtual RadExpression Evaluate() => this;

        /// <summary>A reference to one cell gives that cell's value; a constant gives itself.</summary>
        internal virtual RadExpression Dereference() => this;

        /// <summary>A number, or the error that stops the conversion (text that is no number gives #VALUE!).</summary>
        internal static RadExpression ToNumber(RadExpression value)
        {
            switch (value.Dereference())
            {
                case NumberExpression n: return n;
                case BooleanExpression b: return new NumberExpression(b.Value ? 1 : 0);
                case StringExpression s:
                    return double.TryParse(s.Value, NumberStyles.Float, CultureInfo.CurrentCulture, out double d)
                        ? new NumberExpression(d) : ErrorExpressions.ValueError;
                case ErrorExpression e: return e;
                default: return new NumberExpression(0);
            }
        }

        internal static RadExpression Checked(double value) =>
            double.IsNaN(value) || double.IsInfinity(value) ? ErrorExpressions.NumberError : new NumberExpression(value);
    }

    public class NumberExpression : RadExpression
    {
        public NumberExpression(double value) { Value = value; }

        internal double Value { get; }
    }

    public class StringExpression : RadExpression
    {
        public StringExpression(string value) { Value = value; }

        internal string Value { get; }
    }

    internal sealed class BooleanExpression : RadExpression
    {
        internal BooleanExpression(bool value) { Value = value; }

        internal bool Value { get; }
    }

    internal sealed class EmptyExpression : RadExpression
    {
        internal static readonly EmptyExpression Instance = new EmptyExpression();
    }

    internal sealed class ErrorExpression : RadExpression
    {
        internal ErrorExpression(string code) { Code = code; }

        internal string Code { get; }
    }

    public static class ErrorExpressions
    {
        internal static readonly ErrorExpression DivisionByZero = new ErrorExpression("#DIV/0!");
        internal static readonly ErrorExpression NameError = new ErrorExpression("#NAME?");
        internal static readonly ErrorExpression ValueError = new ErrorExpression("#VALUE!");
        internal static readonly ErrorExpression ReferenceError = new ErrorExpression("#REF!");
        internal static readonly ErrorExpression NotAvailableError = new ErrorExpression("#N/A");
        private static readonly ErrorExpression numberError = new ErrorExpression("#NUM!");

        public static RadExpression NumberError => numberError;

        internal static readonly ErrorExpression[] All = { DivisionByZero, NameError, ValueError, ReferenceError, NotAvailableError, numberError };
    }

    internal sealed class ReferenceExpression : RadExpression
    {
        internal readonly Worksheet Worksheet;
        internal readonly CellRange Range;

        internal ReferenceExpression(Worksheet worksheet, CellRange range)
        {
            Worksheet = worksheet;
            Range = range;
        }

        internal override RadExpression Dereference() =>
            Range.RowCount == 1 && Range.ColumnCount == 1
                ? CellValues.ValueOf(Worksheet, Range.FromIndex.RowIndex, Range.FromIndex.ColumnIndex).Dereference()
                : ErrorExpressions.ValueError;

        /// <summary>The values of the cells row by row.</summary>
        internal IEnumerable<RadExpression> Values() => Range.Cells().Select(c => CellValues.ValueOf(Worksheet, c.Row, c.Column));
    }

    internal sealed class NegateExpression : RadExpression
    {
        private readonly RadExpression operand;

        internal NegateExpression(RadExpression operand) { this.operand = operand; }

        internal override RadExpression Evaluate()
        {
            RadExpression value = ToNumber(operand.Evaluate());
            return value is NumberExpression n ? new NumberExpression(-n.Value) : value;
        }
    }

    internal sealed class BinaryExpression : RadExpression
    {
        private readonly char op;
        private readonly RadExpression left, right;

        internal BinaryExpression(char op, RadExpression left, RadExpression right)
        {
            this.op = op;
            this.left = left;
            this.right = right;
        }

        internal override RadExpression Evaluate()
        {
            RadExpression a = ToNumber(left.Evaluate()), b = ToNumber(right.Evaluate());
            if (!(a is NumberExpression x))
                return a;
            if (!(b is NumberExpression y))
                return b;
            switch (op)
            {
                case '+': return Checked(x.Value + y.Value);
                case '-': return Checked(x.Value - y.Value);
                case '*': return Checked(x.Value * y.Value);
                default: return y.Value == 0 ? ErrorExpressions.DivisionByZero : Checked(x.Value / y.Value);
            }
        }
    }

    internal sealed class FunctionExpression : RadExpression
    {
        private readonly string name;
        private readonly RadExpression[] arguments;

        internal FunctionExpression(string name, RadExpression[] arguments)
        {
            this.name = name;
            this.arguments = arguments;
        }

        internal override RadExpression Evaluate()
        {
            FunctionBase function = FunctionManager.GetFunction(name);
            if (function == null)
                return ErrorExpressions.NameError;
            FunctionInfo info = function.FunctionInfo;
            if (arguments.Length < info.RequiredCount || arguments.Length > info.MaxCount)
                return ErrorExpressions.ValueError;
            RadExpression result = function.Evaluate(arguments.Select(a => a.Evaluate()).ToArray());
            return result is NumberExpression n ? Checked(n.Value) : result;
        }
    }

    internal sealed class FormulaParser
    {
        private const string Cell = @"\$?[A-Za-z]{1,3}\$?\d+";
        private static readonly Regex CellName = new Regex(@"^\$?([A-Za-z]{1,3})\$?(\d+)$");
        private static readonly Regex Number = new Regex(@"\G(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?");
        private static readonly Regex Name = new Regex(@"\G[A-Za-z_$][A-Za-z0-9_.$]*");
        private static readonly Regex References = new Regex("\"(?:[^\"]|\"\")*\"|(?<![A-Za-z0-9_.$])(" + Cell + ")(?::(" + Cell + "))?(?![A-Za-z0-9_.(])");

        private readonly string text;
        private readonly Worksheet worksheet;
        private int pos;

        private FormulaParser(string text, Worksheet worksheet)
        {
            this.text = text;
            this.worksheet = worksheet;
        }

        /// <summary>Parses a formula given without its leading "="; numbers are read in the invariant culture.</summary>
        internal static RadExpression Parse(string text, Worksheet worksheet)
        {
            var parser = new FormulaParser(text, worksheet);
            RadExpression expression = parser.Sum();
            parser.SkipSpaces();
            if (parser.pos < text.Length)
                throw parser.Error();
            return expression;
        }

        /// <summary>
        /// Rewrites the references of a formula after rows [from, from + count) are removed: rows below move up,
        /// a range loses the removed rows, and a reference to a removed cell becomes #REF!.
        /// </summary>
        internal static string ShiftRows(string formula, int from, int count)
        {
            return References.Replace(formula, m =>
            {
                if (!m.Groups[1].Success)
                    return m.Value;
                int first = RowOf(m.Groups[1].Value), last = m.Groups[2].Success ? RowOf(m.Groups[2].Value) : first;
                int newFirst = first < from ? first : first < from + count ? from : first - count;
                int newLast = last < from ? last : last < from + count ? from - 1 : last - count;
                if (newLast < newFirst)
                    return "#REF!";
                string result = WithRow(m.Groups[1].Value, newFirst);
                return m.Groups[2].Success ? result + ":" + WithRow(m.Groups[2].Value, newLast) : result;
            });
        }

        private static int RowOf(string cell) => int.Parse(CellName.Match(cell).Groups[2].Value) - 1;

        private static string WithRow(string cell, int row) => cell.Substring(0, CellName.Match(cell).Groups[2].Index) + (row + 1);

        private Exception Error() => new FormatException("The formula \"=" + text + "\" is not valid at position " + (pos + 1) + ".");

        private void SkipSpaces()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                pos++;
        }

        private bool Eat(char c)
        {
            SkipSpaces();
            if (pos < text.Length && text[pos] == c)
            {
                pos++;
                return true;
            }
            return false;
        }

        private RadExpression Sum()
        {
            RadExpression e = Product();
            while (true)
            {
                if (Eat('+'))
                    e = new BinaryExpression('+', e, Product());
                else if (Eat('-'))
                    e = new BinaryExpression('-', e, Product());
                else
                    return e;
            }
        }

        private RadExpression Product()
        {
            RadExpression e = Unary();
            while (true)
            {
                if (Eat('*'))
                    e = new BinaryExpression('*', e, Unary());
                else if (Eat('/'))
                    e = new BinaryExpression('/', e, Unary());
                else
                    return e;
            }
        }

        private RadExpression Unary()
        {
            if (Eat('-'))
                return new NegateExpression(Unary());
            if (Eat('+'))
                return Unary();
            return Primary();
        }

        private RadExpression Primary()
        {
            SkipSpaces();
            if (pos >= text.Length)
                throw Error();
            if (Eat('('))
            {
                RadExpression inner = Sum();
                if (!Eat(')'))
                    throw Error();
                return inner;
            }
            Match number = Number.Match(text, pos);
            if (number.Success)
            {
                pos += number.Length;
                return new NumberExpression(double.Parse(number.Value, CultureInfo.InvariantCulture));
            }
            if (text[pos] == '"')
                return new StringExpression(Text());
            ErrorExpression error = ErrorExpressions.All.FirstOrDefault(x => string.Compare(text, pos, x.Code, 0, x.Code.Length, StringComparison.OrdinalIgnoreCase) == 0);
            if (error != null)
            {
                pos += error.Code.Length;
                return error;
            }
            Match name = Name.Match(text, pos);
            if (!name.Success)
                throw Error();
            pos += name.Length;
            if (Eat('('))
                return new FunctionExpression(name.Value, Arguments());
            CellIndex from = Index(name.Value);
            if (from != null)
            {
                CellIndex to = from;
                if (Eat(':'))
                {
                    SkipSpaces();
                    Match second = Name.Match(text, pos);
                    to = second.Success ? Index(second.Value) : null;
                    if (to == null)
                        throw Error();
                    pos += second.Length;
                }
                return new ReferenceExpression(worksheet, new CellRange(from.RowIndex, from.ColumnIndex, to.RowIndex, to.ColumnIndex));
            }
            if (name.Value.Equals("TRUE", StringComparison.OrdinalIgnoreCase) || name.Value.Equals("FALSE", StringComparison.OrdinalIgnoreCase))
                return new BooleanExpression(name.Value.Length == 4);
            return ErrorExpressions.NameError;
        }

        private RadExpression[] Arguments()
        {
            var arguments = new List<RadExpression>();
            if (Eat(')'))
                return arguments.ToArray();
            do
                arguments.Add(Sum());
            while (Eat(','));
            if (!Eat(')'))
                throw Error();
            return arguments.ToArray();
        }

        private string Text()
        {
            var value = new System.Text.StringBuilder();
            pos++;
            while (true)
            {
                if (pos >= text.Length)
                    throw Error();
                if (text[pos] == '"')
                {
                    if (pos + 1 < text.Length && text[pos + 1] == '"')
                        pos++;
                    else
                    {
                        pos++;
                        return value.ToString();
                    }
                }
                value.Append(text[pos++]);
            }
        }

        /// <summary>"B3" (or "$B$3") as a 0-based cell index, or null when the name is no cell.</summary>
        internal static CellIndex Index(string name)
        {
            Match m = CellName.Match(name);
            if (!m.Success)
                return null;
            int column = 0;
            foreach (char c in m.Groups[1].Value.ToUpperInvariant())
                column = column * 26 + c - 'A' + 1;
            int row = int.Parse(m.Groups[2].Value);
            return row >= 1 && row <= Rows.MaxCount && column <= 16384 ? new CellIndex(row - 1, column - 1) : null;
        }
    }
}
