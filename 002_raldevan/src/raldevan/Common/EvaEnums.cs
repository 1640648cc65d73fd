/*
 * Option sets for an evaluation: the ranking method, the matrix calculation kind, how criteria are
 * normalized and how criterion weights are derived.
 */
namespace raldevan.Common
{
    public enum EvaMethodType
    {
        /// <summary>
        /// None is 0, so an unset field of this type reads as None.
        /// </summary>
        None = 0,
        Weighted = 1,
        Topsis = 2,
        Vikor = 3,
        ElectreI = 4,
        ElectreII = 5,
        PrometheeI = 6,
        PrometheeII = 7
    }

    public enum MatrixCalcType
    {
        Root = 0,
        Sum = 1,
        Power = 2
    }

    public enum NormalizeType
    {
        Benefit = 0,
        Cost = 1,
        MaxMin = 2,
        LinearBenefit = 3,
        LinearCost = 4,
        Range = 5,
        Vector = 6
    }

    public enum WeightCalcMethod
    {
        Average = 0,
        Entropy = 1,
        Corelation = 2,
        ScatterDegree = 3,
        Custom = 4,
        Ahp = 5,
        /// <summary>
        /// Values 6 to 11 each name two weighting methods together, such as Entropy with Average at
        /// 9.
        /// </summary>
        EntropyAndCorlation = 6,
        EntropyAndDiff = 7,
        DiffAndCorlation = 8,
        EntropyAndAvg = 9,
        DiffAndAvg = 10,
        CorlationAndAvg = 11
    }
}
