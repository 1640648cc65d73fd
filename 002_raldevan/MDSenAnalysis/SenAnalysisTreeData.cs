using System;
using Common.Interface;

namespace MDSenAnalysis
{
    /// <summary>
    /// A node of the criteria tree: a criterion (or the general goal at the root) and its weight.
    /// </summary>
    public class SenAnalysisTreeData : IElement
    {
        public SenAnalysisTreeData(Guid id, string name, string text, double weight)
        {
            Id = id;
            Name = name;
            Text = text;
            Weight = weight;
        }

        public Guid Id { get; }

        public string Name { get; }

        public string Text { get; }

        public double Weight { get; }
    }
}
