using System.IO;
using System.Net;
using System.Text;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace raldevan.ViewModel
{
    /// <summary>
    /// Writes the report of a workbook: the used cells of its active sheet as one table, each cell
    /// as it shows its value, in an HTML page or an RTF document.
    /// </summary>
    public class ReportFormatProvider : IWorkbookFormatProvider
    {
        private readonly bool isHtml;

        public ReportFormatProvider(bool isHtml)
        {
            this.isHtml = isHtml;
        }

        public void Export(Workbook workbook, Stream output)
        {
            Worksheet worksheet = workbook.ActiveWorksheet;
            CellRange range = worksheet.UsedCellRange;
            StringBuilder sb = new StringBuilder();
            sb.Append(isHtml ? "<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(workbook.Name) + "</title></head><body><table border=\"1\">\r\n"
                : "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\r\n");
            for (int r = 0; r <= range.ToIndex.RowIndex; r++)
            {
                sb.Append(isHtml ? "<tr>" : "\\trowd");
                for (int c = 0; !isHtml && c <= range.ToIndex.ColumnIndex; c++)
                {
                    sb.Append("\\cellx" + (c + 1) * 1500);
                }
                for (int c = 0; c <= range.ToIndex.ColumnIndex; c++)
                {
                    CellSelection cell = worksheet.Cells[r, c];
                    string text = cell.GetValue().Value.GetResultValueAsString(cell.GetFormat().Value);
                    sb.Append(isHtml ? "<td>" + WebUtility.HtmlEncode(text) + "</td>" : "\\intbl " + RtfText(text) + "\\cell");
                }
                sb.Append(isHtml ? "</tr>\r\n" : "\\row\r\n");
            }
            sb.Append(isHtml ? "</table></body></html>\r\n" : "}\r\n");
            byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString());
            output.Write(bytes, 0, bytes.Length);
        }

        // RTF text is ASCII: the control characters are escaped and the others written as \uN?.
        private static string RtfText(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in text)
            {
                if (ch == '\\' || ch == '{' || ch == '}')
                    sb.Append('\\').Append(ch);
                else if (ch > 127)
                    sb.Append("\\u" + (short)ch + "?");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
    }
}
