namespace raldevan
{
    /// <summary>
    /// The version of the main workbook's content: each completed calculation, which adds or
    /// removes the formatting of a result sheet, is one step.
    /// </summary>
    public static class ExcelMainVersion
    {
        public static int Step { get; private set; }

        public static void AddRemoveConditionalFormattingStep()
        {
            Step++;
        }
    }
}
