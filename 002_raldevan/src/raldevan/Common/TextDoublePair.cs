namespace raldevan.Common
{
    /// <summary>
    /// Pairs a display label with a number; the parameterless constructor leaves Text null and
    /// Value at 0.
    /// </summary>
    public class TextDoublePair
    {
        string text;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        double val;

        public double Value
        {
            get { return val; }
            set { val = value; }
        }
        public TextDoublePair() { }
        public TextDoublePair(string text, double val)
        {
            Text = text;
            Value = val;
        }

        /// <summary>
        /// One line of a custom-weight file: the trimmed name, the separator, then the weight in the
        /// invariant culture.
        /// </summary>
        public static string FormatWeightLine(string name, double weight)
        {
            return System.String.Concat(name.Trim(), Consts.WeightDataSeparator, weight.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Reads a line written by FormatWeightLine. False with a null name when the line has no
        /// name before the separator; false with the name when the number is not valid.
        /// </summary>
        public static bool TryParseWeightLine(string line, out string name, out double weight)
        {
            name = null;
            weight = 0;
            // A result of -1 means the line has no separator, and 0 means the name before it is
            // empty; both are rejected.
            int firstIndex = line.IndexOf(Consts.WeightDataSeparator);
            if (firstIndex <= 0)
            {
                return false;
            }

            name = line.Substring(0, firstIndex);
            // The number starts right after the separator, as written on export.
            return System.Double.TryParse(line.Substring(firstIndex + Consts.WeightDataSeparator.Length), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out weight);
        }
    }
}
