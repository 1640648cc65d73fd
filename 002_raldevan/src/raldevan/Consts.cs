using System;

namespace raldevan
{
    /// <summary>
    /// Shared settings for the tool. Most are static fields assigned in the static constructor, so
    /// they can be reassigned at run time; the const members are compiled into any assembly that
    /// references them.
    /// </summary>
    public class Consts
    {
        public static string SoftwareName;
        public static string WindowTitlePrefix;
        public static string ExtFilename;
        public static string AhpDataExtFilename;
        public static string LicenseExtFilename;
        public static string LicReqExtFilename;

        public static string WeightDataSeparator;
        public static string CSVFileFilter;
        public static string WeightFileDialogTitle;

        public static string RowHeaderStyle;
        public static string ColumnHeaderStyle;
        public static string RowHeaderStdStyle;
        public static string ColumnHeaderStdStyle;
        public static string ColumnHeaderStdRightStyle;
        public static string WeightRowHeaderStyle;
        public static string ScoreColumnHeaderStyle;
        public static string WeightRowStyle;
        public static string ScoreColumnStyle;
        public static string SeperatorStyle;
        public static string TableHeaderStdStyle;
        public static string StdMethodSettingStyle;

        /// <summary>
        /// 65535 is the largest value an unsigned 16-bit number holds, so these are the upper
        /// bounds for column and row counts.
        /// </summary>
        public static int MaxColumnNumber = 65535;
        public static int MaxRowNumber = 65535;

        public static string DownloadUrl;
        public static string HelpUrl;
        public const string TimelySerialUrl = @"http://ser.licensing.example/egty.aspx";
        public const string PermanentSerialUrl = @"http://ser.licensing.example/egfy.aspx";
        public const string DevTimelySerialUrl = @"http://serdev.licensing.example:8090/egty.aspx";
        public const string DevPermanentSerialUrl = @"http://serdev.licensing.example:8090/egfy.aspx";
        public const string UpdateFlagUrl = @"http://www.product.example/eg_udcheck.xml";
        public static string SMTPServer;
        public static string SupportAgentEmailAddress;
        public const string SupportMailAddress = @"support@licensing.example";
        public static string SupportAgentPwd;
        public const string LicenseMailAddress = @"license@licensing.example";

        /// <summary>
        /// The folder is appended with a leading backslash, so the ApplicationData path must not
        /// end in one. The path is rebuilt on every read and nothing here creates the folder.
        /// </summary>
        public static string LicenseFilePathname
        {
            get
            {
                return string.Concat(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).Trim(),
                    @"\metadecsn\",
                    @"egcache.dat");
            }
        }

        /// <summary>
        /// Shares the same folder as the license file, so both files move together if that folder
        /// name changes.
        /// </summary>
        public static string ConfigFilePathname
        {
            get
            {
                return string.Concat(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).Trim(),
                    @"\metadecsn\",
                    @"cfg.dat");
            }
        }

        /// <summary>
        /// Shares the license and config folder; only the file name differs.
        /// </summary>
        public static string RecentFilePathname
        {
            get
            {
                return string.Concat(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData).Trim(),
                    @"\metadecsn\",
                    @"rcd.dat");
            }
        }

        /// <summary>
        /// Runs once, before any static member is first used, so the fields never hold null when
        /// read through this class.
        /// </summary>
        static Consts()
        {
            SoftwareName = @"易指";
            // Built from SoftwareName, so it must be assigned after SoftwareName in this
            // constructor.
            WindowTitlePrefix = SoftwareName + @"综合评价指标计算软件";
            ExtFilename = @"eg";
            AhpDataExtFilename = @"egd";
            LicenseExtFilename = @"egl";
            LicReqExtFilename = @"egr";

            // Multi-character separator for weight data; changing it makes text written with the
            // old value split differently.
            WeightDataSeparator = @"#;a%";
            CSVFileFilter = @"CSV files (*.csv)|*.csv";
            WeightFileDialogTitle = @"Import Weights";

            RowHeaderStyle = @"RowHeader3";
            RowHeaderStdStyle = @"ThinLeftGrayCenter";
            ColumnHeaderStyle = @"ColumnHeader3";
            ColumnHeaderStdStyle = @"ThinBottomGrayCenter";
            ColumnHeaderStdRightStyle = @"ThinBottomGrayLeft";
            WeightRowHeaderStyle = @"WeightRowHeaderStyle";
            ScoreColumnHeaderStyle = @"ScoreColumnHeaderStyle";
            WeightRowStyle = @"WeightRowStyle";
            ScoreColumnStyle = @"ScoreColumnStyle";
            SeperatorStyle = @"Seperator";
            TableHeaderStdStyle = @"ThinAllGrayLeft";
            // Reuses the WeightRowStyle name, so both kinds of cell take the same spreadsheet
            // style.
            StdMethodSettingStyle = @"WeightRowStyle";

            DownloadUrl = @"http://www.product.example/download/evageneral.html";
            HelpUrl = @"http://www.product.example/download/evaguide.html";
            SMTPServer = @"smtp.mail-vendor.example";
            SupportAgentEmailAddress = @"support@mail-vendor.example";
            SupportAgentPwd = @"<SUPPORT_AGENT_PASSWORD>";
        }
    }

}
