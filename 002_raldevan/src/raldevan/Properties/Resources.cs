namespace raldevan.Properties
{
    /// <summary>
    /// The program's texts.
    /// </summary>
    public static class Resources
    {
        public static string StringInformation => "Information";
        public static string StringSuccess => "Success";
        public static string StringErrorExceptionReport1 => "There is no error to report.";
        public static string StringErrorExceptionReport2 => "The error report has been sent. Thank you.";
        public static string StringErrorExceptionReport3 => "The error report could not be sent. Please check the network connection and try again.";

        /// <summary>
        /// Texts of the chart windows.
        /// </summary>
        public static class Translations
        {
            public static string Chart_DataNull() => "There is no data to chart.";
            public static string BarchartGemma_FilenameFilter() => "PNG image (*.png)|*.png";
            public static string BarchartGemma_FilenameDefaultExt() => ".png";
            public static string BarchartGemma_WindowTitle() => "Save chart as";
            public static string BarchartGemma_ErrorExportToFile() => "The chart could not be saved to the file.";
            public static string BarchartGemma_ErrorInsertToSheet() => "The chart could not be inserted into the sheet. ";
            public static string Message_alert_Titile_Oops() => "Error";
        }
    }
}
