// Stands in for Telerik's spreadsheet document library (Telerik.Windows.Documents.Spreadsheet):
// cell addressing, cell selections (read and write), rows and columns.
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Spreadsheet.Expressions;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public class CellIndex
    {
        public CellIndex(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }

    public class CellRange
    {
        public CellRange(CellIndex fromIndex, CellIndex toIndex)
            : this(fromIndex.RowIndex, fromIndex.ColumnIndex, toIndex.RowIndex, toIndex.ColumnIndex) { }

        public CellRange(int fromRow, int fromColumn, int toRow, int toColumn)
        {
            FromIndex = new CellIndex(Math.Min(fromRow, toRow), Math.Min(fromColumn, toColumn));
            ToIndex = new CellIndex(Math.Max(fromRow, toRow), Math.Max(fromColumn, toColumn));
        }

        public CellIndex FromIndex { get; }
        public CellIndex ToIndex { get; }
        public int RowCount => ToIndex.RowIndex - FromIndex.RowIndex + 1;
        public int ColumnCount => ToIndex.ColumnIndex - FromIndex.ColumnIndex + 1;

        /// <summary>The cells row by row, left to right in each row.</summary>
        internal IEnumerable<(int Row, int Column)> Cells()
        {
            for (int r = FromIndex.RowIndex; r <= ToIndex.RowIndex; r++)
                for (int c = FromIndex.ColumnIndex; c <= ToIndex.ColumnIndex; c++)
                    yield return (r, c);
        }
    }

    public class Cells
    {
        private readonly Worksheet worksheet;

        internal Cells(Worksheet worksheet) { this.worksheet = worksheet; }

        public CellSelection this[int rowIndex, int columnIndex] => new CellSelection(worksheet, new CellRange(rowIndex, columnIndex, rowIndex, columnIndex));
        public CellSelection this[CellIndex index] => this[index.RowIndex, index.ColumnIndex];
        public CellSelection this[CellIndex fromIndex, CellIndex toIndex] =>
            new CellSelection(worksheet, new CellRange(fromIndex.RowIndex, fromIndex.ColumnIndex, toIndex.RowIndex, toIndex.ColumnIndex));
    }

    public class RangePropertyValue<T>
    {
        internal RangePropertyValue(T value) { Value = value; }

        public T Value { get; }
    }

    public abstract class SelectionBase
    {
        internal readonly Worksheet Worksheet;
        internal readonly CellRange Range;

        internal SelectionBase(Worksheet worksheet, CellRange range)
        {
            Worksheet = worksheet;
            Range = range;
        }

        internal CellData First => Worksheet.Cell(Range.FromIndex.RowIndex, Range.FromIndex.ColumnIndex, false);

        public RangePropertyValue<CellValueFormat> GetFormat() => new RangePropertyValue<CellValueFormat>(First?.Format ?? CellValueFormat.General);

        internal void Set(Action<CellData> change)
        {
            foreach (var (r, c) in Range.Cells())
                change(Worksheet.Cell(r, c, true));
            Worksheet.Workbook.Version++;
        }
    }

    public class CellSelection : SelectionBase
    {
        internal CellSelection(Worksheet worksheet, CellRange range) : base(worksheet, range) { }

        public RangePropertyValue<ICellValue> GetValue() => new RangePropertyValue<ICellValue>(First?.Value ?? CellValues.Empty);
        public RangePropertyValue<string> GetStyleName() => new RangePropertyValue<string>(First?.StyleName ?? CellStyleCollection.Normal);

        /// <summary>"=..." becomes a formula, a number or TRUE/FALSE in the current culture a number or boolean, else text.</summary>
        public void SetValue(string value) => Set(d => d.Value = CellValues.Create(Worksheet, value));
        public void SetValue(double value) => Set(d => d.Value = CellValues.Constant(new NumberExpression(value)));
        public void SetValueAsText(string value) => Set(d => d.Value = CellValues.Constant(new StringExpression(value ?? "")));

        public void SetValueAsFormula(string value) =>
            Set(d => d.Value = new FormulaCellValue(Worksheet, value.StartsWith("=") ? value : "=" + value));

        public void SetFormat(CellValueFormat format) => Set(d => d.Format = format);
        public void SetStyleName(string styleName) => Set(d => d.StyleName = styleName);

        public void Merge()
        {
            Worksheet.MergedRanges.RemoveAll(m => Overlaps(m, Range));
            if (Range.RowCount > 1 || Range.ColumnCount > 1)
                Worksheet.MergedRanges.Add(Range);
        }

        private static bool Overlaps(CellRange a, CellRange b) =>
            a.FromIndex.RowIndex <= b.ToIndex.RowIndex && b.FromIndex.RowIndex <= a.ToIndex.RowIndex
            && a.FromIndex.ColumnIndex <= b.ToIndex.ColumnIndex && b.FromIndex.ColumnIndex <= a.ToIndex.ColumnIndex;
    }

    public class Rows
    {
        internal const int MaxCount = 1048576;
        private readonly Worksheet worksheet;

        internal Rows(Worksheet worksheet) { this.worksheet = worksheet; }

        public RowSelection this[int fromIndex, int toIndex] => new RowSelection(worksheet, fromIndex, toIndex);

        public bool CanRemove(int index, int itemCount) => index >= 0 && itemCount > 0 && index + itemCount <= MaxCount;

        /// <summary>Inserts empty rows at index; the rows from there move down and the formulas of the sheet follow them.</summary>
        public bool Insert(int index, int itemCount)
        {
            var moved = new Dictionary<(int, int), CellData>();
            foreach (var pair in worksheet.Data)
            {
                if (pair.Value.Value is FormulaCellValue formula)
                    pair.Value.Value = new FormulaCellValue(worksheet, FormulaParser.ShiftRows(formula.Text, index, -itemCount));
                moved[pair.Key.Row >= index ? (pair.Key.Row + itemCount, pair.Key.Column) : pair.Key] = pair.Value;
            }
            worksheet.Data.Clear();
            foreach (var pair in moved)
                worksheet.Data[pair.Key] = pair.Value;
            for (int i = 0; i < worksheet.MergedRanges.Count; i++)
            {
                CellRange m = worksheet.MergedRanges[i];
                if (m.ToIndex.RowIndex >= index)
                    worksheet.MergedRanges[i] = new CellRange(m.FromIndex.RowIndex >= index ? m.FromIndex.RowIndex + itemCount : m.FromIndex.RowIndex,
                        m.FromIndex.ColumnIndex, m.ToIndex.RowIndex + itemCount, m.ToIndex.ColumnIndex);
            }
            worksheet.Workbook.Version++;
            // This stub always reports success, even when rows would be pushed past MaxCount.
            // Telerik's Insert checks first and returns false when the rows cannot be inserted.
            return true;
        }
    }

    public class RowSelection
    {
        private readonly Worksheet worksheet;
        private readonly int from, to;

        internal RowSelection(Worksheet worksheet, int fromIndex, int toIndex)
        {
            this.worksheet = worksheet;
            from = Math.Min(fromIndex, toIndex);
            to = Math.Max(fromIndex, toIndex);
        }

        /// <summary>Removes the rows; the rows below move up and the formulas of the sheet follow them.</summary>
        public void Remove()
        {
            int count = to - from + 1;
            var moved = new Dictionary<(int, int), CellData>();
            foreach (var pair in worksheet.Data)
            {
                if (pair.Key.Row >= from && pair.Key.Row <= to)
                    continue;
                if (pair.Value.Value is FormulaCellValue formula)
                    pair.Value.Value = new FormulaCellValue(worksheet, FormulaParser.ShiftRows(formula.Text, from, count));
                moved[pair.Key.Row > to ? (pair.Key.Row - count, pair.Key.Column) : pair.Key] = pair.Value;
            }
            worksheet.Data.Clear();
            foreach (var pair in moved)
                worksheet.Data[pair.Key] = pair.Value;
            var merged = worksheet.MergedRanges.Where(m => m.ToIndex.RowIndex < from || m.FromIndex.RowIndex > to).ToList();
            worksheet.MergedRanges.Clear();
            foreach (CellRange m in merged)
                worksheet.MergedRanges.Add(m.FromIndex.RowIndex > to
                    ? new CellRange(m.FromIndex.RowIndex - count, m.FromIndex.ColumnIndex, m.ToIndex.RowIndex - count, m.ToIndex.ColumnIndex) : m);
            worksheet.Workbook.Version++;
        }
    }

    public class Columns
    {
        private readonly Worksheet worksheet;

        internal Columns(Worksheet worksheet) { this.worksheet = worksheet; }

        public ColumnSelection this[int index] => new ColumnSelection(worksheet, index);
    }

    public class ColumnSelection
    {
        internal const double DefaultWidth = 65;
        private readonly Worksheet worksheet;
        private readonly int column;

        internal ColumnSelection(Worksheet worksheet, int column)
        {
            this.worksheet = worksheet;
            this.column = column;
        }

        /// <summary>Sets the width, in pixels, to fit the longest text shown in the column.</summary>
        public void AutoFitWidth()
        {
            int longest = worksheet.Data.Where(p => p.Key.Column == column)
                .Select(p => CellValues.Display(p.Value).Sum(ch => ch > 0x2E80 ? 2 : 1))
                .DefaultIfEmpty(0).Max();
            // This stub estimates the width from character counts instead of measuring the text in
            // its font, as Telerik does. Each character counts 7 pixels, or 14 above U+2E80, plus
            // 10. For example, "Total" gives 5 * 7 + 10 = 45.
            worksheet.ColumnWidths[column] = longest == 0 ? DefaultWidth : longest * 7 + 10;
        }
    }
}
