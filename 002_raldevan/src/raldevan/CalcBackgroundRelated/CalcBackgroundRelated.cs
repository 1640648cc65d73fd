using MathNet.Numerics.LinearAlgebra;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.PropertySystem;
using Telerik.Windows.Documents.Spreadsheet.Utilities;
using raldevan.Common;
using raldevan.ViewModel;

namespace raldevan.CalcBackgroundRelated
{
    /// <summary>
    /// Progress report with two levels, the overall step and the current sub-step, each given as
    /// display text and a percentage.
    /// </summary>
    public class CalcProgressUserData
    {
        public string TotalText;
        public int TotalPercent;
        public string SubText;
        public int SubPercent;
    }

    /// <summary>
    /// Settings for a weight calculation run on a background thread. MinX, MaxX, MinY and MaxY
    /// bound the cell range the calculation works over.
    /// </summary>
    public class CalcThreadPara
    {
        public WeightCalcMethod WeightCalcMethod;
        public bool IsMultiCombin;
        public double ScaleOfWeightCombin;
        public CustomWeights CustomWeights;
        public int MinX;
        public int MaxX;
        public int MinY;
        public int MaxY;

        /// <summary>
        /// These delegates let the worker write cells, formats, merges and column widths through
        /// callbacks supplied by the caller, without touching the sheet directly.
        /// </summary>
        public delegate void StringPropertySetterDelegate(string value);
        public delegate string StringPropertyGetterDelegate();
        /// <summary>
        /// SetStyleNameInvokeDelegate and SetValueAsFormulaInvokeDelegate share this one signature,
        /// so the compiler cannot catch them being swapped.
        /// </summary>
        public delegate void StringCellPropertySetterDelegate(int x, int y, string value);
        public delegate void BoleanPropertySetterDelegate(bool value);
        public delegate bool BooleanPropertyGetterDelegate();
        /// <summary>
        /// (x1, y1) and (x2, y2) are the corners of the cell range to merge.
        /// </summary>
        public delegate void MergeDelegate(int x1, int y1, int x2, int y2);
        public delegate void SetValueAsTextDelegate(int x, int y, string value);
        public delegate void SetValueAsDoubleDelegate(int x, int y, double value);
        public delegate void SetValueDelegate(int x, int y, object value);
        public delegate void SetFormatDelegate(int x, int y, ValueFormat value);
        public delegate void AutoFitWidthDelegate(int x, int value);
        public StringCellPropertySetterDelegate SetStyleNameInvokeDelegate;
        public MergeDelegate MergeInvokeDelegate;
        public SetValueAsTextDelegate SetValueAsTextInvokeDelegate;
        public SetValueAsDoubleDelegate SetValueAsDoubleInvokeDelegate;
        public SetValueDelegate SetValueInvokeDelegate;
        public SetFormatDelegate SetFormatInvokeDelegate;
        public AutoFitWidthDelegate AutoFitWidthInvokeDelegate;
        public StringCellPropertySetterDelegate SetValueAsFormulaInvokeDelegate;
    }
}
