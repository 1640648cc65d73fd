/*
 * Keeps a shared tolerance setting and a helper that turns the running system's platform and
 * version numbers into a short display label. GetOSVersion reads Environment.OSVersion, switches
 * on its Platform, and for the Windows 9x and NT families switches again on the Major and Minor
 * parts of Version. Values that no case matches fall to a shared fallback label. An exception
 * yields a failure message rather than reaching the caller. The tolerance is a public static field
 * that any code can read or change.
 */
using System;

namespace Common
{
    /// <summary>
    /// 常量类
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// svg转xaml允许误差
        /// </summary>
        public static double ToleranceOfSvg2Xaml = 0.5;

        /// <summary>
        /// 获取操作系统版本
        /// </summary>
        /// <returns>返回操作系统版本号</returns>
        public static string GetOSVersion()
        {
            // Every branch of the switches and the catch assigns str, so it is definitely assigned
            // at the return without an initial value.
            string str;
            // Any exception thrown while reading Environment.OSVersion or its Version is caught
            // below, so the method always returns a string instead of throwing.
            try
            {
                switch (Environment.OSVersion.Platform)
                {
                    case PlatformID.Win32S:
                        str = "Win 3.1";
                        break;
                    case PlatformID.Win32Windows:
                        // Only the minor number is checked for this platform, so a system
                        // reporting 4.10 is labelled the same as one reporting 5.10.
                        int minor = Environment.OSVersion.Version.Minor;
                        // Minor 90 maps to "Win Me" before the switch over 10 and 0 runs, so every
                        // other minor value goes through the inner switch.
                        if (minor == 90)
                        {
                            str = "Win Me";
                        }
                        else
                        {
                            switch (minor)
                            {
                                case 10:
                                    str = "Win 98";
                                    break;

                                case 0:
                                    str = "Win 95";
                                    break;

                                default:
                                    str = "Win 其他系统";
                                    break;
                            }
                        }
                        break;
                    case PlatformID.Win32NT:
                        // The major number picks the NT family, and only majors 5 and 6 look at
                        // the minor number too. For example, 6.1 enters case 6 and then minor 1,
                        // giving "Win 7", while 6.4 reaches the inner default.
                        int major = Environment.OSVersion.Version.Major;
                        switch (major)
                        {
                            case 3:
                                str = "NT 3.51";
                                break;
                            case 4:
                                str = "NT 4.0";
                                break;
                            case 5:
                                switch (Environment.OSVersion.Version.Minor)
                                {
                                    case 0:
                                        str = "Win 2000";
                                        break;
                                    case 1:
                                        str = "Win Xp";
                                        break;
                                    case 2:
                                        str = "Win 2003";
                                        break;
                                    default:
                                        str = "Win 其他系统";
                                        break;
                                }
                                break;
                            case 6:
                                switch (Environment.OSVersion.Version.Minor)
                                {
                                    case 0:
                                        str = "Vista/Server 2008";
                                        break;
                                    case 1:
                                        str = "Win 7";
                                        break;
                                    case 2:
                                        str = "NT 6.2";
                                        break;
                                    case 3:
                                        str = "NT 6.3";
                                        break;
                                    default:
                                        str = "Win 其他系统";
                                        break;
                                }
                                break;
                            // Majors other than 3, 4, 5, 6 and 10, such as 11 or 2, go to the
                            // default below.
                            case 10:
                                str = "Win 10";
                                break;
                            default:
                                str = "Win 其他系统";
                                break;
                        }
                        break;
                    case PlatformID.WinCE:
                        str = "Win CE";
                        break;
                    // Any PlatformID value not matched above, including non-Windows ones, gets the
                    // same fallback label as the inner defaults.
                    default:
                        str = "Win 其他系统";
                        break;
                }
            }
            catch (Exception)
            {
                // Callers can tell this failure result from a real label only by comparing the
                // text.
                str = "获取操作系统版本失败";
            }
            return str;
        }

    }
}
