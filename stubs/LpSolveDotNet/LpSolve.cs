// Stands in for the LpSolveDotNet package: the members libsolve and the Microsoft.SolverFoundation stand-in call,
// through P/Invoke into Debian's lp_solve 5.5 (package lp-solve).
using System;
using System.Runtime.InteropServices;

namespace LpSolveDotNet
{
    [Flags]
    public enum lpsolve_presolve
    {
        PRESOLVE_ROWS = 1,
        PRESOLVE_COLS = 2,
        PRESOLVE_LINDEP = 4
    }

    public enum lpsolve_return
    {
        NOMEMORY = -2, OPTIMAL = 0, SUBOPTIMAL = 1, INFEASIBLE = 2, UNBOUNDED = 3, DEGENERATE = 4, NUMFAILURE = 5,
        USERABORT = 6, TIMEOUT = 7, PRESOLVED = 9, PROCFAIL = 10, PROCBREAK = 11, FEASFOUND = 12, NOFEASFOUND = 13
    }

    public enum lpsolve_constr_types
    {
        LE = 1,
        GE = 2,
        EQ = 3
    }

    /// <summary>
    /// One lp_solve model (an lprec*); the native model is freed when this object is collected.
    /// </summary>
    public class LpSolve
    {
        private const string Lib = "/usr/lib/lp_solve/liblpsolve55.so";
        private readonly IntPtr _lp;

        private LpSolve(IntPtr lp)
        {
            _lp = lp;
        }

        /// <summary>
        /// The native model is freed only here, by the finalizer. This stub has no Dispose, unlike
        /// the package's LpSolve, which is IDisposable and can free it at once.
        /// </summary>
        ~LpSolve()
        {
            Native.delete_lp(_lp);
        }

        /// <summary>Loads the native library; false when it can't be loaded.</summary>
        public static bool Init()
        {
            return NativeLibrary.TryLoad(Lib, out _);
        }

        /// <summary>Reads a model in LP format from a file; throws when lp_solve can't read it.</summary>
        public static LpSolve read_LP(string filename, int verbose, string lp_name)
        {
            var lp = Native.read_LP(filename, verbose, lp_name);
            if (lp == IntPtr.Zero)
            {
                throw new InvalidOperationException("lp_solve cannot read the LP model in " + filename);
            }
            return new LpSolve(lp);
        }

        public static LpSolve make_lp(int rows, int columns)
        {
            var lp = Native.make_lp(rows, columns);
            if (lp == IntPtr.Zero)
            {
                throw new OutOfMemoryException("lp_solve cannot make a model");
            }
            return new LpSolve(lp);
        }

        public bool set_BFP(string filename) => Native.set_BFP(_lp, filename) != 0;
        public void set_presolve(lpsolve_presolve do_presolve, int maxloops) => Native.set_presolve(_lp, (int)do_presolve, maxloops);
        public int presolveloops => Native.get_presolveloops(_lp);
        public lpsolve_return solve() => (lpsolve_return)Native.solve(_lp);
        public int Ncolumns => Native.get_Ncolumns(_lp);
        public string get_col_name(int column) => Marshal.PtrToStringUTF8(Native.get_col_name(_lp, column));
        public bool set_col_name(int column, string new_name) => Native.set_col_name(_lp, column, new_name) != 0;
        public bool get_variables(double[] var) => Native.get_variables(_lp, var) != 0;
        public double objective => Native.get_objective(_lp);
        public double time_elapsed() => Native.time_elapsed(_lp);
        /// <summary>row[0] is unused; row[j] is the coefficient of column j.</summary>
        public bool set_obj_fn(double[] row) => Native.set_obj_fn(_lp, row) != 0;
        public void set_verbose(int verbose) => Native.set_verbose(_lp, verbose);
        public void set_minim() => Native.set_minim(_lp);
        public void set_maxim() => Native.set_maxim(_lp);
        public bool add_constraint(double[] row, lpsolve_constr_types constr_type, double rh) => Native.add_constraint(_lp, row, (int)constr_type, rh) != 0;
        public bool set_bounds(int column, double lower, double upper) => Native.set_bounds(_lp, column, lower, upper) != 0;
        public bool set_int(int column, bool must_be_int) => Native.set_int(_lp, column, (byte)(must_be_int ? 1 : 0)) != 0;

        private static class Native
        {
            [DllImport(Lib)] public static extern IntPtr read_LP(string filename, int verbose, string lp_name);
            [DllImport(Lib)] public static extern IntPtr make_lp(int rows, int columns);
            [DllImport(Lib)] public static extern void delete_lp(IntPtr lp);
            [DllImport(Lib)] public static extern byte set_BFP(IntPtr lp, string filename);
            [DllImport(Lib)] public static extern void set_presolve(IntPtr lp, int do_presolve, int maxloops);
            [DllImport(Lib)] public static extern int get_presolveloops(IntPtr lp);
            [DllImport(Lib)] public static extern int solve(IntPtr lp);
            [DllImport(Lib)] public static extern int get_Ncolumns(IntPtr lp);
            [DllImport(Lib)] public static extern IntPtr get_col_name(IntPtr lp, int column);
            [DllImport(Lib)] public static extern byte set_col_name(IntPtr lp, int column, string new_name);
            [DllImport(Lib)] public static extern byte get_variables(IntPtr lp, [Out] double[] var);
            [DllImport(Lib)] public static extern double get_objective(IntPtr lp);
            [DllImport(Lib)] public static extern double time_elapsed(IntPtr lp);
            [DllImport(Lib)] public static extern byte set_obj_fn(IntPtr lp, double[] row);
            [DllImport(Lib)] public static extern void set_verbose(IntPtr lp, int verbose);
            [DllImport(Lib)] public static extern void set_minim(IntPtr lp);
            [DllImport(Lib)] public static extern void set_maxim(IntPtr lp);
            [DllImport(Lib)] public static extern byte add_constraint(IntPtr lp, double[] row, int constr_type, double rh);
            [DllImport(Lib)] public static extern byte set_bounds(IntPtr lp, int column, double lower, double upper);
            [DllImport(Lib)] public static extern byte set_int(IntPtr lp, int column, byte must_be_int);
        }
    }
}
