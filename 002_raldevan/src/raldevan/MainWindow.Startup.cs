/*
 * Sets up the main ribbon window and its start-up state. The constructor picks a theme and ribbon
 * icons by Windows version, creates the MainViewModel and makes it the DataContext, binds the
 * custom commands and registers custom spreadsheet functions. When the window has loaded,
 * MainWindow_Loaded reads the config, starts a background worker and fills the licence fields,
 * including the two limits that CheckLicense later compares the sheet's size against. It then
 * creates a new workbook, copies display settings from the ribbon controls into the view model and
 * opens a file named on the command line. Window_ContentRendered may show a licence dialog and
 * restart or shut down the process; the other handlers serve recent files, Ctrl+S, the
 * formula-free option and help.
 */
using Common;
using MDChart;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Spreadsheet.Model;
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

        /// <summary>
        /// Opens the sensitivity dialog modally, owned by this window, with the view model's
        /// SensitiveData and a new SensitiveAnalyzer; the SenAnalysisCommand binding enables this
        /// only while SensitiveData is non-null.
        /// </summary>
        private void WindowSensitiveDemo()
        {
            // The analysis works on the data of the last evaluation.
            WindowSenAnalysis window = new WindowSenAnalysis(viewModel.SensitiveData, new SensitiveAnalyzer()){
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
            // Only the four bounds that Export returns through its out parameters are used here.
            Export(out firstRow, out lastRow, out firstCol, out lastCol, false);
            // Worked example: rows 0 to 12 and columns 0 to 4 give dataRows 12 and dataCols 4, so
            // genCount is 10 and threadCount is 3.
            int dataRows = lastRow - firstRow;
            int dataCols = lastCol - firstCol;
            genCount = dataRows - 2;
            threadCount = dataCols - 1;

            // Each count may equal its limit; only a larger count fails, so the example above
            // passes the defaults of 10 and 3.
            if (genCount > ruOc07sMT0)
                return false;
            if (threadCount > JdLcPolYtb)
                return false;

            return true;
        }

        private void ButtonCleanRecentFileList_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A failure while clearing is shown to the user instead of thrown, and the list
                // below is rebound either way.
                new global::Common.Settings.RecentFiles(Consts.RecentFilePathname).CleanRecentFileList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.ErrorMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            RecentFileListCtrl.ItemsSource = viewModel.RecentFileInfos;
        }

        private void RecentFiles_Refresh(object sender, RoutedEventArgs e)
        {
            // Reloads the recent-file list from APP.RecentFilesPath before the control is rebound
            // to the view model's list.
            APP.RecentFiles = new global::Common.Settings.RecentFiles(APP.RecentFilesPath);
            RecentFileListCtrl.ItemsSource = viewModel.RecentFileInfos;
            viewModel.RecentFileInfos = null;
        }

        /// <summary>
        /// Loaded event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The config must be loaded first because the Thread and Generation values below are
            // read from it.
            viewModel.Config.Load();

            // The worker starts before the licence check and the field set-up, so backgroundWorker_DoWork
            // must not depend on any field assigned below.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);

            OtherWorkerThreadPara opar = new OtherWorkerThreadPara(confirm);

            // The worker receives confirm through an OtherWorkerThreadPara and runs at the same
            // time as the rest of this method.
            worker.RunWorkerAsync(opar);

            string licenseMessage;
            // Only the result decides the branch; licenseMessage is not read here.
            bool isLicenseValid = LicenseOperator.IsLicenseValidate(out licenseMessage);
            if (isLicenseValid)
            {
                axZcHPOYm2 = false;

                // The about box shows the licence's own data.
                O7LcwuAx5h = LicenseClientName;
                HrjcpYD6rr = VersionString;
                HOgcDWZYQd = LicenseExpireDate;
                OBEcsYuVpW = LicenseTotalDays;
                dKWcAuR2qJ = LicenseRemainDays;

                // A missing value falls back to 3, and so does text that int.Parse rejects: "abc"
                // throws FormatException and "99999999999" throws OverflowException.
                string threads = viewModel.Config.GetString("Thread");
                if (threads != null)
                {
                    try
                    {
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

                // The generation limit follows the same rule with a default of 10.
                string gens = viewModel.Config.GetString("Generation");
                if (gens != null)
                {
                    try
                    {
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

            // This runs after either branch above and overwrites its values, raising the limits to
            // 200 and 1000.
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

            // The new workbook must exist before the format and precision settings below are
            // applied to it.
            viewModel.NewCommand.Execute(null);
            radSpreadsheet.Focus();
            viewModel.DataNormalizeType = Common.NormalizeType.Benefit;
            viewModel.SetDesiredPlotColorCount(4);
            // The precision list has chosen its first entry before the view model existed.
            viewModel.CellDisplayPrecise = cbPrecision.SelectedIndex + 2;
            // Keeps the format derived from the start-up precision.
            defaultNumberFormat = viewModel.CellDisplayFormat;
            viewModel.WindowWidth = ActualWidth;
            viewModel.WindowHeight = ActualHeight;
            // Example: a 1200-pixel-wide window gives the list a width of 961.
            RecentFileListCtrl.Width = ActualWidth - 239d;

            // args[0] holds the program path, so a file to open is args[1]; any further arguments
            // are ignored.
            string[] args = Environment.GetCommandLineArgs();
            if (args.Length >= 2)
                viewModel.OpenByName(args[1]);
        }
        #endregion private method

        /// <summary>
        /// Runs once, before any window is created, so the ribbon ignores the Windows theme from
        /// the start.
        /// </summary>
        static MainWindow()
        {
            RadRibbonWindow.IsWindowsThemeEnabled = false;
        }

        public MainWindow()
        {
            //多国语言支持(This line must be there before InitializeComponent)
            LocalizationManager.Manager = new ZhcnLocalizationManager();

            // Version 10.0 or later gets the Office2016 theme and light icons; an older one such
            // as 6.1 gets the Windows7 theme and a warning alert shown for 9000 ms.
            Version verOS = Environment.OSVersion.Version;
            Version verCompareWithWin10 = new Version("10.0");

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

            // The theme must be set before this call, and the button images below need the
            // controls that it creates.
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

            // The view model is created after InitializeComponent so that GetUiFromFrm can reach
            // the window's controls.
            viewModel = new MainViewModel();
            viewModel.GetUiFromFrm(this);
            // Lets the view model save a workbook by calling exportToStream in this window.
            viewModel.SaveWorkbookInvokeDelegate = new SaveWorkbookInvokeDelegate(exportToStream);

            base.DataContext = viewModel;

            RecentFileListCtrl.ItemsSource = viewModel.RecentFileInfos;

            // The rest of start-up waits for Loaded, when ActualWidth and ActualHeight have real
            // values.
            Loaded += new RoutedEventHandler(MainWindow_Loaded);
            ContentRendered += ShowStartupTips;

            // The chart, sensitivity and custom-weight commands run the methods that do their jobs.
            CommandBindings.Add(new CommandBinding(CustomCommands.WeightGraphCommand, (s, e) => ExportWindowWeightChartData()));
            CommandBindings.Add(new CommandBinding(CustomCommands.EvaGraphCommand, (s, e) => OpenProg()));
            // Stays disabled until SensitiveData is set, and it is cleared to null a few lines
            // below.
            CommandBindings.Add(new CommandBinding(CustomCommands.SenAnalysisCommand, (s, e) => WindowSensitiveDemo(), (s, e) => e.CanExecute = viewModel?.SensitiveData != null));
            CommandBindings.Add(new CommandBinding(CustomCommands.SetWeightCommand, ButtonCustInWeight_Click));

            // The custom spreadsheet functions must be known before the calculation writes its formulas.
            RegisterCustomFunctions();

            HideAllSensitiveControls();

            // Resets the calculation state so that no evaluation method or sensitivity result
            // exists before the first run.
            calcProgressWindow = null;
            viewModel.IsCalcWithoutFormula = false;
            viewModel.EvaMethod = Common.EvaMethodType.None;
            viewModel.SensitiveData = null;
            viewModel.SensitiveResult = null;

            // Shows the slider value with two decimals, for example 0.5 as "0.50".
            TextboxWeightSliderWeight.Text = SliderWeight.Value.ToString("0.00");
            TextboxWeightRelativity.FontSize = 12d;
            TextboxWeightRelativity.Foreground = Brushes.Gray;
            TextboxWeightVariability.FontSize = 12d;
            TextboxWeightVariability.Foreground = Brushes.Gray;
        }

        /// <summary>
        /// LICENSE INFORMATION
        /// </summary>
        private string LicenseClientName { get { return LicenseOperator.GetLicenseVarByName("ClientName"); } }

        /// <summary>
        /// LICENSE INFORMATION
        /// </summary>
        private DateTime LicenseExpireDate { get { return LicenseOperator.GetExpireDate();  } }

        /// <summary>
        /// These properties query LicenseOperator on every read rather than caching a value.
        /// </summary>
        private int LicenseTotalDays { get { return LicenseOperator.GetTotalDays(); } }

        private int LicenseRemainDays { get { return LicenseOperator.GetRemainDays(); } }

        private string VersionString { get; set; }

        private void Window_ContentRendered(object sender, EventArgs e) {
            // evaluate the number of parameters
            long[] para = LicenseOperator.GetModeParameters(EvaMode.Raldevan);
            // The first two entries are read as the maximum object and indicator counts shown in
            // the dialog.
            if(para.Length > 0) {
                WindowLicense winLicense = new WindowLicense {
                    ExpiredDate = LicenseOperator.GetExpireDate(),
                    MaxObjectNumber = (int)para[0],
                    MaxIndicatorNumber = (int)para[1]
                };
                winLicense.ShowDialog();
                if(winLicense.IsRestart) {
                    // Stores the new expiry as a short-date string, starts another instance of
                    // this executable and shuts this one down.
                    LicenseOperator.SetValueByKey("ExpiredDate", winLicense.ExpiredDate.ToString("d"));
                    Process restart = new Process();
                    restart.StartInfo.FileName = Process.GetCurrentProcess().MainModule.FileName;
                    restart.Start();
                    Application.Current.Shutdown();
                }
                // Checked again after the dialog closes, so an expired licence ends the
                // application.
                if(LicenseHelper.LicenseOperator.IsExpired()) {
                    Application.Current.Shutdown();
                }
            }
        }

        private void MainWindow_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Control bit is tested, so Ctrl+Shift+S also saves.
                if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && e.Key == Key.S)
                {
                    viewModel.SaveCommand.Execute(null);
                    // Marking the key handled stops it from routing further; any exception from
                    // saving is swallowed by the catch below.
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
            // IsChecked is a nullable bool, so the indeterminate state (null) counts as unchecked.
            if (cbCalcWithoutFormula.IsChecked == true)
                viewModel.IsCalcWithoutFormula = true;
            else
                viewModel.IsCalcWithoutFormula = false;
        }

        private void ButtonHelp_Click(object sender, RoutedEventArgs e)
        {
            // The viewer is modal, so the main window waits until it is closed.
            new WindowPdfViewer("Help", "Docs/Help.pdf").ShowDialog();
        }
    }
}
