// Stands in for two members of the protector runtime that SwGSCUvHueCWBLYlfc's renamed half (SystemInfo/Accessors.3.cs,
// NativeShims.Unwrap and GetSystemInfo) calls under renamed names, ValueUnwrapper.Unwrap and SystemProbe.Collect.
// Their bodies are not in the tree, so both throw.
using System;

namespace yeLDpyhnUhFFOWEbuF
{
	internal static class ValueUnwrapper
	{
		internal static object Unwrap(object value)
		{
			throw new NotSupportedException("ValueUnwrapper.Unwrap: the protector member is not in the tree.");
		}
	}

	internal static class SystemProbe
	{
		internal static object Collect()
		{
			throw new NotSupportedException("SystemProbe.Collect: the protector member is not in the tree.");
		}
	}
}
