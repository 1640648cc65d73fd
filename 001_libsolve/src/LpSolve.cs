/*
 * Runs an LP-format model through lp_solve. Model text given through ModelSrc is saved to a
 * randomly named temp file, because Solve loads the model from a path with read_LP; a path set
 * through ModelSrcFile is used as is. Solve loads that file into _lp, applies the chosen
 * factorization library and presolve options, solves, maps the return code to SolveResult and
 * deletes the temp file it wrote. The Get methods read from _lp, so they work only after a Solve
 * whose load succeeded.
 */
using System;
using System.IO;
using LpSolveDotNet;

namespace libsolve
{
    public class LpSolve : ISolve
    {
        /// <summary>
        /// Model loaded by the latest Solve; set to null at its start, so after a failed load every
        /// Get method throws.
        /// </summary>
        private LpSolveDotNet.LpSolve _lp;
        private readonly string _name;
        private string _modelSrc;
        private string _modelSrcFile;
        private Bfp _bfp;

        public SolveModelLanguage ModelLanguage
        {
            get
            {
                return SolveModelLanguage.LP;
            }
        }
        
        public string ModelSrc
        {
            get => _modelSrc;
            set
            {
                _modelSrc = value;
                // The random name keeps two instances from writing to the same temp file. Solve
                // later deletes this file, and writes it again from the text when solved again.
                var tempFile = System.IO.Path.GetTempPath() + System.IO.Path.GetRandomFileName();
                // A failed write keeps only its message in the new exception, and _modelSrcFile
                // still holds its earlier path.
                try
                {
                    using (FileStream file = new FileStream(tempFile, FileMode.Create, FileAccess.Write, FileShare.Write))
                    {
                        var writer = new StreamWriter(file);
                        writer.Write(_modelSrc);
                        writer.Flush();
                        writer.Close();
                        file.Close();
                    }
                }
                catch (Exception ex)
                {
                    throw new Exception("Cannot create temp file for model text!\n" + "Detail Info:\n" + ex.Message);
                }
                _modelSrcFile = tempFile;
            }
        }

        public string ModelSrcFile
        {
            get => _modelSrcFile;
            set
            {
                _modelSrcFile = value;
                // Clearing the text marks the file as the caller's own: Solve will neither rewrite
                // it when missing nor delete it afterwards.
                _modelSrc = null;
            }
        }

        /// <summary>
        /// Row, column and linear-dependency presolve by default; Solve passes this, with the
        /// model's current presolveloops, to set_presolve.
        /// </summary>
        public lpsolve_presolve Presolve { get; set; } = lpsolve_presolve.PRESOLVE_ROWS | lpsolve_presolve.PRESOLVE_COLS | lpsolve_presolve.PRESOLVE_LINDEP;

        /// <summary>
        /// Passed to read_LP as the verbosity used while loading the model.
        /// </summary>
        public int VerboseLever { get; set; } = 1;

        public Bfp Bfp
        {
            get => _bfp;
            set
            {
                _bfp = value;
                // Keeps _bfpString in step with the enum; the default arm also sends values cast
                // from integers outside the enum to LUSOL.
                switch (_bfp)
                {
                    case Bfp.BfpLusol:
                        _bfpString = "bfp_LUSOL";
                        break;
                    case Bfp.BfpGlpk:
                        _bfpString = "bfp_GLPK";
                        break;
                    case Bfp.BfpEtaPfi:
                        _bfpString = "bfp_etaPFI";
                        break;
                    default:
                        _bfpString = "bfp_LUSOL";
                        break;

                }
            }
        }
        /// <summary>
        /// Library name that Solve hands to set_BFP after the model is loaded.
        /// </summary>
        private string _bfpString = "bfp_LUSOL";
        /// <summary>
        /// Uses "Default" as the model name given to read_LP; Init runs here, before any model can
        /// be read.
        /// </summary>
        public LpSolve()
        {
            Bfp = Bfp.BfpLusol;
            _lp = null;
            _name = "Default";
            LpSolveDotNet.LpSolve.Init();
        }
        public LpSolve(string name)
        {
            Bfp = Bfp.BfpLusol;
            _lp = null;
            _name = name;
            LpSolveDotNet.LpSolve.Init();
        }

        public SolveResult Solve()
        {
            _lp = null;
            if (string.IsNullOrEmpty(_modelSrcFile))
            {
                throw new Exception("ModelSrc or ModelSrcFile must be set before Solve() called!");
            }
            // After an earlier Solve deleted the temp file, assigning the text again writes a new
            // one: a first Solve reads and removes file A, the second finds A gone and writes file
            // B.
            if (_modelSrc != null && !File.Exists(_modelSrcFile))
            {
                ModelSrc = _modelSrc;
            }

            try
            {
                _lp = LpSolveDotNet.LpSolve.read_LP(_modelSrcFile, VerboseLever, _name);
                
            }
            catch (Exception ex)
            {
                throw new Exception("Cannot load LP model, check model text or model file please!\n" + "Detail information: " + ex.Message);
            }
       
            // Both options are settings of the loaded model, so they are applied after read_LP and
            // before solve.
            _lp.set_BFP(_bfpString);
            _lp.set_presolve(Presolve, _lp.presolveloops);
            var res = _lp.solve();
            SolveResult ret;
            // Codes with no matching case, such as FEASFOUND, map to Unknown.
            switch (res)
            {
                case lpsolve_return.OPTIMAL:
                    ret = SolveResult.Optimal;
                    break;
                case lpsolve_return.NOMEMORY:
                    ret = SolveResult.NoMemory;
                    break;
                case lpsolve_return.SUBOPTIMAL:
                    ret = SolveResult.SubOptimal;
                    break;
                case lpsolve_return.INFEASIBLE:
                    ret = SolveResult.Infeasible;
                    break;
                case lpsolve_return.UNBOUNDED:
                    ret = SolveResult.Unbounded;
                    break;
                case lpsolve_return.DEGENERATE:
                    ret = SolveResult.Degenerate;
                    break;
                case lpsolve_return.NUMFAILURE:
                    ret = SolveResult.NumFailure;
                    break;
                case lpsolve_return.USERABORT:
                    ret = SolveResult.UserAbort;
                    break;
                case lpsolve_return.TIMEOUT:
                    ret = SolveResult.Timeout;
                    break;
                case lpsolve_return.PRESOLVED:
                    ret = SolveResult.Presolved;
                    break;
                case lpsolve_return.NOFEASFOUND:
                    ret = SolveResult.NoFeasFound;
                    break;
                case lpsolve_return.PROCBREAK:
                    ret = SolveResult.ProcBreak;
                    break;
                case lpsolve_return.PROCFAIL:
                    ret = SolveResult.ProcFail;
                    break;
                default:
                    ret = SolveResult.Unknown;
                    break;
            }

            // Both paths are upper-cased and the directory gets a trailing separator so case is
            // ignored: a file in C:\TEMP gives "C:\TEMP\", equal to a temp path of "C:\Temp\". A
            // null directory leaves just the separator, which does not match a full temp path.
            var curPath = System.IO.Path.GetDirectoryName(_modelSrcFile)?.ToUpper() + System.IO.Path.DirectorySeparatorChar;
            var tmpPath = System.IO.Path.GetTempPath().ToUpper();
            // Only the temp file written from ModelSrc is deleted; a file the caller set through
            // ModelSrcFile stays, even in the temp directory.
            if (_modelSrc != null && curPath.Equals(tmpPath))
            {
                try
                {
                    System.IO.File.Delete(_modelSrcFile);
                }
                catch (Exception)
                {
                    // A failed delete is ignored: the solve result is still returned and the file
                    // stays on disk.
                    return ret;
                }
            }
            return ret;
        }

        public string[] GetVarsName()
        {
            if (_lp == null)
            {
                throw new Exception("Cannot call GetVarsName() before Solve() called!");
            }
            var vars = _lp.Ncolumns;
            var ret = new string[vars];
            for (var i = 0; i < vars; i++)
            {
                // lp_solve numbers columns from 1, so the name of column i+1 goes in slot i,
                // matching the order GetVars fills.
                ret[i] = _lp.get_col_name(i + 1);
            }
            return ret;
        }

        public double[] GetVars()
        {
            if (_lp == null)
            {
                throw new Exception("Cannot call GetVarsName() before Solved() called!");
            }
            var ret = new double[_lp.Ncolumns];
            // Fills one value per column in column order, the same indices GetVarsName uses.
            _lp.get_variables(ret);
            return ret;
        }
        
        public double GetObjective()
        {
            if (_lp == null)
            {
                throw new Exception("Cannot call GetVarsName() before Solved() called!");
            }
            return _lp.objective;
        }

        public double GetElapsed()
        {
            if (_lp == null)
            {
                throw new Exception("Cannot call GetVarsName() before Solved() called!");
            }
            // Time reported by lp_solve for the model loaded by the latest Solve.
            return _lp.time_elapsed();
        }
    }
}
