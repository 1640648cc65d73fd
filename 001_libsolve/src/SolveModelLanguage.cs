/*
 * Model text formats; LpSolve reports LP and MsSolve reports OML.
 */
namespace libsolve
{
    public enum SolveModelLanguage
    {
        LP,
        OML,
        MPS,
        FreeMPS
    }
}
