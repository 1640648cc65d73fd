/*
 * Routed command handlers for the main ribbon window turn the user's radio-button and slider
 * choices into a call to CalculateWeight, and pass report requests on to the view model. Each
 * calculation handler first calls CheckLicense. If that returns false, it shows a message box and
 * returns without touching the view model. CalcEva_Executed takes the evaluation method and the
 * weight method from two groups of radio buttons. The three single-weight commands instead clear
 * the evaluation method and use a separate scale-weight button and slider. Report commands run the
 * matching command on viewModel.
 */
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using raldevan.Common;

namespace raldevan
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : RadRibbonWindow
    {
        #region Command Handlers

        private void CalcEva_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The two out values are used only to build the message text. When the check fails,
            // EvaMethod is not changed and CalculateWeight is not called.
            if (!CheckLicense(out var num, out var num2))
            {
                MessageBox.Show(this, "Task Scheduler 2.0 is required, please make sure the Task Scheduler is already installed on this computer and your user right is not limited, quit now...\r\nVersion: " + num2 + "." + JdLcPolYtb + ". Minor Version: " + num + "." + ruOc07sMT0 + ".", "[eis@zentefen.edu.cn]", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // These three checks are separate ifs, not an else-if chain. If none is checked,
            // EvaMethod keeps its previous value. If several were checked, the last match, Vikor,
            // would win.
            if (RadioButtonWeightedEva.IsChecked == true)
            {
                viewModel.EvaMethod = EvaMethodType.Weighted;
            }
            if (RadioButtonTopsisEva.IsChecked == true)
            {
                viewModel.EvaMethod = EvaMethodType.Topsis;
            }
            if (RadioButtonVikorEva.IsChecked == true)
            {
                viewModel.EvaMethod = EvaMethodType.Vikor;
            }

            raldevan.Common.WeightCalcMethod method;
            // This else-if chain stops at the first match. A combined method needs both
            // RadioButtonCombinWeight and one pair button checked. If combine is checked but no
            // pair is, and manual is unchecked, the chain ends at Average.
            if (RadioButtonAvgWeight.IsChecked == true)
            {
                method = raldevan.Common.WeightCalcMethod.Average;
            }
            else if (RadioButtonScatterDegreeWeight.IsChecked == true)
            {
                method = raldevan.Common.WeightCalcMethod.ScatterDegree;
            }
            else if (RadioButtonEntropyWeight.IsChecked == true)
            {
                method = raldevan.Common.WeightCalcMethod.Entropy;
            }
            else if (RadioButtonRelationWeight.IsChecked == true)
            {
                method = raldevan.Common.WeightCalcMethod.Corelation;
            }
            else if (RadioButtonCombinWeight.IsChecked == true && RadioButtonCompEvaEntropyRelation.IsChecked == true)
            {
                method = raldevan.Common.WeightCalcMethod.EntropyAndCorlation;
            }
            else if (RadioButtonCombinWeight.IsChecked == true && RadioButtonCompEvaEntropyDiff.IsChecked == true)
            {
                method = raldevan.Common.WeightCalcMethod.EntropyAndDiff;
            }
            else if (RadioButtonCombinWeight.IsChecked == true && RadioButtonCompEvaDiffRelation.IsChecked == true)
            {
                method = raldevan.Common.WeightCalcMethod.DiffAndCorlation;
            }
            else if (RadioButtonCombinWeight.IsChecked == true && RadioButtonCompEvaEntropyAvg.IsChecked == true)
            {
                method = raldevan.Common.WeightCalcMethod.EntropyAndAvg;
            }
            else if (RadioButtonCombinWeight.IsChecked == true && RadioButtonCompEvaDiffAvg.IsChecked == true)
            {
                method = raldevan.Common.WeightCalcMethod.DiffAndAvg;
            }
            else if (RadioButtonCombinWeight.IsChecked == true && RadioButtonCompEvaRelationAvg.IsChecked == true)
            {
                method = raldevan.Common.WeightCalcMethod.CorlationAndAvg;
            }
            else if (RadioButtonManualWeight.IsChecked == true)
            {
                method = raldevan.Common.WeightCalcMethod.Custom;
            }
            else
            {
                // This is the fallback when no weight option matched.
                method = raldevan.Common.WeightCalcMethod.Average;
            }

            // isMultiply is true whenever the scale-weight option is not checked, including when its
            // IsChecked is null. The slider value is passed through unchanged as the mix for
            // combined methods.
            bool isMultiply = RadioButtonCompEvaScaleWeight.IsChecked == false;
            // viewModel.CustomWeights is passed whatever method was chosen, not only for Custom.
            CalculateWeight(method, isMultiply, SliderCompEvaWeight.Value, viewModel.CustomWeights);
        }

        private void CalcEva_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Always enabled, so the command stays clickable and the CheckLicense call in the
            // Executed handler is the only gate.
            e.CanExecute = true;
        }

        private void CalcEntropyWeight_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            int rev = default;
            int build = default;
            if (!CheckLicense(out rev, out build))
            {
                MessageBox.Show(this, "Task Scheduler 2.0 is required, please make sure the Task Scheduler is already installed on this computer and your user right is not limited, quit now...\r\nVersion: " + build + "." + JdLcPolYtb + ". Minor Version: " + rev + "." + ruOc07sMT0 + ".", "[eis@zentefen.edu.cn]", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Setting None here replaces any evaluation method left over from an earlier CalcEva
            // run before the weights are recalculated.
            viewModel.EvaMethod = EvaMethodType.None;
            // This handler reads RadioButtonScaleWeight and SliderWeight, not the CompEva controls
            // used by CalcEva_Executed. That means the two panels keep independent settings.
            bool isMultiply = RadioButtonScaleWeight.IsChecked == false;
            // The method is fixed, so null is passed for the custom weights.
            CalculateWeight(raldevan.Common.WeightCalcMethod.Entropy, isMultiply, SliderWeight.Value, null);
        }

        private void CalcEntropyWeight_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CalcScatterDegreeWeight_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            int rev = default;
            int build = default;
            if (!CheckLicense(out rev, out build))
            {
                MessageBox.Show(this, "Task Scheduler 2.0 is required, please make sure the Task Scheduler is already installed on this computer and your user right is not limited, quit now...\r\nVersion: " + build + "." + JdLcPolYtb + ". Minor Version: " + rev + "." + ruOc07sMT0 + ".", "[eis@zentefen.edu.cn]", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // This follows the same sequence as the entropy command: check, clear the evaluation
            // method, then calculate with the single-weight controls.
            viewModel.EvaMethod = EvaMethodType.None;
            bool isMultiply = RadioButtonScaleWeight.IsChecked == false;
            CalculateWeight(raldevan.Common.WeightCalcMethod.ScatterDegree, isMultiply, SliderWeight.Value, null);
        }

        private void CalcScatterDegreeWeight_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void CalcRelationWeight_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            int rev = default;
            int build = default;
            if (!CheckLicense(out rev, out build))
            {
                MessageBox.Show(this, "Task Scheduler 2.0 is required, please make sure the Task Scheduler is already installed on this computer and your user right is not limited, quit now...\r\nVersion: " + build + "." + JdLcPolYtb + ". Minor Version: " + rev + "." + ruOc07sMT0 + ".", "[eis@zentefen.edu.cn]", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Like the other single-weight commands, this one ignores the evaluation radio buttons
            // entirely.
            viewModel.EvaMethod = EvaMethodType.None;
            bool isMultiply = RadioButtonScaleWeight.IsChecked == false;
            CalculateWeight(raldevan.Common.WeightCalcMethod.Corelation, isMultiply, SliderWeight.Value, null);
        }

        private void CalcRelationWeight_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void GenPdfReport_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The view model command is invoked with a null parameter. Its own CanExecute is not
            // called here, so enabling rests on GenPdfReport_CanExecute.
            viewModel.GenPdfReportCommand.Execute(null);
        }

        /// <summary>
        /// PDF generation is enabled from the view model's CanGenReport. RTF and HTML report
        /// CanExecute as true once the view model exists, so their commands may be invoked before a
        /// report can be produced. All three are false while the window is being built.
        /// </summary>
        private void GenPdfReport_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The null-conditional yields null when viewModel is missing, and null == true is
            // false. So the command is disabled both before construction and while CanGenReport is
            // false.
            e.CanExecute = viewModel?.CanGenReport == true;
        }

        private void GenRtfReport_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Forwards to the view model in the same way as the PDF handler, with a null
            // parameter.
            viewModel.GenRtfReportCommand.Execute(null);
        }

        private void GenRtfReport_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = viewModel != null;
        }

        private void GenHtmlReport_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The HTML report is forwarded the same way, so any check that no report is ready yet
            // has to happen in the view model's command.
            viewModel.GenHtmlReportCommand.Execute(null);
        }

        private void GenHtmlReport_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = viewModel != null;
        }

        #endregion
    }
}
