using System;
using System.Globalization;

namespace raldevan
{
    /// <summary>
    /// Today's date in the Chinese lunar calendar, as two-digit text: the year within its
    /// century, the month (a leap month counts as its own month) and the day.
    /// </summary>
    public static class Lunar
    {
        private static readonly ChineseLunisolarCalendar Calendar = new ChineseLunisolarCalendar();

        public static string Year()
        {
            return (Calendar.GetYear(DateTime.Now) % 100).ToString("00");
        }

        public static string Month()
        {
            return Calendar.GetMonth(DateTime.Now).ToString("00");
        }

        public static string Day()
        {
            return Calendar.GetDayOfMonth(DateTime.Now).ToString("00");
        }

        /// <summary>
        /// The number a text of digits holds.
        /// </summary>
        public static int ToInt32(this string text)
        {
            return int.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
