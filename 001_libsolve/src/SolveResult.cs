/*
 * Outcomes from both wrappers; LpSolve maps unmatched return codes to Unknown, while MsSolve
 * returns Failed for unmatched qualities or no solution.
 */
namespace libsolve
{
    public enum SolveResult
    {
        NoMemory,
        Optimal,
        SubOptimal,
        Feasible,
        Infeasible,
        InfeasibleOrUnbounded,
        LocalInfeasible,
        Unbounded,
        Degenerate,
        NumFailure,
        UserAbort,
        Timeout,
        Presolved,
        NoFeasFound,
        ProcBreak,
        ProcFail,
        Unknown,
        Failed
    }
}
