namespace raldevan
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using Microsoft.Win32;
	using System.Net;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Documents.Spreadsheet.Model;
	using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;
	using raldevan.ViewModel;
	using Common;
	
	/// <summary>
	/// Main Window
	/// </summary>
	public partial class MainWindow : Telerik.Windows.Controls.RadRibbonWindow
	{
		#region update
		void UpdateCompleted (object sender, AsyncCompletedEventArgs e)
		{
			// The progress window is closed before any message box, whatever the outcome.
			if (progressWindow != null) {
				progressWindow.Close ();
				progressWindow = null;
			}
			if (expectedUpdateText == null) {
				System.Windows.Forms.MessageBox.Show ("Tidak dapat melakukan pembaharuan. Silakan hubungi IT Support.", "Perhatian", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string downloadedText;
			try {
				downloadedText = File.ReadAllText (updateTempFile);
			} catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show ("Tidak dapat melakukan pembaharuan. Silakan hubungi IT Support.\r\n" + ex.Message, "Perhatian", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The update only goes ahead when the downloaded text equals the text the update
			// notice gave; any difference is reported as no update.
			if (expectedUpdateText != downloadedText) {
				System.Windows.Forms.MessageBox.Show ("Tidak ada pembaharuan. Silakan hubungi IT Support.", "Perhatian", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			string exePath = null;
			try {
				string valueName = "";
				string regpath = @"Software\Classes\ExampleVendor.ModuleV7.1\shell\open\command";
				using RegistryKey key = Registry.CurrentUser.OpenSubKey (regpath, false);
				object value = key.GetValue (valueName);
				if (key.GetValueKind (valueName) == RegistryValueKind.String) {
					string path = value.ToString ();
					// Keeps the folder of the registered open command, the text before its last
					// backslash, e.g. "C:\App\run.exe" gives "C:\App". If there is no backslash,
					// LastIndexOf returns -1 and Substring throws, which the catch below handles.
					exePath = path.Substring (0, path.LastIndexOf ('\\'));
				}
			} catch (Exception ex) {
				// A registry failure lets the user choose to continue; exePath then stays null.
				if (System.Windows.Forms.MessageBox.Show ("Apakah Anda membutuhkan pembaharuan untuk modul ini? (Y/T)\r\n" + ex.Message, "Perhatian", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
					return;
			}
			// Without a path there is nothing to write: the update stops after the warning.
			if (exePath == null) {
				System.Windows.Forms.MessageBox.Show ("Mohon maaf perubahan pada modul ini tidak berhasil untuk komputer ini. Silakan hubungi IT Support.", "Perhatian", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			try {
				// prompt confirmation
				FunctionDialogs.WindowUpdateConfirm dialog = new FunctionDialogs.WindowUpdateConfirm ();
				dialog.Owner = this;
				var dialogResult = dialog.ShowDialog ();

				if (dialogResult == false)
					return;

				// The path is wrapped in '|' delimiters, and the window closes only after the
				// write has succeeded.
				File.WriteAllText (updateTempFile, "|" + exePath + "|");
				this.Close ();

			} catch (Win32Exception ex) {
				System.Windows.Forms.MessageBox.Show ("1 Tidak dapat melakukan pembaharuan. Silakan hubungi IT Support.\r\n" + ex.Message, "Perhatian", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show ("2 Tidak dapat melakukan pembaharuan. Silakan hubungi IT Support.\r\n" + ex.Message, "Perhatian", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void UpdateDownloadProgress (object sender, DownloadProgressChangedEventArgs e)
		{
			if (progressWindow != null)
				progressWindow.Progress = e.ProgressPercentage;
		}
		#endregion

		#region calculate max and min of a column
		void GetColumnMaxMin (int column, out double max, out double min)
		{
			Worksheet ws = null;
			if (IsFirstWorksheetActive ())
				ws = viewModel.Workbook.ActiveWorksheet;
			else {
				// With no worksheets there is nothing to scan, so both outputs get -999999, which
				// is different from the 100/0 default used when no number is found.
				if (viewModel.Workbook.Worksheets == null || viewModel.Workbook.Worksheets.Count <= 0) {
					max = -999999;
					min = -999999;
					return;
				}
				ws = viewModel.Workbook.Worksheets [0];
			}
			int rowCount = ws.UsedCellRange.RowCount;
			CellValueFormat format = new CellValueFormat (Consts.DecimalFormat);
			// Starting values are sentinels. If no cell holds a number, neither flag is set and the
			// method falls back to max 100, min 0.
			double max1 = -999999, min1 = 999999;
			bool isMaxFound = false, isMinFound = false;
			// The rows of the used range are read, from row 0.
			for (int r = 0; r < rowCount; r++) {
				if (ws.Cells [r, column].GetValue ().Value.ValueType == CellValueType.Boolean)
					continue;
				double value;
				try {
					value = Convert.ToDouble (ws.Cells [r, column].GetValue ().Value.GetValueAsString (format));
				} catch (Exception) {
					// Text, empty or otherwise unconvertible cells (the marker and header rows)
					// are skipped, so they take no part in max and min.
					continue;
				}
				if (value > max1) {
					max1 = value;
					isMaxFound = true;
				}
				if (value < min1) {
					min1 = value;
					isMinFound = true;
				}
			}
			if (isMaxFound && isMinFound) {
				max = max1;
				min = min1;
			} else {
				max = 100;
				min = 0;
			}
		}
		#endregion

		#region remove rows
		void RemoveRows (Worksheet worksheet, int rowIndex, int count)
		{
			// Rows are removed only when the worksheet allows it; otherwise the call does nothing.
			if (worksheet.Rows.CanRemove (rowIndex, count))
				worksheet.Rows [rowIndex, rowIndex + count - 1].Remove ();
		}
		#endregion


		#region Custom Functions
		bool IsRRTabelHeaderFound (int row, int column)
		{
			bool isInRRTabelHeader = false;
			bool isOnRowLabel = false, isOnColumnLabel = false, isOnSeperator = false;
			bool isTableHeaderFound = false;

			// Only cells strictly above and to the left of (row, column) on the first worksheet
			// are scanned. The flags are never reset, so the four styles may be found in different
			// cells. The break exits only the inner loop.
			for (int r = 0; r < row; r++) {
				for (int c = 0; c < column; c++) {
					string curStyle = viewModel.Workbook.Worksheets [0].Cells [r, c].GetStyleName ().Value;
					// on a row label?
					if (curStyle.Equals (Consts.RowHeaderStyle))
						isOnRowLabel = true;
					// on a column label?
					if (curStyle.Equals (Consts.ColumnHeaderStyle))
						isOnColumnLabel = true;
					// on seperator?
					if (curStyle.Equals (Consts.SeperatorStyle))
						isOnSeperator = true;
					if (curStyle.Equals (Consts.TableHeaderStdStyle))
						isTableHeaderFound = true;
					// rrTabel header section type 1?
					if (isOnRowLabel && isOnColumnLabel && isOnSeperator && isTableHeaderFound) {
						isInRRTabelHeader = true;
						break;
					}
				}
			}
			return isInRRTabelHeader;
		}

		bool ContainsNonEmptyCell (int row, int column, int rowCount, int columnCount)
		{
			bool isFound = false;
			for (int r = 0; r < rowCount; r++) {
				for (int c = 0; c < columnCount; c++) {
					// Offsets are relative to (row, column) on the active worksheet. The break
					// leaves only the inner loop, but the result stays true once it is set.
					if (viewModel.Workbook.ActiveWorksheet.Cells [row + r, column + c].GetValue ().Value.ValueType != CellValueType.Empty) {
						isFound = true;
						break;
					}
				}
			}
			return isFound;
		}

		void RegisterCustomFunctions ()
		{
			// The formulas must be registered before any workbook formula that uses these names is
			// evaluated.
			FunctionManager.RegisterFunction (new CustomFunctions.LinearBenefitNormalize ());
			FunctionManager.RegisterFunction (new CustomFunctions.LinearCostNormalize ());
			FunctionManager.RegisterFunction (new CustomFunctions.BestRangeNormalize ());
			FunctionManager.RegisterFunction (new CustomFunctions.VectorNormalize ());
			FunctionManager.RegisterFunction (new CustomFunctions.BenefitNormalize ());
			FunctionManager.RegisterFunction (new CustomFunctions.CostNormalize ());
			FunctionManager.RegisterFunction (new CustomFunctions.ThresholdNormalize ());
			FunctionManager.RegisterFunction (new CustomFunctions.Entropy ());
			FunctionManager.RegisterFunction (new CustomFunctions.MultiCoefCorr ());
			FunctionManager.RegisterFunction (new CustomFunctions.ScatterDegree ());
			FunctionManager.RegisterFunction (new CustomFunctions.CountNumber ());
			FunctionManager.RegisterFunction (new CustomFunctions.SumReciprocal ());
			FunctionManager.RegisterFunction (new CustomFunctions.Rank ());
			FunctionManager.RegisterFunction (new CustomFunctions.RRank ());
			FunctionManager.RegisterFunction (new CustomFunctions.VikorRank ());
			FunctionManager.RegisterFunction (new CustomFunctions.VikorBest ());
			FunctionManager.RegisterFunction (new CustomFunctions.Solve ());
		}
		#endregion
		#region defined function

		void GetSelectedColumns (out int topRow, List<int> columns)
		{
			int botRow;
			int leftCol;
			int rightCol;
			Export (out topRow, out botRow, out leftCol, out rightCol, false);
			CellValueFormat cvf = new CellValueFormat ("@");
			bool allowChangeRRTabelHeader = true;
			// The scan covers the top row from the left edge. Values of three characters or fewer
			// never match.
			for (int c = leftCol; c <= rightCol; c++) {
				string outVal = this.viewModel.Workbook.Worksheets [0].Cells [topRow, c].GetValue ().Value.GetValueAsString (cvf);
				if (outVal.Length > 3) {
					string valueComparer = outVal.Substring (0, 3);
					if (valueComparer.Equals ("001") 
						|| valueComparer.Equals ("000") 
						|| valueComparer.Equals ("003") 
						|| valueComparer.Equals ("002") 
						|| valueComparer.Equals ("004") 
						|| valueComparer.Equals ("005") 
						|| valueComparer.Equals ("006")) {
						allowChangeRRTabelHeader = false;
						break;
					}
				}
			}

			// The markers go into the first sheet, which the calculation reads. Without a marker row,
			// an empty row is inserted above its header row at topRow to hold the markers; the
			// header and the rows below it move down by one.
			if (allowChangeRRTabelHeader)
				this.viewModel.Workbook.Worksheets [0].Rows.Insert (topRow, 1);


			// Indices are added per range with no deduplication, so overlapping selections give
			// repeated columns. The list is only appended to and is not cleared first.
			foreach (CellRange cellRange in radSpreadsheet.ActiveWorksheetEditor.Selection.Columns.CellRanges) {
				for (int columnIndex = cellRange.FromIndex.ColumnIndex; columnIndex <= cellRange.ToIndex.ColumnIndex; columnIndex++) {
					columns.Add (columnIndex);
				}
			}
			// Each caller writes its markers into these columns, a change to be saved.
			this.viewModel.IsDirty = true;
		}

		void AddStdMethodSettingStyle ()
		{
			CellStyle newStyle = viewModel.Workbook.Styles.Add (Consts.StdMethodSettingStyle);
			newStyle.BeginUpdate ();
			newStyle.HorizontalAlignment = RadHorizontalAlignment.Center;
			newStyle.EndUpdate ();
		}
		#endregion

		bool IsFirstWorksheetActive ()
		{
			// True only when a workbook with at least one sheet exists and its first sheet is the
			// active one; any null along the chain gives false.
			if (viewModel != null && viewModel.Workbook != null && viewModel.Workbook.Worksheets != null && viewModel.Workbook.Worksheets.Count > 0 && viewModel.Workbook.ActiveWorksheet != null && viewModel.Workbook.Worksheets [0] == viewModel.Workbook.ActiveWorksheet)
				return true;
			return false;
		}
	}
}
