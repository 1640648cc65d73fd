// Stands in for Microsoft Solver Foundation's OML reader: linear OML only, i.e.
// Model[Decisions[Reals|Integers|Booleans[lo, hi], x, ...], Constraints[[label ->] e1 <= e2 [<= e3], ...],
//       Goals[Minimize|Maximize[[label ->] e], ...]], with numbers, Infinity, + - * / and parentheses, and // comments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using LpSolveDotNet;

namespace Microsoft.SolverFoundation.Services
{
    internal class OmlParser
    {
        private static readonly Regex Token = new Regex(@"\d+\.?\d*(?:[eE][-+]?\d+)?|\.\d+(?:[eE][-+]?\d+)?|[A-Za-z_]\w*|->|<=|>=|==|\S");
        private readonly List<string> _tokens;
        private readonly Model _model = new Model();
        private int _pos;

        /// <summary>A linear expression: terms and a constant.</summary>
        private class Lin
        {
            public Dictionary<Decision, double> T = new Dictionary<Decision, double>();
            public double C;

            public Lin Scale(double f)
            {
                return new Lin { T = T.ToDictionary(t => t.Key, t => t.Value * f), C = C * f };
            }

            public Lin Add(Lin o, double f)
            {
                var r = Scale(1);
                foreach (var t in o.T)
                {
                    r.T[t.Key] = (r.T.TryGetValue(t.Key, out var v) ? v : 0) + f * t.Value;
                }
                r.C += f * o.C;
                return r;
            }
        }

        private OmlParser(string text)
        {
            _tokens = Token.Matches(Regex.Replace(text, "//[^\n]*", "")).Select(m => m.Value).ToList();
        }

        public static Model Parse(string text)
        {
            var p = new OmlParser(text);
            p.Expect("Model");
            p.Expect("[");
            do
            {
                var section = p.Next();
                p.Expect("[");
                switch (section)
                {
                    case "Decisions": p.Decisions(); break;
                    case "Constraints": p.List(p.Constraint); break;
                    case "Goals": p.List(p.Goal); break;
                    // Only Decisions, Constraints and Goals are read here; other OML sections such
                    // as Parameters, which Solver Foundation accepts, stop the parse with an
                    // error.
                    default: throw p.Error("unsupported section " + section);
                }
                p.Expect("]");
            } while (p.Accept(","));
            p.Expect("]");
            if (p._pos < p._tokens.Count)
            {
                throw p.Error("text after the model");
            }
            return p._model;
        }

        private string Peek(int ahead = 0) => _pos + ahead < _tokens.Count ? _tokens[_pos + ahead] : "";

        private string Next()
        {
            var t = Peek();
            if (t == "")
            {
                throw Error("unexpected end");
            }
            _pos++;
            return t;
        }

        private bool Accept(string t)
        {
            if (Peek() != t)
            {
                return false;
            }
            _pos++;
            return true;
        }

        private void Expect(string t)
        {
            if (!Accept(t))
            {
                throw Error("'" + t + "' expected");
            }
        }

        private Exception Error(string what) =>
            new FormatException("OML: " + what + " at token " + _pos + " ('" + Peek() + "')");

        private void List(Action item)
        {
            if (Peek() == "]")
            {
                return;
            }
            do
            {
                // An optional label: name -> ...
                if (Peek(1) == "->")
                {
                    _pos += 2;
                }
                item();
            } while (Accept(","));
        }

        private void Decisions()
        {
            var domain = Next();
            if (domain != "Reals" && domain != "Integers" && domain != "Booleans")
            {
                throw Error("unsupported domain " + domain);
            }
            double lower = domain == "Booleans" ? 0 : double.NegativeInfinity, upper = domain == "Booleans" ? 1 : double.PositiveInfinity;
            if (Accept("["))
            {
                lower = Constant(Expr());
                Expect(",");
                upper = Constant(Expr());
                Expect("]");
            }
            while (Accept(","))
            {
                var name = Next();
                if (!Regex.IsMatch(name, @"^[A-Za-z_]\w*$") || _model.DecisionList.Any(d => d.Name == name))
                {
                    throw Error("bad decision name " + name);
                }
                _model.DecisionList.Add(new Decision { Name = name, Lower = lower, Upper = upper, IsInteger = domain != "Reals" });
            }
        }

        private void Constraint()
        {
            var left = Expr();
            do
            {
                lpsolve_constr_types type;
                switch (Next())
                {
                    case "<=": case "<": type = lpsolve_constr_types.LE; break;
                    case ">=": case ">": type = lpsolve_constr_types.GE; break;
                    case "==": type = lpsolve_constr_types.EQ; break;
                    default: _pos--; throw Error("comparison expected");
                }
                var right = Expr();
                var diff = left.Add(right, -1);
                _model.ConstraintList.Add(new Constraint { Terms = diff.T, Type = type, Rhs = -diff.C });
                left = right;
            } while (Peek() == "<=" || Peek() == ">=" || Peek() == "==" || Peek() == "<" || Peek() == ">");
        }

        private void Goal()
        {
            var sense = Next();
            if (sense != "Minimize" && sense != "Maximize")
            {
                throw Error("Minimize or Maximize expected");
            }
            Expect("[");
            if (Peek(1) == "->")
            {
                _pos += 2;
            }
            var e = Expr();
            Expect("]");
            _model.GoalList.Add(new Goal { Terms = e.T, Constant = e.C, Minimize = sense == "Minimize" });
        }

        private double Constant(Lin e)
        {
            if (e.T.Values.Any(v => v != 0))
            {
                throw Error("constant expected");
            }
            return e.C;
        }

        private Lin Expr()
        {
            var e = Term();
            while (Peek() == "+" || Peek() == "-")
            {
                var sign = Next() == "+" ? 1 : -1;
                e = e.Add(Term(), sign);
            }
            return e;
        }

        private Lin Term()
        {
            var e = Factor();
            while (Peek() == "*" || Peek() == "/")
            {
                var op = Next();
                var f = Factor();
                if (op == "/")
                {
                    e = e.Scale(1 / Constant(f));
                }
                else if (f.T.Count == 0)
                {
                    e = e.Scale(f.C);
                }
                else
                {
                    e = f.Scale(Constant(e));
                }
            }
            return e;
        }

        private Lin Factor()
        {
            var t = Next();
            if (t == "-")
            {
                return Factor().Scale(-1);
            }
            if (t == "+")
            {
                return Factor();
            }
            if (t == "(")
            {
                var e = Expr();
                Expect(")");
                return e;
            }
            if (double.TryParse(t, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                return new Lin { C = number };
            }
            if (t == "Infinity")
            {
                return new Lin { C = double.PositiveInfinity };
            }
            var d = _model.DecisionList.FirstOrDefault(x => x.Name == t);
            if (d == null)
            {
                _pos--;
                throw Error("unknown name " + t);
            }
            var lin = new Lin();
            lin.T[d] = 1;
            return lin;
        }
    }
}
