using Common;
using MDChart;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Utilities;
using Telerik.Windows.Documents.Spreadsheet.Model.Shapes;
using raldevan.CalcBackgroundRelated;
using raldevan.FunctionDialogs;
using raldevan.Helpers;
using raldevan.Sensitive;

namespace raldevan
{
    using LicenseHelper;
    using ViewModel;
    using Settings = global::Common.Settings.Settings;

    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : RadRibbonWindow
    {
        #region private method

        private void WindowSensitiveDemo()
        {
            // This demo feeds five fixed parameter names, each with direction 1. The two lists
            // must stay the same length and in the same order.
            System.Collections.Generic.List<string> param_string = new List<String>();
            param_string.Add("BOILER EFF");
            param_string.Add("HT_RATE");
            param_string.Add("FG_OXY");
            param_string.Add("CO");
            param_string.Add("NET_BOILER_OT");

            System.Collections.Generic.List<double> param_direction = new List<double>();
            param_direction.Add(1);
            param_direction.Add(1);
            param_direction.Add(1);
            param_direction.Add(1);
            param_direction.Add(1);

            // Three constructor arguments are null, so the analysis window runs without any
            // workbook data.
            SensitiveData senData = new SensitiveData(null, param_string, param_direction, null, null);
            SensitiveAnalyzer senAnalyzer = new SensitiveAnalyzer();
            WindowSenAnalysis window = new WindowSenAnalysis(senData, senAnalyzer){
                Owner = this
            };
            window.ShowDialog();
        }

        /// <summary>
        /// 检查许可证算法
        /// </summary>
        private bool CheckLicense(out int genCount,out int threadCount)
        {
            int firstRow, lastRow, firstCol, lastCol;
            // The limits ruOc07sMT0 and JdLcPolYtb must already be set by MainWindow_Loaded, or
            // the comparison uses their defaults.
            GetDataRange(out firstRow, out lastRow, out firstCol, out lastCol, false);
            // Worked example: a used range spanning rows 0 to 12 gives dataRows 12 and genCount
            // 10. Columns 0 to 4 give dataCols 4 and threadCount 3.
            int dataRows = lastRow - firstRow;
            int dataCols = lastCol - firstCol;
            // This subtracts two rows and one column from the extents before comparing them with
            // the limits that MainWindow_Loaded sets.
            genCount = dataRows - 2;
            threadCount = dataCols - 1;

            // The check fails only when a count strictly exceeds its limit. Equal counts pass.
            if (genCount > ruOc07sMT0)
                return false;
            if (threadCount > JdLcPolYtb)
                return false;

            return true;
        }

        private void RecentFiles_Refresh(object sender, RoutedEventArgs e)
        {
            APP.RecentFiles = new global::Common.Settings.RecentFiles(APP.RecentFilesPath);
            RecentFileListCtrl.ItemsSource = EgccI5QViA.RecentFileInfos;
            // The control keeps the list it was given. The view-model property is cleared after
            // the hand-off, so the next refresh assigns whatever the view model holds then.
            EgccI5QViA.RecentFileInfos = null;
        }

        /// <summary>
        /// Loaded event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            EgccI5QViA.Config.Load();

            // The worker starts before the licence check and the field set-up, so worker_DoWork
            // must not depend on any field assigned below.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);

            OtherWorkerThreadPara opar = new OtherWorkerThreadPara(UpdateInvokeDialogFromBackgroundThread);

            worker.RunWorkerAsync(opar);

            string licenseMessage;
            bool isLicenseValid = LicenseOperator.IsLicenseValidate(out licenseMessage);
            if (isLicenseValid)
            {
                axZcHPOYm2 = false;

                O7LcwuAx5h = Settings.GetString("Scale");
                if (O7LcwuAx5h == null)
                    O7LcwuAx5h = "1";

                HrjcpYD6rr = Settings.GetString("ResultPath");
                if (HrjcpYD6rr == null)
                    HrjcpYD6rr = "Result";

                HOgcDWZYQd = DateTime.Now;
                OBEcsYuVpW = APP.DesColCount;
                dKWcAuR2qJ = APP.DesRowCount;

                string threads = Settings.GetString("Thread");
                if (threads != null)
                {
                    try
                    {
                        // int.Parse throws on empty or non-numeric text. Any failure falls back to
                        // 3, the same value used when the setting is absent.
                        JdLcPolYtb = int.Parse(threads);
                    }
                    catch (Exception)
                    {
                        JdLcPolYtb = 3;
                    }
                }
                else
                {
                    JdLcPolYtb = 3;
                }

                string gens = Settings.GetString("Generation");
                if (gens != null)
                {
                    try
                    {
                        // Same fallback rule as for "Thread": a missing or unparsable "Generation"
                        // gives 10.
                        ruOc07sMT0 = int.Parse(gens);
                    }
                    catch (Exception)
                    {
                        ruOc07sMT0 = 10;
                    }
                }
                else
                {
                    ruOc07sMT0 = 10;
                }
            }
            else if (!WwlxS6D2yT)
            {
                axZcHPOYm2 = true;
                O7LcwuAx5h = "0.5";
                HrjcpYD6rr = "";
                JdLcPolYtb = 3;
                ruOc07sMT0 = 10;
                HOgcDWZYQd = new DateTime(1999, 9, 9);
                dKWcAuR2qJ = -1;
                OBEcsYuVpW = -1;
            }

            // This runs after both branches above and overwrites every field they set. When
            // WwlxS6D2yT is true, these values win regardless of the licence result.
            if (WwlxS6D2yT)
            {
                O7LcwuAx5h = "10";
                axZcHPOYm2 = false;
                HrjcpYD6rr = "Result";
                JdLcPolYtb = 200;
                ruOc07sMT0 = 1000;
                HOgcDWZYQd = new DateTime(1999, 9, 9);
                dKWcAuR2qJ = -1;
                OBEcsYuVpW = -1;
            }

            // The workbook is initialised only after all limits and settings above are in place.
            EgccI5QViA.InitWorkbook.Execute(null);
            radSpreadsheet.Focus();
            EgccI5QViA.NormalizeType = Common.NormalizeType.Benefit;
            EgccI5QViA.SetDesiredPlotColorCount(4);
            mi4xzVqJbQ = (CellValueFormat)EgccI5QViA.CellFormat;
            EgccI5QViA.WindowWidth = ActualWidth;
            EgccI5QViA.WindowHeight = ActualHeight;
            // The list fills the window width less a fixed 239 units. A window narrower than 239
            // would give a negative width.
            RecentFileListCtrl.Width = ActualWidth - 239d;

            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the executable path, so a workbook path is expected in args[1]. Any
            // further arguments are ignored.
            if (args.Length >= 2)
                EgccI5QViA.OpenWorkbook(args[1]);
        }
        #endregion private method

        static MainWindow()
        {
            // A static constructor runs once before the first instance exists. The instance
            // constructor sets the same flag again after choosing a theme.
            RadRibbonWindow.IsWindowsThemeEnabled = false;
        }

        public MainWindow()
        {
            //多国语言支持(This line must be there before InitializeComponent)
            LocalizationManager.Manager = new ZhcnLocalizationManager();

            Version verOS = Environment.OSVersion.Version;
            Version verCompareWithWin10 = new Version("10.0");

            // Windows 10 and later get the Office2016 theme and light ("-w") icons. Older versions
            // get Windows7 and a warning alert.
            if (verOS >= verCompareWithWin10)
            {
                StyleManager.ApplicationTheme = new Office2016Theme();
                RadRibbonWindow.IsWindowsThemeEnabled = false;
            }
            else
            {
                StyleManager.ApplicationTheme = new Windows7Theme();
                RadRibbonWindow.IsWindowsThemeEnabled = false;
                UiUtilities.ShowDesktopAlert("Warning", "Some features may not be able to use on your current Windows version, such as Sensitive Analysis and Onkeypress Calculation Mode.", 9000, "TopLeft",MessageLevel.Information, true, true);
            }

            // The named buttons below exist only after InitializeComponent has run.
            InitializeComponent();

            if (verOS >= verCompareWithWin10)
            {
                ButtonLicense.Background = new SolidColorBrush(Colors.Transparent);
                ButtonQuickTutorial.Background = new SolidColorBrush(Colors.Transparent);
                ButtonAbout.LargeImage = new BitmapImage(new Uri("pack://application:,,,/Images/about-w.ico"));
                ButtonHelp.LargeImage = new BitmapImage(new Uri("pack://application:,,,/Images/help-w.ico"));
                ButtonLicense.LargeImage = new BitmapImage(new Uri("pack://application:,,,/Images/signin-w-temporarily.ico"));
                ButtonQuickTutorial.LargeImage = new BitmapImage(new Uri("pack://application:,,,/Images/tutor-w.ico"));
                ButtonAboutBackstage.Icon = new BitmapImage(new Uri("pack://application:,,,/Images/about-w.ico"));
                ButtonLicenseBackstage.Icon = new BitmapImage(new Uri("pack://application:,,,/Images/signin-w-temporarily.ico"));
            }
            else
            {
                ButtonLicense.Background = new SolidColorBrush(Colors.White);
                ButtonQuickTutorial.Background = new SolidColorBrush(Colors.White);
                ButtonAbout.LargeImage = new BitmapImage(new Uri("pack://application:,,,/Images/about.ico"));
                ButtonHelp.LargeImage = new BitmapImage(new Uri("pack://application:,,,/Images/help.ico"));
                ButtonLicense.LargeImage = new BitmapImage(new Uri("pack://application:,,,/Images/signin-temporarily.ico"));
                ButtonQuickTutorial.LargeImage = new BitmapImage(new Uri("pack://application:,,,/Images/tutor.ico"));
                ButtonAboutBackstage.Icon = new BitmapImage(new Uri("pack://application:,,,/Images/about.ico"));
                ButtonLicenseBackstage.Icon = new BitmapImage(new Uri("pack://application:,,,/Images/signin-temporarily.ico"));
            }

            // The view model is built after InitializeComponent because GetUiFromFrm receives this
            // window with its controls.
            EgccI5QViA = new MainViewModel();
            EgccI5QViA.GetUiFromFrm(this);
            EgccI5QViA.SaveWorkbookDelegate = new SaveWorkbookInvokeDelegate(OnDoSaveFile);

            base.DataContext = EgccI5QViA;

            RecentFileListCtrl.ItemsSource = EgccI5QViA.RecentFileInfos;

            Loaded += new RoutedEventHandler(MainWindow_Loaded);

            // Sensitivity controls start hidden and the sensitivity state is reset to null.
            HideAllSensitiveControls();

            Sfmc3XI7PJ = null;
            EgccI5QViA.IsCalcWithoutFormula = false;
            EgccI5QViA.EvaMethod = Common.EvaMethodType.None;
            EgccI5QViA.SensitiveData = null;
            EgccI5QViA.SensitiveResult = null;

            TextboxWeightSliderWeight.Text = SliderWeight.Value.ToString("0.00");
            TextboxWeightRelativity.FontSize = 12d;
            TextboxWeightRelativity.Foreground = Brushes.Gray;
            TextboxWeightVariability.FontSize = 12d;
            TextboxWeightVariability.Foreground = Brushes.Gray;
        }

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The modifier test masks for Control only, so Ctrl+Shift+S and similar
                // combinations also save.
                if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && e.Key == Key.S)
                {
                    EgccI5QViA.SaveExcel.Execute(null);
                    // Marking the key handled stops the spreadsheet from also processing Ctrl+S.
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
                // no error handling
            }
        }

        private void CbCalcWithoutFormula_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is nullable. An indeterminate (null) state is treated as unchecked.
            if (cbCalcWithoutFormula.IsChecked == true)
                EgccI5QViA.IsCalcWithoutFormula = true;
            else
                EgccI5QViA.IsCalcWithoutFormula = false;
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            string title = "Help";
            // The help file path is relative to the current working directory.
            new WindowPdfViewer(title, "Docs/Help.pdf").ShowDialog();
        }
    }
}
