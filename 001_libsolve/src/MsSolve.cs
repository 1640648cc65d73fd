/*
 * Runs an OML model through Microsoft Solver Foundation. The model is held as text: assigning
 * ModelSrcFile reads its file into _modelSrc, and Solve clears the context's previous model and
 * loads that text into the solver context obtained at construction. The solution's quality is
 * mapped to SolveResult, and the Get methods read names, values, goal and timing from _solution,
 * so they throw until a Solve has produced one.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.SolverFoundation.Services;

namespace libsolve
{
    public class MsSolve : ISolve
    {
        private readonly string _name;
        private SolverContext _solver;
        private Model _model;
        private Solution _solution;
        private string _modelSrc;
        private string _modelSrcFile;

        public SolveModelLanguage ModelLanguage
        {
            get
            {
                return SolveModelLanguage.OML;
            }
        }

        public string ModelSrc
        {
            get => _modelSrc;
            // Setting text leaves ModelSrcFile unchanged; Solve uses only the text.
            set => _modelSrc = value;
        }

        public string ModelSrcFile
        {
            get => _modelSrcFile;
            set
            {
                // The path is stored before reading, so a failed read leaves the new path paired
                // with the previous text.
                _modelSrcFile = value;
                var sb = new StringBuilder();
                try
                {
                    // The file is decoded with Encoding.Default and read once here; later edits to
                    // it are not seen unless the property is set again.
                    using var sr = new StreamReader(_modelSrcFile, Encoding.Default);
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // ReadLine strips line breaks, so each is added back and tokens on adjacent
                        // lines stay apart.
                        sb.AppendLine(line);
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Cannot read model from model source file!\n" + 
                                        "Detail:\n" + ex.Message);
                }
                _modelSrc = sb.ToString();
            }
        }
        public MsSolve()
        {
            _model = null;
            _solution = null;
            
            _modelSrc = null;
            _modelSrcFile = null;
            _name = "Default";
            _solver = SolverContext.GetContext();
        }
        public MsSolve(string name)
        {
            _model = null;
            _solution = null;

            _modelSrc = null;
            _modelSrcFile = null;
            _name = name;
            _solver = SolverContext.GetContext();
        }

        public SolveResult Solve()
        {
            // Cleared before the empty-text check, so a call that throws still leaves the context
            // without a model.
            _solver.ClearModel();
            if (string.IsNullOrEmpty(_modelSrc))
            {
                throw new Exception("ModelSrc or ModelSrcFile must be set before Solve() called!");
            }
            // If loading throws, _solution keeps the previous solve's object and the Get methods
            // still answer from it.
            _solver.LoadModel(FileFormat.OML, new StringReader(_modelSrc));
            _model = _solver.CurrentModel;
            _solution = _solver.Solve();
            var result = SolveResult.Failed;
            if (_solution != null)
            {
                // LocalOptimal is reported as SubOptimal; qualities without a case, and a null
                // solution, give Failed.
                switch (_solution.Quality)
                {
                    case SolverQuality.Optimal:
                        result = SolveResult.Optimal;
                        break;
                    case SolverQuality.Feasible:
                        result = SolveResult.Feasible;
                        break;
                    case SolverQuality.Infeasible:
                        result = SolveResult.Infeasible;
                        break;
                    case SolverQuality.InfeasibleOrUnbounded:
                        result = SolveResult.InfeasibleOrUnbounded;
                        break;
                    case SolverQuality.LocalInfeasible:
                        result = SolveResult.LocalInfeasible;
                        break;
                    case SolverQuality.LocalOptimal:
                        result = SolveResult.SubOptimal;
                        break;
                    case SolverQuality.Unbounded:
                        result = SolveResult.Unbounded;
                        break;
                    case SolverQuality.Unknown:
                        result = SolveResult.Unknown;
                        break;
                    default:
                        result = SolveResult.Failed;
                        break;
                }
                return result;
            }
            return SolveResult.Failed;
        }

        public string[] GetVarsName()
        {
            if (_solution == null)
            {
                throw new Exception("Cannot get name of vars before Solve called!");
            }
            // Decisions is enumerated twice, once to count and once to fill, giving names in the
            // same order GetVars uses for values.
            var ret = new string[_solution.Decisions.Count()];
            var index = 0;
            foreach (var d in _solution.Decisions)
            {
                ret[index] = d.Name;
                index++;
            }

            return ret;
        }

        public double[] GetVars()
        {
            if (_solution == null)
            {
                throw new Exception("Cannot get value of vars before Solve called!");
            }

            var ret = new double[_solution.Decisions.Count()];
            var index = 0;
            foreach (var d in _solution.Decisions)
            {
                try
                {
                    ret[index] = d.ToDouble();
                }
                catch (Exception)
                {
                    ret[index] = 0.0;
                }
                index++;
            }
            return ret;
        }

        public double GetObjective()
        {
            if (_solution == null)
            {
                throw new Exception("Cannot get objective before Solve called!");
            }

            try
            {
                // Only the first goal is read; having no goals, since First throws on an empty
                // sequence, or a failed conversion both return 0.0.
                return _solution.Goals.First().ToDouble();
            }
            catch(Exception)
            {
                return 0.0;
            }
        }

        public double GetElapsed()
        {
            if (_solution == null)
            {
                throw new Exception("Cannot get elapsed time before Solve called!");
            }
            // SolveTime is divided by 1000.0, so 2500 becomes 2.5.
            return _solution.GetReport().SolveTime / 1000.0;
        }

    }
}
