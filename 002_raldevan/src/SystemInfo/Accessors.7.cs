using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace yeLDpyhnUhFFOWEbuF
{
	// Members the renamed halves call and lack, written from their callers.
	internal sealed partial class SwGSCUvHueCWBLYlfc
	{
		internal sealed partial class IItemDictionary
		{
			IDictionaryEnumerator IDictionary.GetEnumerator() => (IDictionaryEnumerator)GetEntryEnumerator();

			IEnumerator IEnumerable.GetEnumerator() => GetEntryEnumerator();

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IEnumerator NanngmAABo() => GetEntryEnumerator();

			[MethodImpl(MethodImplOptions.NoInlining)]
			public object jur2mjuGfa(int index) => GetValueAt(index);
		}
	}
}
