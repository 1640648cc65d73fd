/*
 * Converts between letter column names and numbers in bijective base 26, where A is 1 and Z is 26
 * with no zero digit. Name to index returns a zero-based value, while index to name takes a
 * one-based number, so "A" gives 0 but 1 gives "A".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace raldevan.Common
{
    /// <summary>
    ///     列名索引和列名之间的转换，常用于Excel.
    /// </summary>
    public class Index2Name
    {
        public static int ColummnNameToIndex(string columnName)
        {
            // Rejects empty or non-letter names; a null name throws at ToUpper instead.
            if (!Regex.IsMatch(columnName.ToUpper(), @"^[A-Z]+$")) { throw new System.Exception("columnName有误,请保证都为非数字的有效列名."); }
            var index = 0;
            char[] chars = columnName.ToUpper().ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // Example: "AB" gives 1×26 + 2 = 28, and the return subtracts 1, giving 27.
                index += (chars[i] - 'A' + 1) * (int)Math.Pow(26, chars.Length - i - 1);
            }
            return index - 1;
        }


        public static string ColumnIndexToName(int columnNumber)
        {
            int index = columnNumber - 1;
            var ordName = new List<string>();
            if (index < 0) { throw new System.Exception("columnName有误,请保证都为非数字的有效列名."); }
            do
            {
                // Undoes the missing zero digit. For 28, index 27 first yields 'B' and leaves 1,
                // which drops to 0 and yields 'A', giving "AB".
                if (ordName.Count > 0) index--;
                ordName.Insert(0, ((char)(index % 26 + 'A')).ToString());
                index = (index - index % 26) / 26;
            } while (index > 0);
            return string.Join(string.Empty, ordName.ToArray());
        }

        public static string RowColumnIndexToName(int rowIndex, int columnIndex)
        {
            // The column is taken as a one-based number, so (3, 2) gives "B3".
            return ColumnIndexToName(columnIndex) + rowIndex.ToString().Trim();
        }
    }
}
