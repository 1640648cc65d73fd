namespace raldevan.LicenseHelper
{
    /// <summary>
    /// The evaluation modes whose limits LicenseOperator.GetModeParameters gives.
    /// </summary>
    public enum EvaMode
    {
        Raldevan
    }
}
