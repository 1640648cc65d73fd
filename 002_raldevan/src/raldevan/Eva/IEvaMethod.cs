/*
 * Contract for an evaluation method that reports result dimensions and fills numeric or
 * formula-string results with row and column titles.
 */
namespace raldevan.Eva
{
    public interface IEvaMethod
    {
        int GetResultsRowNumber();

        int GetResultsColumnNumber();

        /// <summary>
        /// The bool return reports success.
        /// </summary>
        bool Calc(out double[][] resultsRow, out double[][] resultsColumn, out string[] rowTitles, out string[] columnTitles);

        bool CalcFormula(out string[][] resultsRow, out string[][] resultsColumn, out string[] rowTitles, out string[] columnTitles);
    }
}
