/*
 * Holds two lists of name-and-weight pairs, one labelled custom and one labelled AHP. The
 * constructor builds each list once by pairing its arrays index by index into an observable
 * collection for binding.
 */
using Telerik.Windows.Controls;
using System.Collections.ObjectModel;
using raldevan.Common;

namespace raldevan.ViewModel
{
    public class AhpWeightsViewModel: ViewModelBase
    {
        private ObservableCollection<CustomWeights> customWeights;

        public ObservableCollection<CustomWeights> CustomWeights
        {
            get
            {
                return this.customWeights;
            }
        }

        public ObservableCollection<CustomWeights> AhpWeights
        {
            get
            {
                return this.ahpWeights;
            }
        }

        private ObservableCollection<CustomWeights> ahpWeights;

        /// <summary>
        /// The loop runs over names, so weights needs at least as many entries or indexing throws.
        /// Extra weights are ignored, and an empty names array yields an empty collection.
        /// </summary>
        private ObservableCollection<CustomWeights> GenerateWeights(string[] names, double[] weights)
        {
            ObservableCollection<CustomWeights> item = new ObservableCollection<CustomWeights>();
            for (int k = 0; k < names.Length; k++)
            {
                item.Add(new CustomWeights(names[k], weights[k]));
            }
            return item;
        }

        public AhpWeightsViewModel(string[] customNames, double[] customWeights, string[] ahpNames, double[] ahpWeights)
        {
            this.customWeights = GenerateWeights(customNames, customWeights);
            this.ahpWeights = GenerateWeights(ahpNames, ahpWeights);
        }
        
    }
}
