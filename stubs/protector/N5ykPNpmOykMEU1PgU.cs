// Stands in for the protector runtime's hidden-string class N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul, which is not in
// the tree. The strings it served (ids into a blob shipped inside the protected binary) are not here and are not
// made: every lookup throws an exception that names only the id. The algorithm factory it held is hidden too.
using System;

namespace N5ykPNpmOykMEU1PgU
{
	internal static class ynlI7rwjBhdgs8nsul
	{
		internal static string U4sADwt0UA(int id)
		{
			throw new HiddenStringException(id);
		}

		internal static object IglAc9dTdD()
		{
			throw new NotSupportedException("The protector runtime's algorithm factory is not available.");
		}

		internal static object eyaA03ToH8(object value)
		{
			throw new NotSupportedException("The protector runtime's value encoder is not available.");
		}
	}

	internal sealed class HiddenStringException : Exception
	{
		internal HiddenStringException(int id) : base("Hidden string " + id + " is not available.")
		{
			Id = id;
		}

		internal int Id { get; }
	}
}
