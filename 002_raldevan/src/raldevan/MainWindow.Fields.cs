using System;
using System.Windows.Input;
using raldevan.FunctionDialogs;
using raldevan.ViewModel;

namespace raldevan
{

    public partial class MainWindow : Telerik.Windows.Controls.RadRibbonWindow
    {
        #region dgb

        #region Exception related

        /// <summary>
        /// Starts empty rather than null, so it can be read or concatenated before any exception
        /// has been recorded.
        /// </summary>
        private string lastExceptionMessage = "";

        /// <summary>
        /// Pairs with lastExceptionMessage. Set both together so the message and the stack trace
        /// describe the same exception.
        /// </summary>
        private string lastExceptionStackTrace = "";

        #endregion

        #region Some Gerneral Data related

        #region Calc Time relevant

        /// <summary>
        /// Null while no update download progress window is held. It is separate from
        /// calcProgressWindow, so each window must be checked and cleared on its own.
        /// </summary>
        private WindowProgress progressWindow = null;

        #endregion

        /// <summary>
        /// Starts true. Code that runs once per session relies on this flag being cleared after the
        /// first pass.
        /// </summary>
        private bool isFirstRun = true;


        /// <summary>
        /// Two fixed decimal places, for example 0.1234 displays as 0.12. The format changes only
        /// how a cell is displayed, not the value stored in it.
        /// </summary>
        private Telerik.Windows.Documents.Spreadsheet.Model.CellValueFormat defaultNumberFormat = new Telerik.Windows.Documents.Spreadsheet.Model.CellValueFormat("0.00");

        #region Window

        /// <summary>
        /// Window position is held as whole numbers. Fractional WPF coordinates are truncated when
        /// stored here.
        /// </summary>
        private int windowLeft = 0;

        private int windowTop = 0;

        /// <summary>
        /// Starts as the standard arrow cursor, so restoring from this field is valid even before
        /// any other cursor has been saved.
        /// </summary>
        private Cursor currentCursor = Cursors.Arrow;

        /// <summary>
        /// Whether mouseX and mouseY are meant to be read depends on this flag. Without it, they
        /// hold 0 or stale values.
        /// </summary>
        private bool isMouseDeflected = false;

        private int mouseX;

        private int mouseY;

        #endregion

        #region RecentlyFileRelated

        private string recentFileName = "";

        private string recentFilePath = "";

        /// <summary>
        /// Defaults to DateTime.MinValue until a recent file is recorded. That default should not
        /// be shown as a real access time.
        /// </summary>
        private DateTime recentFileTime;

        /// <summary>
        /// Use this together with recentFileCount. An index is meaningful only while it is below
        /// the count, and there is no valid index when the count is 0.
        /// </summary>
        private int recentFileIndex;

        private int recentFileCount;

        #endregion

        #endregion


        /// <summary>
        /// Being readonly, this can be assigned only here or in a constructor. It stays null unless
        /// a constructor sets it.
        /// </summary>
        private readonly MainViewModel viewModel = null;


        #region Sensitivit analysis ralated

        /// <summary>
        /// Null while no calculation progress window is held. Check for null before using
        /// it.
        /// </summary>
        private CalcBackgroundRelated.WndCalcProgress calcProgressWindow = null;

        #endregion

        #endregion

        /// <summary>
        /// A public mutable field with no default, so it is null until assigned. Check for null
        /// before comparing or switching on it.
        /// </summary>
        public string lang;

        #region Licence limits and about-box data

        // The largest number of indicators (columns) and of evaluated objects (rows) the data may have.
        private int JdLcPolYtb;
        private int ruOc07sMT0;
        // True while no licence is in force.
        private bool axZcHPOYm2;
        // Licensee and version text, expiry date, remaining and total days, as the about box shows them.
        private string O7LcwuAx5h;
        private string HrjcpYD6rr;
        private DateTime HOgcDWZYQd;
        private int dKWcAuR2qJ;
        private int OBEcsYuVpW;
        private bool WwlxS6D2yT;

        #endregion

        #region Calculation and update

        private System.ComponentModel.BackgroundWorker bwCalc;
        private int calcStep;
        private int calcStepCount;
        // The update text that the download must hold, and the temporary file it goes to.
        private string expectedUpdateText;
        private string updateTempFile;

        #endregion

        #region Controls

        /// <summary>
        /// Typed as MainWindow, so the reference can point back to a window of this same class.
        /// </summary>
        internal MainWindow ParentWindow;
        #endregion
    }

}
