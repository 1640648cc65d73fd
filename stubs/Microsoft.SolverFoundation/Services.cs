// Stands in for Microsoft Solver Foundation (Microsoft.SolverFoundation.Services): the members libsolve's MsSolve
// calls. A linear OML model is parsed (OmlParser.cs) and solved by lp_solve through the LpSolveDotNet stand-in.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using LpSolveDotNet;

namespace Microsoft.SolverFoundation.Services
{
    public enum FileFormat
    {
        OML
    }

    public enum SolverQuality
    {
        Optimal, Feasible, Infeasible, InfeasibleOrUnbounded, LocalInfeasible, LocalOptimal, Unbounded, Unknown
    }

    /// <summary>A decision variable: bounds, integrality and, after Solve, its value.</summary>
    public class Decision
    {
        internal double Lower = double.NegativeInfinity, Upper = double.PositiveInfinity, Value = double.NaN;
        internal bool IsInteger;
        public string Name { get; internal set; }
        public double ToDouble() => Value;
    }

    /// <summary>A goal: its linear term and direction; ToDouble gives its value at the decisions' values.</summary>
    public class Goal
    {
        internal Dictionary<Decision, double> Terms;
        internal double Constant;
        internal bool Minimize;
        public double ToDouble() => Constant + Terms.Sum(t => t.Value * t.Key.Value);
    }

    /// <summary>A linear constraint: sum of terms compared with a right-hand side.</summary>
    internal class Constraint
    {
        internal Dictionary<Decision, double> Terms;
        internal lpsolve_constr_types Type;
        internal double Rhs;
    }

    public class Model
    {
        internal readonly List<Decision> DecisionList = new List<Decision>();
        internal readonly List<Constraint> ConstraintList = new List<Constraint>();
        internal readonly List<Goal> GoalList = new List<Goal>();
        public IEnumerable<Decision> Decisions => DecisionList;
        public IEnumerable<Goal> Goals => GoalList;
    }

    public class Report
    {
        /// <summary>Milliseconds spent in the solver.</summary>
        public long SolveTime { get; internal set; }
    }

    public class Solution
    {
        private readonly Model _model;
        private readonly Report _report;

        internal Solution(Model model, SolverQuality quality, long solveTime)
        {
            _model = model;
            Quality = quality;
            _report = new Report { SolveTime = solveTime };
        }

        public SolverQuality Quality { get; }
        public IEnumerable<Decision> Decisions => _model.Decisions;
        public IEnumerable<Goal> Goals => _model.Goals;
        public Report GetReport() => _report;
    }

    public class SolverContext
    {
        private static readonly SolverContext Context = new SolverContext();

        public static SolverContext GetContext() => Context;

        public Model CurrentModel { get; private set; }

        public void ClearModel()
        {
            CurrentModel = null;
        }

        /// <summary>
        /// FileFormat defines only OML in this stub, while Solver Foundation's LoadModel also reads
        /// MPS and FreeMPS text.
        /// </summary>
        public void LoadModel(FileFormat format, TextReader reader)
        {
            if (CurrentModel != null)
            {
                throw new InvalidOperationException("The context already holds a model; call ClearModel first.");
            }
            CurrentModel = OmlParser.Parse(reader.ReadToEnd());
        }

        /// <summary>
        /// Solves the current model with lp_solve. Only the first goal is optimised; every goal is reported at the
        /// solution found.
        /// </summary>
        public Solution Solve()
        {
            var model = CurrentModel ?? throw new InvalidOperationException("No model loaded.");
            var n = model.DecisionList.Count;
            LpSolve.Init();
            var lp = LpSolve.make_lp(0, n);
            // 1: critical messages only, as libsolve's LpSolve reads its models.
            lp.set_verbose(1);
            double[] Row(Dictionary<Decision, double> terms)
            {
                var row = new double[n + 1];
                foreach (var t in terms)
                {
                    row[model.DecisionList.IndexOf(t.Key) + 1] += t.Value;
                }
                return row;
            }
            for (var j = 0; j < n; j++)
            {
                var d = model.DecisionList[j];
                lp.set_col_name(j + 1, d.Name);
                // lp_solve's infinity is 1e30.
                lp.set_bounds(j + 1, Math.Max(d.Lower, -1e30), Math.Min(d.Upper, 1e30));
                lp.set_int(j + 1, d.IsInteger);
            }
            foreach (var c in model.ConstraintList)
            {
                lp.add_constraint(Row(c.Terms), c.Type, c.Rhs);
            }
            var goal = model.GoalList.FirstOrDefault();
            if (goal != null)
            {
                lp.set_obj_fn(Row(goal.Terms));
                if (goal.Minimize) lp.set_minim(); else lp.set_maxim();
            }
            var watch = Stopwatch.StartNew();
            var ret = lp.solve();
            watch.Stop();
            SolverQuality quality;
            switch (ret)
            {
                case lpsolve_return.OPTIMAL: quality = SolverQuality.Optimal; break;
                case lpsolve_return.SUBOPTIMAL: quality = SolverQuality.Feasible; break;
                case lpsolve_return.INFEASIBLE: quality = SolverQuality.Infeasible; break;
                case lpsolve_return.UNBOUNDED: quality = SolverQuality.Unbounded; break;
                default: quality = SolverQuality.Unknown; break;
            }
            var values = new double[n];
            var feasible = quality == SolverQuality.Optimal || quality == SolverQuality.Feasible;
            if (feasible)
            {
                lp.get_variables(values);
            }
            for (var j = 0; j < n; j++)
            {
                model.DecisionList[j].Value = feasible ? values[j] : double.NaN;
            }
            return new Solution(model, quality, watch.ElapsedMilliseconds);
        }
    }
}
