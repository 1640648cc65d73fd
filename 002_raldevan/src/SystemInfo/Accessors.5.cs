/*
 * Stores named sections of key entries and writes configuration text. EntryCollection holds
 * pJn8CCJZA31lyVRS5l sections in an IItemDictionary that it keeps typed as object.
 * pJn8CCJZA31lyVRS5l adds, updates, numbers and removes CatalogItem entries in its own store.
 * ConfigWriter wraps a TextWriter and tracks the indent, separator, quote character and writer
 * state. Every public member forwards to a static helper that takes object and casts it back, so a
 * value of the wrong runtime type fails with InvalidCastException at that cast.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace yeLDpyhnUhFFOWEbuF
{
internal sealed partial class SwGSCUvHueCWBLYlfc
{
/// <summary>
/// Keyed store of pJn8CCJZA31lyVRS5l objects. Every member forwards to an IItemDictionary held as object,
/// so each helper casts, and a store of any other type fails with InvalidCastException.
/// </summary>
internal partial class EntryCollection : ICollection, IEnumerable
	{
		/// <summary>
		/// The constructor creates this store, and every helper below casts it back to
		/// IItemDictionary, or to ICollection in CopyToCollection.
		/// </summary>
		private object entries;

		/// <summary>
		/// Reads by position through the dictionary's jur2mjuGfa, then casts the result to
		/// pJn8CCJZA31lyVRS5l.
		/// </summary>
		public pJn8CCJZA31lyVRS5l this[int index]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
get
			{
				return (pJn8CCJZA31lyVRS5l)GetByIndex(this.entries, index);
			}
		}

		/// <summary>
		/// Reads by name through the dictionary's own indexer, using the string as the key.
		/// </summary>
		public pJn8CCJZA31lyVRS5l this[string name]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
get
			{
				return (pJn8CCJZA31lyVRS5l)GetByKey(this.entries, name);
			}
		}

		public int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
get
			{
				return CountOf(this.entries);
			}
		}

		public object SyncRoot
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
get
			{
				return GetSyncRoot(this.entries);
			}
		}

		public bool IsSynchronized
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
get
			{
				return GetIsSynchronized(this.entries);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public void AddItem(pJn8CCJZA31lyVRS5l request)
		{
			// The duplicate check passes the whole section object rather than its Name. Which of
			// the two Contains compares is decided by IItemDictionary.
			if (ContainsEntry(this.entries, request))
			{
				// The exception text comes from LookupMessage with a numeric id, and the returned
				// object is cast to string.
				throw new ArgumentException((string)LookupMessage(264772));
			}
			// The section is stored under its own Name, so the this[string] indexer later finds it
			// by that name.
			AddToStore(this.entries, GetEntryName(request), request);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public void RemoveByName(string Name)
		{
			RemoveFromStore(this.entries, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public void CopyTo(Array array, int index)
		{
			// CopyTo works through the IItemDictionary cast, while CopyEntriesTo works through the
			// ICollection cast. Both pass the array and start index unchanged.
			CopyToArray(this.entries, array, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public void CopyEntriesTo(pJn8CCJZA31lyVRS5l[] array, int index)
		{
			CopyToCollection(this.entries, array, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public IEnumerator GetEnumerator()
		{
			// The enumerator comes from NanngmAABo and is cast to IEnumerator.
			return (IEnumerator)GetEnumeratorOf(this.entries);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public 
EntryCollection()
		{
			// This static call runs before the store exists, so it cannot touch this instance's
			// entries.
			FlushLogEntries();
			this.entries = new IItemDictionary();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetByIndex(object ext, int index)
		{
			return ((IItemDictionary)ext).jur2mjuGfa(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetByKey(object ext, object obj)
		{
			return ((IItemDictionary)ext)[obj];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static int CountOf(object ext)
		{
			return ((IItemDictionary)ext).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetSyncRoot(object ext)
		{
			return ((IItemDictionary)ext).SyncRoot;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool GetIsSynchronized(object ext)
		{
			return ((IItemDictionary)ext).IsSynchronized;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool ContainsEntry(object ext, object Value)
		{
			return ((IItemDictionary)ext).Contains(Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object LookupMessage(int id)
		{
			return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetEntryName(object ext)
		{
			return ((pJn8CCJZA31lyVRS5l)ext).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddToStore(object ext, object obj, object value)
		{
			((IItemDictionary)ext).Add(obj, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void RemoveFromStore(object ext, object key)
		{
			((IItemDictionary)ext).Remove(key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void CopyToArray(object ext, object array, int index)
		{
			((IItemDictionary)ext).CopyTo((Array)array, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void CopyToCollection(object ext, object array, int index)
		{
			((ICollection)ext).CopyTo((Array)array, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetEnumeratorOf(object ext)
		{
			return ((IItemDictionary)ext).NanngmAABo();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void FlushLogEntries()
		{
			qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty.SnKwjh5z2mUBW();
		}
	}

	internal sealed partial class pJn8CCJZA31lyVRS5l
	{
		/// <summary>
		/// Adds or updates one Key entry named sFieldName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
public void SaveItem(string sFieldName, string sValue, string comment)
		{
			CatalogItem catalogItem;
			// When Ec1npa7wlj returns false, a new Key entry is built with the field name, value
			// and comment, and added under the same name.
			if (!Ec1npa7wlj(sFieldName))
			{
				catalogItem = new CatalogItem(sFieldName, sValue, EntryKind.Key, comment);
				AddEntry(this.store, sFieldName, catalogItem);
			}
			else
			{
				catalogItem = (CatalogItem)GetItem(this.store, sFieldName);
				// SetName calls CatalogItem.SetValue and SetValue calls CatalogItem.SetComment. So
				// the existing entry gets sValue as its value and comment as its comment.
				SetName(catalogItem, sValue);
				SetValue(catalogItem, comment);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public void ReplaceItem(string sFieldName, string sValue)
		{
			// A new entry here carries a null comment.
			if (!Ec1npa7wlj(sFieldName))
			{
				AddEntry(this.store, sFieldName, new CatalogItem(sFieldName, sValue, EntryKind.Key, null));
			}
			else
			{
				CatalogItem catalogItem = (CatalogItem)GetItem(this.store, sFieldName);
				SetName(catalogItem, sValue);
				// An existing entry has its value replaced, and its comment overwritten with the
				// pendingTitle field instead of a caller-supplied comment.
				SetValue(catalogItem, this.pendingTitle);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public void AppendSequence(string comment)
		{
			// The key is the looked-up prefix followed by sequenceNumber. For example, a
			// sequenceNumber of 3 gives the prefix with "3" appended.
			string key = (string)ConcatText(LookupString(264752), this.sequenceNumber);
			{
				// The entry is of kind Comment, with a null value and the given comment text.
				AddEntry(this.store, key, new CatalogItem(key, null, EntryKind.Comment, comment));
			}
			// The counter advances only after a successful add, so the next call gets a new key.
			// If Add throws, the counter stays the same.
			this.sequenceNumber++;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public void AppendDefault()
		{
			// Adds a numbered Comment entry with no comment text.
			this.AppendSequence(null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public void RemoveItem(string key)
		{
			// A key that Ec1npa7wlj rejects is ignored, and no exception is thrown.
			if (Ec1npa7wlj(key))
			{
				RemoveEntry(this.store, key);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void FlushLog()
		{
			qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty.SnKwjh5z2mUBW();
		}

		/// <summary>
		/// Always returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool IsReady()
		{
			return true;
		}

		/// <summary>
		/// Always returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static bool HasPending()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static int GetCount(object ext)
		{
			return ((IItemDictionary)ext).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetItem(object ext, object obj)
		{
			return ((IItemDictionary)ext)[obj];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object ReadValue(object ext)
		{
			return ((CatalogItem)ext).GetValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetAt(object ext, int index)
		{
			return ((IItemDictionary)ext).jur2mjuGfa(index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static EntryKind GetKind(object ext)
		{
			return ((CatalogItem)ext).GetLocation();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object GetName(object ext)
		{
			return ((CatalogItem)ext).Name;
		}

		/// <summary>
		/// Returns the index that ArrayList.Add assigned to the value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
internal static int AddToList(object ext, object value)
		{
			return ((ArrayList)ext).Add(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static int ListCount(object ext)
		{
			return ((ArrayList)ext).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void CopyList(object ext, object array, int index)
		{
			((ArrayList)ext).CopyTo((Array)array, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetName(object ext, object arg0)
		{
			((CatalogItem)ext).SetValue((string)arg0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void SetValue(object ext, object arg0)
		{
			((CatalogItem)ext).SetComment((string)arg0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void AddEntry(object ext, object obj, object value)
		{
			((IItemDictionary)ext).Add(obj, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object LookupString(int id)
		{
			return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(id);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static object ConcatText(object arg0, object arg1)
		{
			// string.Concat(object, object) treats null as empty and turns the int counter into
			// its text.
			return string.Concat(arg0, arg1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
internal static void RemoveEntry(object ext, object key)
		{
			((IItemDictionary)ext).Remove(key);
		}
	}

	internal partial class ConfigWriter : IDisposable
	{
		/// <summary>
		/// The number of indent spaces. The Indent setter keeps it at zero or above.
		/// </summary>
		private int indentLevel;

		private bool needsQuotes;

		/// <summary>
		/// WriteField sets this to Section and Close3 sets it to Closed. No other member shown
		/// changes it.
		/// </summary>
		private WriterState state;

		private char separator;

		private char quoteChar;

		private object writer;

		private object newLineText;

		/// <summary>
		/// Holds the indent as a StringBuilder, rebuilt on every Indent set.
		/// </summary>
		private object indentBuilder;

		/// <summary>
		/// Stays null unless the constructor received a StreamWriter.
		/// </summary>
		private object baseStream;

		private bool disposed;

public int Indent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
get
			{
				return this.indentLevel;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				// A negative value is rejected before the field or the builder change.
				if (value < 0)
				{
					throw new ArgumentException((string)Gw8q6AL7HZ4FUPxIjLC(264826));
				}
				this.indentLevel = value;
				StringBuilder builder = (StringBuilder)this.indentBuilder;
				// The builder's range from 0 to its current length goes to MkUqTBLzLDjmHqMXQec.
				// Then bEYpAgVrDsHc8swGXrv is called with a space once per level, for example
				// three times when Indent is 3.
				MkUqTBLzLDjmHqMXQec(builder, 0, gQu6JFLh9boAkAUuq4j(builder));
				for (int i = 0; i < value; i++)
				{
					bEYpAgVrDsHc8swGXrv(builder, ' ');
				}
			}
		}

public bool NeedsQuotes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
get
			{
				return this.needsQuotes;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				this.needsQuotes = value;
			}
		}

public WriterState State
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
get
			{
				return this.state;
			}
		}

public char Separator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
get
			{
				return this.separator;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				this.separator = value;
			}
		}

public char QuoteChar
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
get
			{
				return this.quoteChar;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
set
			{
				this.quoteChar = value;
			}
		}

public Stream BaseStream
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
get
			{
				return (Stream)this.baseStream;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public ConfigWriter(TextWriter textWriter)
		{
			D4Y82yVyUCctS25fXFo();
			// Defaults are ';' for the separator and '=' for the quote character. Both can be
			// changed later through their properties.
			this.separator = ';';
			this.quoteChar = '=';
			// The newline text is taken from the string lookup rather than from
			// Environment.NewLine.
			this.newLineText = Gw8q6AL7HZ4FUPxIjLC(264884);
			this.indentBuilder = new StringBuilder();
			this.writer = textWriter;
			// The as-cast leaves baseStream null for any other TextWriter, such as a StringWriter,
			// so BaseStream then returns null.
			StreamWriter streamWriter = textWriter as StreamWriter;
			if (streamWriter != null)
			{
				this.baseStream = wTAeHbVIiZ7b4hPIAxF(streamWriter);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public void Close3()
		{
			// The state becomes Closed only after the close call returns. If that call throws, the
			// state keeps its old value.
			oxgDIZVt01C7qtZ1rEi(this.writer);
			this.state = WriterState.Closed;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public void Dispose2()
		{
			// Forwards the writer to hLLN0fVQoVbJVjqpbf7 and leaves state as it is.
			hLLN0fVQoVbJVjqpbf7(this.writer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public override string ToString()
		{
			// Returns whatever the wrapped writer reports. For a StringWriter, that is the text
			// written so far.
			return this.writer.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
public void WriteField(string name)
		{
			// The closed check comes first, so once Close3 has run, nothing is written and state
			// is not changed.
			this.EnsureNotClosed();
			this.state = WriterState.Section;
			// The name is wrapped between two looked-up strings and written as one line.
			this.WriteLine(Gw8q6AL7HZ4FUPxIjLC(264892) + name + Gw8q6AL7HZ4FUPxIjLC(264898));
		}
	}
}
}
