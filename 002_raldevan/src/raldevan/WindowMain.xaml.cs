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
        /// Null while no calculation progress window is held. It is separate from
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
        /// Null while no sensitivity-analysis progress window is held. Check for null before using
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

        #region Controls

        /// <summary>
        /// Typed as MainWindow, so the reference can point back to a window of this same class.
        /// </summary>
        internal MainWindow ParentWindow;
        internal System.Windows.Controls.Grid LayoutRoot;
        internal Telerik.Windows.Controls.RadRibbonView RibbonViewMain;
        internal Telerik.Windows.Controls.RadRibbonBackstage StartFilePanel;
        internal Telerik.Windows.Controls.RadButton ButtonCleanRecentFileList;
        internal Telerik.Windows.Controls.RadListBox RecentFileListCtrl;
        internal Telerik.Windows.Controls.RadRibbonBackstageItem ButtonLicenseBackstage;
        internal Telerik.Windows.Controls.RadRibbonBackstageItem ButtonAboutBackstage;
        internal Telerik.Windows.Controls.RadRibbonButton ButtonHelp;
        internal Telerik.Windows.Controls.RadRibbonButton ButtonAbout;
        internal Telerik.Windows.Controls.RadRibbonButton ButtonLicense;
        internal Telerik.Windows.Controls.RadRibbonButton ButtonQuickTutorial;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton LinearStdButton;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton ZeroOneStdButton;
        internal Telerik.Windows.Controls.RadRibbonButton bnNormalizeMaxMin;
        internal Telerik.Windows.Controls.RadRibbonButton VectorStdButton;
        internal Telerik.Windows.Controls.RadRibbonComboBox cbPrecision;
        internal System.Windows.Controls.CheckBox cbCalcWithoutFormula;
        internal Telerik.Windows.Controls.RadRibbonButton bnHelpOfQuickCalc;
        internal Telerik.Windows.Controls.RadRibbonButton PasteButton;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton InsertCellsButton;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton DeleteCellsButton;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton FormatButton;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton FillButton;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton ClearButton;
        internal System.Windows.Controls.RadioButton RadioButtonWeightCompEvaEntropyRelation;
        internal System.Windows.Controls.RadioButton RadioButtonWeightCompEvaEntropyDiff;
        internal System.Windows.Controls.RadioButton RadioButtonWeightCompEvaDiffRelation;
        internal System.Windows.Controls.RadioButton RadioButtonWeightCompEvaEntropyAvg;
        internal System.Windows.Controls.RadioButton RadioButtonWeightCompEvaDiffAvg;
        internal System.Windows.Controls.RadioButton RadioButtonWeightCompEvaRelationAvg;
        internal System.Windows.Controls.RadioButton RadioButtonScaleWeight;
        internal Telerik.Windows.Controls.RadSlider SliderWeight;
        internal System.Windows.Controls.TextBlock TextboxWeightVariability;
        internal System.Windows.Controls.TextBlock TextboxWeightSliderWeight;
        internal System.Windows.Controls.TextBlock TextboxWeightRelativity;
        internal Telerik.Windows.Controls.RadRibbonGroup GroupGenData;
        internal Telerik.Windows.Controls.RadRibbonTab RibbonTabEva;
        internal System.Windows.Controls.RadioButton RadioButtonWeightedEva;
        internal System.Windows.Controls.RadioButton RadioButtonTopsisEva;
        internal System.Windows.Controls.RadioButton RadioButtonVikorEva;
        internal System.Windows.Controls.RadioButton RadioButtonAvgWeight;
        internal System.Windows.Controls.RadioButton RadioButtonScatterDegreeWeight;
        internal System.Windows.Controls.RadioButton RadioButtonManualWeight;
        internal Telerik.Windows.Controls.RadRibbonButton BnSetWeightManualy;
        internal System.Windows.Controls.RadioButton RadioButtonEntropyWeight;
        internal System.Windows.Controls.RadioButton RadioButtonRelationWeight;
        internal System.Windows.Controls.RadioButton RadioButtonCombinWeight;
        internal Telerik.Windows.Controls.RadRibbonGroup RibbonGroupWeightCombinOfEva;
        internal System.Windows.Controls.RadioButton RadioButtonCompEvaEntropyRelation;
        internal System.Windows.Controls.RadioButton RadioButtonCompEvaEntropyDiff;
        internal System.Windows.Controls.RadioButton RadioButtonCompEvaDiffRelation;
        internal System.Windows.Controls.RadioButton RadioButtonCompEvaEntropyAvg;
        internal System.Windows.Controls.RadioButton RadioButtonCompEvaDiffAvg;
        internal System.Windows.Controls.RadioButton RadioButtonCompEvaRelationAvg;
        internal System.Windows.Controls.RadioButton RadioButtonCompEvaScaleWeight;
        internal Telerik.Windows.Controls.RadSlider SliderCompEvaWeight;
        internal System.Windows.Controls.TextBlock TextboxCompEvaVariability;
        internal System.Windows.Controls.TextBlock TextboxCompEvaSliderWeight;
        internal System.Windows.Controls.TextBlock TextboxCompEvaRelativity;
        internal Telerik.Windows.Controls.RadButtonGroup FontStylesGroup;
        internal Telerik.Windows.Controls.RadRibbonSplitButton MergeAndCenterButton;
        internal Telerik.Windows.Controls.RadRibbonSplitButton AccountingNumberFormatButton;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton FreezePanesButton;
        internal Telerik.Windows.Controls.Spreadsheet.Controls.ThemeGallery ThemeGallery;
        internal Telerik.Windows.Controls.Spreadsheet.Controls.ColorGallery ColorGallery;
        internal Telerik.Windows.Controls.Spreadsheet.Controls.FontGallery FontGallery;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton PrintAreaButton;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton BreaksButton;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton RecentlyUsed;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton AutoSumButton;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton Financial;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton Logical;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton Text;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton DateAndTime;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton LookupAndReference;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton MathAndTrig;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton MoreFunctionsButton;
        internal Telerik.Windows.Controls.RadRibbonSplitButton BringForwardButton;
        internal Telerik.Windows.Controls.RadRibbonSplitButton SendBackwardButton;
        internal Telerik.Windows.Controls.RadRibbonDropDownButton RotateButton;
        internal Telerik.Windows.Controls.RadRibbonContextualGroup PictureTools;
        internal Telerik.Windows.Controls.Spreadsheet.Controls.RadSpreadsheetFormulaBar formulaBar;
        internal Telerik.Windows.Controls.RadSpreadsheet radSpreadsheet;
        internal Telerik.Windows.Controls.RadBusyIndicator busyIndicator;

        #endregion
    }

}
