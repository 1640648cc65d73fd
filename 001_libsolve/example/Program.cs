using System;
using System.IO;
using libsolve;

namespace libsolve.example
{
    /// <summary>
    /// Solves one small model twice: model.lp with LpSolve (lp_solve) and model.oml, the same model in OML, with
    /// MsSolve. Prints the status, the variables and the objective of each.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var dir = AppContext.BaseDirectory;
            Print(new LpSolve { ModelSrcFile = Path.Combine(dir, "model.lp") });
            Print(new MsSolve { ModelSrcFile = Path.Combine(dir, "model.oml") });
        }

        private static void Print(ISolve solver)
        {
            Console.WriteLine("{0}: {1}", solver.ModelLanguage, solver.Solve());
            var names = solver.GetVarsName();
            var values = solver.GetVars();
            for (var i = 0; i < names.Length; i++)
            {
                Console.WriteLine("  {0} = {1}", names[i], values[i]);
            }
            Console.WriteLine("  objective = {0}", solver.GetObjective());
        }
    }
}
