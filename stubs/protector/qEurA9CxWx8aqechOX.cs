// Stands in for the protector runtime's initialiser qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty, called first in the
// runtime's static constructors. The protector's start-up work (anti-tamper, decryption set-up) is not here; the
// hook does nothing.
namespace qEurA9CxWx8aqechOX
{
	internal static class QOAl8vUWpS26VKVsty
	{
		internal static void SnKwjh5z2mUBW()
		{
		}
	}
}
