/*
 * Implements arbitrary-precision arithmetic on a multi-word integer type that keeps its words in
 * a913rSbhJs and its word count in GLJ3ENiOl5. It covers multiplying by a 32-bit factor, a
 * greatest common divisor that switches from multi-word remainders to a 32-bit binary loop, and
 * modular inverses for single-word and multi-word moduli. Many of the small static members only
 * cast their object arguments to i0unVkyAkkx7rkZiXY and apply one of its operators, so callers can
 * pass values typed as object. The multi-word inverse hands division to v9I3eIZsAv and coefficient
 * updates to a fpxL6TLDW9lcyiigQE built from the modulus, and falls back to the 32-bit inverse
 * when the modulus has one word. A second nested class reads the hardware address bytes of the
 * first adapter record returned by GetAdaptersInfo and joins them into one string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
namespace yeLDpyhnUhFFOWEbuF
{
    internal sealed partial class SwGSCUvHueCWBLYlfc
    {
        private sealed partial class BcqItLQhptRmU20g4h
        {
            /// <summary>
            /// Multiplies a multi-word value by a 32-bit factor, one word at a time starting from
            /// index 0. The result has one more word than the source to hold the last carry. For
            /// example, a single word 0xFFFFFFFF times 2 gives the low word 0xFFFFFFFE and an extra
            /// word of 1. The do-while runs its body before it tests, so it always reads word 0,
            /// and the source is expected to have at least one word.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY AEk3bMv3yg(object value, uint factor)
            {
                SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY source;
                SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY product;
                uint index;
                ulong carry;

                source = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)value;
                product = new SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY(FlduxBmAAIZy3gPLgS.AoD3UHkC1d, source.GLJ3ENiOl5 + 1U);

                carry = 0ul;
                index = 0U;
                do
                {
                    // A word times the factor plus the carry is at most (2^32-1)^2 + (2^32-1),
                    // which is below 2^64, so the ulong accumulator cannot overflow. Its low 32
                    // bits become the product word and its high 32 bits carry into the next word.
                    // The same array is read as uint[] and written as int[], which the CLR allows
                    // with identical bits.
                    carry += (ulong)((uint[])source.a913rSbhJs)[index] * (ulong)factor;
                    ((int[])product.a913rSbhJs)[index] = (int)(uint)carry;
                    carry >>= 32;
                }
                while (++index < source.GLJ3ENiOl5);

                ((int[])product.a913rSbhJs)[index] = (int)(uint)carry;

                qjPa6PZ7qWDKTCY4qI9(product);

                return product;
            }

            /// <summary>
            /// Greatest common divisor. While a has more than one word, each round replaces a with
            /// b mod a and b with the old a, as in Euclid's algorithm, until a fits in one word. If
            /// a is then zero, the other operand is returned. Otherwise b is reduced modulo that
            /// single word, and the work finishes on two 32-bit numbers with a binary GCD.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY zHiYx9Adb8(object left, object right)
            {
                SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY a, b, previous;
                uint small, rest;
                int shift;

                a = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)left;
                b = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)right;
                previous = b;

                while (a.GLJ3ENiOl5 > 1U)
                {
                    previous = a;
                    a = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)HsgTTgut9YBcPmTOgif(b, a);
                    b = previous;
                }

                // Here previous always equals b, because it starts as b and each round ends with b
                // = previous. So a zero a returns b unchanged, matching gcd(0, b) = b.
                if (qE0edhuQhtGGmjffrur(a, 0U))
                {
                    return previous;
                }

                small = ((uint[])a.a913rSbhJs)[0];
                rest = hXhGK4uXqVagnA4hw4X(b, small);

                // Counts the factors of two that both numbers share, shifts them out now, and
                // restores them with small << shift at the end. When rest is zero this strips all
                // trailing zeros from small, and the final shift puts them back, so the result is
                // small itself.
                for (shift = 0; ((rest | small) & 1U) == 0U; shift++)
                {
                    rest >>= 1;
                    small >>= 1;
                }

                while (rest != 0U)
                {
                    while ((rest & 1U) == 0U)
                    {
                        rest >>= 1;
                    }

                    while ((small & 1U) == 0U)
                    {
                        small >>= 1;
                    }

                    if (rest < small)
                    {
                        // Subtraction binds tighter than >>, so this is (small - rest) >> 1. Both
                        // values are odd, so the difference is even and halving loses nothing. The
                        // loop ends when the two become equal and rest drops to zero. Example:
                        // small 12 and rest 8 share shift 2 and become 3 and 2. Then rest becomes
                        // 1, small becomes (3-1)>>1 = 1, rest becomes 0, and the result is 1 << 2
                        // = 4.
                        small = small - rest >> 1;
                    }
                    else
                    {
                        rest = rest - small >> 1;
                    }
                }

                return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)D752BFZhIdFpwt96HwK(small << shift);
            }

            /// <summary>
            /// Finds the inverse of a multi-word value modulo a 32-bit modulus with the extended
            /// Euclidean algorithm, returning 0 when no inverse exists. q and r are the two running
            /// remainders, and the code keeps -s·value ≡ q and t·value ≡ r (mod modulus). Whichever
            /// remainder reaches 1 first gives the answer: t directly, or modulus - s for the
            /// negated side. Reaching 0 first means the gcd is above 1. Example: value 3 and
            /// modulus 7 give r 3, then s 2 and q 1, so it returns 7 - 2 = 5, and 3·5 = 15 ≡ 1.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static uint slsYcTMqG3(object value, uint modulus)
            {
                uint q, r, s, t;

                q = modulus;
                r = hXhGK4uXqVagnA4hw4X(value, modulus);
                s = 0U;
                t = 1U;

                while (true)
                {
                    // A value that is a multiple of the modulus, or a modulus of 1, makes r zero
                    // at once, so the method returns 0.
                    if (r == 0U)
                    {
                        return 0U;
                    }

                    if (r == 1U)
                    {
                        return t;
                    }

                    s += q / r * t;
                    q %= r;

                    if (q == 0U)
                    {
                        return 0U;
                    }

                    if (q == 1U)
                    {
                        return modulus - s;
                    }

                    t += r / q * s;
                    r %= q;
                }
            }

            /// <summary>
            /// Finds the inverse of value modulo a multi-word modulus. A one-word modulus goes to
            /// slsYcTMqG3 instead, which returns 0 rather than throwing when no inverse exists.
            /// Otherwise the loop repeatedly divides dividend by divisor, keeping the last two
            /// quotients and remainders. It also advances a pair of coefficients through the
            /// reducer built from the modulus.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY ou1YHV4UxA(object value, object modulus)
            {
                SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY[] coefficients, quotients, remainders;
                SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY[] division;
                SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY dividend, divisor, next;
                SwGSCUvHueCWBLYlfc.fpxL6TLDW9lcyiigQE reducer;
                int step;

                if (((SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)modulus).GLJ3ENiOl5 == 1U)
                {
                    return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)D752BFZhIdFpwt96HwK(
                        n2N81kuqwQjxAJADTAX(
                            value,
                            ((uint[])((SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)modulus).a913rSbhJs)[0]));
                }

                coefficients = new SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY[2];
                coefficients[0] = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)Qy4RUvurwDcEIjmct7G(0);
                coefficients[1] = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)Qy4RUvurwDcEIjmct7G(1);

                quotients = new SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY[2];

                remainders = new SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY[2];
                remainders[0] = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)Qy4RUvurwDcEIjmct7G(0);
                remainders[1] = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)Qy4RUvurwDcEIjmct7G(0);

                step = 0;
                dividend = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)modulus;
                divisor = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)value;
                reducer = new SwGSCUvHueCWBLYlfc.fpxL6TLDW9lcyiigQE((SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)modulus);

                while (lDQS7cuGLT0jDRb5Ke7(divisor, 0U))
                {
                    // Each update uses quotients[0], the quotient from two divisions back, so it
                    // waits until two divisions have filled the history, and the coefficients stay
                    // 0 and 1 until then. The return statement applies the same update once more
                    // after the loop.
                    if (step > 1)
                    {
                        next = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)RIgO57uBUCEWUcrykXX(
                            reducer,
                            coefficients[0],
                            aqet2jufee3lxyk1tIK(coefficients[1], quotients[0]));
                        coefficients[0] = coefficients[1];
                        coefficients[1] = next;
                    }

                    // division[0] is kept as the quotient and division[1] as the remainder. That
                    // remainder becomes the next divisor, so the loop stops after the first
                    // division that leaves remainder zero.
                    division = (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY[])PuMe14u0Du98SKayHCC(dividend, divisor);

                    quotients[0] = quotients[1];
                    quotients[1] = division[0];

                    remainders[0] = remainders[1];
                    remainders[1] = division[1];

                    dividend = divisor;
                    divisor = division[1];

                    step++;
                }

                // At this point remainders[0] holds the remainder from the step before the zero
                // remainder, or the initial zero when only one division ran. Any value other than
                // 1 raises ArithmeticException with a message from YTxRGyuUc6Se7jXAlIi. A zero
                // value skips the loop entirely and also throws here.
                if (lDQS7cuGLT0jDRb5Ke7(remainders[0], 1U))
                {
                    throw new ArithmeticException((string)YTxRGyuUc6Se7jXAlIi(263950));
                }

                return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)RIgO57uBUCEWUcrykXX(
                    reducer,
                    coefficients[0],
                    aqet2jufee3lxyk1tIK(coefficients[1], quotients[0]));
            }

            /// <summary>
            /// Calls AZJIQiuakn4haaMA8ri first, then passes the new instance to
            /// lU3KQIuTYwkx5AROObQ.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public BcqItLQhptRmU20g4h()
            {
                AZJIQiuakn4haaMA8ri();
                lU3KQIuTYwkx5AROObQ(this);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void qjPa6PZ7qWDKTCY4qI9(object e)
            {
                ((SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)e).ikS36lmGvv();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool fhkKQaZS7hghuwUpnBg()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool aYKgatZwe587sZPh7gr()
            {
                return false;
            }

            /// <summary>
            /// Converts a uint to the multi-word type through its cast operator. zHiYx9Adb8 and
            /// ou1YHV4UxA use it to wrap their 32-bit results.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object D752BFZhIdFpwt96HwK(uint e)
            {
                return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static FlduxBmAAIZy3gPLgS rOpIqHZzctcMDX8DKE3(object e, object o)
            {
                return g6h3FQGd6p(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Qy4RUvurwDcEIjmct7G(int e)
            {
                return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object dlcuKMuybnrbvP64KDY(object e, uint o)
            {
                return sHh3JLClny(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Pb3b3OuecNNdUgtFWah(object e, int o)
            {
                return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)e << o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object IKO0bKuIwSoeUODnV5n(object e, int o)
            {
                return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)e >> o;
            }

            /// <summary>
            /// Returns the remainder of two multi-word values, with the left operand as the
            /// dividend. zHiYx9Adb8 passes (b, a) to get b mod a.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object HsgTTgut9YBcPmTOgif(object e, object o)
            {
                return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)e % (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool qE0edhuQhtGGmjffrur(object e, uint o)
            {
                return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)e == o;
            }

            /// <summary>
            /// Returns the remainder of a multi-word value divided by a 32-bit divisor, as a uint.
            /// The GCD and the 32-bit inverse use it to bring the large operand down to one word.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint hXhGK4uXqVagnA4hw4X(object e, uint o)
            {
                return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)e % o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static uint n2N81kuqwQjxAJADTAX(object e, uint o)
            {
                return slsYcTMqG3(e, o);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object aqet2jufee3lxyk1tIK(object e, object o)
            {
                return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)e * (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)o;
            }

            /// <summary>
            /// Calls iCt3BSLwWY on the reducer with two values. ou1YHV4UxA routes every coefficient
            /// update through here.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object RIgO57uBUCEWUcrykXX(object e, object o, object q)
            {
                return ((SwGSCUvHueCWBLYlfc.fpxL6TLDW9lcyiigQE)e).iCt3BSLwWY(
                    (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)o,
                    (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)q);
            }

            /// <summary>
            /// Forwards to v9I3eIZsAv. ou1YHV4UxA casts the result to an array and reads the
            /// quotient at index 0 and the remainder at index 1.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object PuMe14u0Du98SKayHCC(object e, object o)
            {
                return v9I3eIZsAv(e, o);
            }

            /// <summary>
            /// Tests inequality against a 32-bit value. It drives both the loop test and the final
            /// check in ou1YHV4UxA.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool lDQS7cuGLT0jDRb5Ke7(object e, uint o)
            {
                return (SwGSCUvHueCWBLYlfc.i0unVkyAkkx7rkZiXY)e != o;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object YTxRGyuUc6Se7jXAlIi(int e)
            {
                return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(e);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AZJIQiuakn4haaMA8ri()
            {
                qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty.SnKwjh5z2mUBW();
            }
        }

        internal partial class j19foXqbL6kCrUHEd4
        {
            /// <summary>
            /// Binds GetAdaptersInfo from iphlpapi.dll with ANSI strings. bufferLength is read as
            /// the buffer size, and when that is too small the call overwrites it with the size it
            /// needs.
            /// </summary>
            [DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", CharSet = CharSet.Ansi)]
            public static extern int hFlYhnSUsM(IntPtr adapterInfo, ref long bufferLength);

            /// <summary>
            /// Builds a string from the hardware address bytes of the adapter record at the start
            /// of the GetAdaptersInfo buffer. Each byte is formatted with the string from
            /// oGbJdJuubJbkgOTFB6y. It returns an empty string at once when LEqiH3uY7jViixnIawa is
            /// false. The catch block discards every exception, so a failure part-way returns
            /// whatever had been appended by then.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static string F0nYOwEFWB()
            {
                string s;
                IntPtr buffer;
                int status;
                sE1abxRBKv1NuiZ4kO adapter;

                s = string.Empty;
                if (!LEqiH3uY7jViixnIawa())
                {
                    s = "";
                    return s;
                }

                try
                {
                    // The starting length comes from the same expression that later tells
                    // XwmXDQuZBNXaWPv8oRi what to read, so the first call uses that size.
                    long length = E3gNRBuD1jnH7Dluj2V(NE7vCCuR7V0AeB5HkJQ(ioXNvmu6mwbyIKJR3F1(33554621)));

                    if (LEqiH3uY7jViixnIawa())
                    {
                        buffer = vDicF3u46hNIhKpL8ee(new IntPtr(length));
                        status = hFlYhnSUsM(buffer, ref length);
                        // Status 111 is ERROR_BUFFER_OVERFLOW: the first call has written the size
                        // it needs into length. The buffer is therefore resized through
                        // CSoHLZugCMdoC8fyhAj and the call is made once more.
                        if (status == 111)
                        {
                            buffer = CSoHLZugCMdoC8fyhAj(buffer, new IntPtr(length));
                            status = hFlYhnSUsM(buffer, ref length);
                        }
                    }
                    else
                    {
                        // This branch leaves the buffer as IntPtr.Zero and status 0, unless
                        // wOhkhSu3lZDLAL7rq4X is false, in which case GetAdaptersInfo is called
                        // with that zero pointer.
                        buffer = IntPtr.Zero;
                        status = 0;
                        if (!wOhkhSu3lZDLAL7rq4X())
                        {
                            status = hFlYhnSUsM(buffer, ref length);
                        }
                    }

                    if (status == 0)
                    {
                        adapter = (sE1abxRBKv1NuiZ4kO) XwmXDQuZBNXaWPv8oRi(buffer, NE7vCCuR7V0AeB5HkJQ(ioXNvmu6mwbyIKJR3F1(33554621)));
                        // K67YDncsQL sets how many bytes of uU6YASR84M are appended. Only this one
                        // record is read, and no later adapter records are followed.
                        for (int j = 0; j < (long) adapter.K67YDncsQL; ++j)
                        {
                            s = (string) IoiNfEuCkuGngcOKmbF(s, adapter.uU6YASR84M[j].ToString((string) oGbJdJuubJbkgOTFB6y(262630)));
                        }
                    }

                    jPmVWMu9p1X3KypOdgf(buffer);
                }
                catch
                {
                }

                if (FYjY5KuLqsEYNA6loDu(s, string.Empty))
                {
                    s = "";
                }

                return s;
            }
        }
    }
}
