/*
 * Parses sectioned key and value text from a reader one entry at a time, and also holds a small
 * catalog entry record. Each ReadPair call peeks the next character, clears the three shared
 * builders and branches on that character: end of input, whitespace, a newline, a bracket that
 * opens a section, a delimiter, or any other character that starts a name and value. ReadLine and
 * ReadRecord repeat ReadPair until they reach a key and value entry or a stopping point. Callers
 * read Name, KeyText and ValueText before the next call clears them, and Close2 or Dispose
 * releases the underlying reader.
 */
using System;
using System.IO;
using System.Text;

namespace yeLDpyhnUhFFOWEbuF
{
    internal sealed partial class SwGSCUvHueCWBLYlfc
    {
        internal partial class CatalogItem
        {
            /// <summary>
            /// Stores the four arguments exactly as given, with no checks, so any of the strings
            /// may be null.
            /// </summary>
            protected internal CatalogItem(string key, string value, EntryKind location, string comment)
            {
                this.key = key;
                this.p9QM94ZdAW = value;
                this.location = location;
                this.comment = comment;
            }
        }

        internal partial class HfuCrd8BVM0XUonh2O : IDisposable
        {
            private int lineNumber = 1;
            private int fieldIndex = 1;
            private EntryKind currentKind = EntryKind.None;
            /// <summary>
            /// This reader is owned by the object: Close2 and Dispose both dispose it, even when it
            /// was passed in by the caller.
            /// </summary>
            private TextReader source;
            private bool atEnd;
            private StringBuilder rawBuilder = new StringBuilder();
            private StringBuilder keyBuilder = new StringBuilder();
            private StringBuilder valueBuilder = new StringBuilder();
            private ParseState state = ParseState.Initial;
            /// <summary>
            /// Set only once a value has been read, so ValueText can tell a missing value (null)
            /// from an empty one.
            /// </summary>
            private bool hasValue;
            private bool disposed;
            private bool inQuotes;
            private bool started = true;
            /// <summary>
            /// The defaults are a semicolon for comments and an equals sign for assignment;
            /// assignChars can be replaced through SetAssignChars.
            /// </summary>
            private char[] commentChars = new char[] { ';' };
            private char[] assignChars = new char[] { '=' };

            public string Name
            {
                get { return rawBuilder.ToString(); }
            }

            public string KeyText
            {
                get { return keyBuilder.ToString(); }
            }

            public EntryKind CurrentKind
            {
                get { return currentKind; }
            }

            public string ValueText
            {
                get
                {
                    if (!hasValue)
                    {
                        return null;
                    }
                    return valueBuilder.ToString();
                }
            }

            public int LineNumber
            {
                get { return lineNumber; }
            }

            public int FieldIndex
            {
                get { return fieldIndex; }
            }

            public bool AtEnd
            {
                get { return atEnd; }
                set { atEnd = value; }
            }

            public ParseState State
            {
                get { return state; }
            }

            public bool InQuotes
            {
                get { return inQuotes; }
                set { inQuotes = value; }
            }

            public bool Started
            {
                get { return started; }
                set { started = value; }
            }

            /// <summary>
            /// Opens the file through StreamReader, so a bad path throws here rather than on the
            /// first read.
            /// </summary>
            public HfuCrd8BVM0XUonh2O(string path)
            {
                source = new StreamReader(path);
            }

            public HfuCrd8BVM0XUonh2O(TextReader reader)
            {
                source = reader;
            }

            /// <summary>
            /// Reads exactly one entry, which may be a blank line or only whitespace; it returns
            /// false only when the peeked character is end of input, and State then becomes
            /// EndOfFile.
            /// </summary>
            public bool ReadPair()
            {
                state = ParseState.Reading;
                return ParseEntry();
            }

            /// <summary>
            /// Skips entries of every other kind, sections included, until a key and value entry is
            /// parsed, or returns false once input runs out.
            /// </summary>
            public bool ReadLine()
            {
                bool result = ReadPair();
                while (currentKind != EntryKind.KeyValue && result)
                {
                    result = ReadPair();
                }
                return result;
            }

            /// <summary>
            /// Unlike ReadLine, this stops at a section header and returns true there, or returns
            /// false at end of input.
            /// </summary>
            public bool ReadRecord()
            {
                bool result = ReadPair();
                while (currentKind != EntryKind.KeyValue)
                {
                    if (currentKind == EntryKind.Section || !result)
                    {
                        return result;
                    }
                    result = ReadPair();
                }
                return false;
            }

            public void Close2()
            {
                // The builders are cleared first, so Name and KeyText read empty and ValueText
                // reads null after closing.
                FlushBuilders();
                state = ParseState.Closed;
                if (source != null)
                {
                    source.Dispose();
                }
            }

            public void Dispose()
            {
                Dispose(true);
            }

            public char[] EmptyBuffer()
            {
                return new char[0];
            }

            public void DiscardBuffer(char[] buffer)
            {
            }

            public char[] GetAssignChars()
            {
                var array = new char[assignChars.Length];
                Array.Copy(assignChars, 0, array, 0, assignChars.Length);
                return array;
            }

            /// <summary>
            /// Rejects an empty array. The array is kept by reference, so later changes by the
            /// caller take effect, while GetAssignChars hands out a copy.
            /// </summary>
            public void SetAssignChars(char[] chars)
            {
                if (chars.Length < 1)
                {
                    throw new ArgumentException(string.Empty);
                }
                assignChars = chars;
            }

            protected virtual void Dispose(bool disposing)
            {
                // The disposed flag turns repeat calls into no-ops.
                if (disposed)
                {
                    return;
                }
                source.Dispose();
                disposed = true;
                if (disposing)
                {
                    GC.SuppressFinalize(this);
                }
            }

            private void FlushBuilders()
            {
                rawBuilder.Remove(0, rawBuilder.Length);
                keyBuilder.Remove(0, keyBuilder.Length);
                valueBuilder.Remove(0, valueBuilder.Length);
                currentKind = EntryKind.None;
                hasValue = false;
            }

            private bool ParseEntry()
            {
                bool result = true;
                int c = PeekChar();
                // Every call starts from empty builders and kind None, so an entry that yields
                // nothing, such as a bare newline, leaves Name, KeyText and ValueText empty or
                // null.
                FlushBuilders();
                // A line that begins with a delimiter has no name: the delimiter is consumed and
                // the rest of the line becomes the value, with kind left at None.
                if (IsDelimiter(c))
                {
                    currentKind = EntryKind.None;
                    ReadChar();
                    ReadValueChars();
                    return result;
                }
                switch (c)
                {
                    case -1:
                        state = ParseState.EndOfFile;
                        return false;
                    case '\t':
                    case '\r':
                    case ' ':
                        // The recursive call's result is dropped, so whitespace followed by end of
                        // input still returns true here, and the following call returns false.
                        SkipWhitespace();
                        ParseEntry();
                        break;
                    case '\n':
                        // A bare newline is consumed and reported as an entry of kind None.
                        ReadChar();
                        break;
                    case '[':
                        ReadSectionName();
                        break;
                    default:
                        ReadNameValue();
                        break;
                }
                return result;
            }

            private void ReadValueChars()
            {
                int c = -1;
                SkipWhitespace();
                hasValue = true;
                // The character that ends the loop is appended as well and is later removed by the
                // trim. For example, with two spaces, then abc, a space and a newline that ends
                // the loop, the spaces are skipped, "abc \n" is collected and the trim leaves
                // "abc".
                do
                {
                    c = ReadChar();
                    valueBuilder.Append((char)c);
                }
                while (!IsEndOfLine(c));
                CommitBuilder(valueBuilder);
            }

            private void CommitBuilder(StringBuilder builder)
            {
                // Rewrites the builder in place with its trimmed text, so the same builder
                // instance is kept; String.Trim strips leading and trailing whitespace, carriage
                // returns and newlines included.
                string text = builder.ToString();
                builder.Remove(0, builder.Length);
                builder.Append(text.Trim());
            }
        }
    }
}
