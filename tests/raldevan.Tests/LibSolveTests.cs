using System;
using System.IO;
using libsolve;
using Xunit;

namespace raldevan.Tests
{
    public class LibSolveTests
    {
        // One model in both languages; optimum x = 21.875, y = 53.125, objective 6315.625.
        const string Lp = "max: 143 x + 60 y;\nc1: 120 x + 210 y <= 15000;\nc2: 110 x + 30 y <= 4000;\nc3: x + y <= 75;\n";
        /// <summary>
        /// The comment line is followed by "\n". The text test passing shows that ModelSrc keeps
        /// the break too.
        /// </summary>
        const string Oml = "Model[\n// profit of two products\nDecisions[Reals[0, Infinity], x, y],\nConstraints[\n" +
                           "c1 -> 120 * x + 210 * y <= 15000,\nc2 -> 110 * x + 30 * y <= 4000,\nc3 -> x + y <= 75\n],\n" +
                           "Goals[Maximize[143 * x + 60 * y]]\n]\n";

        /// <summary>
        /// At the optimum c2 and c3 are tight: 110·21.875 + 30·53.125 = 4000 and 21.875 + 53.125 =
        /// 75. c1 has slack (13781.25 ≤ 15000).
        /// </summary>
        static void AssertOptimum(ISolve solver)
        {
            Assert.Equal(SolveResult.Optimal, solver.Solve());
            // Names and values come in declaration order, x then y.
            Assert.Equal(new[] { "x", "y" }, solver.GetVarsName());
            var vars = solver.GetVars();
            Assert.Equal(21.875, vars[0], 6);
            Assert.Equal(53.125, vars[1], 6);
            Assert.Equal(6315.625, solver.GetObjective(), 6);
        }

        static string WriteModel(string text)
        {
            // The random subfolder lets the fixed name "model" be used without collisions. The
            // test deletes the whole folder.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var file = Path.Combine(dir, "model");
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void LpSolveSolvesModelText()
        {
            var solver = new LpSolve { ModelSrc = Lp };
            AssertOptimum(solver);
            Assert.False(File.Exists(solver.ModelSrcFile)); // the temp file written from the text is deleted
            AssertOptimum(solver);                          // and written again for a second solve
        }

        [Fact]
        public void LpSolveSolvesModelFile()
        {
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllText(file, Lp);
            AssertOptimum(new LpSolve { ModelSrcFile = file });
            Assert.True(File.Exists(file)); // the caller's own file stays, though it is in the temp directory
            File.Delete(file);
        }

        [Fact]
        public void LpSolveReportsInfeasibleModel()
        {
            // x ≥ 5 and x ≤ 3 can't both hold. File.Delete does nothing if the solver already
            // removed its file.
            var solver = new LpSolve { ModelSrc = "min: x;\nc1: x >= 5;\nc2: x <= 3;\n" };
            Assert.Equal(SolveResult.Infeasible, solver.Solve());
            File.Delete(solver.ModelSrcFile);
        }

        [Fact]
        public void LpSolveGetterBeforeSolveThrows()
        {
            // The getters throw a plain Exception before any Solve.
            Assert.Throws<Exception>(() => new LpSolve().GetVars());
        }

        [Fact]
        public void MsSolveSolvesOmlText()
        {
            AssertOptimum(new MsSolve { ModelSrc = Oml });
        }

        [Fact]
        public void MsSolveSolvesMultiLineOmlFile()
        {
            // The file's lines must keep their breaks: the comment line ends at its line break.
            var file = WriteModel(Oml);
            AssertOptimum(new MsSolve { ModelSrcFile = file });
            Directory.Delete(Path.GetDirectoryName(file), true);
        }

        [Fact]
        public void MsSolveReportsUnboundedModel()
        {
            // With x, y ≥ 0 and only x - y ≤ 1, x grows without limit as y does.
            var solver = new MsSolve { ModelSrc = "Model[Decisions[Reals[0, Infinity], x, y], Constraints[x - y <= 1], Goals[Maximize[x]]]" };
            Assert.Equal(SolveResult.Unbounded, solver.Solve());
        }
    }
}
