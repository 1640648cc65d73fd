// Stands in for the protector's bootstrap of the entry assembly IQ6ZM99kJDr2t0MjFw.lUWP8CNfT0ouF7ZRNJ, called in
// App's static constructor and first in Main. The protector's start-up work is not here; the hook does nothing.
namespace IQ6ZM99kJDr2t0MjFw
{
	internal static class lUWP8CNfT0ouF7ZRNJ
	{
		internal static void kLjw4iIsCLsZtxc4lksN0j()
		{
		}
	}
}
