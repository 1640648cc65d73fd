/*
 * Pairs a display name with an integer precision value; both are set by the constructor and stay
 * writable through public properties.
 */
namespace raldevan.Models
{
    public class PrecisionOfNumber
    {
        public string PrecisionName
        {
            get;
            set;
        }
        public int PrecisionValue
        {
            get;
            set;
        }

        public PrecisionOfNumber(string name, int val)
        {
            PrecisionValue = val;
            PrecisionName = name;
        }

    }
}
