using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace MDSenAnalysis
{
    /// <summary>
    /// Sensitivity of the alternatives to one criterion's weight: the criterion chosen in the list
    /// sweeps its weight over [0, 1] (the others rescaled by the analyzer), the plot shows each
    /// alternative's score along the sweep, and the table its score and rank at the slider's weight.
    /// </summary>
    public partial class MdSenAnalysisCtrl : UserControl
    {
        /// <summary>
        /// Fifty steps give 51 points: weights 0, 0.02, …, 1.
        /// </summary>
        private const int Steps = 50;

        /// <summary>
        /// Colours repeat after ten alternatives. The table and the plot index this by the same
        /// alternative number, so rows match lines.
        /// </summary>
        private static readonly Brush[] Palette =
        {
            Brushes.SteelBlue, Brushes.OrangeRed, Brushes.SeaGreen, Brushes.Goldenrod, Brushes.MediumPurple,
            Brushes.Teal, Brushes.Crimson, Brushes.SaddleBrown, Brushes.DeepPink, Brushes.DimGray
        };

        private ISenData _data;
        private ISenAnalyzer _analyzer;
        private List<string> _names;
        private List<double> _weights;
        // One line per criterion in CriteriaList: its name and current weight.
        private List<TextBlock> _criteria;
        /// <summary>
        /// -1 means no criterion is selected yet.
        /// </summary>
        private int _criterion = -1;
        // _sweep[k] holds the scores of all alternatives at weight k / Steps.
        private List<List<double>> _sweep;

        public MdSenAnalysisCtrl()
        {
            InitializeComponent();
        }

        public void InitWithData(ISenData data, ISenAnalyzer analyzer)
        {
            _data = data;
            _analyzer = analyzer;
            // Null lists from the data are treated as empty.
            _names = data.GetCriteriaName() ?? new List<string>();
            _weights = data.GetCriteriaWeight() ?? new List<double>();
            _criteria = new List<TextBlock>();
            // The reset comes before the list is refilled, so selecting index 0 below is not taken
            // as a reselection and skipped.
            _criterion = -1;
            _sweep = null;
            CriteriaList.Items.Clear();
            // Only as many criteria are listed as both names and weights cover.
            for (int i = 0; i < _names.Count && i < _weights.Count; ++i)
            {
                _criteria.Add(new TextBlock());
                CriteriaList.Items.Add(_criteria[i]);
                ShowWeight(i, _weights[i]);
            }
            if (_criteria.Count > 0)
            {
                // Setting the index raises SelectionChanged, which builds the sweep for this
                // criterion.
                CriteriaList.SelectedIndex = 0;
            }
        }

        private bool HasAlternatives
        {
            get { return _data != null && _data.Data != null && _data.Data.Count > 0; }
        }

        private void CriteriaList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reselecting the current criterion keeps the sweep already computed.
            if (CriteriaList.SelectedIndex < 0 || CriteriaList.SelectedIndex == _criterion)
            {
                return;
            }
            _criterion = CriteriaList.SelectedIndex;
            CriterionText.Text = "Weight of " + _names[_criterion] + ":";

            _sweep = null;
            if (HasAlternatives)
            {
                _sweep = new List<List<double>>(Steps + 1);
                for (int k = 0; k <= Steps; ++k)
                {
                    List<double> scores;
                    List<int> ranks;
                    // The sweep is computed once per criterion, which is 51 evaluations.
                    // ChangeWeight always starts from the original weights, not from the previous
                    // step.
                    _analyzer.Evaluate(_data, _analyzer.ChangeWeight(_weights, _criterion, (double)k / Steps), out scores, out ranks);
                    _sweep.Add(scores);
                }
            }

            // The slider starts at the criterion's own share of the original weights.
            double sum = 0;
            foreach (double w in _weights)
            {
                sum += w;
            }
            // Weights 2, 3 and 5 start criterion 1 at 0.3. The explicit ShowCurrent covers a
            // slider value that did not change and so raised no event.
            WeightSlider.Value = sum > 0 ? _weights[_criterion] / sum : 0;
            ShowCurrent();
        }

        private void WeightSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Slider events that come before a criterion is chosen are ignored.
            if (_criterion >= 0)
            {
                ShowCurrent();
            }
        }

        private void PlotCanvas_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            DrawPlot();
        }

        private void ShowCurrent()
        {
            double weight = WeightSlider.Value;
            WeightText.Text = weight.ToString("F3");
            // The criteria list shows the rescaled weights, not the originals.
            List<double> weights = _analyzer.ChangeWeight(_weights, _criterion, weight);
            for (int i = 0; i < _criteria.Count; ++i)
            {
                ShowWeight(i, weights[i]);
            }

            List<Row> rows = new List<Row>();
            if (HasAlternatives)
            {
                List<double> scores;
                List<int> ranks;
                _analyzer.Evaluate(_data, weights, out scores, out ranks);
                List<string> names = _data.GetResultName();
                List<double> oriScores = _data.GetResultOriScore();
                for (int a = 0; a < scores.Count; ++a)
                {
                    rows.Add(new Row
                    {
                        Brush = Palette[a % Palette.Length],
                        Name = AlternativeName(names, a),
                        OriScore = oriScores != null && a < oriScores.Count ? oriScores[a].ToString("F4") : "",
                        Score = scores[a].ToString("F4"),
                        Rank = ranks[a]
                    });
                }
            }
            ScoreTable.ItemsSource = rows;
            DrawPlot();
        }

        private void ShowWeight(int index, double weight)
        {
            _criteria[index].Text = _names[index] + "  (" + weight.ToString("F3") + ")";
        }

        private static string AlternativeName(List<string> names, int index)
        {
            return names != null && index < names.Count ? names[index] : (index + 1).ToString();
        }

        private void DrawPlot()
        {
            PlotCanvas.Children.Clear();
            double width = PlotCanvas.ActualWidth;
            double height = PlotCanvas.ActualHeight;
            const double left = 50, right = 90, top = 10, bottom = 24;
            // The canvas is cleared first, so no sweep, or a canvas too small for the margins,
            // leaves it empty.
            if (_sweep == null || width <= left + right || height <= top + bottom)
            {
                return;
            }

            double min = double.MaxValue, max = double.MinValue;
            foreach (List<double> scores in _sweep)
            {
                foreach (double v in scores)
                {
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }
            // Flat scores are widened by 0.5 each way so the scale below never divides by zero.
            if (max - min < 1e-12)
            {
                min -= 0.5;
                max += 0.5;
            }
            Func<double, double> x = w => left + w * (width - left - right);
            // The y scale is flipped so that higher scores sit higher up.
            Func<double, double> y = v => top + (max - v) / (max - min) * (height - top - bottom);

            AddLine(x(0), y(min), x(1), y(min), Brushes.Black);
            AddLine(x(0), y(min), x(0), y(max), Brushes.Black);
            AddText("0", x(0) - 3, y(min) + 4, Brushes.Black);
            AddText("1", x(1) - 3, y(min) + 4, Brushes.Black);
            AddText(_names[_criterion], (x(0) + x(1)) / 2, y(min) + 4, Brushes.Black);
            AddText(max.ToString("G4"), 2, y(max) - 8, Brushes.Black);
            AddText(min.ToString("G4"), 2, y(min) - 8, Brushes.Black);

            List<string> names = _data.GetResultName();
            for (int a = 0; a < _sweep[0].Count; ++a)
            {
                Brush brush = Palette[a % Palette.Length];
                Polyline line = new Polyline { Stroke = brush, StrokeThickness = 2 };
                for (int k = 0; k <= Steps; ++k)
                {
                    line.Points.Add(new Point(x((double)k / Steps), y(_sweep[k][a])));
                }
                PlotCanvas.Children.Add(line);
                // Each name sits at the end of its line, in the 90-pixel right margin.
                AddText(AlternativeName(names, a), x(1) + 4, y(_sweep[Steps][a]) - 8, brush);
            }

            // A dashed line marks the slider's weight.
            double current = x(WeightSlider.Value);
            AddLine(current, y(min), current, y(max), Brushes.Gray).StrokeDashArray = new DoubleCollection { 4, 2 };
        }

        private Line AddLine(double x1, double y1, double x2, double y2, Brush brush)
        {
            Line line = new Line { X1 = x1, Y1 = y1, X2 = x2, Y2 = y2, Stroke = brush };
            PlotCanvas.Children.Add(line);
            return line;
        }

        private void AddText(string text, double left, double top, Brush brush)
        {
            TextBlock block = new TextBlock { Text = text, Foreground = brush };
            Canvas.SetLeft(block, left);
            Canvas.SetTop(block, top);
            PlotCanvas.Children.Add(block);
        }

        public class Row
        {
            public Brush Brush { get; set; }
            public string Name { get; set; }
            public string OriScore { get; set; }
            public string Score { get; set; }
            public int Rank { get; set; }
        }
    }
}
