// Stands in for Telerik UI for WPF's spreadsheet control (Telerik.Windows.Controls.Spreadsheet): the
// control holds a workbook, and its worksheet editor holds the selection of the active sheet, its
// frozen panes and the dialogs the program opens. It draws no cells.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Spreadsheet.Dialogs;
using Telerik.Windows.Controls.Spreadsheet.Worksheets;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Controls
{
    public class RadSpreadsheet : Control
    {
        public static readonly DependencyProperty WorkbookProperty = DependencyProperty.Register(
            "Workbook", typeof(Workbook), typeof(RadSpreadsheet), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public RadSpreadsheet()
        {
            ActiveWorksheetEditor = new RadWorksheetEditor();
        }

        public Workbook Workbook
        {
            get => (Workbook)GetValue(WorkbookProperty);
            set => SetValue(WorkbookProperty, value);
        }

        public Worksheet ActiveWorksheet => Workbook?.ActiveWorksheet;
        public Sheet ActiveSheet => Workbook?.ActiveSheet;
        public RadWorksheetEditor ActiveWorksheetEditor { get; }
    }
}

namespace Telerik.Windows.Controls.Spreadsheet.Worksheets
{
    /// <summary>Edits the active worksheet of its spreadsheet.</summary>
    public class RadWorksheetEditor : Control
    {
        internal RadWorksheetEditor()
        {
            Selection = new Selection();
            Dialogs = new SpreadsheetDialogs();
        }

        public Selection Selection { get; }
        public SpreadsheetDialogs Dialogs { get; }

        /// <summary>The top left cell of the part that scrolls; the rows above it and the columns left of it stay.</summary>
        public CellIndex FrozenCellIndex { get; private set; }

        public void FreezePanes(CellIndex topLeftUnfrozenCellIndex) => FrozenCellIndex = topLeftUnfrozenCellIndex;
    }

    /// <summary>The selected cell ranges; the active cell is where the selection began.</summary>
    public class Selection
    {
        private readonly List<CellRange> ranges = new List<CellRange> { new CellRange(0, 0, 0, 0) };

        public Selection()
        {
            Columns = new ColumnSelection(this);
        }

        public CellIndex ActiveCellIndex => ranges[0].FromIndex;
        public IEnumerable<CellRange> CellRanges => ranges;
        public ColumnSelection Columns { get; }

        public void Select(CellIndex cellIndex) => Select(new CellRange(cellIndex, cellIndex));

        public void Select(CellRange cellRange)
        {
            ranges.Clear();
            ranges.Add(cellRange);
        }
    }

    /// <summary>The columns of the selected ranges.</summary>
    public class ColumnSelection
    {
        private readonly Selection selection;

        internal ColumnSelection(Selection selection) { this.selection = selection; }

        public IEnumerable<CellRange> CellRanges => selection.CellRanges;
    }

    public class SpreadsheetDialogs
    {
        public IRadSpreadsheetDialogContent<FormatShapesDialogContext> FormatShapesDialog { get; } = new FormatShapesDialog();
    }
}

namespace Telerik.Windows.Controls.Spreadsheet.Dialogs
{
    public interface IRadSpreadsheetDialogContent<T>
    {
        void ShowDialog(T context);
    }

    /// <summary>What the format-shapes dialog works on: the shapes of the editor's worksheet.</summary>
    public class FormatShapesDialogContext
    {
        public FormatShapesDialogContext(RadWorksheetEditor worksheetEditor)
        {
            WorksheetEditor = worksheetEditor;
        }

        public RadWorksheetEditor WorksheetEditor { get; }
        public Window Owner { get; set; }
    }

    /// <summary>An empty dialog window in place of the shape formatting pages.</summary>
    internal class FormatShapesDialog : IRadSpreadsheetDialogContent<FormatShapesDialogContext>
    {
        public void ShowDialog(FormatShapesDialogContext context)
        {
            new Window { Title = "Format shapes", Owner = context.Owner, Width = 300, Height = 200 }.ShowDialog();
        }
    }
}
