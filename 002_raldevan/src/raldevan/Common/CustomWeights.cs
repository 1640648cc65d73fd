/*
 * Holds a named weight and raises PropertyChanged whenever Name or Weight is set to a different
 * value, so bound views can follow edits. Both setters send their property name through the same
 * event path.
 */
using System.ComponentModel;
using raldevan.Annotations;

namespace raldevan.Common
{
    public class CustomWeights : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string nameField;
        private double weightField;
        
        public string Name
        {
            get { return nameField; }
            set
            {
                // Assigning the current value again changes nothing and raises no event.
                if (value != nameField)
                {
                    nameField = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public double Weight
        {
            get { return weightField; }
            set
            {
                if (value != weightField)
                {
                    weightField = value;
                    OnPropertyChanged("Weight");
                }
            }
        }

        public CustomWeights(string name, double weight)
        {
            // The constructor goes through the setters, but no handler can be attached yet, so
            // these raise nothing.
            Name = name;
            Weight = weight;
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, args);
        }

        private void OnPropertyChanged(string e)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(e));
        }
    }
}
