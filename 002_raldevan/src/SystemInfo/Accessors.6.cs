/*
 * Writes section headers, key entries, comments and blank lines to a text writer, and keeps a
 * dictionary that pairs a lookup table with an ordered list of entries. ConfigWriter tracks a
 * state. Comments and blank lines move it from Initial to Header, and WriteSection moves it to
 * Section. Entries are accepted only in Section, so a section must be opened before any entry is
 * written. Every line goes through WriteLine, which appends the newline text, and then WriteRaw,
 * which prefixes the current indent. IItemDictionary changes table and entries together, so a key
 * can be found directly and values can also be read by position.
 */
#pragma warning disable

using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace yeLDpyhnUhFFOWEbuF
{
	internal sealed partial class SwGSCUvHueCWBLYlfc
	{
		internal partial class ConfigWriter : IDisposable
		{
			/// <summary>
			/// Throws once the writer is Closed. It sets state to Section before writing, so the
			/// entries that follow are accepted. The header line joins two stored strings around
			/// the name, and a null comment adds nothing after it.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteSection(string name, string comment) {
				EnsureNotClosed();
				state = WriterState.Section;
				WriteLine((string)Concat4(GetString(264892), name, GetString(264898), FormatComment(comment)));
			}

			/// <summary>
			/// Joins the key, a stored string, quoteChar, the same stored string and the formatted
			/// value into one line. It throws unless a section was written first.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteEntry(string key, string value) {
				EnsureInSection();
				object[] parts = new object[5];
				parts[0] = key;
				parts[1] = GetString(248104);
				parts[2] = quoteChar;
				parts[3] = GetString(248104);
				parts[4] = FormatValue(value);
				WriteLine((string)ConcatAll(parts));
			}

			/// <summary>
			/// Works like the two-argument overload, with the formatted comment appended after the
			/// value.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteEntry(string key, string value, string comment) {
				EnsureInSection();
				object[] parts = new object[6];
				parts[0] = key;
				parts[1] = GetString(248104);
				parts[2] = quoteChar;
				parts[3] = GetString(248104);
				parts[4] = FormatValue(value);
				parts[5] = FormatComment(comment);
				WriteLine((string)ConcatAll(parts));
			}

			/// <summary>
			/// Moving from Initial to Header records that output has started but opens no section,
			/// so WriteEntry still throws afterwards. The empty line still gets the indent and the
			/// newline.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteBlankLine() {
				EnsureNotClosed();
				if (state == WriterState.Initial)
				{
					state = WriterState.Header;
				}
				WriteLine("");
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void WriteComment(string text) {
				EnsureNotClosed();
				if (state == WriterState.Initial)
				{
					state = WriterState.Header;
				}
				// A null comment writes a bare line instead of the separator prefix.
				if (text != null)
				{
					WriteLine((string)ConcatObjects(separator, GetString(248104), text));
				}
				else
				{
					WriteLine("");
				}
			}

			/// <summary>
			/// Goes through DisposeWriter to reach Dispose(true).
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Dispose() {
				DisposeWriter(this, true);
			}

			/// <summary>
			/// The disposed flag turns repeat calls into no-ops, so the writer and the base stream
			/// are each closed once. The writer is closed before the stream it writes to.
			/// Finalization is suppressed only on the explicit path.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected virtual void Dispose(bool disposing) {
				if (disposed)
				{
					return;
				}
				CloseWriter(writer);
				CloseStream(baseStream);
				disposed = true;
				if (disposing)
				{
					SuppressFinalize(this);
				}
			}

			/// <summary>
			/// Quoting happens before Sanitize, so the stored string is also removed from the
			/// quoted text. For example, with needsQuotes set, abc becomes "abc" and is then
			/// sanitized. With needsQuotes off, a null value reaches Replace and throws
			/// NullReferenceException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string FormatValue(string value) {
				if (!needsQuotes)
				{
					return Sanitize(value);
				}
				return Sanitize((string)ConcatObjects('"', value, '"'));
			}

			/// <summary>
			/// Initial and Header mean no section has been opened yet, so both throw. Section
			/// returns normally, and any other state value falls through without throwing.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void EnsureInSection() {
				EnsureNotClosed();
				switch (state)
				{
				case WriterState.Initial:
				case WriterState.Header:
					throw new InvalidOperationException((string)GetString(264904));
				case WriterState.Closed:
					throw new InvalidOperationException((string)GetString(264966));
				case WriterState.Section:
					return;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void EnsureNotClosed() {
				if (state == WriterState.Closed)
				{
					throw new InvalidOperationException((string)GetString(264966));
				}
			}

			/// <summary>
			/// Returns an empty string for null, so callers can append the result without checking.
			/// Otherwise the comment follows the separator, which sits between two copies of a
			/// stored string.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string FormatComment(string comment) {
				if (comment == null)
				{
					return "";
				}
				object[] parts = new object[4];
				parts[0] = GetString(248104);
				parts[1] = separator;
				parts[2] = GetString(248104);
				parts[3] = comment;
				return (string)ConcatAll(parts);
			}

			/// <summary>
			/// The indent is read from indentBuilder on every write, so changing it affects only
			/// later lines.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void WriteRaw(string text) {
				WriteText(writer, Concat2(indentBuilder.ToString(), text));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void WriteLine(string text) {
				WriteRaw((string)Concat2(text, newLineText));
			}

			/// <summary>
			/// Removes every occurrence of one stored string from the text.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private string Sanitize(string text) {
				return (string)ReplaceText(text, GetString(265010), "");
			}

			/// <summary>
			/// Returns the object that N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA gives for
			/// the id. Callers cast the result to string.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetString(int id) {
				return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(id);
			}

			/// <summary>
			/// Each static helper below casts its object arguments to the expected type and
			/// forwards to one framework call. An argument of the wrong type throws
			/// InvalidCastException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetLength(object builder) {
				return ((StringBuilder)builder).Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object RemoveChars(object builder, int startIndex, int length) {
				return ((StringBuilder)builder).Remove(startIndex, length);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AppendChar(object builder, char value) {
				return ((StringBuilder)builder).Append(value);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetBaseStream(object streamWriter) {
				return ((StreamWriter)streamWriter).BaseStream;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseWriter(object textWriter) {
				((TextWriter)textWriter).Close();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void FlushWriter(object textWriter) {
				((TextWriter)textWriter).Flush();
			}

			/// <summary>
			/// Casts every argument to string, so non-string arguments throw. Null parts count as
			/// empty.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Concat3(object first, object second, object third) {
				return string.Concat((string)first, (string)second, (string)third);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Concat4(object first, object second, object third, object fourth) {
				return string.Concat((string)first, (string)second, (string)third, (string)fourth);
			}

			/// <summary>
			/// Expects an object[]. Each element is turned into text with ToString and null
			/// elements become empty, which lets chars such as quoteChar sit among strings.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatAll(object parts) {
				return string.Concat((object[])parts);
			}

			/// <summary>
			/// Uses the object overload, so non-string values such as separator or a quote char are
			/// accepted.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatObjects(object first, object second, object third) {
				return string.Concat(first, second, third);
			}

			/// <summary>
			/// Lets the public Dispose reach the protected Dispose(bool).
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeWriter(object configWriter, bool disposing) {
				((ConfigWriter)configWriter).Dispose(disposing);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseStream(object stream) {
				((Stream)stream).Close();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SuppressFinalize(object instance) {
				GC.SuppressFinalize(instance);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Concat2(object first, object second) {
				return string.Concat((string)first, (string)second);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void WriteText(object textWriter, object text) {
				((TextWriter)textWriter).Write((string)text);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReplaceText(object text, object oldValue, object newValue) {
				return ((string)text).Replace((string)oldValue, (string)newValue);
			}
		}

		internal sealed partial class IItemDictionary : IDictionary, ICollection, IEnumerable
		{
			/// <summary>
			/// Reads by position from entries, so the index follows insertion order.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public object GetValueAt(int index) {
				return ((DictionaryEntry)Bn3WWQV5HjZW8oMgUHe(entries, index)).Value;
			}

			/// <summary>
			/// Keeps the existing key and updates both the entry at index and the table item, so
			/// the two stay in step.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void SetValueAt(int index, object value) {
				if (index < 0 || index >= Count)
				{
					throw new ArgumentOutOfRangeException((string)ECwAP9VYc5KoQY28J49(265016));
				}
				object key = ((DictionaryEntry)Bn3WWQV5HjZW8oMgUHe(entries, index)).Key;
				GvtnubV3aSFGFZDeOSE(entries, index, new DictionaryEntry(key, value));
				BjVF4QV6cCstfkNXmEj(table, key, value);
			}

			/// <summary>
			/// The table is updated first, so if that call throws, entries is left unchanged.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Add(object key, object value) {
				c84Hu5VgCLC6q9lSWYZ(table, key, value);
				yrlCxVV4wEuFaoJcY6q(entries, new DictionaryEntry(key, value));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Clear() {
				EsiDQWVZYlG7AEFGZOF(table);
				upMp86Vuvtr7RXTuEst(entries);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool Contains(object key) {
				return AIc4RaVDrqncieYojHD(table, key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CopyTo(Array array, int index) {
				diwK8CVCgvKc0XYKRUg(table, array, index);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public void CopyEntriesTo(DictionaryEntry[] array, int index) {
				diwK8CVCgvKc0XYKRUg(table, array, index);
			}

			/// <summary>
			/// An index equal to Count appends at the end, and larger values throw.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Insert(int index, object key, object value) {
				if (index > Count)
				{
					throw new ArgumentOutOfRangeException((string)ECwAP9VYc5KoQY28J49(265016));
				}
				c84Hu5VgCLC6q9lSWYZ(table, key, value);
				aQ5gRoV9HCV8YRJbpHu(entries, index, new DictionaryEntry(key, value));
			}

			/// <summary>
			/// Removes the key from table, then removes the entry at the position Ps4nFHDWA9 gives
			/// for that key.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Remove(object key) {
				yobouXVL238fcXo3hdT(table, key);
				INoQOaVVeW07eaJIAEy(entries, Ps4nFHDWA9(key));
			}

			/// <summary>
			/// The key is read from entries before the entry is removed, because the table item is
			/// removed by key.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void RemoveAt(int index) {
				if (index >= Count)
				{
					throw new ArgumentOutOfRangeException((string)ECwAP9VYc5KoQY28J49(265016));
				}
				yobouXVL238fcXo3hdT(table, ((DictionaryEntry)Bn3WWQV5HjZW8oMgUHe(entries, index)).Key);
				INoQOaVVeW07eaJIAEy(entries, index);
			}

			/// <summary>
			/// Casts entries to ArrayList, which throws if entries is any other type.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IEnumerator GetEntryEnumerator() {
				return new OrderedEnumerator((ArrayList)entries);
			}

			/// <summary>
			/// Counted from entries, the ordered list.
			/// </summary>
			public int Count {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return aGR8yYVEfAmvx4KpxJV(entries);
				}
			}

			public bool IsFixedSize {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return false;
				}
			}

			public bool IsReadOnly {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return false;
				}
			}

			public bool IsSynchronized {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return false;
				}
			}

			/// <summary>
			/// Setting a missing key appends it through Add. Setting an existing key updates the
			/// table and replaces the entry in place, so its position is kept.
			/// </summary>
			public object this[object key] {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return pbkpUeVRsu8FAA717BN(table, key);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set {
					if (!AIc4RaVDrqncieYojHD(table, key))
					{
						Add(key, value);
						return;
					}
					BjVF4QV6cCstfkNXmEj(table, key, value);
					GvtnubV3aSFGFZDeOSE(entries, Ps4nFHDWA9(key), new DictionaryEntry(key, value));
				}
			}

			/// <summary>
			/// Builds a new ArrayList on every call, in entries order, so later changes to the
			/// dictionary do not appear in it.
			/// </summary>
			public ICollection Keys {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					ArrayList keys = new ArrayList();
					for (int i = 0; i < aGR8yYVEfAmvx4KpxJV(entries); i++)
					{
						yrlCxVV4wEuFaoJcY6q(keys, ((DictionaryEntry)Bn3WWQV5HjZW8oMgUHe(entries, i)).Key);
					}
					return keys;
				}
			}

			/// <summary>
			/// Built the same way as Keys, collecting values instead of keys.
			/// </summary>
			public ICollection Values {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					ArrayList values = new ArrayList();
					for (int i = 0; i < aGR8yYVEfAmvx4KpxJV(entries); i++)
					{
						yrlCxVV4wEuFaoJcY6q(values, ((DictionaryEntry)Bn3WWQV5HjZW8oMgUHe(entries, i)).Value);
					}
					return values;
				}
			}

			/// <summary>
			/// Returns the dictionary itself as the lock object.
			/// </summary>
			public object SyncRoot {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return this;
				}
			}

			/// <summary>
			/// Keyed store used by Contains and the indexer getter.
			/// </summary>
			private object table;

			/// <summary>
			/// Ordered DictionaryEntry list that supplies positions, Count and enumeration order.
			/// </summary>
			private object entries;
		}
	}
}
