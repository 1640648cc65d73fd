namespace raldevan.CalcBackgroundRelated
{
	/// <summary>
	/// Carries two levels of progress, an overall step and a sub-step, from a background
	/// calculation to the dialog.
	/// </summary>
	public class CalcProgressUserData
    {
		public string TotalText { get; set; }

		public string SubText { get; set; }

		/// <summary>
		/// Plain ints with no range check; whatever the caller passes reaches the display
		/// unchanged.
		/// </summary>
		public int TotalPercent { get; set; }

		public int SubPercent { get; set; }

		///  <summary>
		/// Initializes a new instance of the <see cref="CalcProgressUserData"/> class.
		/// </summary>
		///  <param name="totalText">The total text.</param>
		///  <param name="subText">The sub text.</param>
		///  <param name="totalPercent">The total percent.</param>
		///  <param name="subPercent">The sub percent.</param>
		public CalcProgressUserData(string totalText, string subText, int totalPercent, int subPercent)
        {
            TotalText = totalText;
            SubText = subText;
            TotalPercent = totalPercent;
            SubPercent = subPercent;
        }
    }
}
