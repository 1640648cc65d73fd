namespace raldevan.Properties
{
    /// <summary>
    /// The program's texts.
    /// </summary>
    public static class Resources
    {
        public static string StringInformation => "Information";
        public static string StringSuccess => "Success";
        /// <summary>
        /// The three outcomes of an error report: 1 when there is nothing to send, 2 when it was
        /// sent, 3 when sending failed.
        /// </summary>
        public static string StringErrorExceptionReport1 => "There is no error to report.";
        public static string StringErrorExceptionReport2 => "The error report has been sent. Thank you.";
        public static string StringErrorExceptionReport3 => "The error report could not be sent. Please check the network connection and try again.";

        // Texts of the document jobs. The file filter is written between the software name and the
        // document extension.
        public static string ErrorMsgTitle => "Error";
        public static string Reccentfielnosupport => "The recent file list cannot be read.";
        public static string Reccentfileaccesserr => "The recent file list cannot be written.";
        public static string ErrorOpenthefile => "The file could not be opened.";
        public static string Fileopenerr3 => "The file could not be written.";
        public static string Saveyourchangetipword => "Save the changes to the current document?";
        public static string SaveChagesWarmingTitle => "Save changes";
        public static string Filecontaintwarning => "The new document could not be made from the template.";
        /// <summary>
        /// Ends in "*." so the extension appended after it must not start with a dot.
        /// </summary>
        public static string OpenFileFilterString => " document (*.eg)|*.";
        public static string OpenDlgTitle => "Open";
        public static string SaveAsDlgTitle => "Save as";
        public static string Busyhintstr_opening => "Opening...";
        public static string Busyhintstr_saving => "Saving...";
        public static string Busyhintstr_savingas => "Saving as...";
        /// <summary>
        /// Ends with a colon and space so the offending detail can follow it directly.
        /// </summary>
        public static string ReadfielformatattnotZ => "The AHP weight file is not in the expected format: ";

        /// <summary>
        /// Texts of the chart windows.
        /// </summary>
        public static class Translations
        {
            public static string Chart_DataNull() => "There is no data to chart.";
            /// <summary>
            /// The filter and the default extension below must name the same type.
            /// </summary>
            public static string BarchartGemma_FilenameFilter() => "PNG image (*.png)|*.png";
            public static string BarchartGemma_FilenameDefaultExt() => ".png";
            public static string BarchartGemma_WindowTitle() => "Save chart as";
            public static string BarchartGemma_ErrorExportToFile() => "The chart could not be saved to the file.";
            /// <summary>
            /// The trailing space lets the error detail be appended.
            /// </summary>
            public static string BarchartGemma_ErrorInsertToSheet() => "The chart could not be inserted into the sheet. ";
            public static string Message_alert_Titile_Oops() => "Error";
        }
    }
}
