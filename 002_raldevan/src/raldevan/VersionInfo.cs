using System.Reflection;

namespace raldevan
{
    /// <summary>
    /// Version parts come from the executing assembly, which is this one, so these report its
    /// version.
    /// </summary>
    public class VersionInfo
    {
        /// <summary>
        /// Four dotted parts, e.g. 1.2.0.0. A part left out of the assembly version reads as -1 in
        /// Build and Revision.
        /// </summary>
        public static string Full
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public static string Major
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.Major.ToString();
            }
        }

        public static string Minor
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString();
            }
        }

        public static string Build
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.Build.ToString();
            }
        }

        public static string Revision
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString();
            }
        }
    }

}
