namespace raldevan.Resources
{
    /// <summary>
    /// The program's language texts (the resource file is missing; plain wording).
    /// </summary>
    public static partial class LangRes
    {
        /// <summary>
        /// Name of the criteria tree's root.
        /// </summary>
        public static string Text_GeneralGoal
        {
            get { return "General goal"; }
        }

        /// <summary>
        /// Text of the criteria tree's root.
        /// </summary>
        public static string Text_IdealResult
        {
            get { return "Ideal result"; }
        }
    }
}
