/*
 * Parses a line-oriented text source one character at a time through a TextReader. It recognizes
 * bracketed section headers and name, assignment character, value entries, and it has a record
 * type that keeps entries in columns and looks them up by name or by index. ReadNameValue and
 * ReadSectionName set currentKind, gather text into rawBuilder and commit it at the end.
 * ReadNameValue passes the text after the assignment character to ReadValue, then passes what is
 * left of the line to SkipToDelimiter. All consuming reads go through ReadChar, which keeps
 * lineNumber and fieldIndex current, and only '\n' or end of stream (-1) ends a line, so a '\r' is
 * treated as whitespace.
 */
#pragma warning disable 1701,1702
using System;
using System.IO;
using System.Collections;
using System.Text;
using System.Runtime.CompilerServices;
using N5ykPNpmOykMEU1PgU;
namespace yeLDpyhnUhFFOWEbuF
{
	/// <summary>
	/// A data files reader.  Takes care of commented lines and assigns proper
	/// data types to tokens.
	/// </summary>
	internal sealed partial class SwGSCUvHueCWBLYlfc
	{
		internal partial class HfuCrd8BVM0XUonh2O : IDisposable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ReadNameValue()
			{
				currentKind = EntryKind.KeyValue;
				int c = PeekChar();
				// Everything before the first assignment character goes into rawBuilder. Reaching
				// '\n' or end of stream first means the entry has no assignment, and the exception
				// message is formatted with the first entry of assignChars.
				while (!IsAssignment(c))
				{
					if (IsEndOfLine(c))
					{
						throw new CcKQpvubYIFNEq96Lj(this, (string)FormatText(GetString(264572), ((char[])assignChars)[0]));
					}
					AppendChar(rawBuilder, (char)ReadChar());
					c = PeekChar();
				}
				// Consumes the assignment character itself so ReadValue starts on the value.
				// SkipToDelimiter then consumes the character ReadValue stopped at, plus any
				// trailing text, before rawBuilder is committed.
				ReadChar();
				ReadValue();
				SkipToDelimiter();
				CommitBuilder((StringBuilder)rawBuilder);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ReadValue()
			{
				// quoted records that the value opened with a double quote. count counts
				// non-whitespace characters seen, so count == 1 on a quote means the quote is the
				// first character of the value.
				bool quoted = false;
				int count = 0;
				SkipWhitespace();
				while (true)
				{
					int c = PeekChar();
					if (!IsWhitespace(c))
					{
						count++;
					}
					if (c == '"')
					{
						ReadChar();
						// Example: for `  "a b" ;x`, SkipWhitespace drops the spaces, this quote
						// sets quoted, 'a', ' ' and 'b' go to keyBuilder, and the second quote is
						// consumed and ends the loop. A quote in any other position also ends the
						// value.
						if (!quoted && count == 1)
						{
							quoted = true;
							continue;
						}
						break;
					}
					// An open quote must close on the same line; reaching '\n' or end of stream
					// first throws.
					if (quoted && IsEndOfLine(c))
					{
						throw new CcKQpvubYIFNEq96Lj(this, (string)GetString(264644));
					}
					// This test uses the inQuotes field, not the local quoted flag. The backslash
					// and any following spaces or tabs are collected with '\r' dropped. If '\n'
					// follows, it is consumed and the value continues on the next line; otherwise
					// the collected text is appended to keyBuilder.
					if (inQuotes && c == '\\')
					{
						StringBuilder continuation = new StringBuilder();
						AppendChar(continuation, (char)ReadChar());
						while (PeekChar() != '\n' && IsWhitespace(PeekChar()))
						{
							if (PeekChar() == '\r')
							{
								ReadChar();
							}
							else
							{
								AppendChar(continuation, (char)ReadChar());
							}
						}
						if (PeekChar() == '\n')
						{
							ReadChar();
							continue;
						}
						AppendText(keyBuilder, continuation.ToString());
					}
					// A delimiter ends the value only while the started field is set. It is
					// peeked, not consumed, and is left for SkipToDelimiter.
					if (started && IsDelimiter(c))
					{
						break;
					}
					if (IsEndOfLine(c))
					{
						break;
					}
					AppendChar(keyBuilder, (char)ReadChar());
				}
				// keyBuilder is committed here only for values that did not open with a quote.
				if (!quoted)
				{
					CommitBuilder((StringBuilder)keyBuilder);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void ReadSectionName()
			{
				currentKind = EntryKind.Section;
				// Consumes the opening character before scanning. Text up to ']' goes into
				// rawBuilder, and a line end or end of stream before ']' throws.
				ReadChar();
				int c = PeekChar();
				while (c != ']')
				{
					if (IsEndOfLine(c))
					{
						throw new CcKQpvubYIFNEq96Lj(this, (string)GetString(264700));
					}
					AppendChar(rawBuilder, (char)ReadChar());
					c = PeekChar();
				}
				// Discards ']' and the rest of the line, including any text after the bracket.
				SkipLine();
				CommitBuilder((StringBuilder)rawBuilder);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void SkipToDelimiter()
			{
				// Reads up to the first delimiter or line end; if that is a delimiter, atEnd
				// chooses whether the rest of the line is dropped or passed to jMYM6OpQke.
				int c = ReadChar();
				// The first ReadChar consumes the character ReadValue left peeked; if that was
				// '\n' or end of stream, nothing more is read.
				while (!IsEndOfLine(c))
				{
					if (IsDelimiter(c))
					{
						if (atEnd)
						{
							SkipLine();
						}
						else
						{
							ReadValueChars();
						}
						return;
					}
					c = ReadChar();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void SkipLine()
			{
				int c;
				// The do-while always consumes at least one character and stops after consuming
				// '\n' or on -1 at end of stream.
				do
				{
					c = ReadChar();
				}
				while (!IsEndOfLine(c));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private int ReadChar()
			{
				int c = ReadFromReader(source);
				// Only consumed characters move the position. '\n' advances lineNumber and resets
				// fieldIndex to 1, and any other value, -1 included, increments fieldIndex, so
				// after reading "ab" at the start of a line fieldIndex is 3.
				if (c == '\n')
				{
					lineNumber++;
					fieldIndex = 1;
				}
				else
				{
					fieldIndex++;
				}
				return c;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private int PeekChar()
			{
				// Looks ahead without consuming, so lineNumber and fieldIndex stay unchanged.
				return PeekReader(source);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsDelimiter(int e)
			{
				return Contains((char[])commentChars, e);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsAssignment(int e)
			{
				return Contains((char[])assignChars, e);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool Contains(char[] e, int o)
			{
				// Linear scan. The -1 returned at end of stream never equals a char, so
				// IsDelimiter and IsAssignment are false there.
				for (int i = 0; i < e.Length; i++)
				{
					if (o == e[i])
					{
						return true;
					}
				}
				return false;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsWhitespace(int e)
			{
				// Accepts space, tab, '\r' and '\n'. Because '\n' also counts as end of line,
				// SkipWhitespace checks both conditions and never crosses into the next line.
				return e == 32 || e == 9 || e == 13 || e == 10;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void SkipWhitespace()
			{
				while (IsWhitespace(PeekChar()) && !IsEndOfLine(PeekChar()))
				{
					ReadChar();
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private bool IsEndOfLine(int e)
			{
				// TextReader returns -1 at end of stream, so a last line without a trailing '\n'
				// still ends properly.
				return (e == 10) || (e == -1);
			}

			/// <summary>
			/// Each static helper below casts its object arguments and makes one framework call; an
			/// argument of the wrong type throws InvalidCastException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseReader(object e)
			{
				((TextReader)e).Close();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeInstance(object e, bool o)
			{
				((SwGSCUvHueCWBLYlfc.HfuCrd8BVM0XUonh2O)e).Dispose(o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CopyArray(object e, int o, object q, int r, int s)
			{
				Array.Copy((Array)e, o, (Array)q, r, s);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetString(int e)
			{
				return ynlI7rwjBhdgs8nsul.U4sADwt0UA(e);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void SuppressFinalize(object e)
			{
				GC.SuppressFinalize(e);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int GetLength(object e)
			{
				return ((StringBuilder)e).Length;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object RemoveChars(object e, int o, int q)
			{
				return ((StringBuilder)e).Remove(o, q);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AppendChar(object e, char o)
			{
				return ((StringBuilder)e).Append(o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TrimEnd(object e, object o)
			{
				return ((string)e).TrimEnd((char[])o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AppendText(object e, object o)
			{
				return ((StringBuilder)e).Append((string)o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FormatText(object e, object o)
			{
				return string.Format((string)e, o);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ReadFromReader(object e)
			{
				return ((TextReader)e).Read();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int PeekReader(object e)
			{
				return ((TextReader)e).Peek();
			}
		}

		/// <summary>
		/// Represents a single data record (line) in the file, indexed by name or
		/// column number
		/// </summary>
		internal sealed partial class pJn8CCJZA31lyVRS5l
		{
			/// <summary>
			/// Entries of this record; the name lookup, index lookup and name listing methods all
			/// read from it.
			/// </summary>
			private IItemDictionary columns = new IItemDictionary();
			private string name = "";
			/// <summary>
			/// Raw source line; null when the single-argument constructor is used.
			/// </summary>
			private string line;
			private int recordIndex;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public pJn8CCJZA31lyVRS5l(string name, string cvsLine)
			{
				this.name = name;
				line = cvsLine;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public pJn8CCJZA31lyVRS5l(string name) : this(name, (string)null)
			{
			}

			/// <summary>
			/// Name of row
			/// </summary>
			public string Name
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return name;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public string gVy3m8KZtG()
			{
				return line;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[SpecialName]
			public int Fip3lZe4g2()
			{
				return udr8p9L6NIUYIVvHGdd(columns);
			}

			/// <summary>
			/// Returns a column's value by column name
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string qgin0a0JHw(string colName)
			{
				// Returns null for an absent name instead of throwing. The name is looked up
				// twice, once in the existence check and again here.
				if (!Ec1npa7wlj(colName))
				{
					return null;
				}
				CatalogItem value = (CatalogItem)sYBPnsLRQrL2kWyZNBN(columns, colName);
				return (string)V2IGG1LDEPisY8KYbFF(value);
			}

			/// <summary>
			/// Returns a column's value by column index
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public CatalogItem ErynPQJCTP(int columnIdx)
			{
				return (CatalogItem)KvYgsdL4HV28gHSliND(columns, columnIdx);
			}

			/// <summary>
			/// Returns an array of column names in this data row
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public string[] wEanwNapsF()
			{
				ArrayList temp = new ArrayList();
				// Walks columns by position and keeps only KeyValue entries, so Section entries
				// are left out. The collected names are then copied into a new string array.
				for (int i = 0; i < udr8p9L6NIUYIVvHGdd(columns); i++)
				{
					CatalogItem column = (CatalogItem)KvYgsdL4HV28gHSliND(columns, i);
					if (wwiKPCLg4xuauMu4AQZ(column) == EntryKind.KeyValue)
					{
						sQRpvkLuvIFKn0rxTPN(temp, ywOx7qLZL7CNiM9B7Og(column));
					}
				}
				string[] ret = new string[ssxuhNLCC1wPgyjAsNe(temp)];
				dN7MV4L9ERBM53soiM5(temp, ret, 0);
				return ret;
			}

			/// <summary>
			/// Checks to see if given column exists in this row
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool Ec1npa7wlj(string cName)
			{
				// True only when the lookup returns a non-null item.
				return !(sYBPnsLRQrL2kWyZNBN(columns, cName) == null);
			}
		}
	}
}
