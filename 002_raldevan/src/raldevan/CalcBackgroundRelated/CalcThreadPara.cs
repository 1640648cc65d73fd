/*
 * Carries everything a background calculation needs in one object: the weight method and its
 * options, custom weights, the X/Y bounds, normalization settings, and nine delegate references
 * whose types are declared elsewhere. The constructor fills every value, and the class itself only
 * stores them. Properties are plain pass-throughs with no checks. Reference-type values (the list,
 * the array and the delegates) are stored as the same references, so later changes made by the
 * caller through those references are visible to whoever reads this object.
 */
using System.Collections.Generic;

namespace raldevan.CalcBackgroundRelated
{
    /// <summary>
    /// CalcThreadPara class keeps the parameters required in backgroud thread
    /// </summary>
    public class CalcThreadPara
    {
        /// <summary>
        /// The nine delegate fields below are only stored and returned here, and nothing in this
        /// class invokes them. When and on which thread each one runs depends on the code that
        /// reads the property.
        /// </summary>
        private SetStyleNameInvokeDelegate setStyleNameInvokeDelegate;

        public SetStyleNameInvokeDelegate SetStyleNameInvokeDelegate
        {
            get { return setStyleNameInvokeDelegate; }
            set { setStyleNameInvokeDelegate = value; }
        }
        private MergeInvokeDelegate mergeInvokeDelegate;

        public MergeInvokeDelegate MergeInvokeDelegate
        {
            get { return mergeInvokeDelegate; }
            set { mergeInvokeDelegate = value; }
        }
        private SetValueAsTextInvokeDelegate setValueAsTextInvokeDelegate;

        public SetValueAsTextInvokeDelegate SetValueAsTextInvokeDelegate
        {
            get { return setValueAsTextInvokeDelegate; }
            set { setValueAsTextInvokeDelegate = value; }
        }
        private SetValueAsDoubleInvokeDelegate setValueAsDoubleInvokeDelegate;

        public SetValueAsDoubleInvokeDelegate SetValueAsDoubleInvokeDelegate
        {
            get { return setValueAsDoubleInvokeDelegate; }
            set { setValueAsDoubleInvokeDelegate = value; }
        }
        private SetValueInvokeDelegate setValueInvokeDelegate;

        public SetValueInvokeDelegate SetValueInvokeDelegate
        {
            get { return setValueInvokeDelegate; }
            set { setValueInvokeDelegate = value; }
        }
        private SetFormatInvokeDelegate setFormatInvokeDelegate;

        public SetFormatInvokeDelegate SetFormatInvokeDelegate
        {
            get { return setFormatInvokeDelegate; }
            set { setFormatInvokeDelegate = value; }
        }
        private AutoFitWidthInvokeDelegate autoFitWidthInvokeDelegate;

        public AutoFitWidthInvokeDelegate AutoFitWidthInvokeDelegate
        {
            get { return autoFitWidthInvokeDelegate; }
            set { autoFitWidthInvokeDelegate = value; }
        }
        private SetValueAsFormulaInvokeDelegate setValueAsFormulaInvokeDelegate;

        public SetValueAsFormulaInvokeDelegate SetValueAsFormulaInvokeDelegate
        {
            get { return setValueAsFormulaInvokeDelegate; }
            set { setValueAsFormulaInvokeDelegate = value; }
        }
        private FreezeInvokeDelegate freezeInvokeDelegate;

        public FreezeInvokeDelegate FreezeInvokeDelegate
        {
            get { return freezeInvokeDelegate; }
            set { freezeInvokeDelegate = value; }
        }

        /// <summary>
        /// The selected weight calculation method is stored unchanged. This class does not check it
        /// against the IsMultiCombin, ScaleOfWeightCombin or CustomWeights values.
        /// </summary>
        private Common.WeightCalcMethod weightCalcMethod;

        public Common.WeightCalcMethod WeightCalcMethod
        {
            get { return weightCalcMethod; }
            set { weightCalcMethod = value; }
        }
        /// <summary>
        /// None of MinX, MaxX, MinY or MaxY is checked, so nothing ensures min &lt;= max or
        /// non-negative values. Consumers must cope with whatever range was passed in.
        /// </summary>
        private int minX;

        public int MinX
        {
            get { return minX; }
            set { minX = value; }
        }
        private int maxX;

        public int MaxX
        {
            get { return maxX; }
            set { maxX = value; }
        }
        private int minY;

        public int MinY
        {
            get { return minY; }
            set { minY = value; }
        }
        private int maxY;

        public int MaxY
        {
            get { return maxY; }
            set { maxY = value; }
        }
        /// <summary>
        /// The caller's list reference is kept without copying it, and it may be null. Items added
        /// or removed by the caller after construction also appear here.
        /// </summary>
        private List<raldevan.Common.NormalizeInfo> normalizeInfos;

        public List<raldevan.Common.NormalizeInfo> NormalizeInfos
        {
            get { return normalizeInfos; }
            set { normalizeInfos = value; }
        }
        /// <summary>
        /// This flag is stored as passed in. This class does not tie it to ScaleOfWeightCombin or
        /// make either value depend on the other.
        /// </summary>
        private bool isMultiCombin;

        public bool IsMultiCombin
        {
            get { return isMultiCombin; }
            set { isMultiCombin = value; }
        }
        /// <summary>
        /// Any double is accepted, including zero, negative values and NaN, because the setter does
        /// no range check.
        /// </summary>
        private double scaleOfWeightCombin;

        public double ScaleOfWeightCombin
        {
            get { return scaleOfWeightCombin; }
            set { scaleOfWeightCombin = value; }
        }
        /// <summary>
        /// The array is shared, not cloned, so element changes made by the caller after
        /// construction are seen by the background code. Its length is not checked against
        /// anything.
        /// </summary>
        private double[] customWeights;

        public double[] CustomWeights
        {
            get { return customWeights; }
            set { customWeights = value; }
        }
        /// <summary>
        /// Every argument is assigned once through its property setter, and none is validated. Null
        /// delegates, a null list or a null array are accepted and only fail later, when used.
        /// </summary>
        public CalcThreadPara(raldevan.Common.WeightCalcMethod wcm,bool isMultiCombin,double scaleOfWeightCombin,double[] customWeights, int minx,int maxx, int miny, int maxy, List<raldevan.Common.NormalizeInfo> normalizeInfos,
            SetStyleNameInvokeDelegate setStyleNameInvokeDelegate, MergeInvokeDelegate mergeInvokeDelegate, SetValueAsTextInvokeDelegate setValueAsTextInvokeDelegate,
            SetValueAsDoubleInvokeDelegate setValueAsDoubleInvokeDelegate, SetValueInvokeDelegate setValueInvokeDelegate, SetFormatInvokeDelegate setFormatInvokeDelegate,
            AutoFitWidthInvokeDelegate autoFitWidthInvokeDelegate,
            SetValueAsFormulaInvokeDelegate setValueAsFormulaInvokeDelegate,
            FreezeInvokeDelegate freezeInvokeDelegate)
        {
            this.WeightCalcMethod = wcm; 
            this.IsMultiCombin = isMultiCombin;
            this.ScaleOfWeightCombin = scaleOfWeightCombin;
            this.CustomWeights = customWeights;
            this.MinX = minx;
            this.MaxX = maxx;
            this.MinY = miny;
            this.MaxY = maxy;
            this.NormalizeInfos = normalizeInfos;
            // The assignment order has no effect, because each setter writes only its own field.
            this.SetStyleNameInvokeDelegate = setStyleNameInvokeDelegate;
            this.MergeInvokeDelegate = mergeInvokeDelegate;
            this.SetValueAsTextInvokeDelegate = setValueAsTextInvokeDelegate;
            this.SetValueAsDoubleInvokeDelegate = setValueAsDoubleInvokeDelegate;
            this.SetValueInvokeDelegate=setValueInvokeDelegate;
            this.SetFormatInvokeDelegate = setFormatInvokeDelegate;
            this.AutoFitWidthInvokeDelegate = autoFitWidthInvokeDelegate;
            this.SetValueAsFormulaInvokeDelegate = setValueAsFormulaInvokeDelegate;
            this.FreezeInvokeDelegate = freezeInvokeDelegate;
        }
    }
}
