/*
 * Handles several MainWindow ribbon and start-up events. ShowStartupTips and
 * radbuttonmapprocess_Click read the same settings key to decide whether and how the tips window
 * is shown. InitLicense runs a modal licence wizard and, if asked, starts a fresh copy of the
 * executable through CallBackgroundProcess and ExeBackgroundProcess, then shuts this one down. On
 * a worker thread, backgroundWorker_DoWork hands off to UpdateChildInvokeDialog, which reads
 * bin/system/log.xml, compares its end date with the current one and pushes the texts to the UI
 * through the dispatcher. The remaining handlers open an xlsx file into the view model, show the
 * shape-format dialog, and reset weight and sensitivity text boxes to fixed defaults.
 */
using System.Windows;
using System.Diagnostics;
using Telerik.Windows;
using Telerik.Windows.Controls;
using System;
using System.IO;
using System.Threading;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Microsoft.Win32;
using Common.Settings;
using Telerik.Windows.Controls.Spreadsheet.Dialogs;
using Telerik.Windows.Controls.Spreadsheet.Worksheets;
using raldevan.LicenseHelper;
using System.ComponentModel;
using System.Xml;
using raldevan.CalcBackgroundRelated;

namespace raldevan
{
    public partial class MainWindow : RadRibbonWindow
    {
        private void ShowStartupTips(object sender, EventArgs e)
        {
            bool showTips;
            try
            {
                global::Common.Settings.Settings settings = new global::Common.Settings.Settings(Consts.ConfigFilePathname);
                // Only the exact value "no" turns tips off; a missing key or any other value
                // leaves them on.
                showTips = settings.GetValueByKey("IsShowTipsWindowAtStartup") != "no";
            }
            catch (Exception)
            {
                // An unreadable or missing settings file also falls back to showing the tips.
                showTips = true;
            }

            if (showTips)
            {
                // This path runs only when tips are enabled, so the window is built with true,
                // while the ribbon button passes the stored setting.
                WindowTips tipsWindow = new WindowTips(true);
                tipsWindow.Owner = this;
                tipsWindow.ShowDialog();
            }
            // Brings the main window forward whether or not the modal tips window was shown.
            Activate();
        }

        #region 授权检测器处理

        /// <summary>
        /// The wizard is modal, so the three limits are handed over before ShowDialog and IsRestart
        /// is read only after it closes.
        /// </summary>
        private void InitLicense(object sender, RoutedEventArgs e)
        {
            raldevan.LicenseHelper.WindowLicense window = new raldevan.LicenseHelper.WindowLicense();
            window.MaxObjectNumber = ruOc07sMT0;//带入最大评价对象数
            window.MaxIndicatorNumber = JdLcPolYtb;//带入最大指标数
            window.ExpiredDate = HOgcDWZYQd;//带入授权截止时间
            window.Owner = this;
            window.ShowDialog();
            // Stops here unless the wizard asks for a restart, so the new instance starts only
            // after a licence has been put in place.
            if (!window.IsRestart)
            {
                return;
            }
            Activate();
            CallBackgroundProcess();
            // The thread that starts the new instance is a foreground one, so it still runs while
            // this instance shuts down, as at start-up.
            Application.Current.Shutdown();
        }

        #endregion

        private void radbuttonmapprocess_Click(object sender, RoutedEventArgs e)
        {
            bool showTips;
            try
            {
                global::Common.Settings.Settings settings = new global::Common.Settings.Settings(Consts.ConfigFilePathname);
                showTips = settings.GetValueByKey("IsShowTipsWindowAtStartup") != "no";
            }
            catch (Exception)
            {
                showTips = true;
            }
            // Unlike the start-up path, the window always opens here and receives the stored
            // choice.
            WindowTips tipsWindow = new WindowTips(showTips);
            tipsWindow.Owner = this;
            tipsWindow.ShowDialog();
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The cast yields null for a missing or differently typed argument, and then nothing
            // is done.
            OtherWorkerThreadPara cdp = e.Argument as OtherWorkerThreadPara;

            if (cdp != null)
                UpdateChildInvokeDialog(cdp.UpdateInvokeDialogDelegate);
        }

        private void UpdateChildInvokeDialog(UpdateInvokeDialogDelegate updateInvokeDialog)
        {
            int licenseYear = 0;
            int licenseMonth = 0;
            int licenseDay = 0;
            //xmldocument对象读取文件
            XmlDocument doc = new XmlDocument();
            // Any failure is swallowed by the empty catch and the dialog is simply not updated: a
            // missing file, a missing node (SelectSingleNode returns null, so the next call
            // throws) or non-numeric date digits.
            try
            {
                doc.Load(AppDomain.CurrentDomain.BaseDirectory + @"/bin/system/log.xml");
                string AuthorizationEndTime = doc.SelectSingleNode("log").SelectSingleNode("EndDate").InnerText.Trim();//截止时间
                string datadescription = doc.SelectSingleNode("log").SelectSingleNode("DataDescription").InnerText.Trim();
                // The end date is trimmed twice, which is harmless, then split into three numbers
                // by fixed positions.
                readDate(AuthorizationEndTime.Trim(), out licenseYear, out licenseMonth, out licenseDay);
                // Packs the parts into one comparable number; e.g. "123456" gives 12, 34, 56 and
                // 12*10000000 + 34*100000 + 56 = 123400056, so the year outranks the month and the
                // month outranks the day.
                int licenseDate = licenseYear * 10000000 + licenseMonth * 100000 + licenseDay;
                int yeartemp = Lunar.Year().ToInt32();
                int monthtemp = Lunar.Month().ToInt32();
                int daytemp = Lunar.Day().ToInt32();
                // The current date is packed with the same weights, so the two numbers compare
                // field by field.
                int oDateTime = yeartemp * 10000000 + monthtemp * 100000 + daytemp;
                // Strictly greater, so on an equal value the dialog is left unchanged.
                if (licenseDate > oDateTime)
                {
                    string suffix = "";
                    string iniLanguage = lang;
                    // String == is case-sensitive, so "zh-CN" falls through to the else branch,
                    // which also yields zh_CN.
                    if (iniLanguage == "zh-cn")
                    {
                        suffix = "zh_CN";
                    }
                    else if (iniLanguage == "es-ES")
                    {
                        suffix = "es_ES";
                    }
                    else
                    {
                        suffix = "zh_CN";
                    }

                    // ToString does not pad, so year 12, month 3, day 4 gives "12:3:4" followed by
                    // the description and the suffix.
                    string dayForecastDate = "" + licenseYear.ToString() + ":" + licenseMonth.ToString() + ":" + licenseDay.ToString() + " " + datadescription + " " + suffix;
                    string directory = getLanguageValue(doc);
                    string datasource = doc.SelectSingleNode("log").SelectSingleNode("DataSource").InnerText.Trim();
                    string importtime = doc.SelectSingleNode("log").SelectSingleNode("ImportTime").InnerText.Trim();
                    // The worker thread cannot touch UI objects, so the delegate runs on the
                    // window's dispatcher, and Invoke blocks this thread until it returns.
                    this.Dispatcher.Invoke(updateInvokeDialog, dayForecastDate, directory, datasource, importtime);  //启动窗口更新委托 
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Expects at least four characters: two for the year, two for the month and the rest for
        /// the day; a shorter string throws and lands in the caller's catch.
        /// </summary>
        private void readDate(string date, out int year, out int month, out int day)
        {
            year = date.Substring(0, 2).ToInt32();
            month = date.Substring(2, 2).ToInt32();
            day = date.Substring(4).ToInt32();
        }

        /// <summary>
        /// Picks the language-specific node: "zh-cn" reads log/zh_CN/BiasDescription, "es-ES" reads
        /// log/es_ES/BiasDescription, and any other value reads log/BiasDescription.
        /// </summary>
        private string getLanguageValue(XmlDocument doc)
        {
            string lang = this.lang;
            if (lang == "zh-cn")
            {
                return doc.SelectSingleNode("log").SelectSingleNode("zh_CN/BiasDescription").InnerText.Trim();
            }
            if (lang == "es-ES")
            {
                return doc.SelectSingleNode("log").SelectSingleNode("es_ES/BiasDescription").InnerText.Trim();
            }
            return doc.SelectSingleNode("log").SelectSingleNode("BiasDescription").InnerText.Trim();
        }

        private void CallBackgroundProcess()
        {
            // A new Thread is a foreground thread by default, which the shutdown in InitLicense
            // relies on.
            Thread thread = new Thread(ExeBackgroundProcess);
            // The current millisecond, 0 to 999, becomes the command-line argument; at millisecond
            // 37 the new process receives "37".
            string parameter = DateTime.Now.Millisecond.ToString();
            // Blocks the calling thread for half a second before the launch thread starts.
            Thread.Sleep(500);
            thread.Start(parameter);
        }

        /// <summary>
        /// Starts the program anew, so that the licence the wizard has just put in place takes
        /// effect.
        /// </summary>
        private void ExeBackgroundProcess(object parameter)
        {
            Process process = new Process();
            // Points at the executable of the running process, so the same program is launched
            // again.
            process.StartInfo.FileName = Environment.ProcessPath;
            //exe启动的参数，这里是执行命令的参数
            process.StartInfo.Arguments = parameter.ToString();
            process.Start();
        }

        #region edit插入形状
        private void FormatShapesButton_Click(object sender, RadRoutedEventArgs e)
        {
            try
            {
                // Works on the active sheet's editor; any exception from building or showing the
                // dialog is turned into a message box below.
                RadWorksheetEditor worksheetEditor = this.radSpreadsheet.ActiveWorksheetEditor;
                FormatShapesDialogContext formatShapesDialogContext = new FormatShapesDialogContext(worksheetEditor);
                IRadSpreadsheetDialogContent<FormatShapesDialogContext> dialog = worksheetEditor.Dialogs.FormatShapesDialog;
                formatShapesDialogContext.Owner = this;
                dialog.ShowDialog(formatShapesDialogContext);
            }
            catch (Exception)
            {
                // Informational box owned by the main window, so it stays above it.
                MessageBox.Show(this, "不支持对非表格单元格的插入形状", "B", MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }
        #endregion

        #region 编辑子功能区响应函数

        private void radcmdOpenFile_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel|*.xlsx";
            // ShowDialog returns a nullable bool, so only an explicit OK proceeds; cancel leaves
            // the current workbook untouched.
            if (openFileDialog.ShowDialog() == true)
            {
                XlsxFormatProvider formatProvider = new XlsxFormatProvider();
                // FileMode.Open throws if the file was removed after it was picked. The file is only
                // read, so a read-only one or one another program has open can be imported. The
                // stream is closed once the import has finished. The workbook becomes the current
                // document, as an opened one does.
                using (Stream input = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    viewModel.Workbook = formatProvider.Import(input); //加载表格并显示
                }
                // Set after the import, so a failed import leaves the previous file name in place.
                viewModel.CurrentDocument = openFileDialog.FileName;
                // The freshly loaded workbook counts as unchanged.
                viewModel.IsDirty = false;
            }
        }
        #endregion


        #region “权重系数”响应函数

        /// <summary>
        /// All six weight handlers reset the same pair of boxes to 0.015 and 1; the null checks
        /// skip a box that is not present.
        /// </summary>
        private void Radbtnweightcoefficiententerinprocess_Click(object sender, RoutedEventArgs e)
        {
            if (TextboxWeightVariability != null)
                TextboxWeightVariability.Text = "0.015";
            if (TextboxWeightRelativity != null)
                TextboxWeightRelativity.Text = "1";
        }

        private void Radbtnweightcoefficiententerinshow_Click(object sender, RoutedEventArgs e)
        {
            if (TextboxWeightVariability != null)
                TextboxWeightVariability.Text = "0.015";
            if (TextboxWeightRelativity != null)
                TextboxWeightRelativity.Text = "1";
        }

        private void Radbtnweightcoefficiententerinweightrelation_Click(object sender, RoutedEventArgs e)
        {
            if (TextboxWeightVariability != null)
                TextboxWeightVariability.Text = "0.015";
            if (TextboxWeightRelativity != null)
                TextboxWeightRelativity.Text = "1";
        }

        private void Radbtnweightcoefficiententervariabilityshow_Click(object sender, RoutedEventArgs e)
        {
            if (TextboxWeightVariability != null)
                TextboxWeightVariability.Text = "0.015";
            if (TextboxWeightRelativity != null)
                TextboxWeightRelativity.Text = "1";
        }

        private void Radbtnweightcoefficiententerinvariabilityshow_Click(object sender, RoutedEventArgs e)
        {
            if (TextboxWeightVariability != null)
                TextboxWeightVariability.Text = "0.015";
            if (TextboxWeightRelativity != null)
                TextboxWeightRelativity.Text = "1";
        }

        private void Radbtnweightcoefficiententerinrelativityshow_Click(object sender, RoutedEventArgs e)
        {
            if (TextboxWeightVariability != null)
                TextboxWeightVariability.Text = "0.015";
            if (TextboxWeightRelativity != null)
                TextboxWeightRelativity.Text = "1";
        }
        #endregion


        #region “敏感性分析”响应函数
        /// <summary>
        /// The combined-weight controls of the evaluation show only while combined weights are chosen.
        /// </summary>
        private void HideAllSensitiveControls()
        {
            // Hidden keeps the group's layout space, unlike Collapsed.
            RibbonGroupWeightCombinOfEva.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Either box's Loaded event sets both defaults, and Loaded can fire again when the box
        /// re-enters the visual tree, so typed values are then reset to 0.02 and 1.
        /// </summary>
        private void TextboxSensitivityAnalysisCompEvaVariability_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.TextboxCompEvaVariability != null)
                this.TextboxCompEvaVariability.Text = "0.02";
            if (this.TextboxCompEvaRelativity != null)
                this.TextboxCompEvaRelativity.Text = "1";
        }

        /// <summary>
        /// Same reset as the variability box, so whichever box loads first sets both values.
        /// </summary>
        private void TextboxSensitivityAnalysisCompEvaRelativity_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.TextboxCompEvaVariability != null)
                this.TextboxCompEvaVariability.Text = "0.02";
            if (this.TextboxCompEvaRelativity != null)
                this.TextboxCompEvaRelativity.Text = "1";
        }
        #endregion
    }
}
