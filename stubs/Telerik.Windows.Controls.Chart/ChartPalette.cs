// Stands in for Telerik.Windows.Controls.ChartView.ChartPalette, ChartPalettes, PaletteEntry and
// GridLineVisibility (Telerik UI for WPF, assembly Telerik.Windows.Controls.Chart): named lists of
// fill colours that the maker's MDChart colours its bars from.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.ChartView")]

namespace Telerik.Windows.Controls.ChartView
{
    /// <summary>One colour of a palette.</summary>
    public class PaletteEntry
    {
        public PaletteEntry(Brush fill)
        {
            Fill = fill;
            Stroke = fill;
        }

        public Brush Fill { get; set; }
        public Brush Stroke { get; set; }
    }

    /// <summary>A named list of colours; series or points take them in turn.</summary>
    public class ChartPalette
    {
        public ChartPalette(string name, params string[] colors)
        {
            Name = name;
            GlobalEntries = colors.Select(c =>
            {
                var b = new SolidColorBrush((Color)ColorConverter.ConvertFromString(c));
                b.Freeze();
                return new PaletteEntry(b);
            }).ToList();
        }

        public string Name { get; set; }
        public IList<PaletteEntry> GlobalEntries { get; }

        public override string ToString() => Name;
    }

    /// <summary>The predefined palettes.</summary>
    public static class ChartPalettes
    {
        public static ChartPalette Material { get; } = new ChartPalette("Material", "#FF3F51B5", "#FFE91E63", "#FF009688", "#FFFF9800", "#FF9C27B0", "#FF03A9F4", "#FF8BC34A", "#FFFF5722");
        public static ChartPalette Windows8 { get; } = new ChartPalette("Windows8", "#FF1BA1E2", "#FFA05000", "#FF339933", "#FFE671B8", "#FFF09609", "#FF8CBF26", "#FFE51400", "#FF00ABA9");
        public static ChartPalette Office2016 { get; } = new ChartPalette("Office2016", "#FF2B579A", "#FFD24726", "#FF217346", "#FFB7472A", "#FF7719AA", "#FF0072C6", "#FFFFB900", "#FF68217A");
        public static ChartPalette Summer { get; } = new ChartPalette("Summer", "#FFF9C80E", "#FFF86624", "#FFEA3546", "#FF662E9B", "#FF43BCCD", "#FF7FB800", "#FFFFB400", "#FF0D2C54");
        public static ChartPalette Green { get; } = new ChartPalette("Green", "#FF1B5E20", "#FF2E7D32", "#FF388E3C", "#FF43A047", "#FF66BB6A", "#FF81C784", "#FFA5D6A7", "#FFC8E6C9");
        public static ChartPalette VisualStudio2013 { get; } = new ChartPalette("VisualStudio2013", "#FF007ACC", "#FF68217A", "#FF1E7145", "#FFCA5100", "#FF9B4F96", "#FF00B294", "#FFE81123", "#FF3F3F46");
        public static ChartPalette Office2013 { get; } = new ChartPalette("Office2013", "#FF5B9BD5", "#FFED7D31", "#FFA5A5A5", "#FFFFC000", "#FF4472C4", "#FF70AD47", "#FF255E91", "#FF9E480E");
        public static ChartPalette Arctic { get; } = new ChartPalette("Arctic", "#FF1F3A5F", "#FF4D648D", "#FFACC2EF", "#FF3D5A80", "#FF98C1D9", "#FFE0FBFC", "#FF293241", "#FF5C7AEA");
        public static ChartPalette Autumn { get; } = new ChartPalette("Autumn", "#FF8C2F39", "#FFB23A48", "#FFFCB9B2", "#FFD35400", "#FFE67E22", "#FFA04000", "#FF6E2C00", "#FFF5B041");
        public static ChartPalette Cold { get; } = new ChartPalette("Cold", "#FF0B3C5D", "#FF328CC1", "#FF1D2731", "#FF6A8EAE", "#FF57A773", "#FF157145", "#FF9BD1E5", "#FF2E4057");
        public static ChartPalette Flower { get; } = new ChartPalette("Flower", "#FFE63946", "#FFF4A261", "#FFE9C46A", "#FF2A9D8F", "#FF9B5DE5", "#FFF15BB5", "#FFFEE440", "#FF00BBF9");
        public static ChartPalette Forest { get; } = new ChartPalette("Forest", "#FF2D6A4F", "#FF40916C", "#FF52B788", "#FF74C69D", "#FF1B4332", "#FF95D5B2", "#FF6B705C", "#FFA5A58D");
        public static ChartPalette Grayscale { get; } = new ChartPalette("Grayscale", "#FF202020", "#FF404040", "#FF606060", "#FF808080", "#FFA0A0A0", "#FFC0C0C0", "#FF303030", "#FF707070");
        public static ChartPalette Ground { get; } = new ChartPalette("Ground", "#FF7F5539", "#FF9C6644", "#FFB08968", "#FFDDB892", "#FF582F0E", "#FF936639", "#FFA68A64", "#FF656D4A");
        public static ChartPalette Lilac { get; } = new ChartPalette("Lilac", "#FF7B2CBF", "#FF9D4EDD", "#FFC77DFF", "#FF5A189A", "#FFE0AAFF", "#FF3C096C", "#FFB185DB", "#FF8E7DBE");
        public static ChartPalette Natural { get; } = new ChartPalette("Natural", "#FF606C38", "#FF283618", "#FFDDA15E", "#FFBC6C25", "#FF8A9A5B", "#FFCCD5AE", "#FF9C6644", "#FF3A5A40");
        public static ChartPalette Pastel { get; } = new ChartPalette("Pastel", "#FFA8DADC", "#FFF1FAEE", "#FFFFCDB2", "#FFB5838D", "#FFCDB4DB", "#FFBDE0FE", "#FFFFC8DD", "#FFCCE3DE");
        public static ChartPalette Rainbow { get; } = new ChartPalette("Rainbow", "#FFE6194B", "#FFF58231", "#FFFFE119", "#FF3CB44B", "#FF4363D8", "#FF911EB4", "#FF42D4F4", "#FFF032E6");
        public static ChartPalette Spring { get; } = new ChartPalette("Spring", "#FF70E000", "#FF38B000", "#FFFFB3C6", "#FFFF8FAB", "#FF9EF01A", "#FFFB6F92", "#FF008000", "#FFCCFF33");
        public static ChartPalette Warm { get; } = new ChartPalette("Warm", "#FFD00000", "#FFFFBA08", "#FFE85D04", "#FF9D0208", "#FFF48C06", "#FFDC2F02", "#FF6A040F", "#FFFAA307");
    }

    /// <summary>Which major grid lines a chart shows: X draws lines at the horizontal axis' ticks, Y at the vertical axis'.</summary>
    [System.Flags]
    public enum GridLineVisibility
    {
        None = 0,
        X = 1,
        Y = 2,
        XY = 3,
    }
}

namespace Telerik.Charting
{
    /// <summary>How the bar series of one category are combined.</summary>
    public enum ChartSeriesCombineMode
    {
        None,
        Cluster,
        /// <summary>
        /// The Stack100 mode of the Telerik enum, which stacks each category to 100 percent, is not
        /// defined in this stub.
        /// </summary>
        Stack,
    }
}
