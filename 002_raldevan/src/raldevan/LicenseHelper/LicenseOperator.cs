/*
 * Checks a licence file through LicenseManager and exposes its values with fallbacks instead of
 * exceptions. IsLicenseValidate runs its checks in order (file presence, successful loading,
 * hardware match when bound, expiry date, then day counts) and stops at the first failure. The
 * getters return sentinel values (-1, a fixed pre-2000 date, or null) when a field is absent or
 * reading it throws. IsExpired relies on that date sentinel. GetModeParameters uses the validation
 * result to choose the free-version limits, and SetValueByKey writes to a separate settings file.
 */
using System;
using System.IO;

namespace raldevan.LicenseHelper
{
    public class LicenseOperator
    {
        /// <summary>
        /// Any exception from the existence check is reported as no file rather than thrown.
        /// </summary>
        public static bool IsLicenseFileExist()
        {
            try
            {
                return File.Exists(Consts.LicenseFilePathname);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sets invalidateReason only for a missing file, a hardware mismatch or expiry. A file
        /// that fails to load returns false with the reason still null, and success sets it to an
        /// empty string.
        /// </summary>
        public static bool IsLicenseValidate(out string invalidateReason)
        {
            bool result;
            DateTime now;
            invalidateReason = null;
            try
            {
                result = File.Exists(Consts.LicenseFilePathname);
            }
            catch (Exception)
            {
                result = false;
            }
            if (!result)
            {
                invalidateReason = Consts.License_Invalidate_NotExist;
                return false;
            }

            LicenseManager.LoadLicense(Consts.LicenseFilePathname);
            if (!LicenseManager.IsLicenseLoaded())
                return false;

            // Hardware is compared only when the licence is bound to it, and the stored and
            // current IDs are compared as strings.
            if (LicenseManager.IsHardwareBound()
                && (string)LicenseManager.License_HardwareID != (string)LicenseManager.GetHardwareID())
            {
                invalidateReason = Consts.License_Invalidate_Hardware_NotMatch;
                return false;
            }

            // Expiry is checked only when the licence carries a valid date, and it is compared
            // against local time.
            if (LicenseManager.IsExpireDateValid())
            {
                now = DateTime.Now;
                if (now > LicenseManager.GetExpireDate())
                {
                    invalidateReason = Consts.License_Invalidate_Date_Expired;
                    return false;
                }
            }

            // Fails when the remaining days exceed the total days; for example, total 30 and
            // remain 31 gives 30 − 31 = −1, which is below zero.
            if (LicenseManager.IsTotalDaysValid()
                && LicenseManager.GetTotalDays() - LicenseManager.GetRemainDays() < 0)
            {
                invalidateReason = Consts.License_Invalidate_Date_Expired;
                return false;
            }

            invalidateReason = "";
            return true;
        }

        /// <summary>
        /// Returns null when the lookup by name or its conversion to a string throws.
        /// </summary>
        public static string GetLicenseVarByName(string name)
        {
            try
            {
                return LicenseManager.GetLicenseInfos()[name].ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The fixed pre-2000 fallback date is what IsExpired treats as no expiry.
        /// </summary>
        public static DateTime GetExpireDate()
        {
            try
            {
                if (LicenseManager.IsExpireDateValid())
                    return LicenseManager.GetExpireDate();

                return new DateTime(1999, 9, 9);
            }
            catch (Exception)
            {
                return new DateTime(1999, 9, 9);
            }
        }

        /// <summary>
        /// -1 means the licence has no valid day count or reading it failed.
        /// </summary>
        public static int GetTotalDays()
        {
            try
            {
                if (LicenseManager.IsTotalDaysValid())
                    return LicenseManager.GetTotalDays();
                else
                    return -1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Uses the same -1 sentinel as GetTotalDays.
        /// </summary>
        public static int GetRemainDays()
        {
            try
            {
                if (LicenseManager.IsTotalDaysValid())
                    return LicenseManager.GetRemainDays();
                else
                    return -1;
            }
            catch (Exception)
            {
                return -1;
            }

        }

        /// <summary>
        /// The limits of a mode while no valid licence is in force: [0] the largest number of
        /// evaluated objects, [1] of indicators. Empty when licensed, so no licence dialog shows.
        /// </summary>
        public static long[] GetModeParameters(EvaMode mode)
        {
            string reason;
            if (IsLicenseValidate(out reason))
                return new long[0];

            return new long[] { VersionPara.FreeMaxEvaObject, VersionPara.FreeMaxEvaIndicator };
        }

        /// <summary>
        /// Stores a value in the program's settings file.
        /// </summary>
        public static void SetValueByKey(string key, string value)
        {
            new global::Common.Settings.Settings(Consts.ConfigFilePathname).SetValueByKey(key, value);
        }

        /// <summary>
        /// True when the licence has an expiry date and it has passed; dates before 2000 mean no
        /// expiry.
        /// </summary>
        public static bool IsExpired()
        {
            DateTime expireDate = GetExpireDate();
            return expireDate >= new DateTime(2000, 1, 1) && DateTime.Now > expireDate;
        }
    }
}
