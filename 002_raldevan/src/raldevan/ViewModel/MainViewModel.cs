/*
 * Holds the open spreadsheet workbook and the document state around it: its path, its
 * unsaved-changes flag, the window title kept in the workbook's Name, and the evaluation settings
 * bound by the window. Open, save, save-as and export each run on their own BackgroundWorker: a
 * command stores the path in m_filename or m_targetFilename, sets IsBusy and starts the worker,
 * and the worker's completion handler clears IsBusy, reports a failure or records the path in the
 * recent-file list. Saves and xml exports write through SaveWorkbookInvokeDelegate on
 * ThreadUIDispatcher, so GetUiFromFrm and that delegate must be set first. When there are unsaved
 * changes, answering Yes to the prompt starts a save, and AfterSave reruns the interrupted action
 * once IsBusy drops and the document is clean.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using System.Xml;
using raldevan.CalcBackgroundRelated;
using raldevan.Common;
using raldevan.Models;
using raldevan.Properties;
using System.Windows.Input;
using Microsoft.Win32;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Common.Settings;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Csv;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.Pdf;
using raldevan.Helpers;
using System.Runtime.CompilerServices;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.TextBased.Txt;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet;
using Telerik.Windows.Controls.GridView;

namespace raldevan.ViewModel
{
    using Resources = raldevan.Properties.Resources;

    public class MainViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Name of the sample resource that New imports as the template workbook, read through
        /// FileHelper.GetSampleResourceStream.
        /// </summary>
        private static readonly string MODEL_NAME = "Model.xlsx";

        private bool m_CanShowImageFormatDialog;

        public bool CanShowImageFormatDialog
        {
            get { return m_CanShowImageFormatDialog; }
            set { m_CanShowImageFormatDialog = value; OnPropertyChanged("CanShowImageFormatDialog"); }
        }

        #region Layout Settings

        private double m_WindowWidth;
        private double m_WindowHeight;

        public double WindowWidth
        {
            get { return this.m_WindowWidth; }
            set
            {
                this.m_WindowWidth = value;
                OnPropertyChanged("WindowWidth");
            }
        }
        public double WindowHeight
        {
            get { return this.m_WindowHeight; }
            set
            {
                // The stored height is 100 less than the value given, so setting 800 stores and
                // reports 700, and a height read back and set again loses another 100.
                this.m_WindowHeight = value - 100;
                OnPropertyChanged("WindowHeight");

            }
        }
        #endregion

        #region Saving & Recent file stuff

        /// <summary>
        /// Recent Files that are been opened
        /// </summary>
        private ObservableCollection<RecentFileInfo> m_Records;

        /// <summary>
        /// Each read builds a new collection from the recent-file store at
        /// Consts.RecentFilePathname; if the store cannot be created, a message is shown and null
        /// is returned.
        /// </summary>
        public ObservableCollection<RecentFileInfo> RecentFileInfos
        {
            get
            {
                RecentFiles recentFile = null;
                try
                {
                    recentFile = new RecentFiles(Consts.RecentFilePathname);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.Reccentfielnosupport, Resources.ErrorMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                    recentFile = null;
                }
                if (recentFile != null)
                {
                    recentFile.ReadRecentFilesList();
                    m_Records = new ObservableCollection<RecentFileInfo>();
                    // Walking from the last stored entry to the first puts the entries in reverse
                    // of their stored order.
                    for (int i = recentFile.RecentFilesList.Count - 1; i >= 0; i--)
                    {
                        // The path is split at its last backslash: "C:\data\a.xlsx" gives the name
                        // "a.xlsx" and the directory "C:\data\". A path with no backslash gives
                        // index -1, so the directory is empty and the name is the whole path.
                        int index = recentFile.RecentFilesList[i].LastIndexOf('\\');
                        string initialDirectory = recentFile.RecentFilesList[i].Substring(0, index + 1);
                        m_Records.Add(new RecentFileInfo(recentFile.RecentFilesList[i].Substring(index + 1), initialDirectory));
                    }
                    return m_Records;
                }
                return null;
            }
            // The value given is ignored; the list is reread and a change is raised so bindings
            // read the getter again. InsertRecentFile assigns null only to trigger this.
            set
            {
                RecentFiles recentFile = null;
                try
                {
                    recentFile = new RecentFiles(Consts.RecentFilePathname);
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.Reccentfileaccesserr, Resources.ErrorMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                    recentFile = null;
                }
                if (recentFile != null)
                {
                    recentFile.ReadRecentFilesList();
                    m_Records = new ObservableCollection<RecentFileInfo>();
                    for (int i = recentFile.RecentFilesList.Count - 1; i >= 0; i--)
                    {
                        int index = recentFile.RecentFilesList[i].LastIndexOf('\\');
                        string initialDirectory = recentFile.RecentFilesList[i].Substring(0, index + 1);
                        m_Records.Add(new RecentFileInfo(recentFile.RecentFilesList[i].Substring(index + 1), initialDirectory));
                    }
                }
                OnPropertyChanged("RecentFileInfos");
            }
        }
        private BackgroundWorker OpenWorker;
        private BackgroundWorker SaveWorker;
        private BackgroundWorker ExportWorker;
        /// <summary>
        /// Path read by the open worker; Open and OpenByName set it before starting OpenWorker.
        /// </summary>
        private string m_filename;
        /// <summary>
        /// Destination path shared by the save, save-as and export workers, which is why
        /// DocumentIsBusy checks all three before any of them overwrites it.
        /// </summary>
        private string m_targetFilename;
        private Dispatcher m_ThreadUIDispatcher;

        /// <summary>
        /// Dispatcher on which the workers run the save delegate; a null value makes the Invoke
        /// fail, and that save or export then reports failure.
        /// </summary>
        public Dispatcher ThreadUIDispatcher
        {
            get { return m_ThreadUIDispatcher; }
            set { m_ThreadUIDispatcher = value; }
        }
        private SaveWorkbookInvokeDelegate m_SaveWorkbookInvokeDelegate;

        /// <summary>
        /// Called with a workbook and a newly created stream to write it; SaveDocument and
        /// ExportFile do not close the stream they pass.
        /// </summary>
        public SaveWorkbookInvokeDelegate SaveWorkbookInvokeDelegate
        {
            get { return m_SaveWorkbookInvokeDelegate; }
            set { m_SaveWorkbookInvokeDelegate = value; }
        }


        #endregion

        private bool m_isCalcWithotFormula;

        public bool IsCalcWithoutFormula
        {
            get { return m_isCalcWithotFormula; }
            set { m_isCalcWithotFormula = value; OnPropertyChanged("IsCalcWithoutFormula"); }
        }

        private NormalizeType m_DataNormalizeType;

        public NormalizeType DataNormalizeType
        {
            get { return m_DataNormalizeType; }
            set { m_DataNormalizeType = value; OnPropertyChanged("DataNormalizeType"); }
        }

        private bool m_stddatamax100;

        /// <summary>
        /// Unlike the settings around it, this setter raises no change notification.
        /// </summary>
        public bool IsStdDataMax100
        {
            get { return m_stddatamax100; }
            set { m_stddatamax100 = value; }
        }

        private CellValueFormat m_CellDisplayFormat;

        /// <summary>
        /// Null until CellDisplayPrecise is first set, because only that setter builds it.
        /// </summary>
        public CellValueFormat CellDisplayFormat
        {
            get { return m_CellDisplayFormat; }
        }

        private int m_CellDisplayPrecise;

        public int CellDisplayPrecise
        {
            get { return m_CellDisplayPrecise; }
            set
            {
                m_CellDisplayPrecise = value;
                // Builds a number format with as many decimal places as the precision: 3 gives
                // "0.000". Zero or a negative precision leaves the loop unrun and gives "0.".
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.Append("0.");
                for (int i = 0; i < m_CellDisplayPrecise; i++)
                {
                    stringBuilder.Append("0");
                }
                m_CellDisplayFormat = new CellValueFormat(stringBuilder.ToString());

                // Both names are raised because a precision change also replaces the format.
                OnPropertyChanged("CellDisplayPrecise");
                OnPropertyChanged("CellDisplayFormat");
            }
        }

        private string[] m_CustomWeightsName;

        public string[] CustomWeightsName
        {
            get { return m_CustomWeightsName; }
            set
            {
                m_CustomWeightsName = value;
                OnPropertyChanged("CustomWeightsName");
            }
        }
        private double[] m_weights;

        public double[] CustomWeights
        {
            get { return m_weights; }
            set
            {
                m_weights = value;
                OnPropertyChanged("CustomWeights");
            }
        }

        private AhpAlternative[] m_AhpWeights;

        public AhpAlternative[] AhpWeights
        {
            get { return m_AhpWeights; }
            set
            {
                m_AhpWeights = value;
                // The flag follows the array, so setting null also turns the AHP weighting off.
                IsAhpWeight = (m_AhpWeights != null);
                OnPropertyChanged("AhpWeights");
            }
        }

        private bool m_IsAhpWeight;
        public bool IsAhpWeight
        {
            get { return m_IsAhpWeight; }
            set
            {
                m_IsAhpWeight = value;
                OnPropertyChanged("IsAhpWeight");
            }
        }

        private string m_currentDocument = null;
        /// <summary>
        /// The setter writes m_Workbook.Name, so a workbook must already be loaded when it is set.
        /// </summary>
        public string CurrentDocument
        {
            get { return m_currentDocument; }
            set
            {
                m_currentDocument = value;
                OnPropertyChanged("CurrentDocument");
                // Rebuilds the title: with path "C:\a.xlsx" and unsaved changes, the name becomes
                // the prefix + " - C:\a.xlsx*". "Workbook" is raised so bindings to the name
                // refresh.
                if (m_currentDocument != null)
                {
                    m_Workbook.Name = Consts.WindowTitlePrefix + " - " + m_currentDocument + (m_IsDirty ? "*" : "");
                }
                else
                {
                    m_Workbook.Name = Consts.WindowTitlePrefix + (m_IsDirty ? "*" : "");
                }
                OnPropertyChanged("Workbook");
            }
        }

        private bool m_IsDirty = false;
        public bool IsDirty
        {
            get { return m_IsDirty; }
            set
            {
                m_IsDirty = value;
                OnPropertyChanged("IsDirty");
                // Same title rebuild as CurrentDocument, so the "*" appears or disappears as soon
                // as the flag changes.
                if (m_currentDocument != null)
                {
                    m_Workbook.Name = Consts.WindowTitlePrefix + " - " + m_currentDocument + (m_IsDirty ? "*" : "");
                }
                else
                {
                    m_Workbook.Name = Consts.WindowTitlePrefix + (m_IsDirty ? "*" : "");
                }
                OnPropertyChanged("Workbook");
            }
        }

        public Telerik.Windows.Documents.Spreadsheet.Model.Workbook Workbook
        {
            get
            {
                // Never returns null. With no workbook loaded, each read returns a different new
                // empty workbook that is not stored.
                return m_Workbook ?? new Telerik.Windows.Documents.Spreadsheet.Model.Workbook();
            }
            set
            {
                // Assigning the same instance again does nothing, so the analysis data is kept and
                // no change is raised.
                if (m_Workbook != value)
                {
                    m_Workbook = value;
                    // A document made or opened has no evaluation yet to analyse.
                    SensitiveData = null;
                    SensitiveResult = null;
                    OnPropertyChanged("Workbook");
                }
            }
        }

        private EvaMethodType m_EvaMethod;
        public EvaMethodType EvaMethod
        {
            get { return m_EvaMethod; }
            set
            {
                m_EvaMethod = value;
                OnPropertyChanged("EvaMethod");
            }
        }

        private bool m_WithTopsis = false;
        public bool WithTopsis
        {
            get { return m_WithTopsis; }
            set
            {
                m_WithTopsis = value;
                OnPropertyChanged("WithTopsis");
            }
        }
        private bool m_RightAlternativeNameColumn = false;
        public bool RightAlternativeNameColumn
        {
            get { return m_RightAlternativeNameColumn; }
            set
            {
                m_RightAlternativeNameColumn = value;
                OnPropertyChanged("RightAlternativeNameColumn");
            }
        }

        private bool m_IsBusy = false;
        public bool IsBusy
        {
            get { return m_IsBusy; }
            set { m_IsBusy = value; OnPropertyChanged("IsBusy"); }
        }

        private string m_BusyContentString;
        public string BusyContentString
        {
            get { return m_BusyContentString; }
            set { m_BusyContentString = value; OnPropertyChanged("BusyContentString"); }
        }

        private bool m_savedJustnow;

        public bool SavedJustnow
        {
            get { return m_savedJustnow; }
            set { m_savedJustnow = value; }
        }


        private bool m_IsMenuVisible;
        public bool IsMenuVisible
        {
            get { return m_IsMenuVisible; }
            set { m_IsMenuVisible = value; OnPropertyChanged("IsMenuVisible"); }
        }

        private bool m_IsCalculatedList;
        public bool IsCalculatedList
        {
            get { return m_IsCalculatedList; }
            set { m_IsCalculatedList = value; OnPropertyChanged("IsCalculatedList"); }
        }

        /// <summary>
        /// The data of the last evaluation (criteria, their weights, the alternatives with their
        /// normalised values) and the alternatives' scores, for the sensitivity analysis.
        /// </summary>
        private Sensitive.SensitiveData m_SensitiveData;
        public Sensitive.SensitiveData SensitiveData
        {
            get { return m_SensitiveData; }
            set { m_SensitiveData = value; OnPropertyChanged("SensitiveData"); }
        }

        private List<double> m_SensitiveResult;
        public List<double> SensitiveResult
        {
            get { return m_SensitiveResult; }
            set { m_SensitiveResult = value; OnPropertyChanged("SensitiveResult"); }
        }

        /// <summary>
        /// How many plot colours the charts are to tell apart.
        /// </summary>
        public int DesiredPlotColorCount { get; private set; }

        /// <summary>
        /// The property's setter is private, so this is the only way to change it from outside; no
        /// change notification is raised.
        /// </summary>
        public void SetDesiredPlotColorCount(int count)
        {
            DesiredPlotColorCount = count;
        }

        /// <summary>
        /// Created once with the view model; it cannot be replaced.
        /// </summary>
        public Config Config { get; } = new Config();

        /// <summary>
        /// Takes the window whose dispatcher runs the saves and exports that the workers hand back.
        /// </summary>
        public void GetUiFromFrm(Window frm)
        {
            // Must be called before any save or xml export, because those call the save delegate
            // on this dispatcher.
            ThreadUIDispatcher = frm.Dispatcher;
        }

        public ICommand GenPdfReportCommand { get; }
        public ICommand GenRtfReportCommand { get; }
        public ICommand GenHtmlReportCommand { get; }

        /// <summary>
        /// A report can be written while no document job runs.
        /// </summary>
        public bool CanGenReport
        {
            get { return !IsBusy; }
        }

        private ICommand m_NewCommand;
        private ICommand m_OpenCommand;
        private ICommand m_SaveCommand;
        private ICommand m_SaveAsCommand;
        private ICommand m_ExportCommand;

        private Workbook m_Workbook;

        /// <summary>
        /// Commands and workers are wired once here; TOPSIS is on by default.
        /// </summary>
        public MainViewModel()
        {
            SavedJustnow = false;
            SaveCommand = new DelegateCommand(Save);
            SaveAsCommand = new DelegateCommand(SaveAs);
            NewCommand = new DelegateCommand(New);
            OpenCommand = new DelegateCommand(Open);
            ExportCommand = new DelegateCommand(Export);
            // The report commands pass their own filter string to Export, while ExportCommand
            // passes its command parameter, which selects the default export filter list when it
            // is not a string.
            GenPdfReportCommand = new DelegateCommand(p => Export("Pdf file (*.pdf)|*.pdf"));
            GenRtfReportCommand = new DelegateCommand(p => Export("Rtf file (*.rtf)|*.rtf"));
            GenHtmlReportCommand = new DelegateCommand(p => Export("Html file (*.html)|*.html"));
            WithTopsis = true;
            // Each worker's DoWork runs on a pool thread, and its completion handler runs on the
            // thread that started it, which is the UI thread for these commands.
            SaveWorker = new BackgroundWorker();
            SaveWorker.DoWork += new DoWorkEventHandler(SaveDocument);
            SaveWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SavingCompleted);
            OpenWorker = new BackgroundWorker();
            OpenWorker.DoWork += new DoWorkEventHandler(OpenFile);
            OpenWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(OpeningCompleted);
            ExportWorker = new BackgroundWorker();
            ExportWorker.DoWork += new DoWorkEventHandler(ExportFile);
            ExportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ExportCompleted);
        }

        private void OpenFile(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. A null result means the import failed.
            e.Result = Open();
        }
        private void OpeningCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // IsBusy is cleared before the error check, so a waiting AfterSave handler sees it
            // even when the open fails.
            IsBusy = false;
            if (e.Cancelled || e.Result == null)
            {
                MessageBox.Show(Resources.ErrorOpenthefile, Resources.ErrorMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Open has already assigned this same instance, so the setter's identity check skips
            // it.
            Workbook = (Workbook)e.Result;
            // The opened path is recorded only after a successful import.
            InsertRecentFile(m_filename);
        }

        /// <summary>
        /// Records a path in the recent list after an open or a save; list access errors are
        /// reported without undoing the open or the save.
        /// </summary>
        private void InsertRecentFile(string pathname)
        {
            RecentFiles recentFile = null;
            try
            {
                recentFile = new RecentFiles(Consts.RecentFilePathname);
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.Reccentfileaccesserr, Resources.ErrorMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                recentFile = null;
            }
            if (recentFile != null)
            {
                // The path is trimmed before it is stored, so surrounding spaces from a dialog or
                // a command line do not create a separate entry.
                recentFile.InsertRecentFile(pathname.Trim());
                // Assigning null only triggers the setter, which rereads the list and raises a
                // change.
                RecentFileInfos = null;
            }
        }

        private Workbook Open()
        {
            Workbook opendWorkbook = null;
            // Open an existing file
            try
            {
                // The file is only read, so a read-only one or one another program has open can be
                // opened.
                using (Stream stream = new FileStream(m_filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // Runs on the worker thread, so the Workbook, CurrentDocument and IsDirty
                    // setters raise their change notifications from there.
                    Workbook = new XlsxFormatProvider().Import(stream) as Workbook;
                    if (Workbook != null)
                    {
                        SavedJustnow = true;
                        CurrentDocument = m_filename;
                        IsDirty = false;
                    }
                    opendWorkbook = Workbook;

                }
            }
            catch (Exception)
            {
                // Any failure, including a missing file or content the xlsx import rejects, is
                // reported to OpeningCompleted as a null result.
                opendWorkbook = null;
            }
            return opendWorkbook;
        }

        private void SaveDocument(object sender, DoWorkEventArgs e)
        {
            try
            {
                // FileMode.Create truncates an existing file or creates a new one. The write
                // itself is marshalled to the UI thread, and Dispatcher.Invoke blocks this worker
                // until the delegate returns.
                Stream stream = new FileStream(m_targetFilename, FileMode.Create);

                // Save to the stream.
                ThreadUIDispatcher.Invoke(SaveWorkbookInvokeDelegate, Workbook, stream);
                // These run only after the delegate returns without throwing, so a failed save
                // leaves the path and the dirty flag as they were, which AfterSave relies on.
                CurrentDocument = m_targetFilename;
                SavedJustnow = true;

                IsDirty = false;
                //no error
                e.Result = true;

            }
            catch (Exception)
            {
                //has error
                e.Result = false;
            }
        }

        private void SavingCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clearing IsBusy raises its change notification first, so a job queued by AfterSave
            // runs before the saved path is added to the recent list.
            IsBusy = false;
            if (e.Error != null || !(bool)e.Result)
            {
                MessageBox.Show(Resources.Fileopenerr3, Resources.ErrorMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Only a successful save reaches this point, so the recent list records saved paths
            // only.
            InsertRecentFile(m_targetFilename);
        }

        private void ExportFile(object sender, DoWorkEventArgs e)
        {
            IWorkbookFormatProvider provider;
            // Takes the text after the last dot: "out.report.csv" gives "csv". A name with no dot
            // yields the whole name and falls through to the xlsx provider.
            string extName = m_targetFilename.Substring(m_targetFilename.LastIndexOf(@".", StringComparison.Ordinal) + 1);
            Workbook result;
            // The comparisons are case-sensitive, so "PDF" also falls through to the xlsx
            // provider.
            if (extName.Equals("xml"))
            {
                provider = new XlsxFormatProvider();
            }
            else if (extName.Equals("csv"))
            {
                provider = new CsvFormatProvider();
            }
            else if (extName.Equals("pdf"))
            {
                provider = new PdfFormatProvider();
            }
            else if (extName.Equals("txt"))
            {
                provider = new TxtFormatProvider();
            }
            else if (extName.Equals("html") || extName.Equals("rtf"))
            {
                // One provider writes both report formats; the flag is true for html and false for
                // rtf.
                provider = new ReportFormatProvider(extName.Equals("html"));
            }
            else
            {
                // Any extension not matched above is written with the xlsx provider.
                provider = new XlsxFormatProvider();
            }

            // Non-xml formats export the loaded workbook as it is, formulas included.
            if (!extName.Equals("xml"))
            {
                result = m_Workbook;
            }
            else
            {
                string tempFilename;
                try
                {
                    // The workbook is written to a temporary file through the save delegate and
                    // then reimported, so the formula flattening below works on a copy and leaves
                    // m_Workbook unchanged.
                    tempFilename = System.IO.Path.GetTempFileName();
                    Stream stream = new FileStream(tempFilename, FileMode.Create);
                    ThreadUIDispatcher.Invoke(SaveWorkbookInvokeDelegate, Workbook, stream);
                }
                catch (Exception)
                {
                    e.Result = false;
                    return;
                }
                try
                {
                    using (Stream stream = new FileStream(tempFilename, FileMode.Open))
                    {
                        result = new XlsxFormatProvider().Import(stream) as Workbook;
                        // Each worksheet of the reimported copy is scanned over its used range.
                        for (int k = 0; k < result.Worksheets.Count; k++)
                        {
                            Worksheet sheet = result.Worksheets[k];
                            CellRange range = sheet.UsedCellRange;
                            // Every cell of the used range is visited, from its own top-left
                            // corner to its bottom-right one.
                            for (int i = range.FromIndex.RowIndex; i <= range.ToIndex.RowIndex; i++)
                            {
                                for (int j = range.FromIndex.ColumnIndex; j <= range.ToIndex.ColumnIndex; j++)
                                {
                                    // Only formula cells are considered, and only those whose
                                    // result is a number are changed; text, boolean and error
                                    // results stay as formulas.
                                    if (result.Worksheets[k].Cells[i, j].GetValue().Value.ValueType == CellValueType.Formula)
                                    {
                                        FormulaCellValue formulaCell = result.Worksheets[k].Cells[i, j].GetValue().Value as FormulaCellValue;
                                        if (formulaCell != null)
                                        {
                                            CellValueFormat format = result.Worksheets[k].Cells[i, j].GetFormat().Value;
                                            // The result text follows the cell's format, so a
                                            // result of 3.14159 shown with "0.00" becomes "3.14"
                                            // and is stored as 3.14, rounded as displayed.
                                            string cellTextValue = formulaCell.GetResultValueAsString(format);
                                            if (formulaCell.ResultValueType == CellValueType.Number)
                                            {
                                                double cellvalue;
                                                try
                                                {
                                                    cellvalue = Convert.ToDouble(cellTextValue);
                                                }
                                                catch (Exception)
                                                {
                                                    // A displayed result that does not parse as a
                                                    // double, for example a percentage or a currency,
                                                    // is stored as the result in the general format,
                                                    // which shows the plain number.
                                                    cellvalue = Convert.ToDouble(formulaCell.GetResultValueAsString(new CellValueFormat("General")));
                                                }
                                                // Writing the number replaces the formula, so the
                                                // exported cell holds a value, not a calculation.
                                                result.Worksheets[k].Cells[i, j].SetValue(cellvalue);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    e.Result = false;
                    return;
                }
            }

            // The flattened copy is written through the same delegate as a save, not through the
            // provider chosen above.
            if (extName.Equals("xml"))
            {
                try
                {
                    Stream stream = new FileStream(m_targetFilename, FileMode.Create);
                    ThreadUIDispatcher.Invoke(SaveWorkbookInvokeDelegate, result, stream);
                    e.Result = true;
                }
                catch (Exception)
                {
                    e.Result = false;
                }
            }
            else
            {
                try
                {
                    // Other formats go through the chosen provider, and the stream is closed once
                    // it finishes.
                    using (Stream stream = new FileStream(m_targetFilename, FileMode.Create))
                    {
                        provider.Export(result, stream);
                    }
                    e.Result = true;
                }
                catch (Exception)
                {
                    e.Result = false;
                }
            }
        }
        private void ExportCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            IsBusy = false;
            // Export shows the same failure message as a save but adds nothing to the recent list
            // and leaves the document's path and dirty flag unchanged.
            if (e.Error != null || !(bool)e.Result)
            {
                MessageBox.Show(Resources.Fileopenerr3, Resources.ErrorMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Checked before a command writes m_filename or m_targetFilename, since a running worker
        /// still reads its path.
        /// </summary>
        private bool DocumentIsBusy()
        {
            // The export worker writes to the same target path field as a save, so it counts too.
            if (OpenWorker.IsBusy || SaveWorker.IsBusy || ExportWorker.IsBusy)
                return true;

            return false;
        }

        /// <summary>
        /// Runs a job once the save just started has written the file, as the window's closing
        /// waits for it. A save that fails or is not made leaves the document as it is and runs
        /// nothing.
        /// </summary>
        private void AfterSave(Action job)
        {
            // The handler removes itself on the first change of IsBusy to false, whichever job
            // cleared it, so the job runs at most once.
            PropertyChangedEventHandler afterSave = null;
            afterSave = (s, e) =>
            {
                if (e.PropertyName == "IsBusy" && !IsBusy)
                {
                    PropertyChanged -= afterSave;
                    // The rerun action finds IsDirty false after a successful save, so it does not
                    // prompt a second time.
                    if (!IsDirty)
                    {
                        job();
                    }
                }
            };
            // Save sets IsBusy before returning, so right after SaveCommand.Execute this is true
            // only if a save actually started; a cancelled dialog leaves it false and nothing is
            // queued.
            if (IsBusy)
            {
                PropertyChanged += afterSave;
            }
        }

        public ICommand NewCommand
        {
            get { return m_NewCommand; }
            set
            {
                if (m_NewCommand != value)
                {
                    m_NewCommand = value;
                    OnPropertyChanged("NewCommand");
                }
            }
        }

        /// <summary>
        /// Choosing Yes starts an asynchronous save. The template is loaded only once that save has
        /// written the file.
        /// </summary>
        private void New(object param)
        {
            // Unsaved changes are offered for saving first: Cancel aborts, No discards them, and
            // Yes defers the rest of New.
            if (IsDirty)
            {
                MessageBoxResult res = MessageBox.Show(Resources.Saveyourchangetipword, Resources.SaveChagesWarmingTitle, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                if (res == MessageBoxResult.Cancel)
                {
                    return;
                }
                if (res == MessageBoxResult.Yes)
                {
                    // Execute runs Save synchronously up to starting the worker, so AfterSave sees
                    // IsBusy already set.
                    SaveCommand.Execute(null);
                    AfterSave(() => New(param));
                    return;
                }
            }
            try
            {
                using (Stream stream = FileHelper.GetSampleResourceStream(MODEL_NAME))
                {
                    // The template is read from an embedded resource, not from disk.
                    Workbook = new XlsxFormatProvider().Import(stream) as Workbook;
                    if (Workbook != null)
                    {
                        // IsDirty is cleared before the path, so the final title is just the
                        // prefix without "*".
                        IsDirty = false;
                        CurrentDocument = null;
                        SavedJustnow = true;
                    }
                }
                // A new document starts without AHP weights; setting AhpWeights to null also
                // clears IsAhpWeight.
                AhpWeights = null;
                IsAhpWeight = false;
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.Filecontaintwarning, Resources.ErrorMsgTitle, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        public ICommand OpenCommand
        {
            get { return m_OpenCommand; }
            set
            {
                if (m_OpenCommand != value)
                {
                    m_OpenCommand = value;
                    OnPropertyChanged("OpenCommand");
                }
            }
        }

        private void Open(object param)
        {
            // While any worker runs, the command does nothing, leaving m_filename as that job
            // needs it.
            if (DocumentIsBusy())
            {
                return;
            }

            if (IsDirty)
            {
                MessageBoxResult res = MessageBox.Show(Resources.Saveyourchangetipword,
                    Resources.SaveChagesWarmingTitle,
                    MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                if (res == MessageBoxResult.Cancel)
                {
                    return;
                }
                else if (res == MessageBoxResult.Yes)
                {
                    // The save runs asynchronously; the open dialog is shown once it has written
                    // the file, so the opened workbook is not named or saved as the old one.
                    SaveCommand.Execute(null);
                    AfterSave(() => Open(param));
                    return;
                }
            }

            // The filter offers only the application's own document extension.
            OpenFileDialog openFileDialog = new OpenFileDialog();

            openFileDialog.Filter = String.Concat(Consts.SoftwareName, Resources.OpenFileFilterString, Consts.ExtFilename);
            openFileDialog.DefaultExt = Consts.ExtFilename;
            openFileDialog.Title = Resources.OpenDlgTitle;

            if (openFileDialog.ShowDialog() == true)
            {
                // m_filename must be set before the worker starts, since OpenFile reads it on the
                // worker thread.
                m_filename = openFileDialog.FileName;
                BusyContentString = Resources.Busyhintstr_opening;
                IsBusy = true;
                OpenWorker.RunWorkerAsync();
            }
        }

        public ICommand SaveCommand
        {
            get { return m_SaveCommand; }
            set
            {
                if (m_SaveCommand != value)
                {
                    m_SaveCommand = value;
                    OnPropertyChanged("SaveCommand");
                }
            }
        }

        private void Save(object param)
        {
            SaveFileDialog saveFileDialog = null;
            // The busy check comes before the target path is chosen, so a running job keeps the
            // path it writes to.
            if (DocumentIsBusy())
            {
                return;
            }
            // A document that already has a path is saved in place without a dialog; only an
            // untitled one asks for a name.
            if (m_currentDocument == null)
            {
                saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = Consts.SoftwareName + Resources.OpenFileFilterString + Consts.ExtFilename;
                saveFileDialog.DefaultExt = Consts.ExtFilename;
                saveFileDialog.Title = "Save";
            }
            else
            {
                m_targetFilename = m_currentDocument;
            }

            if (m_currentDocument == null)
            {
                // A cancelled dialog returns before IsBusy is set, so no save starts and AfterSave
                // queues nothing.
                if (saveFileDialog.ShowDialog() != true)
                {
                    return;
                }
                else
                {
                    m_targetFilename = saveFileDialog.FileName;
                }
            }

            // IsBusy is set before the worker starts so the busy indicator shows and AfterSave can
            // observe the save.
            BusyContentString = Resources.Busyhintstr_saving;
            IsBusy = true;
            SaveWorker.RunWorkerAsync();
        }

        public ICommand SaveAsCommand
        {
            get { return m_SaveAsCommand; }
            set
            {
                if (m_SaveAsCommand != value)
                {
                    m_SaveAsCommand = value;
                    OnPropertyChanged("SaveAsCommand");
                }
            }
        }

        /// <summary>
        /// Save As always asks for a path, and a successful save makes that path the current
        /// document, so later Saves go there.
        /// </summary>
        private void SaveAs(object param)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            if (DocumentIsBusy())
            {
                return;
            }

            saveFileDialog.Filter = Consts.SoftwareName + Resources.OpenFileFilterString + Consts.ExtFilename;
            saveFileDialog.DefaultExt = Consts.ExtFilename;
            saveFileDialog.Title = Resources.SaveAsDlgTitle;
            if (saveFileDialog.ShowDialog() != true)
            {
                return;
            }
            else
            {
                m_targetFilename = saveFileDialog.FileName;
            }

            BusyContentString = Resources.Busyhintstr_savingas;
            IsBusy = true;
            SaveWorker.RunWorkerAsync();
        }

        public ICommand ExportCommand
        {
            get { return m_ExportCommand; }
            set
            {
                if (m_ExportCommand != value)
                {
                    m_ExportCommand = value;
                    OnPropertyChanged("ExportCommand");
                }
            }
        }

        /// <summary>
        /// The parameter is a filter string from the report commands, or anything else from
        /// ExportCommand, which gets the default list.
        /// </summary>
        private void Export(object e)
        {
            SaveFileDialog saveFileDialog = null;

            if (DocumentIsBusy())
            {
                return;
            }

            saveFileDialog = new SaveFileDialog();
            // A report names its own format; the export offers the formats ExportFile writes.
            saveFileDialog.Filter = e as string ?? "Excel Xml File (*.xml)|*.xml|" +
                             "Csv file (*.csv)|*.csv|" +
                             "Text file (*.txt)|*.txt|" +
                             "Pdf file (*.pdf)|*.pdf";
            // A name typed without an extension gets the report's own one.
            saveFileDialog.DefaultExt = e is string filter ? filter.Substring(filter.LastIndexOf('.')) : ".xml";
            saveFileDialog.Title = Resources.SaveAsDlgTitle;
            if (saveFileDialog.ShowDialog() != true)
            {
                return;
            }

            BusyContentString = Resources.Busyhintstr_saving;
            IsBusy = true;
            // The path is stored only once the dialog is confirmed and the busy check has passed,
            // so a running job's target is never replaced.
            m_targetFilename = saveFileDialog.FileName;
            ExportWorker.RunWorkerAsync();
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Handlers run synchronously on the calling thread, which is the worker thread for the
        /// setters called from Open and SaveDocument.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Only documents, names ending in the document extension (case-sensitive), are opened; every
        /// other name returns without any message, after m_filename has already been overwritten.
        /// </summary>
        public void OpenByName(string filename)
        {
            // The stored path is what OpeningCompleted later passes to the recent list.
            m_filename = filename;

            string extName;
            // The text after the last dot is compared with Consts.ExtFilename: "C:\a.b.abc" gives
            // "abc".
            extName = filename.Substring(filename.LastIndexOf('.') + 1);
            if (!extName.Equals(Consts.ExtFilename))
            {
                return;
            }

            BusyContentString = Resources.Busyhintstr_opening;
            IsBusy = true;
            // RunWorkerAsync throws if OpenWorker is already running, so callers check
            // DocumentIsBusy first.
            OpenWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Opens a file of the recent list, unless a document job runs. Unsaved changes are offered
        /// for saving first, as Open does, and the file is opened once that save has written them.
        /// </summary>
        public void OpenFromRecentCommand(string filename)
        {
            // While a job runs, the request is dropped without any message.
            if (!DocumentIsBusy())
            {
                if (IsDirty)
                {
                    MessageBoxResult res = MessageBox.Show(Resources.Saveyourchangetipword, Resources.SaveChagesWarmingTitle, MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
                    if (res == MessageBoxResult.Cancel)
                    {
                        return;
                    }
                    if (res == MessageBoxResult.Yes)
                    {
                        SaveCommand.Execute(null);
                        // After the save, the open goes straight to OpenByName, which skips the
                        // busy check and the dirty prompt.
                        AfterSave(() => OpenByName(filename));
                        return;
                    }
                }
                OpenByName(filename);
            }
        }

        /// <summary>
        /// 读取ahp权重文件
        /// </summary>
        public List<AhpAlternative> ReadAhpWeight(string filename)
        {
            // Expects a "root" element holding an "alternative" element with a "count" attribute,
            // whose child elements carry "id", "value" and "scores" attributes.
            XmlDocument doc = new XmlDocument();
            // With no resolver, external resources referenced by the document, such as a DTD, are
            // not fetched.
            doc.XmlResolver = null;
            List<AhpAlternative> readedAhpWeights = new List<AhpAlternative>();
            try
            {
                doc.Load(filename);
                XmlNode xmlData;
                // The count attribute, not the number of children, sets how many entries are read:
                // count="2" reads children 0 and 1. Fewer children than the count make a lookup
                // fail, and extra children are ignored.
                int counts = Convert.ToInt32(doc["root"]["alternative"].Attributes["count"].Value.Trim());

                for (int i = 0; i < counts; i++)
                {
                    xmlData = doc["root"]["alternative"].ChildNodes[i];
                    long id = Convert.ToInt64(xmlData.Attributes["id"].Value.Trim());
                    string name = xmlData.Attributes["value"].Value.Trim();
                    double scroes;
                    try
                    {
                        // A missing or unparsable score becomes 0, while a missing or bad id or
                        // name fails the whole read.
                        scroes = Convert.ToDouble(xmlData.Attributes["scores"].Value.Trim());
                    }
                    catch (Exception)
                    {
                        scroes = 0;
                    }

                    readedAhpWeights.Add(new AhpAlternative(id, name, scroes));
                }
                return readedAhpWeights;
            }
            catch (Exception ex)
            {

                // Every failure is rethrown as a plain Exception whose message is the resource
                // text followed by the original message, and the entries read so far are
                // discarded. The caller decides whether to assign the list to AhpWeights.
                throw new Exception(Resources.ReadfielformatattnotZ + ex.Message);
            }
        }
    }
}
