/*
 * Keeps the program's shared settings as static members: file extensions, file-dialog text, grid
 * style names, normalisation markers, server and support addresses, per-user data file paths, and
 * the texts of the licence check and wizard. Most values are set in the static constructor; the
 * rest come from field initialisers or constants. The three path properties and
 * UrlOnlineLicenseFile are worked out again on every read. UrlOnlineLicenseFile goes through
 * ServerSetting, which falls back to its built-in default when any exception is thrown.
 */
using System;

namespace raldevan
{
    public class Consts
    {
        public static string SoftwareName;
        public static string WindowTitlePrefix;
        /// <summary>
        /// Extensions are stored without the leading dot, so a dot has to be added wherever a file
        /// name or filter is built from them.
        /// </summary>
        public static string ExtFilename;
        public static string AhpDataExtFilename;
        public static string LicenseExtFilename;
        public static string LicReqExtFilename;

        public static string WeightDataSeparator;
        /// <summary>
        /// Follows the file-dialog filter syntax: a description, a vertical bar, then the wildcard
        /// pattern.
        /// </summary>
        public static string CSVFileFilter;
        public static string WeightFileDialogTitle;

        /// <summary>
        /// These fields hold style names, not style objects. Two fields with the same literal, as
        /// StdMethodSettingStyle and WeightRowStyle have, name one and the same style.
        /// </summary>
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
        /// The normalisation markers of the settings row above the header row: each starts with
        /// the three-digit code of its NormalizeType (benefit, cost, linear benefit, linear cost,
        /// vector), which the calculation reads back.
        /// </summary>
        public static string FilledBenefitCell;
        public static string FilledCostCell;
        public static string FilledLinearBenefitCell;
        public static string FilledLinearCostCell;
        public static string FilledVectorCell;

        /// <summary>
        /// Shows a number with every decimal it has, so that the text converts back to the same value.
        /// </summary>
        public static string DecimalFormat;

        /// <summary>
        /// These are static and writable rather than const, so other code can change the limits at
        /// run time, and later readers see the new value.
        /// </summary>
        public static int MaxColumnNumber = 65535;
        public static int MaxRowNumber = 65535;

        public static string DownloadUrl;
        public static string HelpUrl;
        /// <summary>
        /// Being const, these addresses are compiled into any assembly that uses them. The static
        /// fields around them are filled in only when the type is initialised.
        /// </summary>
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
        /// Worked out again on each read from the current user's roaming application-data folder.
        /// The folder path is trimmed of surrounding whitespace, then a fixed subfolder and file
        /// name are appended with Windows backslash separators.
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
        /// Uses the same folder rule as LicenseFilePathname and differs only in the file name.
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
        /// Uses the same folder rule as the two paths above, with its own file name.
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
        /// Runs once, before the first access to any static field or method of Consts. It runs
        /// after the field initialisers, including those below that hold the licence texts and the
        /// size limits.
        /// </summary>
        static Consts()
        {
            SoftwareName = @"易指";
            // This must come after the line above. If SoftwareName were still null here, the
            // concatenation would yield only the suffix.
            WindowTitlePrefix = SoftwareName + @"综合评价指标计算软件";
            ExtFilename = @"eg";
            AhpDataExtFilename = @"egd";
            LicenseExtFilename = @"egl";
            LicReqExtFilename = @"egr";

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
            StdMethodSettingStyle = @"WeightRowStyle";

            // Each marker is its three-digit code, one space, then a label. For example,
            // FilledLinearCostCell is the code 004 followed by the words linear cost.
            FilledBenefitCell = @"000 benefit";
            FilledCostCell = @"001 cost";
            FilledLinearBenefitCell = @"003 linear benefit";
            FilledLinearCostCell = @"004 linear cost";
            FilledVectorCell = @"006 vector";
            // With fifteen optional places, 2.50 prints as 2.5 and 3.0 prints as 3 with no decimal
            // point. One third prints as a point and fifteen threes, and digits beyond the
            // fifteenth place are rounded away.
            DecimalFormat = @"0.###############";

            DownloadUrl = @"http://www.product.example/download/evageneral.html";
            HelpUrl = @"http://www.product.example/download/evaguide.html";
            SMTPServer = @"smtp.mail-vendor.example";
            SupportAgentEmailAddress = @"support@mail-vendor.example";
            SupportAgentPwd = @"<SUPPORT_AGENT_PASSWORD>";
        }

        // Licence check and licence wizard texts.
        public static string License_Invalidate_NotExist = @"没有找到授权文件。";
        public static string License_Invalidate_Hardware_NotMatch = @"授权文件与本机的机器码不符。";
        public static string License_Invalidate_Date_Expired = @"授权已过期。";
        public static string DateForeverFriendly = @"永久";
        public static string SerialIncomplete = @"序列号不完整，请输入完整的序列号。";
        public static string TitleError = @"错误";
        public static string TitleMessage = @"消息";
        public static string TitleLicReq = @"申请授权";
        public static string Prompt = @"提示";
        public static string UsernameNull = @"请输入用户名。";
        public static string UsernameTooLong = @"用户名不能超过16个字符。";
        public static string OrgNameTooLong = @"单位名称不能超过256个字符。";
        public static string TelTooLong = @"电话不能超过32个字符。";
        public static string EmailNull = @"请输入Email地址。";
        public static string OrderNoNull = @"请输入订单号。";
        public static string OrderNoTooLong = @"订单号不能超过256个字符。";
        public static string MachineCodeSucceed = @"激活成功，重新启动程序后生效。";
        public static string LicenseFileImportSucceed = @"授权文件导入成功，重新启动程序后生效。";
        public static string ReactiveSucceed = @"重激活成功，重新启动程序后生效。";
        public static string ReactiveNull = @"请输入激活码。";
        public static string SerialFileNull = @"请选择授权文件。";
        /// <summary>
        /// Colours are given as #AARRGGBB text. Both alphas are FF, so the colours are fully
        /// opaque.
        /// </summary>
        public static string ColorSucceedLightGreen = @"#FF32CD32";
        public static string ColorErrorDarkRed = @"#FF8B0000";
        public static string LicReqPrompt = @"申请授权需要把本机的机器码和您的联系方式发给厂家，是否继续？";
        /// <summary>
        /// LicReqSend1 ends with a space and LicReqSend2 begins with one, so any text placed
        /// between them is set off by spaces on both sides.
        /// </summary>
        public static string LicReqSend1 = @"授权申请将发送到厂家，授权文件将发到您的邮箱 ";
        public static string LicReqSend2 = @" ，是否发送？";
        public static string LicReqSendSucceed = @"授权申请已发送。";
        public static string LicReqSendError = @"授权申请发送失败，请保存申请文件后用邮件发给厂家。";
        public static string LicReqExtVersion = @"EGR1";
        public static string LicReqFilterTitle = @"授权申请文件";
        public static string LicenseFilterTitle = @"授权文件";
        public static string SaveUserInfoSucceed = @"授权申请文件已保存。";
        public static string SaveUserInfoError = @"授权申请文件保存失败。";
        public static string WizardPageInvalid = @"向导页无效。";
        public static string HelpFileName = @"http://www.product.example/download/evaguide.html";
        public static string UrlUserManual = @"http://www.product.example/download/evaguide.html";
        /// <summary>
        /// The property is expression-bodied, so every read calls ServerSetting again instead of
        /// reusing an earlier result.
        /// </summary>
        public static string UrlOnlineLicenseFile => ServerSetting("UrlOnlineLicenseFile", @"http://www.product.example/download/evageneral.html");

        /// <summary>
        /// An address of the vendor's servers: the value of the key in servers.xml next to the
        /// program (a Settings document, one element per key) when it holds one, else the default
        /// the code names.
        /// </summary>
        public static string ServerSetting(string key, string defaultValue)
        {
            // Any exception, from building the Settings object or from the lookup, is swallowed
            // and yields defaultValue. A value the lookup returns without throwing is passed back
            // unchanged, even an empty one.
            try
            {
                // A new Settings object is built on every call. Its path is anchored to the
                // program's base directory, not the current working directory, so the result does
                // not depend on where the program was started from.
                return new global::Common.Settings.Settings(System.IO.Path.Combine(AppContext.BaseDirectory, "servers.xml")).GetValueByKey(key);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
    }

}
