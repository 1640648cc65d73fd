namespace raldevan
{
    /// <summary>
    /// The program's recent-file list and the file that holds it.
    /// </summary>
    public static class APP
    {
        public static global::Common.Settings.RecentFiles RecentFiles;

        public static string RecentFilesPath
        {
            get { return Consts.RecentFilePathname; }
        }
    }
}
