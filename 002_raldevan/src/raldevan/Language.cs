namespace raldevan
{
    /// <summary>
    /// The texts the weight calculation writes: formula pieces, sheet labels, method names,
    /// progress captions and messages. A formula piece is what the formula it builds needs; the
    /// function heads name the registered custom functions.
    /// </summary>
    public static class Language
    {
        // Formula pieces.
        public static string FormulaColon => ":";
        public static string FormulaComma => ",";
        /// <summary>
        /// This is the same text as FormulaComma under its own name, so changing one leaves the
        /// other as it is.
        /// </summary>
        public static string SplitComma => ",";
        public static string CloseBracket => ")";
        /// <summary>
        /// Closes the bracket and scales the result to a percentage.
        /// </summary>
        public static string PercentBracket => ")*100";
        public static string FormulaPrecise => "F";
        public static string FormulaColumn => "),";
        public static string FormulaParamSplit => ")/(";
        public static string FormulaRangeSplit => "-SUM(";
        /// <summary>
        /// Closes two brackets at once, so the pieces before it must have opened two.
        /// </summary>
        public static string FormulaWeightEnd => "))";
        public static string FormulaColumnIndex => ")/Sinv(";
        public static string FormulaArithmetic => "=(";
        public static string FormulaArithmeticDot => "*";
        public static string FormulaSplit => "+";
        public static string FormulaSplitA => "(";
        public static string FormulaSplitB => "+(";
        public static string ArtFormulaWeight => "=1/";
        /// <summary>
        /// The names after "=" must match the registered functions, or the formulas will not
        /// resolve.
        /// </summary>
        public static string FormulaEntropy => "=Entropie(";
        public static string FormulaCorelation => "=CoefCorrMul(ROWS(";
        public static string FormulaDiff => "=SCATTERDEGREE(ROWS(";
        public static string FormulaEntropyWeight => "=(1-";
        public static string FormulaCorelationWeight => "=(1/";
        /// <summary>
        /// Each head opens a bracket that CloseBracket or a similar piece has to close.
        /// </summary>
        public static string StandardizeArtFormulaHead_Benefit => "=BenefitNormalize(";
        public static string StandardizeArtFormulaHead_Cost => "=CostNormalize(";
        public static string StandardizeArtFormulaHead_PositionMid => "=Normaliser(";
        public static string StandardizeArtFormulaHead_AverageBenefit => "=LINEARBENEFITNORMALIZE(";
        public static string StandardizeArtFormulaHead_AverageCost => "=LINEARCOSTNORMALIZE(";
        public static string StandardizeArtFormulaHead_Range => "=BestRange.NORMALIZE(";
        public static string StandardizeArtFormulaHead_Vector => "=VECTORNORMALIZE(";

        // Sheet labels.
        public static string Weight => "Weight";
        public static string EntropyDegree => "Entropy";
        public static string CorelationDegree => "Correlation";
        public static string ComprehensiveWeight => "Combined weight";
        public static string ComprehensiveScore => "Final weight";
        public static string ComprehensiveEntropyDegree => "Entropy weight";
        public static string ComprehensiveCorelationDegree => "Correlation weight";
        public static string ComprehensiveDiff => "Scatter degree weight";
        public static string AverageWeight => "Average weight";
        public static string Rank => "Normalised data";
        public static string UnDefine => "undefined";
        public static string UnDefineAlpha => "N/A";
        public static string Suffix_CalcEnd => " - results";

        // Method names.
        public static string ControlLineageName => "Average weighting";
        public static string EntropyWeightCalcMethod => "Entropy weighting";
        public static string CorelationWeightCalcMethod => "Correlation weighting";
        public static string ScatterDegreeWeightCalcMethod => "Scatter degree weighting";
        public static string LextWeightCalcMethodMethod => "Combined weighting";
        public static string CustomWeightCalcMethod => "Custom weighting";
        public static string AhpWeightCalcMethod => "AHP weighting";
        public static string EntropyMethodName => "entropy";
        public static string CorelationMethodName => "correlation";
        public static string EntropyAndCorlationWeightCalcMethod => "entropy and correlation";
        public static string EntropyAndDiffWeightCalcMethod => "entropy and scatter degree";
        public static string DiffAndCorlationWeightCalcMethod => "scatter degree and correlation";
        public static string EntropyAndAverageWeightCalcMethod => "entropy and average";
        public static string CorlationAndAverageWeightCalcMethod => "correlation and average";
        public static string DiffAndAverageWeightCalcMethod => "scatter degree and average";

        // Progress captions: "Step 2/4: normalising the data", "Step 2: computing (3/5)".
        public static string NormalizeStep => "Step ";
        public static string Slash => "/";
        /// <summary>
        /// Each caption below starts with ": " so it reads straight after the step number.
        /// </summary>
        public static string Success => ": preparing the table";
        public static string Main => ": normalising the data";
        public static string CalcName => ": calculating by ";
        public static string Multiple => ": calculating the weights";
        public static string BeforeStepping => ": please wait";
        public static string StandardizedStep => ": computing (";
        public static string StandardizeStep => ": writing (";
        public static string StandardizeArtStep => ": writing formulas (row ";
        public static string ColumnText => ", column ";
        public static string CalcRatioArtStep => ": writing formulas (";

        // Messages.
        public static string SortingFailed => "The weights cannot be calculated from this data.";
        public static string Warning => "Warning";
        public static string InnerError => "Unknown weight method.";
    }
}
