// Stands in for Telerik's spreadsheet document library (Telerik.Windows.Documents.Spreadsheet):
// the workbook, its sheet collections, worksheets and named cell styles.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public class Workbook
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();
        internal Worksheet Active;
        // Bumped on every change of a cell, so that formula results computed earlier are recomputed.
        internal int Version;

        public Workbook()
        {
            Worksheets = new WorksheetCollection(this);
            Sheets = new SheetCollection(this);
            Styles = new CellStyleCollection();
        }

        public string Name { get; set; }
        public WorksheetCollection Worksheets { get; }
        public SheetCollection Sheets { get; }
        public CellStyleCollection Styles { get; }
        public Worksheet ActiveWorksheet => Active;
        public Sheet ActiveSheet => Active;

        internal Worksheet Insert(int index)
        {
            int n = List.Count + 1;
            while (List.Any(w => w.Name == "Sheet" + n))
                n++;
            var sheet = new Worksheet(this) { Name = "Sheet" + n };
            List.Insert(index, sheet);
            if (Active == null)
                Active = sheet;
            return sheet;
        }

        internal void Remove(Sheet sheet)
        {
            int index = List.IndexOf((Worksheet)sheet);
            if (index < 0)
                return;
            List.RemoveAt(index);
            if (Active == sheet)
                Active = List.Count == 0 ? null : List[System.Math.Min(index, List.Count - 1)];
            Version++;
        }
    }

    public abstract class Sheet
    {
        public string Name { get; set; }
    }

    public class SheetCollection
    {
        private readonly Workbook workbook;

        internal SheetCollection(Workbook workbook) { this.workbook = workbook; }

        public Sheet this[int index] => workbook.List[index];
        public int ActiveSheetIndex => workbook.List.IndexOf(workbook.Active);

        public Sheet ActiveSheet
        {
            get { return workbook.Active; }
            set { workbook.Active = (Worksheet)value; }
        }

        public void Remove(Sheet sheet) => workbook.Remove(sheet);
    }

    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook workbook;

        internal WorksheetCollection(Workbook workbook) { this.workbook = workbook; }

        public int Count => workbook.List.Count;
        public Worksheet this[int index] => workbook.List[index];

        public Worksheet Add() => workbook.Insert(workbook.List.Count);
        public Worksheet Insert(int index) => workbook.Insert(index);
        public void Remove(Worksheet worksheet) => workbook.Remove(worksheet);

        public IEnumerator<Worksheet> GetEnumerator() => workbook.List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Worksheet : Sheet
    {
        internal readonly Workbook Workbook;
        internal readonly Dictionary<(int Row, int Column), CellData> Data = new Dictionary<(int, int), CellData>();
        internal readonly Dictionary<int, double> ColumnWidths = new Dictionary<int, double>();
        internal readonly List<CellRange> MergedRanges = new List<CellRange>();

        internal Worksheet(Workbook workbook)
        {
            Workbook = workbook;
            Cells = new Cells(this);
            Rows = new Rows(this);
            Columns = new Columns(this);
            Shapes = new ShapeCollection();
        }

        public Cells Cells { get; }
        public Rows Rows { get; }
        public Columns Columns { get; }
        public ShapeCollection Shapes { get; }

        /// <summary>From A1 to the last row and column that hold a value, a format or a style.</summary>
        public CellRange UsedCellRange
        {
            get
            {
                int rows = 0, cols = 0;
                foreach (var key in Data.Keys)
                {
                    rows = System.Math.Max(rows, key.Row);
                    cols = System.Math.Max(cols, key.Column);
                }
                return new CellRange(0, 0, rows, cols);
            }
        }

        internal CellData Cell(int row, int column, bool create)
        {
            if (!Data.TryGetValue((row, column), out CellData data) && create)
                Data[(row, column)] = data = new CellData();
            return data;
        }

        public void CopyFrom(Worksheet source)
        {
            Data.Clear();
            foreach (var pair in source.Data)
            {
                var value = pair.Value.Value as FormulaCellValue;
                Data[pair.Key] = new CellData
                {
                    Value = value == null ? pair.Value.Value : new FormulaCellValue(this, value.Text),
                    Format = pair.Value.Format,
                    StyleName = pair.Value.StyleName
                };
            }
            ColumnWidths.Clear();
            foreach (var pair in source.ColumnWidths)
                ColumnWidths[pair.Key] = pair.Value;
            MergedRanges.Clear();
            MergedRanges.AddRange(source.MergedRanges);
            foreach (FloatingImage image in source.Shapes.All)
                Shapes.Add(new FloatingImage(this, image.CellIndex, image.OffsetX, image.OffsetY) { ImageSource = image.ImageSource, Width = image.Width, Height = image.Height });
            Workbook.Version++;
        }
    }

    internal sealed class CellData
    {
        public ICellValue Value = CellValues.Empty;
        public CellValueFormat Format;
        public string StyleName;
    }

    public enum RadHorizontalAlignment
    {
        General,
        Center
    }

    public class CellStyle
    {
        internal CellStyle(string name) { Name = name; }

        internal string Name { get; }
        public RadHorizontalAlignment HorizontalAlignment { get; set; }

        // A style here has no observers to hold back, so an update block has nothing to batch.
        public void BeginUpdate() { }
        public void EndUpdate() { }
    }

    public class CellStyleCollection
    {
        internal const string Normal = "Normal";
        internal readonly List<CellStyle> All = new List<CellStyle> { new CellStyle(Normal) };

        public CellStyle Add(string name)
        {
            CellStyle style = this[name];
            if (style == null)
                All.Add(style = new CellStyle(name));
            return style;
        }

        internal CellStyle this[string name] => All.FirstOrDefault(s => s.Name == name);
    }
}
