/*
 * Subclasses the Telerik localization manager with an empty constructor that adds nothing.
 */
using Telerik.Windows.Controls;

namespace raldevan
{
    public partial class ZhcnLocalizationManager : LocalizationManager
    {
        public ZhcnLocalizationManager()
        {
        }
    }
}
