using System.Security.Cryptography;
using System;
namespace yeLDpyhnUhFFOWEbuF
{
    internal sealed partial class SwGSCUvHueCWBLYlfc
    {
        /// <summary>
        /// Every helper takes and returns System.Object and casts inside. A wrong argument type
        /// fails with InvalidCastException at the cast, not at the call site. NoInlining keeps each
        /// helper as its own call frame instead of letting the JIT fold it into callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallSetThreeStrings(System.Object target, System.Object first, System.Object second, System.Object third)
        {
            ((SwGSCUvHueCWBLYlfc.pJn8CCJZA31lyVRS5l)target).ehVnDLrqAM((System.String)first, (System.String)second, (System.String)third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object CallDocumentGet(System.Object target)
        {
            // Returns whatever the target produces, boxed as object. A null target throws
            // NullReferenceException after the cast, because casting null succeeds.
            return ((SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF)target).FZVBOdAhQa();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallAddEntry(System.Object target, System.Object entry)
        {
            ((SwGSCUvHueCWBLYlfc.EntryCollection)target).EhVnWo6Coo((SwGSCUvHueCWBLYlfc.pJn8CCJZA31lyVRS5l)entry);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ManagementEnumeratorMoveNext(System.Object enumerator)
        {
            // ManagementObjectEnumerator holds WMI resources. The caller should pass the
            // enumerator to DisposeObject when done iterating.
            return ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// The cast throws InvalidCastException for non-disposable objects. A null argument throws
        /// NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(System.Object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CallWriteTo(System.Object target, System.Object writer)
        {
            ((SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF)target).YejM39vOlb((System.IO.TextWriter)writer);
        }

        /// <summary>
        /// Each call returns a new hash instance. The caller owns it and should dispose it through
        /// DisposeObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object CreateSha256()
        {
            return SHA256.Create();
        }

        /// <summary>
        /// With a SHA256 instance the result is always 32 bytes, whatever the input length. A null
        /// data array throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ComputeHash(System.Object algorithm, System.Object data)
        {
            return ((System.Security.Cryptography.HashAlgorithm)algorithm).ComputeHash((System.Byte[])data);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object TransformValue1(System.Object value)
        {
            return FaaIMQKNKn(value);
        }

        /// <summary>
        /// Reverses the array in place and returns nothing. Callers that need the original order
        /// must copy it first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReverseArray(System.Object array)
        {
            System.Array.Reverse((System.Array)array);
        }

        /// <summary>
        /// Output length is 4 * ceil(n / 3) characters. For example, a 32-byte hash gives 44
        /// characters, ending in one '='.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ToBase64(System.Object data)
        {
            return System.Convert.ToBase64String((byte[])data);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue01()
        {
            return QDTIAagc4M();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object TransformValue2(System.Object value)
        {
            return SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.lYkUxE568F(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue02()
        {
            return dUpsbgRYvD();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue03()
        {
            return gypszsv1mR();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue04()
        {
            return qNVIxbZMGl();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue05()
        {
            return ftEsS56YWK();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue06()
        {
            return QFlsklsoys();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue07()
        {
            return nS2IteQJA1();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue08()
        {
            return sNFIcuJRqM();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue09()
        {
            return GBhs8v1YsK();
        }

        /// <summary>
        /// This is a static, process-wide setting. It affects every RSACryptoServiceProvider
        /// created afterwards on any thread, not just the caller's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseMachineKeyStore(System.Boolean useMachineKeyStore)
        {
            System.Security.Cryptography.RSACryptoServiceProvider.UseMachineKeyStore = useMachineKeyStore;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object TransformValue3(System.Object value)
        {
            return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.eyaA03ToH8(value);
        }

        /// <summary>
        /// String.Concat treats null arguments as empty strings, so this never throws on null
        /// parts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ConcatThree(System.Object first, System.Object second, System.Object third)
        {
            return System.String.Concat((System.String)first, (System.String)second, (System.String)third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue10()
        {
            return RE7sJc9rbt();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue11()
        {
            return nE0sfJbWYJ();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue12()
        {
            return rpwse1xsDu();
        }

        /// <summary>
        /// String == compares by value with ordinal semantics. Two nulls compare equal, and null
        /// never equals an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Boolean StringEquals(System.Object left, System.Object right)
        {
            return (System.String)left == (System.String)right;
        }

        /// <summary>
        /// This overload is culture-sensitive. It returns 0 when value is empty and -1 when not
        /// found. A null value throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Int32 StringIndexOf(System.Object text, System.Object value)
        {
            return ((System.String)text).IndexOf((System.String)value);
        }

        /// <summary>
        /// Uses the current culture, so results can differ between machines with different culture
        /// settings. Compare with StringEquals only after both sides went through the same
        /// conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object StringToUpper(System.Object text)
        {
            return ((System.String)text).ToUpper();
        }

        /// <summary>
        /// A null or empty separator array splits on whitespace. Consecutive separators produce
        /// empty entries, because no StringSplitOptions is passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object StringSplit(System.Object text, System.Object separators)
        {
            return ((System.String)text).Split((System.Char[])separators);
        }

        /// <summary>
        /// Each call runs the WMI query again and returns a fresh collection. The collection and
        /// its enumerator should be disposed by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object SearcherGet(System.Object searcher)
        {
            return ((System.Management.ManagementObjectSearcher)searcher).Get();
        }

        /// <summary>
        /// The indexer throws ManagementException when the property name is not in the class. An
        /// existing property can still hold null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object GetManagementProperty(System.Object managementObject, System.Object propertyName)
        {
            return ((System.Management.ManagementBaseObject)managementObject)[(System.String)propertyName];
        }

        /// <summary>
        /// Exact negation of StringEquals, with the same ordinal and null rules.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Boolean StringNotEquals(System.Object left, System.Object right)
        {
            return (System.String)left != (System.String)right;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object StringTrim(System.Object text)
        {
            return ((System.String)text).Trim();
        }

        /// <summary>
        /// Throws OverflowException for values below 0 or above 65535.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Char IntToChar(System.Int32 value)
        {
            return System.Convert.ToChar(value);
        }

        /// <summary>
        /// Returns the zero-based index at which the item was stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Int32 ArrayListAdd(System.Object list, System.Object item)
        {
            return ((System.Collections.ArrayList)list).Add(item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ArrayListGetEnumerator(System.Object list)
        {
            return ((System.Collections.ArrayList)list).GetEnumerator();
        }

        /// <summary>
        /// Valid only after MoveNext has returned true. Reading it before the first MoveNext or
        /// after the end throws InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object EnumeratorCurrent(System.Object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Replaces every occurrence, compared ordinally. An empty oldValue throws
        /// ArgumentException. A null newValue removes the matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object StringReplace(System.Object text, System.Object oldValue, System.Object newValue)
        {
            return ((System.String)text).Replace((System.String)oldValue, (System.String)newValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Boolean EnumeratorMoveNext(System.Object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadNestedValue1()
        {
            return SwGSCUvHueCWBLYlfc.POD4lOjv7suZ9UQAhB.BmeY4CNeYJ();
        }

        /// <summary>
        /// Same call as SearcherGet. Each call runs a separate WMI query.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object SearcherGetResults(System.Object searcher)
        {
            return ((System.Management.ManagementObjectSearcher)searcher).Get();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadNestedValue2()
        {
            return SwGSCUvHueCWBLYlfc.j19foXqbL6kCrUHEd4.F0nYOwEFWB();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue13()
        {
            return lLgIHkafrb();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue14()
        {
            return YmpIPsFQR8();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue15()
        {
            return b1WIpa1B0y();
        }

        /// <summary>
        /// Null elements in the array are treated as empty strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ConcatArray(System.Object parts)
        {
            return System.String.Concat((System.String[])parts);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue16()
        {
            return VoxI0yu6XY();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue17()
        {
            return yqOIwPbtY7();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ReadValue18()
        {
            return krwIDCXQR4();
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException unless startIndex + length is no greater than the
        /// text length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object StringSubstring(System.Object text, System.Int32 startIndex, System.Int32 length)
        {
            return ((System.String)text).Substring(startIndex, length);
        }

        /// <summary>
        /// Parses decimal text only. Values outside 0..255 throw OverflowException and non-numeric
        /// text throws FormatException. A null string returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Byte StringToByte(System.Object text)
        {
            return System.Convert.ToByte((System.String)text);
        }

        /// <summary>
        /// Throws OverflowException for negative values or values above 255.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Byte IntToByte(System.Int32 value)
        {
            return System.Convert.ToByte(value);
        }

        /// <summary>
        /// A negative position throws. A position past the end is allowed, and reading from there
        /// returns no data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStreamPosition(System.Object stream, System.Int64 position)
        {
            ((System.IO.Stream)stream).Position = position;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object CallStreamReaderA(System.Object target, System.Object stream, System.Boolean flag)
        {
            return ((SwGSCUvHueCWBLYlfc)target).yMOs2rSmOl((System.IO.MemoryStream)stream, flag);
        }

        /// <summary>
        /// A null string returns 0. Text outside the Int32 range throws OverflowException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Int32 StringToInt32(System.Object text)
        {
            return System.Convert.ToInt32((System.String)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object CallStreamReaderB(System.Object target, System.Object stream, System.Boolean flag)
        {
            return ((SwGSCUvHueCWBLYlfc)target).QOPsyo23Qm((System.IO.MemoryStream)stream, flag);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object TransformValue4(System.Object value)
        {
            return dNLIY5WA4V(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object CallStreamWithKeyA(System.Object target, System.Object stream, System.Object key, System.Boolean flag)
        {
            return ((SwGSCUvHueCWBLYlfc)target).jXZsRY0clE((System.IO.MemoryStream)stream, (System.Byte[])key, flag);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object TransformValue5(System.Object value)
        {
            return CEysVe4vJE(value);
        }

        /// <summary>
        /// Throws FormatException for text that is not valid base64, including wrong padding or a
        /// length not divisible by four.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object FromBase64(System.Object text)
        {
            return System.Convert.FromBase64String((System.String)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object CallStreamWithKeyB(System.Object target, System.Object stream, System.Object key, System.Boolean flag)
        {
            return ((SwGSCUvHueCWBLYlfc)target).cVZsqee34Z((System.IO.MemoryStream)stream, (System.Byte[])key, flag);
        }

        /// <summary>
        /// Both objects are turned into strings with ToString(). Nulls become empty strings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ConcatObjects(System.Object first, System.Object second)
        {
            return System.String.Concat(first, second);
        }

        /// <summary>
        /// Maps each byte to the char with the same code, 0..255, so this never overflows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Char ByteToChar(System.Byte value)
        {
            return System.Convert.ToChar(value);
        }

        internal partial class wuCUOrO6yPWka2pgKH
        {
            internal static System.Object SharedState;
            internal static System.Boolean OptionA;
            internal static System.Boolean OptionB;
            internal static System.Boolean OptionC;
            internal static System.Boolean OptionD;
            private static System.Object cacheA;
            private static System.Object cacheB;
            private static System.Object cacheC;
            private static System.Object cacheD;
            private static System.Boolean cachedFlag;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.String GetDefaultText()
            {
                return (System.String)JV2AY0gBjpXJ79Vb244(263256);
            }

            /// <summary>
            /// Builds the five-group identifier from two hashes of the same source string. Both
            /// hashes are taken before any hex is built, and the call between them stays in that
            /// position in both builders.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.String BuildIdentifier(System.Boolean first, System.Boolean second, System.Boolean third, System.Boolean fourth)
            {
                System.String source = (System.String)B7xDOEg0lhLL3FsqiBC(first, second, third, fourth);
                System.Byte[] firstHash = (System.Byte[])D5t9LigGyf4rGPXGtqk(source);
                Tc90XOgUKQn0ucF41na();
                System.Byte[] secondHash = (System.Byte[])m3DGZ5gaTwiSxKG0QOt(source);
                System.String hex = "";
                // The second hash's hex goes first, so the identifier's leading groups come from
                // secondHash. Swapping the two loops changes every identifier already issued.
                for (System.Int32 i = 0; i < secondHash.Length; i++)
                {
                    hex = (System.String)nL2x6mgTEPyfLCpatSe(hex, secondHash[i].ToString((System.String)JV2AY0gBjpXJ79Vb244(262630)));
                }

                for (System.Int32 i = 0; i < firstHash.Length; i++)
                {
                    hex = (System.String)nL2x6mgTEPyfLCpatSe(hex, firstHash[i].ToString((System.String)JV2AY0gBjpXJ79Vb244(262630)));
                }

                // Keeps the first 20 hex characters. The two hashes together must produce at least
                // 20 characters, or Substring throws ArgumentOutOfRangeException.
                hex = (System.String)BcT2lCgHlWa01jYa7m0(hex, 0, 20);
                // Nine slots hold five 4-character groups with a separator between each pair. For
                // example, "0123456789abcdef0123" gives "0123-4567-89ab-cdef-0123", which is 24
                // characters.
                System.String[] parts = new System.String[9];
                parts[0] = (System.String)BcT2lCgHlWa01jYa7m0(hex, 0, 4);
                parts[1] = (System.String)JV2AY0gBjpXJ79Vb244(810);
                parts[2] = (System.String)BcT2lCgHlWa01jYa7m0(hex, 4, 4);
                parts[3] = (System.String)JV2AY0gBjpXJ79Vb244(810);
                parts[4] = (System.String)BcT2lCgHlWa01jYa7m0(hex, 8, 4);
                parts[5] = (System.String)JV2AY0gBjpXJ79Vb244(810);
                parts[6] = (System.String)BcT2lCgHlWa01jYa7m0(hex, 12, 4);
                parts[7] = (System.String)JV2AY0gBjpXJ79Vb244(810);
                parts[8] = (System.String)BcT2lCgHlWa01jYa7m0(hex, 16, 4);
                return (System.String)s3ma6UgW7PC0Qe60CJ2(parts);
            }

            /// <summary>
            /// Identical pipeline to BuildIdentifier except for the source string. Changes to the
            /// truncation, group layout or hash order must be made in both builders to keep the
            /// formats matching.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static System.String BuildAlternateIdentifier(System.Boolean first, System.Boolean second, System.Boolean third, System.Boolean fourth)
            {
                System.String source = (System.String)awxqGnglcyLaL6gew0T(first, second, third, fourth);
                System.Byte[] firstHash = (System.Byte[])D5t9LigGyf4rGPXGtqk(source);
                Tc90XOgUKQn0ucF41na();
                System.Byte[] secondHash = (System.Byte[])m3DGZ5gaTwiSxKG0QOt(source);
                System.String hex = "";
                // Hash order matches BuildIdentifier: second hash first, then first hash.
                for (System.Int32 i = 0; i < secondHash.Length; i++)
                {
                    hex = (System.String)nL2x6mgTEPyfLCpatSe(hex, secondHash[i].ToString((System.String)JV2AY0gBjpXJ79Vb244(262630)));
                }

                for (System.Int32 i = 0; i < firstHash.Length; i++)
                {
                    hex = (System.String)nL2x6mgTEPyfLCpatSe(hex, firstHash[i].ToString((System.String)JV2AY0gBjpXJ79Vb244(262630)));
                }

                // Same 20-character minimum as BuildIdentifier. A shorter combined hex string
                // throws here.
                hex = (System.String)BcT2lCgHlWa01jYa7m0(hex, 0, 20);
                System.String[] parts = new System.String[9];
                parts[0] = (System.String)BcT2lCgHlWa01jYa7m0(hex, 0, 4);
                parts[1] = (System.String)JV2AY0gBjpXJ79Vb244(810);
                parts[2] = (System.String)BcT2lCgHlWa01jYa7m0(hex, 4, 4);
                parts[3] = (System.String)JV2AY0gBjpXJ79Vb244(810);
                parts[4] = (System.String)BcT2lCgHlWa01jYa7m0(hex, 8, 4);
                parts[5] = (System.String)JV2AY0gBjpXJ79Vb244(810);
                parts[6] = (System.String)BcT2lCgHlWa01jYa7m0(hex, 12, 4);
                parts[7] = (System.String)JV2AY0gBjpXJ79Vb244(810);
                parts[8] = (System.String)BcT2lCgHlWa01jYa7m0(hex, 16, 4);
                return (System.String)s3ma6UgW7PC0Qe60CJ2(parts);
            }
        }
    }
}
