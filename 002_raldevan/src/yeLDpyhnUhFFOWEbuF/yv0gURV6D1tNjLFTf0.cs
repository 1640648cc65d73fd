/*
 * Builds a 256-entry lookup table for a reflected, table-driven CRC, once per process, and uses it
 * to checksum byte arrays. The static constructor allocates an all-zero table and sets a default
 * polynomial. Initialize fills the table and then sets the initialized flag, and ComputeChecksum
 * throws until that has happened. ComputeHash, ComputeHashString, Transform and the Apply methods
 * pass their input on to other members of this class.
 */
using System;
using System.Runtime.CompilerServices;

namespace yeLDpyhnUhFFOWEbuF
{
    internal sealed partial class SwGSCUvHueCWBLYlfc
    {
        internal sealed partial class yv0gURV6D1tNjLFTf0
        {
            /// <summary>
            /// Shared by all callers; Initialize fills it and ComputeChecksum reads it.
            /// </summary>
            private static object crcTable;
            private static uint crcPolynomial;
            /// <summary>
            /// Set only at the end of Initialize, after the table is completely filled.
            /// </summary>
            private static bool initialized;

            [MethodImpl(MethodImplOptions.NoInlining)]
            private yv0gURV6D1tNjLFTf0()
            {
                EnsureRuntime();
                EFquVFCAZyhs9FERxvy(this);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static yv0gURV6D1tNjLFTf0()
            {
                if (ohIxW1CViC5xIxyEjne())
                {
                    EnsureRuntime();
                }
                crcTable = new uint[256];
                // This polynomial applies until Initialize replaces it, and the table stays all
                // zero until then.
                crcPolynomial = 3988292384u;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static bool GetIsInitialized()
            {
                return initialized;
            }

            [CLSCompliant(false)]
            public static uint Polynomial
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return crcPolynomial;
                }
            }

            [CLSCompliant(false)]
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void Initialize(uint polynomial)
            {
                // Only the first call takes effect. Later calls with a different polynomial are
                // ignored, and Polynomial keeps reporting the first one.
                if (initialized)
                {
                    return;
                }
                crcPolynomial = polynomial;
                // Each entry is its index shifted right eight times, xoring in the polynomial
                // whenever a 1 bit falls off. Index 128 has only bit 7 set, so seven plain shifts
                // bring it to 1. The eighth step then gives 0 xor polynomial, making entry 128
                // equal to the polynomial. Entry 0 stays 0.
                for (uint index = 0u; index < 256u; index++)
                {
                    uint value = index;
                    for (uint bit = 8u; bit > 0u; bit--)
                    {
                        if ((value & 1u) == 0u)
                        {
                            value >>= 1;
                        }
                        else
                        {
                            value = value >> 1 ^ crcPolynomial;
                        }
                    }
                    ((uint[])crcTable)[(int)index] = value;
                }
                initialized = true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ApplyInt32(int value)
            {
                byte[] bytes = (byte[])wLeWllCFe2Amf6rHHCr(value);
                uint seed = fpEHekCoxgQea3SUDbk(bytes, 0);
                OpeYQUC27r6296IVr9w(seed);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ApplyInt64(long value)
            {
                // Keeps only the low 32 bits, so 4294967301 becomes 5.
                uint seed = (uint)(value & 4294967295L);
                OpeYQUC27r6296IVr9w(seed);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static void ApplyDefaultPolynomial()
            {
                OpeYQUC27r6296IVr9w(3988292384u);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static byte[] ComputeChecksum(object data)
            {
                if (!initialized)
                {
                    throw new InvalidOperationException((string)IICoJXCMjOI02FLRmkF(264076));
                }
                // The register starts with all bits set and is inverted at the end. For empty data
                // the loop does nothing and the resulting value is 0.
                uint crc = uint.MaxValue;
                uint length = (uint)((Array)data).Length;
                for (uint index = 0u; index < length; index++)
                {
                    // & binds tighter than ^, so the table index is the data byte xored with the
                    // register's low byte.
                    crc = crc >> 8 ^ ((uint[])crcTable)[((byte[])data)[index] ^ crc & 255u];
                }
                // AhiLq4C81yUXEq6VPbV turns the final register value into the returned byte array.
                return (byte[])AhiLq4C81yUXEq6VPbV(crc ^ uint.MaxValue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static byte[] ComputeHash(object data)
            {
                return (byte[])Qb5FF3C1tx33hZGhIgY(data, SOeH20CPBRSprd8wPEc());
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static string ComputeHashString(object data)
            {
                string result = "";
                byte[] hash = (byte[])Qb5FF3C1tx33hZGhIgY(data, SOeH20CPBRSprd8wPEc());
                for (int index = 0; index < hash.Length; index++)
                {
                    // Each byte is formatted with the format string from
                    // IICoJXCMjOI02FLRmkF(262630) and appended, building a new string for every
                    // byte.
                    result = (string)gNaGBmCjCMhghJYjDsH(result, hash[index].ToString((string)IICoJXCMjOI02FLRmkF(262630)));
                }
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public static byte[] Transform(object data, object key)
            {
                // The key comes first in the call that combines the two arrays, and that result is
                // what gets passed on.
                byte[] combined = (byte[])RWdSB8CcNl6B80bhGt7(key, data);
                return (byte[])TLPjJQCd2Q2dMbvvIvR(combined);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void EnsureRuntime()
            {
                qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty.SnKwjh5z2mUBW();
            }
        }
    }
}
