/*
 * Delegate types for worksheet actions (auto-fitting a column, freezing at a row and column,
 * merging, setting cell values, formats and style names) and for saving a Telerik Workbook to a
 * Stream, plus one for showing update details.
 */
using System.IO;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace raldevan.CalcBackgroundRelated
{
    public delegate void AutoFitWidthInvokeDelegate(int column);

    public delegate void FreezeInvokeDelegate(int row, int column);

    /// <summary>
    /// The merged range is given by its two corner cells.
    /// </summary>
    public delegate void MergeInvokeDelegate(CellIndex beginCell, CellIndex endCell);

    public delegate void SaveWorkbookInvokeDelegate(Workbook workbook, Stream stream);

    /// <summary>
    /// The parameter named text carries a CellValueFormat, not a string.
    /// </summary>
    public delegate void SetFormatInvokeDelegate(int row, int column, CellValueFormat text);

    public delegate void SetStyleNameInvokeDelegate(int row, int column, string styleName);

    public delegate void SetValueAsDoubleInvokeDelegate(int row, int column, double val);

    public delegate void SetValueAsFormulaInvokeDelegate(int row, int column, string text);

    public delegate void SetValueAsTextInvokeDelegate(int row, int column, string text);

    public delegate void SetValueInvokeDelegate(int row, int column, string text);

    public delegate void UpdateInvokeDialogDelegate(string info, string detailInfo, string url, string md5);
}
