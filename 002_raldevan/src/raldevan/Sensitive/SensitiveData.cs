using System;
using System.Collections.Generic;
using System.Linq;
using MDSenAnalysis;
using Common.MdTree;
using Common.Interface;

namespace raldevan.Sensitive
{
    public class SensitiveData
        : ISenData
    {
        /// <summary>
        /// The lists are stored by reference, not copied, so later changes by the caller show
        /// through the getters.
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
            // A tree is only built when names and weights are both present and equal in length;
            // otherwise null is returned, so callers must check.
            if (_criteriaName != null && _criteriaWeight != null && _criteriaName.Count == _criteriaWeight.Count)
            {
                // The root is the general goal, with an empty Guid and weight -1 to set it apart
                // from the real criteria.
                Tree ret = new Tree(
                    new SenAnalysisTreeData(Guid.Empty,
                    Resources.LangRes.Text_GeneralGoal,
                    Resources.LangRes.Text_IdealResult,
                    -1));

                for (int i = 0; i < _criteriaName.Count; ++i)
                {
                    // Each call makes new Guids, so nodes from two calls never share ids. The
                    // criterion name fills both text fields.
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
            // Same guard as the tree form; empty lists give an empty list, not null.
            if (_criteriaName != null && _criteriaWeight != null && _criteriaName.Count == _criteriaWeight.Count)
            {
                List<IElement> ret = new List<IElement>(_criteriaName.Count);
                for (int i = 0; i < _criteriaName.Count; ++i)
                {
                    IElement o = new SenAnalysisTreeData(
                        Guid.NewGuid(),
                        _criteriaName[i],
                        _criteriaName[i],
                        _criteriaWeight[i])
                        ;
                    ret.Add(o);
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
