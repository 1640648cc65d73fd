/*
 * Declares a class with nine private delegate fields named like those in CalcThreadPara. The empty
 * constructor leaves every field at its default of null.
 */
namespace raldevan.CalcBackgroundRelated
{
    /// <summary>
    /// WorkSheetDelegate keep the style invoke property which was passed by main thread
    /// </summary>
    public class WorkSheetDelegate
    {
        public WorkSheetDelegate()
        {
        }
        /// <summary>
        /// None of these fields has an initializer, so each stays null unless code inside this
        /// class assigns it.
        /// </summary>
        private SetStyleNameInvokeDelegate setStyleNameInvokeDelegate;
        private MergeInvokeDelegate mergeInvokeDelegate;
        private SetValueAsTextInvokeDelegate setValueAsTextInvokeDelegate;
        private SetValueAsTextInvokeDelegate setValueAsDoubleInvokeDelegate;
        private SetValueInvokeDelegate setValueInvokeDelegate;
        private SetFormatInvokeDelegate setFormatInvokeDelegate;
        private AutoFitWidthInvokeDelegate autoFitWidthInvokeDelegate;
        private SetValueAsFormulaInvokeDelegate setValueAsFormulaInvokeDelegate;
        private FreezeInvokeDelegate freezeInvokeDelegate;
    }
}
