using System.Windows.Media;
using Telerik.Windows.Controls.ChartView;

namespace MDChart
{
    /// <summary>One bar of a single-series chart.</summary>
    public class BaseData
    {
        public BaseData(string name, double value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>A bar with its own colour; null takes the palette's.</summary>
        public BaseData(string name, double value, Brush brush) : this(name, value)
        {
            Brush = brush;
        }

        public string Name { get; set; }
        public double Value { get; set; }
        public Brush Brush { get; set; }
    }

    /// <summary>One bar of one group (series) of a grouped chart.</summary>
    public class BaseMultiData
    {
        public BaseMultiData(string representativeName, string groupName, double val)
        {
            RepresentativeName = representativeName;
            GroupName = groupName;
            Val = val;
        }

        /// <summary>The item (category) the bar belongs to.</summary>
        public string RepresentativeName { get; set; }
        /// <summary>The group (series) the bar belongs to.</summary>
        public string GroupName { get; set; }
        public double Val { get; set; }
    }

    /// <summary>Chart settings.</summary>
    public class ChartProp
    {
        public GridLineVisibility MajorLinesVisibility { get; set; } = GridLineVisibility.None;
    }
}
