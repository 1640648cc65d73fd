/*
 * Holds the inputs of a sensitivity analysis: a matrix of alternative values per criterion, the
 * criteria names and weights, and the alternatives' names and original scores. It is built either
 * from lists, whose references it keeps, or by FromSheet reading a worksheet cell by cell. The
 * getters return those same lists. Two builders turn the criteria into a one-level tree under a
 * goal node or into a flat element list. Both return null when names or weights are missing or
 * differ in count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MDSenAnalysis;
using Common.MdTree;
using Common.Interface;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace raldevan.Sensitive
{
    public class SensitiveData
        : ISenData
    {
        /// <summary>
        /// Keeps the references as passed and checks no lengths against each other, so the caller
        /// is responsible for matching counts.
        /// </summary>
        public SensitiveData(
            List<List<double>> data,
            List<string> criteriaName,
            List<double> criteriaWeight,
            List<string> objectName,
            List<double> objectOriScore)
        {
            this.Data = data;

            _criteriaName = criteriaName;
            _criteriaWeight = criteriaWeight;
            _resultName = objectName;
            _resultOriScore = objectOriScore;
        }

        /// <summary>
        /// The data of an evaluation as the calculation writes it into a sheet: the criteria are
        /// the header cells right of the name column, their weights stand in the weight row, the
        /// alternatives' names in the name column under the header with their normalised values
        /// in the rows of the normalised table, and their scores in the first result column, right
        /// of the criteria. A cell that holds no number reads as NaN.
        /// </summary>
        public static SensitiveData FromSheet(Worksheet worksheet, int headerRow, int nameColumn, int alternativeCount, int criteriaCount, int weightRow, int normalisedRow)
        {
            CellValueFormat general = new CellValueFormat("General");
            // Renders each cell's value through the General format, so text and numbers both
            // arrive as strings.
            Func<int, int, string> text = (row, column) => worksheet.Cells[row, column].GetValue().Value.GetResultValueAsString(general);
            Func<int, int, double> number = (row, column) =>
            {
                double value;
                // The single-argument TryParse uses the current culture; a blank or non-numeric
                // cell becomes NaN instead of throwing.
                return double.TryParse(text(row, column), out value) ? value : double.NaN;
            };
            List<List<double>> data = new List<List<double>>();
            List<string> criteriaName = new List<string>();
            List<double> criteriaWeight = new List<double>();
            List<string> objectName = new List<string>();
            List<double> objectScore = new List<double>();
            // Criterion c sits in column nameColumn + 1 + c. With nameColumn 0 and three criteria,
            // columns 1 to 3 hold the names in the header row and the weights in the weight row.
            for (int c = 0; c < criteriaCount; ++c)
            {
                criteriaName.Add(text(headerRow, nameColumn + 1 + c));
                criteriaWeight.Add(number(weightRow, nameColumn + 1 + c));
            }
            for (int a = 0; a < alternativeCount; ++a)
            {
                List<double> values = new List<double>();
                for (int c = 0; c < criteriaCount; ++c)
                {
                    // Alternative a's values come from row normalisedRow + a, while its name and
                    // score are read from row headerRow + 1 + a, so the two tables may sit at
                    // different heights.
                    values.Add(number(normalisedRow + a, nameColumn + 1 + c));
                }
                data.Add(values);
                objectName.Add(text(headerRow + 1 + a, nameColumn));
                // The score is read from the first column after the criteria, for example column 4
                // when nameColumn is 0 and criteriaCount is 3.
                objectScore.Add(number(headerRow + 1 + a, nameColumn + 1 + criteriaCount));
            }
            return new SensitiveData(data, criteriaName, criteriaWeight, objectName, objectScore);
        }

        public List<List<double>> Data { get; }

        public List<string> GetCriteriaName()
        {
            return _criteriaName;
        }

        public List<double> GetCriteriaWeight()
        {
            return _criteriaWeight;
        }

        public List<string> GetResultName()
        {
            return _resultName;
        }

        public List<double> GetResultOriScore()
        {
            return _resultOriScore;
        }

        public Tree GetCriteriaAsTree()
        {
            // Requires a name for every weight; otherwise it returns null instead of a partial
            // tree.
            if (_criteriaName != null && _criteriaWeight != null && _criteriaName.Count == _criteriaWeight.Count)
            {
                // The root is a goal node with an empty Guid and -1 in the slot where the children
                // carry their weight.
                Tree ret = new Tree(
                    new SenAnalysisTreeData(Guid.Empty,
                    Resources.LangRes.Text_GeneralGoal,
                    Resources.LangRes.Text_IdealResult,
                    -1));

                for (int i = 0; i < _criteriaName.Count; ++i)
                {
                    // Each criterion gets a fresh Guid on every call, so two trees built from the
                    // same data share no node ids, and its name fills both text fields.
                    TreeNode t = new TreeNode(
                        new SenAnalysisTreeData(Guid.NewGuid(),
                        _criteriaName[i],
                        _criteriaName[i],
                        _criteriaWeight[i]));
                    ret.AddChild(ret.Root, t);
                }
                return ret;
            }

            return null;
        }

        public List<IElement> GetCriteriaAsList()
        {
            // Same guard and element shape as the tree, but the result is flat and has no goal
            // node.
            if (_criteriaName != null && _criteriaWeight != null && _criteriaName.Count == _criteriaWeight.Count)
            {
                List<IElement> ret = new List<IElement>(_criteriaName.Count);
                for (int i = 0; i < _criteriaName.Count; ++i)
                {
                    ret.Add(new SenAnalysisTreeData(
                        Guid.NewGuid(),
                        _criteriaName[i],
                        _criteriaName[i],
                        _criteriaWeight[i]));
                }

                return ret;
            }

            return null;
        }

        private List<string> _criteriaName;
        private List<double> _criteriaWeight;
        private List<string> _resultName;
        private List<double> _resultOriScore;
    }
}
