using MDSenAnalysis;

namespace raldevan.Sensitive
{
    public partial class SensitiveAnalyzer : ISenAnalyzer
    {
    }
}
