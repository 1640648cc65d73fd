/*
 * Holds two strings side by side, set together by the constructor and changeable afterwards
 * through their properties.
 */
namespace raldevan.Common
{
    public class PairString
    {
        string str1;

        public string Str1
        {
            get { return str1; }
            set { str1 = value; }
        }
        string str2;

        public string Str2
        {
            get { return str2; }
            set { str2 = value; }
        }

        public PairString(string str1, string str2)
        {
            this.Str1 = str1;
            this.Str2 = str2;
        }
    }
}
