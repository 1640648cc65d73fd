/*
 * Selects the basis factorization library that LpSolve passes to set_BFP.
 */
namespace libsolve
{
   public enum Bfp
    {
        BfpLusol,
        BfpGlpk,
        BfpEtaPfi
    }
}
