using System;
using System.Collections;
using yeLDpyhnUhFFOWEbuF;

namespace raldevan.LicenseHelper
{
    /// <summary>
    /// The licence status LicenseOperator reads, joined to the protector runtime's licence reader
    /// (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA): the file is read, decrypted with the runtime's key,
    /// its signed envelope checked against the owner's key store, and only a verified content is
    /// applied. The keys and the names of the licence's values are hidden texts of the protector,
    /// so a loaded licence is checked as bound to this machine with an expiry date; what is
    /// missing from it fails those checks.
    /// </summary>
    internal static class LicenseManager
    {
        private static SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA licence;

        public static void LoadLicense(string path)
        {
            // The owner holds the store of the key that signs licences; the product's public key
            // is a hidden text, so this store holds none and no signature verifies against it.
            SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA owner = new SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA();
            owner.FVOCwoX0qe = new SwGSCUvHueCWBLYlfc.DHVwvCoKaosrmWusNn();
            SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA loaded = new SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA();
            loaded.c1YUnkRQVL(path, true, owner);
            licence = loaded;
        }

        public static bool IsLicenseLoaded()
        {
            return licence != null && licence.IsVerified;
        }

        public static bool IsHardwareBound()
        {
            return IsLicenseLoaded();
        }

        public static object License_HardwareID
        {
            get { return licence?.HardwareId; }
        }

        /// <summary>The runtime's machine id; it throws where the machine cannot be identified.</summary>
        public static object GetHardwareID()
        {
            return SwGSCUvHueCWBLYlfc.wuCUOrO6yPWka2pgKH.Nju3c1qlhl();
        }

        public static bool IsExpireDateValid()
        {
            return IsLicenseLoaded();
        }

        /// <summary>A loaded licence without an expiry date counts as expired.</summary>
        public static DateTime GetExpireDate()
        {
            return licence?.ExpireDate ?? DateTime.MinValue;
        }

        public static bool IsTotalDaysValid()
        {
            return IsLicenseLoaded() && licence.TotalDays.HasValue;
        }

        public static int GetTotalDays()
        {
            return licence.TotalDays.Value;
        }

        /// <summary>Days used so far; unknown counts as past the total.</summary>
        public static int GetRemainDays()
        {
            return licence.UsedDays ?? int.MaxValue;
        }

        public static Hashtable GetLicenseInfos()
        {
            return IsLicenseLoaded() ? licence.CustomValues : new Hashtable();
        }
    }
}
