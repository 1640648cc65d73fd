// Stands in for Telerik's spreadsheet document library (Telerik.Windows.Documents.Spreadsheet):
// cell values (number, text, boolean, formula), their types and number formats.
using System;
using System.Globalization;
using Telerik.Windows.Documents.Spreadsheet.Expressions;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public enum CellValueType
    {
        Empty,
        Number,
        Boolean,
        Text,
        Formula,
        Error
    }

    public interface ICellValue
    {
        CellValueType ValueType { get; }
        string GetValueAsString(CellValueFormat format);
        string GetResultValueAsString(CellValueFormat format);
    }

    internal sealed class ConstantCellValue : ICellValue
    {
        internal readonly RadExpression Value;

        internal ConstantCellValue(RadExpression value) { Value = value; }

        public CellValueType ValueType => CellValues.TypeOf(Value);
        public string GetValueAsString(CellValueFormat format) => CellValues.Display(Value, format);
        public string GetResultValueAsString(CellValueFormat format) => GetValueAsString(format);
    }

    /// <summary>A formula; its result is computed when it is read, from the cells as they are then.</summary>
    public class FormulaCellValue : ICellValue
    {
        internal readonly string Text;
        private readonly Worksheet worksheet;
        private readonly RadExpression expression;
        private RadExpression result;
        private int resultVersion = -1;
        private bool evaluating;

        internal FormulaCellValue(Worksheet worksheet, string text)
        {
            Text = text;
            this.worksheet = worksheet;
            expression = FormulaParser.Parse(text.Substring(1), worksheet);
        }

        public CellValueType ValueType => CellValueType.Formula;
        public CellValueType ResultValueType => CellValues.TypeOf(Result());
        public string GetValueAsString(CellValueFormat format) => Text;
        public string GetResultValueAsString(CellValueFormat format) => CellValues.Display(Result(), format);

        internal RadExpression Result()
        {
            int version = worksheet.Workbook.Version;
            if (evaluating)
                return ErrorExpressions.ReferenceError;
            if (resultVersion != version || result == null)
            {
                evaluating = true;
                try
                {
                    result = expression.Evaluate().Dereference();
                }
                finally
                {
                    evaluating = false;
                }
                resultVersion = version;
            }
            return result;
        }
    }

    internal static class CellValues
    {
        internal static readonly ICellValue Empty = new ConstantCellValue(EmptyExpression.Instance);

        internal static ICellValue Constant(RadExpression value) => new ConstantCellValue(value);

        internal static ICellValue Create(Worksheet worksheet, string text)
        {
            if (string.IsNullOrEmpty(text))
                return Empty;
            if (text.Length > 1 && text[0] == '=')
                return new FormulaCellValue(worksheet, text);
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double number))
                return Constant(new NumberExpression(number));
            if (bool.TryParse(text, out bool logical))
                return Constant(new BooleanExpression(logical));
            return Constant(new StringExpression(text));
        }

        /// <summary>The value a cell holds as an expression: a constant, or a formula's result.</summary>
        internal static RadExpression ValueOf(Worksheet worksheet, int row, int column)
        {
            ICellValue value = worksheet.Cell(row, column, false)?.Value;
            if (value is FormulaCellValue formula)
                return formula.Result();
            return (value as ConstantCellValue)?.Value ?? EmptyExpression.Instance;
        }

        internal static CellValueType TypeOf(RadExpression value)
        {
            switch (value)
            {
                case NumberExpression _: return CellValueType.Number;
                case StringExpression _: return CellValueType.Text;
                case BooleanExpression _: return CellValueType.Boolean;
                case ErrorExpression _: return CellValueType.Error;
                default: return CellValueType.Empty;
            }
        }

        internal static string Display(RadExpression value, CellValueFormat format)
        {
            switch (value)
            {
                case NumberExpression n: return (format ?? CellValueFormat.General).Format(n.Value);
                case StringExpression s: return s.Value;
                case BooleanExpression b: return b.Value ? "TRUE" : "FALSE";
                case ErrorExpression e: return e.Code;
                default: return "";
            }
        }

        /// <summary>The text a cell shows: its value, or its formula's result, in the cell's format.</summary>
        internal static string Display(CellData cell) => cell.Value.GetResultValueAsString(cell.Format);
    }

    public class CellValueFormat
    {
        internal static readonly CellValueFormat General = new CellValueFormat("General");

        public CellValueFormat(string formatString) { FormatString = formatString; }

        internal string FormatString { get; }

        /// <summary>
        /// "General" and the text format "@" show the shortest exact form; number formats such as "0", "0.00", "0.0#",
        /// "#,##0" and "#,##0.0" round to their digits. Both use the current culture, as the display does.
        /// </summary>
        internal string Format(double value)
        {
            if (string.IsNullOrEmpty(FormatString) || FormatString == "@" || FormatString.Equals("General", StringComparison.OrdinalIgnoreCase))
                return value.ToString("G15", CultureInfo.CurrentCulture);
            // Other format strings go to .NET numeric formatting, which handles digit placeholders
            // and separators much as Excel does, but copies date and time codes as literal text.
            // Telerik shows a number under a date format as a date.
            return value.ToString(FormatString, CultureInfo.CurrentCulture);
        }
    }
}
