using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;

namespace yeLDpyhnUhFFOWEbuF
{
	// Members the renamed halves call and lack, written from their callers.
	internal sealed partial class SwGSCUvHueCWBLYlfc
	{
		internal partial class CatalogItem
		{
			private string key;
			private string p9QM94ZdAW;
			private EntryKind location;
			private string comment;

			public string Name => key;

			public string GetValue() => p9QM94ZdAW;

			public void SetValue(string value) => p9QM94ZdAW = value;

			public EntryKind GetLocation() => location;

			public string GetComment() => comment;

			public void SetComment(string value) => comment = value;
		}

		internal sealed partial class pJn8CCJZA31lyVRS5l
		{
			// The items live in the one ordered list that both halves of the section use.
			private IItemDictionary store => columns;
			private string pendingTitle;
			private int sequenceNumber;

			// Set(key, value, comment).
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void ehVnDLrqAM(string key, string value, string comment) => SaveItem(key, value, comment);
		}

		internal partial class EntryCollection
		{
			/// <summary>
			/// NoInlining keeps each of these wrappers a separate call. The casts throw
			/// InvalidCastException when given any other type.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void EhVnWo6Coo(pJn8CCJZA31lyVRS5l section) => AddItem(section);
		}

		internal partial class ConfigWriter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Gw8q6AL7HZ4FUPxIjLC(int id) => N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(id);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int gQu6JFLh9boAkAUuq4j(object e) => ((StringBuilder)e).Length;

			/// <summary>
			/// Remove throws ArgumentOutOfRangeException when o + q passes the builder's length.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object MkUqTBLzLDjmHqMXQec(object e, int o, int q) => ((StringBuilder)e).Remove(o, q);

			/// <summary>
			/// Append returns the same builder, so calls can be chained on the result.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object bEYpAgVrDsHc8swGXrv(object e, char o) => ((StringBuilder)e).Append(o);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void D4Y82yVyUCctS25fXFo() => qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty.SnKwjh5z2mUBW();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object wTAeHbVIiZ7b4hPIAxF(object e) => ((StreamWriter)e).BaseStream;

			/// <summary>
			/// Closing a StreamWriter also closes its underlying stream.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void oxgDIZVt01C7qtZ1rEi(object e) => ((TextWriter)e).Close();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void hLLN0fVQoVbJVjqpbf7(object e) => ((TextWriter)e).Flush();
		}

		internal sealed partial class IItemDictionary
		{
			public IItemDictionary()
			{
				table = new Hashtable();
				// The ArrayList keeps the entries in order, which the Hashtable does not.
				entries = new ArrayList();
			}

			/// <summary>
			/// The cast throws if the entry enumerator is not an IDictionaryEnumerator.
			/// </summary>
			IDictionaryEnumerator IDictionary.GetEnumerator() => (IDictionaryEnumerator)GetEntryEnumerator();

			IEnumerator IEnumerable.GetEnumerator() => GetEntryEnumerator();

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IEnumerator NanngmAABo() => GetEntryEnumerator();

			[MethodImpl(MethodImplOptions.NoInlining)]
			public object jur2mjuGfa(int index) => GetValueAt(index);

			// Position of the entry with this key, or -1.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private int Ps4nFHDWA9(object key)
			{
				// This is a linear scan, so the cost grows with the number of entries. Matching
				// uses the stored key's own Equals.
				for (int i = 0; i < aGR8yYVEfAmvx4KpxJV(entries); i++)
				{
					if (((DictionaryEntry)Bn3WWQV5HjZW8oMgUHe(entries, i)).Key.Equals(key))
						return i;
				}
				return -1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ECwAP9VYc5KoQY28J49(int id) => N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(id);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Bn3WWQV5HjZW8oMgUHe(object list, int index) => ((ArrayList)list)[index];

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void GvtnubV3aSFGFZDeOSE(object list, int index, object value) => ((ArrayList)list)[index] = value;

			/// <summary>
			/// The indexer replaces the value of an existing key.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void BjVF4QV6cCstfkNXmEj(object table, object key, object value) => ((Hashtable)table)[key] = value;

			/// <summary>
			/// Add throws ArgumentException on a duplicate key.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void c84Hu5VgCLC6q9lSWYZ(object table, object key, object value) => ((Hashtable)table).Add(key, value);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int yrlCxVV4wEuFaoJcY6q(object list, object item) => ((ArrayList)list).Add(item);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EsiDQWVZYlG7AEFGZOF(object table) => ((Hashtable)table).Clear();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void upMp86Vuvtr7RXTuEst(object list) => ((ArrayList)list).Clear();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AIc4RaVDrqncieYojHD(object table, object key) => ((Hashtable)table).Contains(key);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void diwK8CVCgvKc0XYKRUg(object table, object array, int index) => ((ICollection)table).CopyTo((Array)array, index);

			/// <summary>
			/// Insert and RemoveAt shift later entries, so a position found earlier goes stale.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void aQ5gRoV9HCV8YRJbpHu(object list, int index, object value) => ((ArrayList)list).Insert(index, value);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void yobouXVL238fcXo3hdT(object table, object key) => ((Hashtable)table).Remove(key);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void INoQOaVVeW07eaJIAEy(object list, int index) => ((ArrayList)list).RemoveAt(index);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int aGR8yYVEfAmvx4KpxJV(object list) => ((ArrayList)list).Count;

			/// <summary>
			/// A missing key gives null rather than an exception.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object pbkpUeVRsu8FAA717BN(object table, object key) => ((Hashtable)table)[key];
		}
	}
}
