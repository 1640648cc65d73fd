// Stands in for the Telerik UI for WPF spreadsheet's side controls
// (Telerik.Windows.Controls.Spreadsheet.Controls): the formula bar and the theme, colour and font
// galleries, which the main window declares.
using System.Windows.Controls;

namespace Telerik.Windows.Controls.Spreadsheet.Controls
{
    public class RadSpreadsheetFormulaBar : TextBox { }

    public class ThemeGallery : ComboBox { }

    public class ColorGallery : ComboBox { }

    public class FontGallery : ComboBox { }
}
