using System.IO;

namespace raldevan.Helpers
{
    /// <summary>
    /// The files the program carries inside itself.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// An embedded sample file by its name, such as the Model.xlsx template of a new document;
        /// null when there is none of that name.
        /// </summary>
        public static Stream GetSampleResourceStream(string name)
        {
            return typeof(FileHelper).Assembly.GetManifestResourceStream(name);
        }
    }
}
