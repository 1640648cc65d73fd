namespace raldevan.CalcBackgroundRelated
{
	/// <summary>
	/// Wraps the callback a background worker uses to update the dialog.
	/// </summary>
	public class OtherWorkerThreadPara
    {
        /// <summary>
        /// Gets or sets the update invoke dialog delegate.
        /// </summary>
        /// <value>
        /// The update invoke dialog delegate.
        /// </value>
        public UpdateInvokeDialogDelegate UpdateInvokeDialogDelegate { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OtherWorkerThreadPara"/> class.
        /// </summary>
        /// <param name="updateInvokeDialogDelegate">The update invoke dialog delegate.</param>
        public OtherWorkerThreadPara(UpdateInvokeDialogDelegate updateInvokeDialogDelegate)
        {
            // Stored as given with no null check.
            UpdateInvokeDialogDelegate = updateInvokeDialogDelegate;
        }
    }
}
