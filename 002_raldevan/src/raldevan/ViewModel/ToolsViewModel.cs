/*
 * Supplies the precision choices, two to eight decimal places, each with a localised label, as an
 * observable collection.
 */
using System.Collections.ObjectModel;

namespace raldevan.ViewModel
{
    public class ToolsViewModel
    {
        public ObservableCollection<Models.PrecisionOfNumber> Precisions
        {
            get
            {
                // Built on the first read and reused afterwards, so every reader gets the same
                // collection and any change made to it lasts as long as this view model.
                if (_precisions == null)
                {
                    _precisions = new ObservableCollection<Models.PrecisionOfNumber>
                    {
                        new Models.PrecisionOfNumber(Resources.LangRes.Text_DoublePercision, 2),   //两位小数
                        new Models.PrecisionOfNumber(Resources.LangRes.Text_TriplePercision, 3),   //三位小数
                        new Models.PrecisionOfNumber(Resources.LangRes.Text_QuadruplePercision, 4),   //四位小数
                        new Models.PrecisionOfNumber(Resources.LangRes.Text_QuintuplePercision, 5),   //五位小数
                        new Models.PrecisionOfNumber(Resources.LangRes.Text_SextupolePercision, 6),   //六位小数
                        new Models.PrecisionOfNumber(Resources.LangRes.Text_SeptuplePercision, 7),   //七位小数
                        new Models.PrecisionOfNumber(Resources.LangRes.Text_OctupolePercision, 8),   //八位小数
                    };
                }
                return _precisions;
            }
        }

        private ObservableCollection<Models.PrecisionOfNumber> _precisions;

        /// <summary>
        /// Does no work; Precisions creates the list lazily.
        /// </summary>
        public ToolsViewModel()
        {
        }
    }
}
