/*
 * Holds a 32-byte key, an RSA key in XML form and a flag, and moves them between text, files and a
 * provider object. Load parses one string into that state, choosing by its trimmed length between
 * a random key, raw characters, three-digit decimal groups, or a base64 key and XML joined by '|'.
 * ToString, ToPublicString and Save emit the key as base64, then a separator fetched by
 * GetText(264060), then XML. Provider access goes through GetAlgorithm, which creates a provider
 * when none is set. The many one-line static helpers each wrap a single framework call behind
 * object-typed parameters.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace yeLDpyhnUhFFOWEbuF
{
    internal sealed partial class SwGSCUvHueCWBLYlfc
    {
        internal sealed partial class DHVwvCoKaosrmWusNn
        {
            /// <summary>
            /// Load never throws to its caller. A null text fails at the Trim, before the inner
            /// try, so the outer catch swallows it and every field stays as it was. Parse failures
            /// inside the inner block go to the random-key catch instead.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Load(string text)
            {
                try
                {
                    text = (string)TrimText(text);
                    try
                    {
                        // Empty or all-whitespace input yields a fresh random key and a new
                        // provider, and leaves the stored XML as it was.
                        if (TextEquals(text, string.Empty) || TextLength(text) == 0)
                        {
                            RNGCryptoServiceProvider generator = new RNGCryptoServiceProvider();
                            xSQYkQwTHt = new byte[32];
                            FillRandom(generator, xSQYkQwTHt);
                            JpmYeNe2KT = new PkcsRsaProvider();
                            swmYbTPpha = false;
                        }
                        else if (TextLength(text) == 32)
                        {
                            // Each character's code is cut to one byte, so 'A' gives 65 and
                            // characters above 255 lose their high bits. The numeric flag is left
                            // as it was in this branch.
                            xSQYkQwTHt = new byte[32];
                            for (int q = 0; q < 32; q++)
                            {
                                ((byte[])xSQYkQwTHt)[q] = (byte)((char[])ToCharArray(text))[q];
                            }
                        }
                        else if (TextLength(text) == 96)
                        {
                            // The text is read as 32 groups of three decimal digits. "065" at
                            // offset 0 gives 65 for byte 0, the group at offset 3 fills byte 1,
                            // and so on up to offset 93. A group above 255, or one with
                            // non-digits, throws and sends control to the catch.
                            xSQYkQwTHt = new byte[32];
                            for (int r = 0; r < 32; r++)
                            {
                                ((byte[])xSQYkQwTHt)[r] = ParseByte(SubstringOf(text, r * 3, 3));
                            }
                            swmYbTPpha = true;
                        }
                        else
                        {
                            // Any other length must be a base64 key, then '|', then key XML.
                            // Without a '|' there is no second element, the index throws, and the
                            // catch takes over.
                            swmYbTPpha = false;
                            string source = text;
                            char[] array = new char[1];
                            array[0] = '|';
                            string[] array2 = (string[])SplitText(source, array);
                            xSQYkQwTHt = FromBase64(array2[0]);
                            xL9Yfr2V64 = array2[1];
                            JpmYeNe2KT = new PkcsRsaProvider();
                            LoadKeyXml(GetAlgorithm(), xL9Yfr2V64);
                            // If the stored XML differs in length from the provider's public-only
                            // export, it is replaced by the full export including private
                            // parameters. The kept text then matches the provider's own format.
                            if (TextLength(xL9Yfr2V64) != TextLength(ToKeyXml(GetAlgorithm(), false)))
                            {
                                xL9Yfr2V64 = ToKeyXml(GetAlgorithm(), true);
                            }
                        }
                    }
                    catch
                    {
                        // This is the fallback after any failure in the branches above. It creates
                        // a new random key and provider, then loads the current XML into them. An
                        // error here reaches the outer catch.
                        RNGCryptoServiceProvider fallback = new RNGCryptoServiceProvider();
                        xSQYkQwTHt = new byte[32];
                        FillRandom(fallback, xSQYkQwTHt);
                        JpmYeNe2KT = new PkcsRsaProvider();
                        LoadKeyXml(GetAlgorithm(), xL9Yfr2V64);
                        swmYbTPpha = false;
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Writes the same text as ToString to the file at path, creating or overwriting it.
            /// I/O errors are swallowed, so the caller gets no signal of failure.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void Save(string path)
            {
                try
                {
                    StreamWriter streamWriter = new StreamWriter(path);
                    try
                    {
                        WriteText(streamWriter, ConcatText(ToBase64(xSQYkQwTHt), GetText(264060), xL9Yfr2V64));
                    }
                    finally
                    {
                        if (streamWriter != null)
                        {
                            DisposeObject(streamWriter);
                        }
                    }
                }
                catch
                {
                }
            }

            /// <summary>
            /// Returns the same text Save writes, with the XML exactly as stored, which may include
            /// private parameters.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                return (string)ConcatText(ToBase64(xSQYkQwTHt), GetText(264060), xL9Yfr2V64);
            }

            /// <summary>
            /// Works like ToString but uses a fresh public-only export of the provider's key. If
            /// the export fails, only the base64 key is returned, with no separator.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public string ToPublicString()
            {
                try
                {
                    return (string)ConcatText(ToBase64(xSQYkQwTHt), GetText(264060), ToKeyXml(GetAlgorithm(), false));
                }
                catch
                {
                    return (string)ToBase64(xSQYkQwTHt);
                }
            }

            /// <summary>
            /// Returns the stored array itself, so changes the caller makes to it change this key.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public byte[] GetKey()
            {
                return (byte[])xSQYkQwTHt;
            }

            /// <summary>
            /// Stores the array as given, with no length check, so a key other than 32 bytes can be
            /// set.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetKey(byte[] value)
            {
                xSQYkQwTHt = value;
            }

            /// <summary>
            /// True after Load read the 96-character decimal form, or after SetIsNumericKey(true).
            /// The empty, split and fallback branches clear it, and the 32-character branch leaves
            /// it unchanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool GetIsNumericKey()
            {
                return swmYbTPpha;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetIsNumericKey(bool value)
            {
                swmYbTPpha = value;
            }

            /// <summary>
            /// Reads the whole file into an array sized from the stream length, using a single Read
            /// call. Any failure, such as a missing file, yields an empty array instead of null or
            /// an exception.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private static byte[] ReadFileBytes(object path)
            {
                try
                {
                    byte[] result = null;
                    using (FileStream fileStream = (FileStream)OpenFile(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        result = new byte[GetStreamLength(fileStream)];
                        ReadStream(fileStream, result, 0, result.Length);
                    }
                    return result;
                }
                catch
                {
                }
                return new byte[0];
            }

            /// <summary>
            /// Turns any exception from verification into false, so callers see a failed check and
            /// an error the same way.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool TryVerifyData(object algorithm, object data, object signature)
            {
                try
                {
                    return VerifyData(algorithm, data, signature);
                }
                catch
                {
                }
                return false;
            }

            /// <summary>
            /// Fields get empty defaults before NJwwNfCqb3tsqfQMfMn runs. A null algorithm throws
            /// and is caught at once, so construction still succeeds with no provider set.
            /// GetAlgorithm then creates one on first use.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DHVwvCoKaosrmWusNn(PkcsRsaProvider algorithm)
            {
                EnsureRuntime();
                xSQYkQwTHt = new byte[0];
                xL9Yfr2V64 = "";
                NJwwNfCqb3tsqfQMfMn(this);
                try
                {
                    if (algorithm == null)
                    {
                        throw new ArgumentNullException((string)GetText(264066));
                    }
                    SetAlgorithm(algorithm);
                    swmYbTPpha = false;
                }
                catch
                {
                }
            }

            /// <summary>
            /// Creates and keeps a provider when the field is empty, so later calls reuse that same
            /// instance.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PkcsRsaProvider GetAlgorithm()
            {
                try
                {
                    if (JpmYeNe2KT == null)
                    {
                        JpmYeNe2KT = new PkcsRsaProvider();
                    }
                }
                catch
                {
                }
                return (PkcsRsaProvider)JpmYeNe2KT;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void SetAlgorithm(PkcsRsaProvider algorithm)
            {
                JpmYeNe2KT = algorithm;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void EnsureRuntime()
            {
                qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty.SnKwjh5z2mUBW();
            }

            /// <summary>
            /// Fills the whole buffer from the generator; the buffer's length sets how many bytes
            /// are drawn.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void FillRandom(object generator, object buffer)
            {
                ((RandomNumberGenerator)generator).GetBytes((byte[])buffer);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ReturnTrue()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ReturnFalse()
            {
                return false;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetBaseStream(object reader)
            {
                return ((BinaryReader)reader).BaseStream;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static long GetStreamLength(object stream)
            {
                return ((Stream)stream).Length;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadReaderBytes(object reader, int count)
            {
                return ((BinaryReader)reader).ReadBytes(count);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CloseReader(object reader)
            {
                ((BinaryReader)reader).Close();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CloseStream(object stream)
            {
                ((Stream)stream).Close();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ReadTextLine(object reader)
            {
                return ((TextReader)reader).ReadLine();
            }

            /// <summary>
            /// Splits on every listed separator character. Text without any of them gives a
            /// single-element array.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object SplitText(object text, object separators)
            {
                return ((string)text).Split((char[])separators);
            }

            /// <summary>
            /// Throws FormatException on text that is not valid base64; in Load this leads to the
            /// fallback branch.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object FromBase64(object text)
            {
                return Convert.FromBase64String((string)text);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void LoadKeyXml(object algorithm, object xml)
            {
                ((AsymmetricAlgorithm)algorithm).FromXmlString((string)xml);
            }

            /// <summary>
            /// Throws on null, because the cast passes null through and the Length access then
            /// fails.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int TextLength(object text)
            {
                return ((string)text).Length;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ToKeyXml(object algorithm, bool includePrivateParameters)
            {
                return ((AsymmetricAlgorithm)algorithm).ToXmlString(includePrivateParameters);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void DisposeObject(object value)
            {
                ((IDisposable)value).Dispose();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object TrimText(object text)
            {
                return ((string)text).Trim();
            }

            /// <summary>
            /// Compares by ordinal value through the string equality operator, and two nulls count
            /// as equal.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool TextEquals(object left, object right)
            {
                return (string)left == (string)right;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ToCharArray(object text)
            {
                return ((string)text).ToCharArray();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object SubstringOf(object text, int startIndex, int length)
            {
                return ((string)text).Substring(startIndex, length);
            }

            /// <summary>
            /// Parses decimal text. It throws OverflowException above 255 and FormatException on
            /// non-digit input.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static byte ParseByte(object text)
            {
                return Convert.ToByte((string)text);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ToBase64(object data)
            {
                return Convert.ToBase64String((byte[])data);
            }

            /// <summary>
            /// Fetches a string by numeric id from N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul. Here
            /// 264060 gives the separator used in ToString, ToPublicString and Save, and 264066
            /// gives the constructor's exception argument.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetText(int id)
            {
                return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(id);
            }

            /// <summary>
            /// string.Concat treats a null part as an empty string.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatText(object first, object second, object third)
            {
                return string.Concat((string)first, (string)second, (string)third);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void WriteText(object writer, object text)
            {
                ((TextWriter)writer).Write((string)text);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object OpenFile(object path, FileMode mode, FileAccess access, FileShare share)
            {
                return File.Open((string)path, mode, access, share);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static int ReadStream(object stream, object buffer, int offset, int count)
            {
                return ((Stream)stream).Read((byte[])buffer, offset, count);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool VerifyData(object algorithm, object data, object signature)
            {
                return ((PkcsRsaProvider)algorithm).dBd3UNGTFq((byte[])data, (byte[])signature);
            }
        }
    }
}
