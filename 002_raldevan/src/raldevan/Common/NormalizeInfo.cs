/*
 * Holds one normalisation setting: its type plus either a min/max pair or a range with tolerance
 * bounds, where -1 marks a bound the chosen constructor was not given. FromMarker turns marker
 * text into an instance. The text is a three-digit type code, then comma-separated bounds, then
 * one closing character. It hands two-bound text to ParsePoint and four-bound text to ParseBounds.
 * MaxMinMarker and RangeMarker build text in the same layout through Marker. A parse failure
 * surfaces as an Exception with a fixed message.
 */
using System;
using System.Globalization;
using System.Linq.Expressions;

namespace raldevan.Common
{
    public class NormalizeInfo
    {
        NormalizeType type;
        /// <summary>
        /// 标准化的类型
        /// </summary>
        public NormalizeType Type
        {
            set { type = value; }
            get { return type; }
        }
        double min; 
        /// <summary>
        /// 最小值 
        /// </summary>
        public double MinValue
        {
            set { min = value; }
            get { return min; }
        }
        double max;
        /// <summary>
        /// 最大值
        /// </summary>
        public double MaxValue
        {
            set { max = value; }
            get { return max; }
        }
        double rangeMinValue;
        public double RangeMinValue
        {
            set { rangeMinValue = value; }
            get { return rangeMinValue; }
        }
        double rangeMaxValue;
        public double RangeMaxValue
        {
            set { rangeMaxValue = value; }
            get { return rangeMaxValue; }
        }
        double tolerateMinValue;
        /// <summary>
        /// 无需标准化的取值区间
        /// </summary>
        public double TolerateMinValue
        {
            set { tolerateMinValue = value; }
            get { return tolerateMinValue; }
        }
        double tolerateMaxValue;
        /// <summary>
        /// 无需标准化的取值区间
        /// </summary>
        public double TolerateMaxValue
        {
            set { tolerateMaxValue = value; }
            get { return tolerateMaxValue; }
        }

        /// <summary>
        /// Only the type is known, so every bound is set to -1, the same unset value the other
        /// constructors use.
        /// </summary>
        public NormalizeInfo(NormalizeType t)
        {
            MinValue = -1;
            MaxValue = -1;
            Type = t;
            RangeMinValue = -1;
            RangeMaxValue = -1;
            TolerateMinValue = -1;
            TolerateMaxValue = -1;
        }
        /// <summary>
        /// Min/max setting; range and tolerance bounds stay at -1.
        /// </summary>
        public NormalizeInfo(NormalizeType t, double min, double max)
        {
            Type = t;
            MinValue = min;
            MaxValue = max;
            RangeMinValue = -1;
            RangeMaxValue = -1;
            TolerateMinValue = -1;
            TolerateMaxValue = -1;
        }
        /// <summary>
        /// Range setting: range bounds come before tolerance bounds here, unlike the ascending
        /// order used in markers; MinValue and MaxValue stay at -1.
        /// </summary>
        public NormalizeInfo(NormalizeType t, double rangeMin, double rangeMax,
            double tolerateMin, double tolerateMax)
        {
            Type = t;
            RangeMinValue = rangeMin;
            RangeMaxValue = rangeMax;
            TolerateMinValue = tolerateMin;
            TolerateMaxValue = tolerateMax;
            MinValue = -1;
            MaxValue = -1;
        }

        /// <summary>
        /// The normalisation a marker of the settings row names, or null when the text is no
        /// marker: a marker starts with the three-digit code of its type, and a min/max or range
        /// marker carries its bounds after it.
        /// </summary>
        public static NormalizeInfo FromMarker(string text)
        {
            int code;
            // NumberStyles.None accepts digits only, so a sign or space in the first three
            // characters yields null. A code above Vector also yields null, as does text of three
            // characters or fewer, even a bare code.
            if (text == null || text.Length <= 3 || !int.TryParse(text.Substring(0, 3), NumberStyles.None, CultureInfo.InvariantCulture, out code) || code > (int)NormalizeType.Vector)
                return null;
            NormalizeType type = (NormalizeType)code;
            if (type == NormalizeType.MaxMin)
            {
                double min, max;
                ParsePoint(text, out min, out max);
                return new NormalizeInfo(type, min, max);
            }
            if (type == NormalizeType.Range)
            {
                double tolerateMin, rangeMin, rangeMax, tolerateMax;
                // Values arrive in marker order (tolerateMin, rangeMin, rangeMax, tolerateMax) and
                // are reordered for the constructor.
                ParseBounds(text, out tolerateMin, out rangeMin, out rangeMax, out tolerateMax);
                return new NormalizeInfo(type, rangeMin, rangeMax, tolerateMin, tolerateMax);
            }
            // Any other known type carries no bounds, so whatever follows the code is ignored.
            return new NormalizeInfo(type);
        }

        /// <summary>
        /// The marker of a min/max normalisation: "002min,max)".
        /// </summary>
        public static string MaxMinMarker(double min, double max)
        {
            return Marker(NormalizeType.MaxMin, min, max);
        }

        /// <summary>
        /// The marker of a range normalisation: "005" and the four bounds in ascending order.
        /// </summary>
        public static string RangeMarker(double tolerateMin, double rangeMin, double rangeMax, double tolerateMax)
        {
            return Marker(NormalizeType.Range, tolerateMin, rangeMin, rangeMax, tolerateMax);
        }

        // The numbers are written in the invariant culture, as the parsers read them.
        private static string Marker(NormalizeType type, params double[] bounds)
        {
            // The code is zero-padded to three digits because FromMarker reads exactly the first
            // three characters. The invariant culture also keeps a decimal comma from clashing
            // with the comma delimiter. Bounds 1.5 and 3 give the code followed by "1.5,3)".
            return ((int)type).ToString("000") + string.Join(",", Array.ConvertAll(bounds, b => b.ToString(CultureInfo.InvariantCulture))) + ")";
        }

        /// <summary>
        /// 解析坐标字符串中的两个数值
        /// </summary>
        static void ParsePoint(string text, out double first, out double second)
        {
            double firstValue = -1d;
            double secondValue = -1d;
            try
            {
                // The first number runs from index 3 to the first comma, the second from after it
                // up to but not including the last character. For "0021.5,3)" (length 9, comma at
                // 6), Substring(3,3) is "1.5" and Substring(7,1) is "3". Without a comma the
                // length turns negative and Substring throws.
                int commaIndex = text.IndexOf(',');
                string firstText = text.Substring(3, commaIndex - 3);
                string secondText = text.Substring(text.IndexOf(',') + 1, text.Length - commaIndex - 2);
                firstValue = double.Parse(firstText, CultureInfo.InvariantCulture);
                secondValue = double.Parse(secondText, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // Every failure, a missing comma included, is rethrown as a plain Exception with
                // this message, without the original as its inner exception.
                throw new Exception("坐标格式错误");
            }
            first = firstValue;
            second = secondValue;
        }

        /// <summary>
        /// 解析字符串中的四个数值
        /// </summary>
        static void ParseBounds(string text, out double first, out double second, out double third, out double fourth)
        {
            double firstValue = -1d;
            double secondValue = -1d;
            double thirdValue = -1d;
            double fourthValue = -1d;
            try
            {
                // Drops the three-digit code and the last character, then splits on commas:
                // "0050,1,2,3)" (length 11) gives Substring(3,7) = "0,1,2,3", four parts.
                string[] parts = text.Substring(3, text.Length - 4).Split(new char[] { ',' });
                if (parts.Length != 4)
                {
                    // Thrown inside the try, so the catch below replaces it and callers only see
                    // the coordinate-format message.
                    throw new Exception("数值个数错误");
                }
                firstValue = double.Parse(parts[0], CultureInfo.InvariantCulture);
                secondValue = double.Parse(parts[1], CultureInfo.InvariantCulture);
                thirdValue = double.Parse(parts[2], CultureInfo.InvariantCulture);
                fourthValue = double.Parse(parts[3], CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                throw new Exception("坐标格式错误");
            }
            first = firstValue;
            second = secondValue;
            third = thirdValue;
            fourth = fourthValue;
        }
    }
}
