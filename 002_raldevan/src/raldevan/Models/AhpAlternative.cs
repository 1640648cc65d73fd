/*
 * Holds a single alternative's identifier, display text and numeric weight, all assigned by the
 * constructor and settable afterwards.
 */
namespace raldevan.Models
{
    public class AhpAlternative
    {
        public long ID { get; set; }
        public string Text { get; set; }
        public double Weight { get; set; }

        public AhpAlternative(long id, string text, double weight)
        {
            Weight = weight;
            Text = text;
            ID = id;
        }
    }
}
