// Stands in for Telerik's spreadsheet document library (Telerik.Windows.Documents.Spreadsheet):
// the csv and txt (tab-separated) export of the active worksheet, as the cells show their values.
using System.IO;
using System.Linq;
using System.Text;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased
{
    internal static class TextExport
    {
        /// <summary>Writes the used range row by row; a field holding the separator, a quote or a line break is quoted.</summary>
        internal static void Export(Workbook workbook, Stream output, char separator)
        {
            var writer = new StreamWriter(output, Encoding.UTF8);
            Worksheet worksheet = workbook.ActiveWorksheet;
            if (worksheet != null && worksheet.Data.Count > 0)
            {
                CellRange range = worksheet.UsedCellRange;
                for (int r = 0; r < range.RowCount; r++)
                    writer.Write(string.Join(separator, Enumerable.Range(0, range.ColumnCount).Select(c =>
                    {
                        CellData data = worksheet.Cell(r, c, false);
                        string text = data == null ? "" : CellValues.Display(data);
                        return text.IndexOfAny(new[] { separator, '"', '\r', '\n' }) >= 0 ? "\"" + text.Replace("\"", "\"\"") + "\"" : text;
                    })) + "\r\n");
            }
            writer.Flush();
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Csv
{
    public class CsvFormatProvider : IWorkbookFormatProvider
    {
        public void Export(Workbook workbook, Stream output) => TextExport.Export(workbook, output, ',');
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Txt
{
    public class TxtFormatProvider : IWorkbookFormatProvider
    {
        public void Export(Workbook workbook, Stream output) => TextExport.Export(workbook, output, '\t');
    }
}
