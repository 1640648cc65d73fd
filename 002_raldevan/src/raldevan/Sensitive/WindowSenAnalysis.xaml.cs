/*
 * Window for a sensitivity analysis whose constructor stores the data and analyzer and passes both
 * to SensitiveCtrl.
 */
using System.Windows;

namespace raldevan.Sensitive
{
    /// <summary>
    /// WindowSenAnalysis.xaml 的交互逻辑
    /// </summary>
    public partial class WindowSenAnalysis : Window
    {
        private Sensitive.SensitiveData _data;
        private Sensitive.SensitiveAnalyzer _analyzer;

        public WindowSenAnalysis(Sensitive.SensitiveData data, Sensitive.SensitiveAnalyzer analyzer)
        {
            InitializeComponent();
            _data = data;
            _analyzer = analyzer;
            // Must run after InitializeComponent, which creates SensitiveCtrl.
            SensitiveCtrl.InitWithData(_data, _analyzer);
        }
    }
}
