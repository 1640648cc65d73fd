// Stands in for the protector runtime's hidden type reference cQ7SOZGELuDaVLi0o9.k3vVjRWdw5EW0S0fnO: a metadata
// token of the protected binary resolved to a type handle. Those tokens mean nothing in this build, so the
// lookup throws.
using System;

namespace cQ7SOZGELuDaVLi0o9
{
	internal static class k3vVjRWdw5EW0S0fnO
	{
		internal static RuntimeTypeHandle RMFwjhcYfHG07(int token)
		{
			throw new NotSupportedException("Type token " + token + " cannot be resolved.");
		}
	}
}
