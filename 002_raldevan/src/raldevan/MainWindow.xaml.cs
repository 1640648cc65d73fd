using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Ribbon;
using Telerik.Windows.Documents.Spreadsheet.History;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Styles;
using Telerik.Windows.Documents.Spreadsheet.Utilities;
using Common;
using raldevan.model;
using Telerik.Windows.Documents.Spreadsheet.Model.DataValidation;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using System.Windows.Threading;
using Microsoft.Win32;
using Telerik.Windows.Controls.Spreadsheet;
using raldevan.CalcBackgroundRelated;
using raldevan.ViewModel;
using MessageBox = Telerik.Windows.Controls.RadWindow;
using Window = Telerik.Windows.Controls.RadWindow;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;

namespace raldevan
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RadRibbonWindow
    {
        /// <summary>
        /// Runs on the UI thread when the worker reports progress; a report with no UserState
        /// changes nothing in the progress window.
        /// </summary>
        void bwCalc_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                // A report carrying any other UserState type throws an invalid cast here.
                var userData = (CalcProgressUserData)e.UserState;

                Sfmc3XI7PJ.AddText(userData.ProgressText);

                Sfmc3XI7PJ.AddElapsed(userData.Elapsed);

                Sfmc3XI7PJ.AddProgressBar(userData.ProgressBarTotal);

                Sfmc3XI7PJ.AddEstimate(userData.Estimate);
            }
        }

        void bwCalc_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only removes the sheet when the calculation finished without error; after a failure
            // the working sheet stays in the workbook.
            Worksheet remWs=null;

            if (e.Error == null)
            {
                remWs = (Worksheet)EgccI5QViA.docs.ActiveSheet;
                // The sheet removed is whichever one is active at completion, so the working sheet
                // must still be active when the worker finishes.
                EgccI5QViA.docs.Sheets.Remove(remWs);

                // Shows the first sheet again; this needs at least one sheet left after the
                // removal.
                EgccI5QViA.docs.Sheets.ActiveSheet = EgccI5QViA.docs.Sheets[0];
            }

            if (Sfmc3XI7PJ != null)
            {
                Sfmc3XI7PJ.Close();
            }

            ExcelMainVersion.AddRemoveConditionalFormattingStep();
        }

        /// <summary>
        /// Runs on the worker thread; the parameter names are swapped, e is the sender and o the
        /// event arguments. Nothing runs when the argument is not a CalcThreadPara.
        /// </summary>
        void bwCalc_DoWork(object e, DoWorkEventArgs o)
        {
            BackgroundWorker bw = e as BackgroundWorker;
            CalcThreadPara computeInfo = o.Argument as CalcThreadPara;

            if (computeInfo != null)
            {
                    wrappedSxSec.Run(bw, o, computeInfo.Path, computeInfo.RefPath, computeInfo.AdStoreNum, computeInfo.PWValue, computeInfo.abc, computeInfo.NormalizeInfos, this.mi4xzVqJbQ,
                    computeInfo.dlgSetStyleName, computeInfo.dlgMerge, computeInfo.dlgSetValueAsText, computeInfo.dlgSetValueAsDouble, computeInfo.dlgSetValue, computeInfo.dlgSetFormat, computeInfo.dlgAutoFitWidth, computeInfo.dlgSetValueAsFormula, computeInfo.dlgFreeze);
            }


        }


    }
}
