using System.Collections.Generic;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using Telerik.Windows.Documents.Spreadsheet.Expressions.Functions;

namespace raldevan.CustomFunctions
{
    public class VikorBest : NumbersInFunction
    {
        public static readonly string FunctionName;

        private static readonly FunctionInfo Info;

        public override string Name
        {
            get { return FunctionName; }
        }

        public override ArgumentConversionRules ArgumentConversionRules
        {
            get { return ArgumentConversionRules.NaryIgnoreIndirectNumberFunctionConversion; }
        }

        public override FunctionInfo FunctionInfo
        {
            get { return Info; }
        }

        static VikorBest()
        {
            FunctionName = "VIKORBEST";
            const string desc = "判断序号串row所对应的设计区间Vikor最佳值是否大于等于compRow所对应设计区间的Vikor最佳值";
            IEnumerable<ArgumentInfo> args = new[]
            {
                new ArgumentInfo("rowNum", "待判定序号行", ArgumentType.Reference, true)
            };
            IEnumerable<ArgumentInfo> argsMore = new[]
            {
                new ArgumentInfo("compRow", "待判定序号行", ArgumentType.Reference, true)
            };
            Info = new FunctionInfo(FunctionName, FunctionCategory.MathTrig, desc, args, argsMore, 254, true);
        }

        public VikorBest()
        {
        }

        /// <summary>
        /// Expects the arguments as row, blockNum, then four consecutive blocks of blockNum values
        /// each, in the order S, R, Q and RankQ. Returns one of two fixed strings.
        /// </summary>
        protected override RadExpression EvaluateOverride(FunctionEvaluationContext<double> context)
        {
            var args = context.Arguments;

            // Six arguments is the smallest valid call: the two header values plus four blocks of
            // one value each.
            if (args.Length < 6)
                return ErrorExpressions.NumberError;

            // Both header values are truncated toward zero by the int casts, so 2.9 becomes 2.
            int row = (int) args[0];
            int blockNum = (int) args[1];
            // The total must match the block count exactly. Example: blockNum 3 requires 14
            // arguments, with S at 2-4, R at 5-7, Q at 8-10 and RankQ at 11-13.
            if (args.Length != blockNum*4 + 2)
                return ErrorExpressions.NumberError;
            double[] S = new double[blockNum];
            double[] R = new double[blockNum];
            double[] Q = new double[blockNum];
            double[] RankQ = new double[blockNum];
            for (int i = 0; i < blockNum; ++i)
            {
                S[i] = args[i + 2];
                R[i] = args[i + 2 + blockNum];
                Q[i] = args[i + 2 + 2 * blockNum];
                RankQ[i] = args[i + 2 + 3 * blockNum];
            }

            // The row argument indexes the result array returned for the four sequences, so it
            // must lie within the blockNum alternatives.
            if (row < 0 || row >= blockNum)
                return ErrorExpressions.NumberError;
            if (raldevan.Common.Algorithms.GetCompromiseResult(S, R, Q, RankQ)[row])
                return new StringExpression("满足");

            return new StringExpression("不满足");
        }
    }
}
