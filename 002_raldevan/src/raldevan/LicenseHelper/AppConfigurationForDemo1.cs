using System;
using System.IO;
using yeLDpyhnUhFFOWEbuF;

namespace raldevan.LicenseHelper
{
    /// <summary>
    /// Re-activation with an activation code: the code is a licence in Base64, accepted only when
    /// the protector runtime verifies its signature, and then kept as the licence file.
    /// </summary>
    internal static class AppConfigurationForDemo1
    {
        public static bool CheckSignature(string code)
        {
            byte[] data;
            try
            {
                data = Convert.FromBase64String(code.Trim());
            }
            catch (Exception)
            {
                return false;
            }

            SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA owner = new SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA();
            owner.FVOCwoX0qe = new SwGSCUvHueCWBLYlfc.DHVwvCoKaosrmWusNn();
            SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA licence = new SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA();
            licence.pYOUURBDUu(data, true, owner);
            if (!licence.IsVerified)
                return false;

            Directory.CreateDirectory(Path.GetDirectoryName(Consts.LicenseFilePathname));
            File.WriteAllBytes(Consts.LicenseFilePathname, data);
            return true;
        }
    }
}
