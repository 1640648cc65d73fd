using System;
using System.IO;
using System.Text;
using raldevan.LicenseHelper;

namespace raldevan.Licensing
{
    /// <summary>
    /// The licence transfer file (.yml) the About box exports: this machine's id, the licensee and
    /// the licence file itself, for the vendor to move the licence to another machine.
    /// </summary>
    public static class LicenseTransfer
    {
        public static string GetHeader()
        {
            return "# " + Consts.SoftwareName + " license transfer";
        }

        public static string GetTransferData()
        {
            var data = new StringBuilder();
            data.AppendLine("HardwareID: " + (string)LicenseManager.GetHardwareID());
            data.AppendLine("ClientName: " + LicenseOperator.GetLicenseVarByName("ClientName"));
            data.Append("License: " + Convert.ToBase64String(File.ReadAllBytes(Consts.LicenseFilePathname)));
            return data.ToString();
        }
    }
}
