/*
 * Binds the main window's ribbon and document commands to the view model's open, save, save-as and
 * export commands, and asks before closing a window with unsaved changes. If the user chooses to
 * save, closing waits for the save to finish, using the view model's PropertyChanged event. MinMax
 * reads a suggested range from the selected column, asks the user for minimum and maximum, and
 * writes a marker into the selected columns. Small helpers write values, formulas, styles and
 * formats into cells of the active worksheet. confirm downloads an update to a temporary file
 * while a modal progress window is shown.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Spreadsheet.Worksheets;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Worksheet = Telerik.Windows.Documents.Spreadsheet.Model.Worksheet;
using Workbook = Telerik.Windows.Documents.Spreadsheet.Model.Workbook;
using raldevan.FunctionDialogs;

namespace raldevan
{

    public partial class MainWindow : RadRibbonWindow
    {
        /// <summary>
        /// Reads a suggested range from the selection, asks the user to confirm it, and writes the
        /// resulting marker into every selected column of the first worksheet, not the active one.
        /// </summary>
        private void MinMax(object sender, ExecutedRoutedEventArgs e)
        {
            this.AddStdMethodSettingStyle();
            this.SetWaitCursor();
            // A negative start value means no column was found, so the dialog opens with the
            // defaults 100 and 0.
            int column = -999999;
            // The loop keeps the starting column of the last range in the selection. For example,
            // selecting B1:C5 and then E2:E3 leaves column 4 (E).
            foreach(CellRange cr in this.radSpreadsheet.ActiveWorksheetEditor.Selection.CellRanges)
            {
                int c = cr.FromIndex.ColumnIndex;
                if(c <= cr.ToIndex.ColumnIndex)
                {
                    column = c;
                }
            }
            double maxValue = 100;
            double minValue = 0;
            if(column >= 0)
            {
                this.GetColumnMaxMin(column, out maxValue, out minValue);
            }
            WindowMinMaxInput window = new WindowMinMaxInput(maxValue, minValue);
            window.Owner = this;
            bool? result = window.ShowDialog();
            if(result == true)
            {
                List<int> columns = new List<int>();
                int row;
                // The target row and columns come from GetSelectedColumns, separately from the
                // single column used above for the suggested range.
                this.GetSelectedColumns(out row, columns);
                string marker = raldevan.Common.NormalizeInfo.MaxMinMarker(window.Min, window.Max);
                foreach(var columnIndex in columns)
                {
                    this.viewModel.Workbook.Worksheets[0].Cells[row, columnIndex].SetValue(marker);
                    this.viewModel.Workbook.Worksheets[0].Cells[row, columnIndex].SetStyleName(Consts.StdMethodSettingStyle);
                }
            }
            this.RestoreCursor();
        }

        /// <summary>
        /// A null view model compares unequal to true, so the command is disabled until a view
        /// model exists.
        /// </summary>
        private void CreatOpenDocument(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = this.viewModel?.IsBusy == true;

        private void SaveXls(object sender, ExecutedRoutedEventArgs e) => this.viewModel.SaveCommand.Execute(null);

        private void SaveXls(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = true;

        private void SaveSelectXLS(object sender, ExecutedRoutedEventArgs e)
        {
            RibbonViewMain.IsMinimized = false;
            this.viewModel.SaveAsCommand.Execute(null);
        }

        private void SaveSelectXLS(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = true;

        private void exportAsXLSFile(object sender, ExecutedRoutedEventArgs e) => this.viewModel.ExportCommand.Execute(null);

        private void SaveBookSelectXLSX(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = this.viewModel?.IsBusy == false;

        private void OpenXLSXDocument(object sender, ExecutedRoutedEventArgs e) => this.viewModel.OpenCommand.Execute(null);

        private void OpenBook(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = this.viewModel?.IsBusy == false;

        private void openDataContainer(object sender, CanExecuteRoutedEventArgs e) => e.CanExecute = this.viewModel?.IsBusy == false;

        private void closeDocument(object sender, ExecutedRoutedEventArgs e) => this.Close();

        /// <summary>
        /// Toggles the menu state, then makes sure the sheet named Launch_1 is the first worksheet.
        /// </summary>
        private void createWorkbook_Click(object sender, EventArgs e)
        {
            if(this.viewModel.IsMenuVisible)
            {
                this.viewModel.IsMenuVisible = false;
            }
            else
            {
                this.viewModel.IsCalculatedList = true;
            }
            if(this.radSpreadsheet.Workbook == null)
            {
                return;
            }
            if(this.radSpreadsheet.Workbook.Worksheets == null)
            {
                return;
            }
            if(this.radSpreadsheet.Workbook.Worksheets.Count <= 0)
            {
                return;
            }
            // If the first sheet is already Launch_1, nothing needs to be moved.
            if(this.radSpreadsheet.Workbook.Worksheets[0].Name == "Launch_1")
            {
                return;
            }
            Worksheet launchSheet = null;
            foreach(Worksheet sheet in this.radSpreadsheet.Workbook.Worksheets)
            {
                if(sheet.Name == "Launch_1")
                {
                    launchSheet = sheet;
                    break;
                }
            }
            // If no sheet has that name, the user is warned and the first sheet is renamed to
            // Launch_1.
            if(launchSheet == null)
            {
                MessageBox.Show(this, "Сначала нужно создать рабочую книгу", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Hand);
                this.radSpreadsheet.Workbook.Worksheets[0].Name = "Launch_1";
                return;
            }

            MessageBox.Show(this, "Рабочая книга с данными уже существует!", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Hand);
            // Moves the found sheet to the front by copying it into a new sheet at index 0 and
            // removing the original. For example, [Data, Launch_1] becomes [Launch_1, Data].
            Worksheet newWorkSheet = this.radSpreadsheet.Workbook.Worksheets.Insert(0);
            newWorkSheet.CopyFrom(launchSheet);
            this.radSpreadsheet.Workbook.Worksheets.Remove(launchSheet);
            // The name is assigned only after the original is removed, because until then the
            // original still holds it.
            newWorkSheet.Name = "Launch_1";
        }


        /// <summary>
        /// Lets the window close at once when nothing is dirty. Cancel keeps the window open, and
        /// No closes it without saving.
        /// </summary>
        private void OnClosing(object sender, CancelEventArgs e)
        {
            if(!this.viewModel.IsDirty)
            {
                return;
            }
            MessageBoxResult result = MessageBox.Show("о сохранении", "книги", MessageBoxButton.YesNoCancel, MessageBoxImage.Question, System.Windows.MessageBoxResult.Cancel);

            if(result == System.Windows.MessageBoxResult.Cancel)
            {
                e.Cancel = true;
            }
            else if(result == System.Windows.MessageBoxResult.Yes)
            {
                // The save runs in the background: the window closes once it has written the file.
                e.Cancel = true;
                this.viewModel.SaveCommand.Execute(null);
                // The handler is attached only when the save reports busy. If Execute returns
                // without the busy flag set, the window simply stays open.
                if(this.viewModel.IsBusy)
                {
                    this.viewModel.PropertyChanged += this.CloseAfterSave;
                }
            }
        }

        /// <summary>
        /// Waits for IsBusy to become false after a save started by OnClosing.
        /// </summary>
        private void CloseAfterSave(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "IsBusy" && !this.viewModel.IsBusy)
            {
                // Detaches itself first, so it reacts to one save only.
                this.viewModel.PropertyChanged -= this.CloseAfterSave;
                // The window closes only if the save cleared the dirty flag. Close runs OnClosing
                // again, which returns early because nothing is dirty any more.
                if(!this.viewModel.IsDirty)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// These cell helpers all work on the view model's active worksheet.
        /// </summary>
        private void setStyleToCell(int indR, int indC, string style)
        {
            this.viewModel.Workbook.ActiveWorksheet.Cells[indR, indC].SetStyleName(style);
        }

        private void mergeCells(CellIndex fromIndex, CellIndex toIndex)
        {
            this.viewModel.Workbook.ActiveWorksheet.Cells[fromIndex, toIndex].Merge();
        }

        private void setValueToCell(int indR, int indC, String value)
        {
            // A null value is written as an empty string rather than passed on.
            if(value == null)
            {
                this.viewModel.Workbook.ActiveWorksheet.Cells[indR, indC].SetValue("");
                return;
            }
            this.viewModel.Workbook.ActiveWorksheet.Cells[indR, indC].SetValue(value);
        }

        private void setTextToCell(int indR, int indC, String text)
        {
            if(text == null)
            {
                this.viewModel.Workbook.ActiveWorksheet.Cells[indR, indC].SetValue("");
                return;
            }
            // SetValueAsText stores the string literally as text, so input such as "=A1" is not
            // treated as a formula.
            this.viewModel.Workbook.ActiveWorksheet.Cells[indR, indC].SetValueAsText(text);
        }

        private void setValueToCell(int indR, int indC, double num)
        {
            this.viewModel.Workbook.ActiveWorksheet.Cells[indR, indC].SetValue(num);
        }

        private void setFormatToCell(int indR, int indC, CellValueFormat format)
        {
            this.viewModel.Workbook.ActiveWorksheet.Cells[indR, indC].SetFormat(format);
        }

        private void autoFitColumn(int index_)
        {
            this.viewModel.Workbook.ActiveWorksheet.Columns[index_].AutoFitWidth();
        }

        private void setFormulaToCell(int indR, int indC, string func)
        {
            // A null formula clears the cell to an empty string, just as the value and text
            // setters do.
            if(func == null)
            {
                this.viewModel.Workbook.ActiveWorksheet.Cells[indR, indC].SetValue("");
                return;
            }
            this.viewModel.Workbook.ActiveWorksheet.Cells[indR, indC].SetValueAsFormula(func);
        }

        private void selectCell(int indR, int indC)
        {
            RadWorksheetEditor editor = this.radSpreadsheet.ActiveWorksheetEditor;
            // The editor is given focus before selecting, so the selected cell becomes the
            // editor's current cell.
            editor.Focus();
            editor.Selection.Select(new CellIndex(indR, indC));
        }

        private void exportToStream(Workbook wb, Stream st)
        {
            IWorkbookFormatProvider formatProvider = new XlsxFormatProvider();

            // The using block disposes the stream the caller passed in, so the caller must not use
            // that stream after export.
            using(Stream stream = st)
            {
                formatProvider.Export(wb, stream);
            }
        }

        /// <summary>
        /// Shows the update notice. If the user accepts, the file at url is downloaded to a new
        /// temporary file under a random name.
        /// </summary>
        private void confirm(string info, string detailInfo, string url, string expectedText)
        {
            // A null expectedText keeps the previously stored expected update text.
            if(expectedText != null)
            {
                this.expectedUpdateText = expectedText;
            }
            WindowUpdateNotify window = new WindowUpdateNotify(info, detailInfo, url);
            window.Owner = this;
            bool? result = window.ShowDialog();

            if(result != true)
            {
                return;
            }
            this.updateTempFile = Path.GetTempPath() + Path.GetRandomFileName();
            try
            {
                WebClient client = new WebClient();
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.UpdateDownloadProgress);
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(this.UpdateCompleted);
                // DownloadFileAsync returns at once. Progress and completion are reported to
                // UpdateDownloadProgress and UpdateCompleted.
                client.DownloadFileAsync(new Uri(url), this.updateTempFile);

                this.progressWindow = new WindowProgress();
                this.progressWindow.Owner = this;
                // ShowDialog blocks this method while the download goes on in the background.
                this.progressWindow.ShowDialog();
            }
            catch(WebException e)
            {
                // Errors raised while starting the download or showing the window are reported in
                // a WinForms message box. Both catch branches show the same message.
                System.Windows.Forms.MessageBox.Show("Ошибка: " + e.Message, "Ошибка",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Hand);
            }
            catch(Exception exp)
            {
                System.Windows.Forms.MessageBox.Show("Ошибка: " + exp.Message, "Ошибка",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }
    }

    
}
