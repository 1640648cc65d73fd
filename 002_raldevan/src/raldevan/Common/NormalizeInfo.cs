using System;
using System.Linq.Expressions;

namespace raldevan.Common
{
    /// <summary>
    /// Settings for one normalization: a method, an explicit min/max pair, a target range pair and
    /// a tolerance band; every value left unset by a constructor is -1.
    /// </summary>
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
        /// <summary>
        /// With TolerateMaxValue, bounds the band of values that need no normalization; no check
        /// keeps min below max.
        /// </summary>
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
        /// Only the method is given, so all six bounds stay at -1.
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
        /// Sets the min/max pair; the range and tolerance bounds stay at -1.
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
        /// Sets the range and tolerance bounds; MinValue and MaxValue stay at -1, so a caller
        /// cannot tell -1 meaning unset from a real bound of -1.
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
    }
}
