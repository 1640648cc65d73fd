/*
 * Holds seventeen WPF routed UI commands as static singletons, one per analysis, standardisation,
 * charting, export and weight-setting action, and exposes each through a read-only static
 * property. The static constructor builds every instance before any property is first read, so
 * every getter returns the same non-null object on every call. Views and code-behind use these
 * properties to wire buttons or menus to CommandBindings. Routed commands are matched by
 * reference, so both sides must use the property rather than build their own command with an equal
 * name.
 */
using System.Windows.Input;

namespace raldevan
{
    /// <summary>
    /// 自定义命令
    /// </summary>
    public class CustomCommands
    {
        /// <summary>
        /// 信息熵计算命令
        /// </summary>
        #region private

        static RoutedUICommand m_cmdEntropyCalcCommand;

        /// <summary>
        /// 散度计算
        /// </summary>
        static RoutedUICommand m_cmdScatterDegreeCalc;

        /// <summary>
        /// 相关度计算
        /// </summary>
        static RoutedUICommand m_cmdCorelationCalc;

      
        /// <summary>
        /// 灵敏度分析
        /// </summary>
        static RoutedUICommand m_cmdSenAnalysis;

        /// <summary>
        /// 组合赋权
        /// </summary>
        static RoutedUICommand m_cmdCombinCalc;


        /// <summary>
        /// 线性成本标准化
        /// </summary>
        static RoutedUICommand m_cmdLinearCostStandard;

        /// <summary>
        /// 线性效益标准化
        /// </summary>
        static RoutedUICommand m_cmdLinearBenefitStandard;

        /// <summary>
        /// 极差标准化
        /// </summary>
        static RoutedUICommand m_cmdRangeStandard;

        /// <summary>
        /// 矢量归一化
        /// </summary>
        static RoutedUICommand m_cmdVectorStandard;

        /// <summary>
        /// 功效系数-效益型
        /// </summary>
        static RoutedUICommand m_cmdBenefitStandard;

        /// <summary>
        /// 功效系数-成本型
        /// </summary>
        static RoutedUICommand m_cmdCostStandard;

        /// <summary>
        /// 功效系数-区间型
        /// </summary>
        static RoutedUICommand m_cmdMaxMinStandard;


        /// <summary>
        /// 导出
        /// </summary>
        static RoutedUICommand m_cmdExport;


        /// <summary>
        /// 综合得分计算
        /// </summary>
        static RoutedUICommand m_cmdCompEvaCalc;


      
        /// <summary>
        /// 权重图计算
        /// </summary>
        static RoutedUICommand m_cmdWeightGraph;

        /// <summary>
        /// 得分-氮图象
        /// </summary>
        static RoutedUICommand m_cmdEvaGraph;

        /// <summary>
        /// 权重系数设置
        /// </summary>
        static RoutedUICommand m_cmdSetWeight;

        #endregion
        /// <summary>
        /// Entropy weighting command. Like every getter below, it only reads a field filled by the
        /// static constructor, so it never allocates and never changes what it returns.
        /// </summary>
        public static RoutedUICommand EntropyCalcCommand
        {
            get
            {
                return CustomCommands.m_cmdEntropyCalcCommand;
            }
        }
        /// <summary>
        /// Returns the dispersion-degree calculation command; a CommandBinding registered for it
        /// fires only when a source raises this exact instance.
        /// </summary>
        public static RoutedUICommand ScatterDegreeCalcCommand
        {
            get
            {
                return CustomCommands.m_cmdScatterDegreeCalc;
            }
        }

        public static RoutedUICommand CorelationCalcCommand
        {
            get
            {
                return CustomCommands.m_cmdCorelationCalc;
            }
        }

        /// <summary>
        /// Returns the sensitivity analysis command. Executing it raises routed CanExecute and
        /// Executed events that bubble from the command target up the element tree until a matching
        /// CommandBinding handles them.
        /// </summary>
        public static RoutedUICommand SenAnalysisCommand
        {
            get
            {
                return CustomCommands.m_cmdSenAnalysis;
            }
        }

        /// <summary>
        /// Returns the combined-weighting command, distinct from the single-method weight
        /// calculations above.
        /// </summary>
        public static RoutedUICommand CombinCalcCommand
        {
            get
            {
                return CustomCommands.m_cmdCombinCalc;
            }
        }

        /// <summary>
        /// 线性成本标准化
        /// </summary>
        public static RoutedUICommand LinearCostStandardCommand
        {
            // The first of four standardisation commands: linear cost, linear benefit, range and
            // vector normalisation. Each has its own instance, so each can carry its own
            // CommandBinding and CanExecute logic.
            get
            {
                return CustomCommands.m_cmdLinearCostStandard ;
            }
        }

        /// <summary>
        /// 线性效益标准化
        /// </summary>
        public static RoutedUICommand LinearBenefitStandardCommand
        {
            get
            {
                return CustomCommands.m_cmdLinearBenefitStandard ;
             }
        }

        /// <summary>
        ///  极差标准化
        /// </summary>
        public static RoutedUICommand RangeStandardCommand
        {
            get
            {
                return CustomCommands.m_cmdRangeStandard;
            }
        }

        /// <summary>
        /// 矢量归一化
        /// </summary>
        public static RoutedUICommand VectorStandardCommand
        {
            get
            {
                return CustomCommands.m_cmdVectorStandard ;
            }
        }

        /// <summary>
        /// 功效系数-效益型
        /// </summary>
        public static RoutedUICommand BenefitStandardCommand
        {
            // The first of three efficacy-coefficient variants: benefit type here, then cost type
            // and interval type below.
            get
            {
                return CustomCommands.m_cmdBenefitStandard ;
            }
        }

        /// <summary>
        /// 功效系数-成本型
        /// </summary>
        public static RoutedUICommand CostStandardCommand
        {
            get
            {
                return CustomCommands.m_cmdCostStandard ;
            }
        }

        /// <summary>
        /// 功效系数-区间型Command
        /// </summary>
        public static RoutedUICommand MaxMinStandardCommand
        {
            get
            {
                return CustomCommands.m_cmdMaxMinStandard;
            }
        }

        /// <summary>
        /// Returns the export command; like the others it has no input gestures, because the static
        /// constructor passes none.
        /// </summary>
        public static RoutedUICommand ExportCommand
        {
            get
            {
                return CustomCommands.m_cmdExport;
            }
        }

        /// <summary>
        /// 综合评价计算
        /// </summary>
        public static RoutedUICommand CompEvaCalcCommand
        {
            // Returns the composite evaluation score command, separate from the chart commands
            // that follow.
            get
            {
                return CustomCommands.m_cmdCompEvaCalc;
            }
        }

        /// <summary>
        /// 权重计算
        /// </summary>
        public static RoutedUICommand WeightGraphCommand
        {
            get
            {
                return CustomCommands.m_cmdWeightGraph;
            }
        }

        public static RoutedUICommand EvaGraphCommand
        {
            get
            {
                return CustomCommands.m_cmdEvaGraph;
            }
        }

        /// <summary>
        /// 权重系数设置
        /// </summary>
        public static RoutedUICommand SetWeightCommand
        {
            // Returns the weight-coefficient setting command.
            get
            {
                return CustomCommands.m_cmdSetWeight;
            }
        }
        /// <summary>
        /// The runtime runs this once, before the first access to any static member of the class.
        /// Assignment order differs from field declaration order, which is harmless because no
        /// command depends on another. Every call passes the same string as display text and as
        /// name, and sets OwnerType to ApplicationCommands rather than this class, so code that
        /// inspects OwnerType sees that type.
        /// </summary>
        static CustomCommands()
        {
            // Text and Name are both set to the identifier, so command-aware controls such as a
            // MenuItem without its own Header show this identifier as their label. Changing the
            // first argument changes that label; changing the second changes only the command's
            // Name.
            CustomCommands.m_cmdEntropyCalcCommand = new RoutedUICommand("EntropyCalcCommand", "EntropyCalcCommand", typeof(ApplicationCommands));
            // Created second even though it is declared last; field order and construction order
            // are independent.
            CustomCommands.m_cmdSetWeight = new RoutedUICommand("SetWeightCommand", "SetWeightCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdWeightGraph = new RoutedUICommand("WeightGraphCommand", "WeightGraphCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdLinearCostStandard = new RoutedUICommand("LinearCostStandardCommand", "LinearCostStandardCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdCorelationCalc = new RoutedUICommand("CorelationCalcCommand", "CorelationCalcCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdEvaGraph = new RoutedUICommand("EvaGraphCommand", "EvaGraphCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdBenefitStandard = new RoutedUICommand("BenefitStandardCommand", "BenefitStandardCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdRangeStandard = new RoutedUICommand("RangeStandardCommand", "RangeStandardCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdScatterDegreeCalc = new RoutedUICommand("ScatterDegreeCalcCommand", "ScatterDegreeCalcCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdSenAnalysis = new RoutedUICommand("SenAnalysisCommand", "SenAnalysisCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdCombinCalc = new RoutedUICommand("CombinCalcCommand", "CombinCalcCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdLinearBenefitStandard = new RoutedUICommand("LinearBenefitStandardCommand", "LinearBenefitStandardCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdVectorStandard = new RoutedUICommand("VectorStandardCommand", "VectorStandardCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdCostStandard = new RoutedUICommand("CostStandardCommand", "CostStandardCommand", typeof(ApplicationCommands));
            CustomCommands.m_cmdMaxMinStandard = new RoutedUICommand("MaxMinStandardCommand", "MaxMinStandardCommand", typeof(ApplicationCommands));
            // The export command is built like the analysis commands, with no gestures and an
            // identical text and name.
            CustomCommands.m_cmdExport = new RoutedUICommand("ExportCommand", "ExportCommand", typeof(ApplicationCommands));
            // The last assignment; after it every static field is set, so none of the properties
            // can return null.
            CustomCommands.m_cmdCompEvaCalc = new RoutedUICommand("CompEvaCalcCommand", "CompEvaCalcCommand", typeof(ApplicationCommands));
        }

        /// <summary>
        /// Creates an instance with no state of its own; every command is reached through the
        /// static properties, with or without an instance.
        /// </summary>
        public CustomCommands()
        {
        }

    }
}
