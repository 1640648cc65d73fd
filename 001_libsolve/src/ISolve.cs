/*
 * Shared solver contract: set model text or a model file, call Solve, then read variables,
 * objective and elapsed time.
 */
namespace libsolve
{
    public interface ISolve
    {
        SolveModelLanguage ModelLanguage { get;}
        string ModelSrc { get; set; }
        string ModelSrcFile { get; set; }
        SolveResult Solve();
        string[] GetVarsName();
        double[] GetVars();
        double GetObjective();
        double GetElapsed();
    }
}
