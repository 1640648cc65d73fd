/*
 * Kinds of license limit: trial days or runtime minutes.
 */
namespace raldevan.Licensing
{
    internal enum LicenseLimitType
    {
        Trial_Days = 0,
        Runtime_Minutes = 1
    }
}
