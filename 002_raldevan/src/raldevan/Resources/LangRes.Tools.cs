namespace raldevan.Resources
{
    /// <summary>
    /// The program's texts (the display precision choices).
    /// </summary>
    public static partial class LangRes
    {
        /// <summary>
        /// One text per precision choice, from 2 to 8 decimal places in order.
        /// </summary>
        public static string Text_DoublePercision => "2 decimal places";
        public static string Text_TriplePercision => "3 decimal places";
        public static string Text_QuadruplePercision => "4 decimal places";
        public static string Text_QuintuplePercision => "5 decimal places";
        public static string Text_SextupolePercision => "6 decimal places";
        public static string Text_SeptuplePercision => "7 decimal places";
        public static string Text_OctupolePercision => "8 decimal places";
    }
}
