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
    }
}
