/*
 * Wraps one list of name-and-weight pairs for binding. The list is built once in the constructor
 * from parallel arrays and exposed through a get-only property.
 */
using Telerik.Windows.Controls;
using System.Collections.ObjectModel;
using raldevan.Common;

namespace raldevan.ViewModel
{
    public class CustomWeightsViewModel:ViewModelBase
    {
        private ObservableCollection<CustomWeights> customWeights;

        public ObservableCollection<CustomWeights> CustomWeights
        {
            get
            {
                return this.customWeights;
            }
        }

        /// <summary>
        /// Pairs names[k] with weights[k]. With 2 names and 3 weights, only the first two weights
        /// are used. A shorter weights array throws.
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
        

        public CustomWeightsViewModel(string[] names, double[] weights)
        {
            this.customWeights = GenerateWeights(names, weights);
        }
    }
}
