/*
 * Holds the EvaIndicator and EvaObject limits for the Free, Std, Pro and Adv tiers, set once in
 * the static constructor to 3 and 10, 10 and 50, 20 and 100, and 200 and 1000. The fields are
 * writable statics, so other code can change them later.
 */
namespace raldevan
{
    public class VersionPara
    {
        public static int FreeMaxEvaIndicator;
        public static int FreeMaxEvaObject;
        public static int StdMaxEvaIndicator;
        public static int StdMaxEvaObject;
        public static int ProMaxEvaIndicator;
        public static int ProMaxEvaObject;
        public static int AdvMaxEvaIndicator;
        public static int AdvMaxEvaObject;

        static VersionPara()
        {
            FreeMaxEvaIndicator = 3;
            FreeMaxEvaObject = 10;
            StdMaxEvaIndicator = 10;
            StdMaxEvaObject = 50;
            ProMaxEvaIndicator = 20;
            ProMaxEvaObject = 100;
            AdvMaxEvaIndicator = 200;
            AdvMaxEvaObject = 1000;
        }
    }
}
