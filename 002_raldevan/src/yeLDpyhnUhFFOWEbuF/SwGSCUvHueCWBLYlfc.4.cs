/*
 * Builds and checks grouped identity keys from four flags, and converts colours to and from
 * fixed-width text codes. Ok0IJ631kV takes an identity string, derives two byte arrays from it,
 * writes them out as text, keeps the first 20 characters and splits them into five 4-character
 * groups joined by a separator string. JAx3tiFm83 compares such a key with stored fields, one
 * 4-character group at a time. The remaining flag-taking methods hand their flags straight to
 * helpers.
 */
namespace yeLDpyhnUhFFOWEbuF {
    using System.Drawing;

    internal sealed partial class SwGSCUvHueCWBLYlfc {
        internal partial class wuCUOrO6yPWka2pgKH {
            internal static string Ok0IJ631kV(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
                string identity = (string)QehqLFgpcda1JGvJNXg(includeFirst, includeSecond, includeThird, includeFourth);
                byte[] primaryBytes = (byte[])D5t9LigGyf4rGPXGtqk(identity);
                // This call comes between deriving the two byte arrays, so it runs after the first
                // array is built and before the second.
                Tc90XOgUKQn0ucF41na();
                byte[] secondaryBytes = (byte[])m3DGZ5gaTwiSxKG0QOt(identity);
                // The identity is cleared so it can be rebuilt as text: each byte of the second
                // array is appended before any byte of the first.
                identity = "";
                for (int index = 0; index < secondaryBytes.Length; index++) {
                    identity = (string)nL2x6mgTEPyfLCpatSe(identity, secondaryBytes[index].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                }
                for (int index = 0; index < primaryBytes.Length; index++) {
                    identity = (string)nL2x6mgTEPyfLCpatSe(identity, primaryBytes[index].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                }
                // Only the first 20 characters are kept, which is exactly five groups of four.
                identity = (string)BcT2lCgHlWa01jYa7m0(identity, 0, 20);
                // Even slots hold consecutive 4-character slices at offsets 0, 4, 8, 12 and 16.
                // Odd slots hold the separator string, so the result reads as group, separator,
                // group, and so on.
                var groups = new string[9];
                groups[0] = (string)BcT2lCgHlWa01jYa7m0(identity, 0, 4);
                groups[1] = (string)JV2AY0gBjpXJ79Vb244(810);
                groups[2] = (string)BcT2lCgHlWa01jYa7m0(identity, 4, 4);
                groups[3] = (string)JV2AY0gBjpXJ79Vb244(810);
                groups[4] = (string)BcT2lCgHlWa01jYa7m0(identity, 8, 4);
                groups[5] = (string)JV2AY0gBjpXJ79Vb244(810);
                groups[6] = (string)BcT2lCgHlWa01jYa7m0(identity, 12, 4);
                groups[7] = (string)JV2AY0gBjpXJ79Vb244(810);
                groups[8] = (string)BcT2lCgHlWa01jYa7m0(identity, 16, 4);
                return (string)s3ma6UgW7PC0Qe60CJ2(groups);
            }

            internal static string Cl9IeWVot9(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
                return (string)g83VaUgE1rivt2boshi(includeFirst, includeSecond, includeThird, includeFourth);
            }

            internal static string vSHIkRE7Ag(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
                return (string)P8iHt9g5qrIvVnXtBAf(includeFirst, includeSecond, includeThird, includeFourth);
            }

            internal static string RB9IfQ4k11(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth) {
                return (string)HXrTJKgY1d3ysKnZKdw(includeFirst, includeSecond, includeThird, includeFourth);
            }

            private wuCUOrO6yPWka2pgKH() {
                vnl6W8g3xQQ2G2cyKRt();
                uAsOHgg6u8GZvhPsJId(this);
            }

            public static string s7rIbnHjWv(Color color) {
                byte red = color.R;
                // Each of the red, green and blue channels is formatted with the same format
                // string before the three are combined.
                return (string)HPCy5vgRyUYc6fByx4E(red.ToString((string)JV2AY0gBjpXJ79Vb244(263232)), color.G.ToString((string)JV2AY0gBjpXJ79Vb244(263232)), color.B.ToString((string)JV2AY0gBjpXJ79Vb244(263232)));
            }

            public static Color TKPISU4aDL(object code) {
                // The code is read as three 3-character slices at offsets 0, 3 and 6, each parsed
                // into one channel value.
                return KRIJbsg4GTvFoaTqyNl(QmiwPCgDXQ9AeNv5rdP(BcT2lCgHlWa01jYa7m0(code, 0, 3)), QmiwPCgDXQ9AeNv5rdP(BcT2lCgHlWa01jYa7m0(code, 3, 3)), QmiwPCgDXQ9AeNv5rdP(BcT2lCgHlWa01jYa7m0(code, 6, 3)));
            }

            public static void m0hIzhAY2I(object first, object second) {
                // The two arguments reach the helper in the reverse order, followed by two zeros.
                bpLBsMggnGXA5qvPqeR(second, first, 0, 0);
            }

            internal static bool JAx3tiFm83(object key, bool checkFirst, bool checkSecond, bool checkThird, bool checkFourth) {
                if (key == null) {
                    return false;
                }
                // Separator strings are removed before the length test, so a grouped key is judged
                // on its 16 key characters alone.
                string normalized = (string)cavepBgCw753e1f5aek(sDp18tguR7I2UngwovV(QSZaF2gZJIyNjSRHbmv(key), JV2AY0gBjpXJ79Vb244(810), ""));
                if (EunpAAg9BwTAb7ryuhr(normalized) < 16) {
                    return false;
                }
                // This call runs before any group is compared with the stored fields.
                Rr93angL5BYw5YIr4RY();
                // The first and third groups reject the key when their comparison returns true.
                // The second and fourth reject it when theirs returns false. A flag set to false
                // skips its group.
                if (checkFirst && sF9w6ygVc0eFqNsQwle(BcT2lCgHlWa01jYa7m0(normalized, 0, 4), ado3DBKfcs)) {
                    return false;
                }
                if (checkSecond && !rMe6cXgiJ5BZ8dQOijw(mkp3sISgaY, BcT2lCgHlWa01jYa7m0(normalized, 4, 4))) {
                    return false;
                }
                if (checkThird && sF9w6ygVc0eFqNsQwle(BcT2lCgHlWa01jYa7m0(normalized, 8, 4), wIg3AgAngY)) {
                    return false;
                }
                if (checkFourth && !rMe6cXgiJ5BZ8dQOijw(TTS3I0wghF, BcT2lCgHlWa01jYa7m0(normalized, 12, 4))) {
                    return false;
                }
                return true;
            }
        }
    }
}
