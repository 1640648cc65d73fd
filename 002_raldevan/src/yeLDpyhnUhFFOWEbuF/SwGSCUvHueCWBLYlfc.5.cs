/*
 * Gathers identifying values from the machine and turns each into a short key, then builds a
 * grouped code string. fnO3xDcDhE runs once per type lifetime: it fills ado3DBKfcs and wIg3AgAngY,
 * then adds keys to the lists mkp3sISgaY and TTS3I0wghF from several sources, including WMI
 * queries through System.Management. Each key is built the same way, from bytes 3 and 11 of the
 * array returned by c0UU9TgokKEYIqesUUS. Nju3c1qlhl computes its code on first use, caches it in
 * AhM3HjC3N2, and returns the cached text on later calls. The static constructor sets every shared
 * field before either method runs.
 */
using System.Collections;
using System.Management;

namespace yeLDpyhnUhFFOWEbuF
{
    internal sealed partial class SwGSCUvHueCWBLYlfc
    {
        internal partial class wuCUOrO6yPWka2pgKH
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static void fnO3xDcDhE()
            {
                // The guard flag is shared static state, so only the first call does any work and
                // later calls return at once.
                if (Uve33vhHOH)
                {
                    return;
                }
                // The flag is set before any work starts, so a call that throws part way through
                // is never retried and leaves the fields as they stand.
                Uve33vhHOH = true;

                // These first two blocks sit outside any try, so an exception here reaches the
                // caller with the flag already set; indexes 3 and 11 need an array of at least 12
                // bytes.
                byte[] firstHash = (byte[])c0UU9TgokKEYIqesUUS(INdO3fgF4MMYhcvCCCb(uMMLRqgKiX7ZsxKFlnU(), XOt5TYgA97OqkH3sDYZ()));
                // Each of the two bytes is formatted with the format string from lookup 262630,
                // the results are joined by nL2x6mgTEPyfLCpatSe, and the join is passed through
                // QSZaF2gZJIyNjSRHbmv.
                ado3DBKfcs = firstHash[3].ToString((string)JV2AY0gBjpXJ79Vb244(262630));
                ado3DBKfcs = nL2x6mgTEPyfLCpatSe(ado3DBKfcs, firstHash[11].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                ado3DBKfcs = QSZaF2gZJIyNjSRHbmv(ado3DBKfcs);

                // Same derivation as above, applied to the value from ESjCkYg27qYVtrSA0my, giving
                // wIg3AgAngY.
                byte[] secondHash = (byte[])c0UU9TgokKEYIqesUUS(INdO3fgF4MMYhcvCCCb(uMMLRqgKiX7ZsxKFlnU(), ESjCkYg27qYVtrSA0my()));
                wIg3AgAngY = secondHash[3].ToString((string)JV2AY0gBjpXJ79Vb244(262630));
                wIg3AgAngY = nL2x6mgTEPyfLCpatSe(wIg3AgAngY, secondHash[11].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                wIg3AgAngY = QSZaF2gZJIyNjSRHbmv(wIg3AgAngY);

                try
                {
                    // A failure anywhere in this block is swallowed, so a missing value only means
                    // no key is added to mkp3sISgaY.
                    string address = (string)CrbeLngMaWOjKfvJkZ2();
                    if (address != null)
                    {
                        // Only a value for which EunpAAg9BwTAb7ryuhr returns exactly 12 and which
                        // passes the sF9w6ygVc0eFqNsQwle test against lookup 263310 is turned into
                        // a key.
                        if (EunpAAg9BwTAb7ryuhr(address) == 12 && sF9w6ygVc0eFqNsQwle(address, JV2AY0gBjpXJ79Vb244(263310)))
                        {
                            byte[] addressHash = (byte[])c0UU9TgokKEYIqesUUS(INdO3fgF4MMYhcvCCCb(uMMLRqgKiX7ZsxKFlnU(), address));
                            string addressKey = addressHash[3].ToString((string)JV2AY0gBjpXJ79Vb244(262630));
                            addressKey = (string)nL2x6mgTEPyfLCpatSe(addressKey, addressHash[11].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                            addressKey = (string)QSZaF2gZJIyNjSRHbmv(addressKey);
                            // The contains check before the add keeps each key in the list at most
                            // once, even when several sources give the same value.
                            if (!rMe6cXgiJ5BZ8dQOijw(mkp3sISgaY, addressKey))
                            {
                                vI0N75g8gj8bTbOoev5(mkp3sISgaY, addressKey);
                            }
                        }
                    }
                }
                catch
                {
                }

                try
                {
                    // Enumerates every instance of the WMI class named by lookup 263098; a failure
                    // to create or query the class skips this whole source.
                    ManagementClass managementClass = new ManagementClass((string)JV2AY0gBjpXJ79Vb244(263098));
                    ManagementObjectCollection instances = (ManagementObjectCollection)Uxogj7gPe8sebiVQCIu(managementClass);
                    ManagementObjectCollection.ManagementObjectEnumerator instanceEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)JLLnreg1kAuRMVIpHcZ(instances);
                    try
                    {
                        while (HcUmAvgdEKTIP64yAlJ(instanceEnumerator))
                        {
                            ManagementObject instance = (ManagementObject)BaayeOgj2r1u7IjZ16j(instanceEnumerator);
                            // The try is per instance, so one instance that throws is skipped and
                            // the loop moves on to the next.
                            try
                            {
                                if (VriHapgcKHVB7ekXA2d(instance, JV2AY0gBjpXJ79Vb244(263190)) != null)
                                {
                                    // The property text goes through QSZaF2gZJIyNjSRHbmv, and
                                    // lookup 1632 is then replaced with an empty string, before
                                    // the same 12 check as the first source.
                                    string address = (string)sDp18tguR7I2UngwovV(QSZaF2gZJIyNjSRHbmv(VriHapgcKHVB7ekXA2d(instance, JV2AY0gBjpXJ79Vb244(263190)).ToString()), JV2AY0gBjpXJ79Vb244(1632), "");
                                    if (EunpAAg9BwTAb7ryuhr(address) == 12 && sF9w6ygVc0eFqNsQwle(address, JV2AY0gBjpXJ79Vb244(263310)))
                                    {
                                        byte[] addressHash = (byte[])c0UU9TgokKEYIqesUUS(INdO3fgF4MMYhcvCCCb(uMMLRqgKiX7ZsxKFlnU(), address));
                                        string addressKey = addressHash[3].ToString((string)JV2AY0gBjpXJ79Vb244(262630));
                                        addressKey = (string)nL2x6mgTEPyfLCpatSe(addressKey, addressHash[11].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                                        addressKey = (string)QSZaF2gZJIyNjSRHbmv(addressKey);
                                        if (!rMe6cXgiJ5BZ8dQOijw(mkp3sISgaY, addressKey))
                                        {
                                            vI0N75g8gj8bTbOoev5(mkp3sISgaY, addressKey);
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    finally
                    {
                        // The enumerator is handed to DaxMWggxayFDNVnb5g2 in finally, so that step
                        // runs even when the loop throws.
                        if (instanceEnumerator != null)
                        {
                            DaxMWggxayFDNVnb5g2(instanceEnumerator);
                        }
                    }
                }
                catch
                {
                }

                // An exception in the third, fourth or fifth source stops the sources after it,
                // because all three share this one try.
                try
                {
                    // The keys from the values of idsKyagvxnJIiB8JCyG, uIM2HtgJEkJLO3vWnXA and
                    // ySDoJ2gsIyZUrWev11T go into TTS3I0wghF, not mkp3sISgaY.
                    byte[] thirdHash = (byte[])c0UU9TgokKEYIqesUUS(INdO3fgF4MMYhcvCCCb(uMMLRqgKiX7ZsxKFlnU(), idsKyagvxnJIiB8JCyG()));
                    string thirdKey = thirdHash[3].ToString((string)JV2AY0gBjpXJ79Vb244(262630));
                    thirdKey = (string)nL2x6mgTEPyfLCpatSe(thirdKey, thirdHash[11].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                    thirdKey = (string)QSZaF2gZJIyNjSRHbmv(thirdKey);
                    if (!rMe6cXgiJ5BZ8dQOijw(TTS3I0wghF, thirdKey))
                    {
                        vI0N75g8gj8bTbOoev5(TTS3I0wghF, thirdKey);
                    }

                    byte[] fourthHash = (byte[])c0UU9TgokKEYIqesUUS(INdO3fgF4MMYhcvCCCb(uMMLRqgKiX7ZsxKFlnU(), uIM2HtgJEkJLO3vWnXA()));
                    string fourthKey = fourthHash[3].ToString((string)JV2AY0gBjpXJ79Vb244(262630));
                    fourthKey = (string)nL2x6mgTEPyfLCpatSe(fourthKey, fourthHash[11].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                    fourthKey = (string)QSZaF2gZJIyNjSRHbmv(fourthKey);
                    if (!rMe6cXgiJ5BZ8dQOijw(TTS3I0wghF, fourthKey))
                    {
                        vI0N75g8gj8bTbOoev5(TTS3I0wghF, fourthKey);
                    }

                    byte[] fifthHash = (byte[])c0UU9TgokKEYIqesUUS(INdO3fgF4MMYhcvCCCb(uMMLRqgKiX7ZsxKFlnU(), ySDoJ2gsIyZUrWev11T()));
                    string fifthKey = fifthHash[3].ToString((string)JV2AY0gBjpXJ79Vb244(262630));
                    fifthKey = (string)nL2x6mgTEPyfLCpatSe(fifthKey, fifthHash[11].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                    fifthKey = (string)QSZaF2gZJIyNjSRHbmv(fifthKey);
                    if (!rMe6cXgiJ5BZ8dQOijw(TTS3I0wghF, fifthKey))
                    {
                        vI0N75g8gj8bTbOoev5(TTS3I0wghF, fifthKey);
                    }

                    // This inner try means a failed WMI search keeps the keys already added to
                    // TTS3I0wghF from the three sources above.
                    try
                    {
                        // The search is given the query text from lookup 262826, and every result
                        // must pass all of the filters below before it yields a key.
                        ManagementObjectSearcher searcher = new ManagementObjectSearcher((string)JV2AY0gBjpXJ79Vb244(262826));
                        ManagementObjectCollection.ManagementObjectEnumerator firstEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)JLLnreg1kAuRMVIpHcZ(wP4b6ngkNRY2rHr6BaI(searcher));
                        try
                        {
                            while (HcUmAvgdEKTIP64yAlJ(firstEnumerator))
                            {
                                ManagementObject item = (ManagementObject)BaayeOgj2r1u7IjZ16j(firstEnumerator);
                                // Results lacking property 262888 or property 262774 are skipped.
                                if (VriHapgcKHVB7ekXA2d(item, JV2AY0gBjpXJ79Vb244(262888)) == null)
                                {
                                    continue;
                                }
                                if (VriHapgcKHVB7ekXA2d(item, JV2AY0gBjpXJ79Vb244(262774)) == null)
                                {
                                    continue;
                                }
                                // Property 262774 must pass the sF9w6ygVc0eFqNsQwle test against
                                // both lookups 262804 and 262814; failing either one skips the
                                // result.
                                if (!sF9w6ygVc0eFqNsQwle(VriHapgcKHVB7ekXA2d(item, JV2AY0gBjpXJ79Vb244(262774)).ToString(), JV2AY0gBjpXJ79Vb244(262804)))
                                {
                                    continue;
                                }
                                if (!sF9w6ygVc0eFqNsQwle(VriHapgcKHVB7ekXA2d(item, JV2AY0gBjpXJ79Vb244(262774)).ToString(), JV2AY0gBjpXJ79Vb244(262814)))
                                {
                                    continue;
                                }
                                bool accepted = true;
                                // A result is rejected only when property 262730 is present and
                                // II9WRhgn8sWHqOdQrco matches it against lookup 262908; if the
                                // property is absent, the result is kept.
                                if (VriHapgcKHVB7ekXA2d(item, JV2AY0gBjpXJ79Vb244(262730)) != null
                                    && II9WRhgn8sWHqOdQrco(VriHapgcKHVB7ekXA2d(item, JV2AY0gBjpXJ79Vb244(262730)).ToString(), JV2AY0gBjpXJ79Vb244(262908)))
                                {
                                    accepted = false;
                                }
                                if (!accepted)
                                {
                                    continue;
                                }
                                if (VriHapgcKHVB7ekXA2d(item, JV2AY0gBjpXJ79Vb244(139492)) == null)
                                {
                                    continue;
                                }
                                object value = VriHapgcKHVB7ekXA2d(item, JV2AY0gBjpXJ79Vb244(139492));
                                if (value == null)
                                {
                                    continue;
                                }
                                // The empty-string test is made on the text after
                                // cavepBgCw753e1f5aek, so a value that this call reduces to empty
                                // is skipped.
                                if (II9WRhgn8sWHqOdQrco(cavepBgCw753e1f5aek(value.ToString()), string.Empty))
                                {
                                    continue;
                                }
                                // A value whose character at index 0, as given by
                                // dPEiY8gOGGnKVQNNK1r, equals kbyetxgmXZmuZAY7iK1(31) is skipped.
                                if (dPEiY8gOGGnKVQNNK1r(value.ToString(), 0) == kbyetxgmXZmuZAY7iK1(31))
                                {
                                    continue;
                                }
                                // The key is taken from the same cavepBgCw753e1f5aek output that
                                // the empty test checked, and it must still give a count above
                                // zero.
                                string valueKey = (string)cavepBgCw753e1f5aek(value.ToString());
                                if (EunpAAg9BwTAb7ryuhr(valueKey) <= 0)
                                {
                                    continue;
                                }
                                byte[] valueHash = (byte[])c0UU9TgokKEYIqesUUS(INdO3fgF4MMYhcvCCCb(uMMLRqgKiX7ZsxKFlnU(), valueKey));
                                valueKey = valueHash[3].ToString((string)JV2AY0gBjpXJ79Vb244(262630));
                                valueKey = (string)nL2x6mgTEPyfLCpatSe(valueKey, valueHash[11].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                                valueKey = (string)QSZaF2gZJIyNjSRHbmv(valueKey);
                                if (!rMe6cXgiJ5BZ8dQOijw(TTS3I0wghF, valueKey))
                                {
                                    vI0N75g8gj8bTbOoev5(TTS3I0wghF, valueKey);
                                }
                            }
                        }
                        finally
                        {
                            // As with the first enumerator, this one is released in finally before
                            // the second search starts.
                            if (firstEnumerator != null)
                            {
                                DaxMWggxayFDNVnb5g2(firstEnumerator);
                            }
                        }

                        // The second search reuses the variable with the query from lookup 262942
                        // and applies only the checks on property 139492.
                        searcher = new ManagementObjectSearcher((string)JV2AY0gBjpXJ79Vb244(262942));
                        ManagementObjectCollection results = (ManagementObjectCollection)wP4b6ngkNRY2rHr6BaI(searcher);
                        ManagementObjectCollection.ManagementObjectEnumerator secondEnumerator = (ManagementObjectCollection.ManagementObjectEnumerator)JLLnreg1kAuRMVIpHcZ(results);
                        try
                        {
                            while (HcUmAvgdEKTIP64yAlJ(secondEnumerator))
                            {
                                ManagementObject item = (ManagementObject)BaayeOgj2r1u7IjZ16j(secondEnumerator);
                                if (VriHapgcKHVB7ekXA2d(item, JV2AY0gBjpXJ79Vb244(139492)) == null)
                                {
                                    continue;
                                }
                                object value = VriHapgcKHVB7ekXA2d(item, JV2AY0gBjpXJ79Vb244(139492));
                                if (value == null)
                                {
                                    continue;
                                }
                                // Unlike the first search, the empty test here is made on the raw
                                // text, before cavepBgCw753e1f5aek.
                                if (II9WRhgn8sWHqOdQrco(value.ToString(), string.Empty))
                                {
                                    continue;
                                }
                                if (dPEiY8gOGGnKVQNNK1r(value.ToString(), 0) == kbyetxgmXZmuZAY7iK1(31))
                                {
                                    continue;
                                }
                                // After cavepBgCw753e1f5aek, lookup 248104 is replaced with an
                                // empty string; a value made only of that text gives a count of
                                // zero and is skipped.
                                string valueKey = (string)sDp18tguR7I2UngwovV(cavepBgCw753e1f5aek(value.ToString()), JV2AY0gBjpXJ79Vb244(248104), "");
                                if (EunpAAg9BwTAb7ryuhr(valueKey) <= 0)
                                {
                                    continue;
                                }
                                byte[] valueHash = (byte[])c0UU9TgokKEYIqesUUS(INdO3fgF4MMYhcvCCCb(uMMLRqgKiX7ZsxKFlnU(), valueKey));
                                valueKey = valueHash[3].ToString((string)JV2AY0gBjpXJ79Vb244(262630));
                                valueKey = (string)nL2x6mgTEPyfLCpatSe(valueKey, valueHash[11].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                                valueKey = (string)QSZaF2gZJIyNjSRHbmv(valueKey);
                                if (!rMe6cXgiJ5BZ8dQOijw(TTS3I0wghF, valueKey))
                                {
                                    vI0N75g8gj8bTbOoev5(TTS3I0wghF, valueKey);
                                }
                            }
                        }
                        finally
                        {
                            if (secondEnumerator != null)
                            {
                                DaxMWggxayFDNVnb5g2(secondEnumerator);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static string Nju3c1qlhl()
            {
                // The cache is used whenever EunpAAg9BwTAb7ryuhr reports a count above zero for
                // AhM3HjC3N2, so the fallback text from the catch is also reused once it is
                // stored.
                if (EunpAAg9BwTAb7ryuhr(AhM3HjC3N2) > 0)
                {
                    return (string)AhM3HjC3N2;
                }
                try
                {
                    // The arguments true, true, true, false are passed as they stand to b37si1QdGT
                    // through B7xDOEg0lhLL3FsqiBC.
                    string code = (string)B7xDOEg0lhLL3FsqiBC(true, true, true, false);
                    byte[] firstBytes = (byte[])D5t9LigGyf4rGPXGtqk(code);
                    // Tc90XOgUKQn0ucF41na is called between the two byte computations, so this
                    // order of calls is kept.
                    Tc90XOgUKQn0ucF41na();
                    byte[] secondBytes = (byte[])m3DGZ5gaTwiSxKG0QOt(code);
                    // The text is cleared and rebuilt from the bytes: those of secondBytes come
                    // first and those of firstBytes after them, each formatted with lookup 262630.
                    code = "";
                    for (int index = 0; index < secondBytes.Length; index++)
                    {
                        code = (string)nL2x6mgTEPyfLCpatSe(code, secondBytes[index].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                    }
                    for (int index = 0; index < firstBytes.Length; index++)
                    {
                        code = (string)nL2x6mgTEPyfLCpatSe(code, firstBytes[index].ToString((string)JV2AY0gBjpXJ79Vb244(262630)));
                    }
                    // Only the span from offset 0 to length 20 given by BcT2lCgHlWa01jYa7m0 is
                    // kept, and it is cut into five pieces of 4 at offsets 0, 4, 8, 12 and 16.
                    code = (string)BcT2lCgHlWa01jYa7m0(code, 0, 20);
                    // The even slots hold the five pieces and the odd slots hold lookup 810, so
                    // the joined result is piece, 810 text, piece, and so on, five pieces with
                    // four separators.
                    string[] groups = new string[9];
                    groups[0] = (string)BcT2lCgHlWa01jYa7m0(code, 0, 4);
                    groups[1] = (string)JV2AY0gBjpXJ79Vb244(810);
                    groups[2] = (string)BcT2lCgHlWa01jYa7m0(code, 4, 4);
                    groups[3] = (string)JV2AY0gBjpXJ79Vb244(810);
                    groups[4] = (string)BcT2lCgHlWa01jYa7m0(code, 8, 4);
                    groups[5] = (string)JV2AY0gBjpXJ79Vb244(810);
                    groups[6] = (string)BcT2lCgHlWa01jYa7m0(code, 12, 4);
                    groups[7] = (string)JV2AY0gBjpXJ79Vb244(810);
                    groups[8] = (string)BcT2lCgHlWa01jYa7m0(code, 16, 4);
                    // s3ma6UgW7PC0Qe60CJ2 joins the nine slots in order, and the result is cached
                    // so later calls skip the whole computation.
                    code = (string)s3ma6UgW7PC0Qe60CJ2(groups);
                    AhM3HjC3N2 = code;
                }
                catch
                {
                    // Any exception in the computation stores lookup 263338 instead, and that text
                    // is then returned now and on later calls.
                    AhM3HjC3N2 = JV2AY0gBjpXJ79Vb244(263338);
                }
                return (string)AhM3HjC3N2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static wuCUOrO6yPWka2pgKH()
            {
                // vnl6W8g3xQQ2G2cyKRt is called first, before any field is given its starting
                // value.
                vnl6W8g3xQQ2G2cyKRt();
                // An empty AhM3HjC3N2 makes Nju3c1qlhl compute its code on the first call.
                AhM3HjC3N2 = "";
                tOJ307O4S2 = true;
                OKK3PoKjJ7 = true;
                wK43wHbwGQ = true;
                e7b3p7vSA0 = false;
                ado3DBKfcs = "";
                wIg3AgAngY = "";
                // Both lists start empty, and fnO3xDcDhE only ever adds to them, never removes.
                mkp3sISgaY = new ArrayList();
                TTS3I0wghF = new ArrayList();
                // With the flag false, the first call to fnO3xDcDhE does its full run.
                Uve33vhHOH = false;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object JV2AY0gBjpXJ79Vb244(int e)
            {
                // Every text constant used in this file, such as query strings, property names and
                // format strings, is fetched through this call by number.
                return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(e);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object B7xDOEg0lhLL3FsqiBC(bool e, bool o, bool q, bool r)
            {
                // Passes all four flags unchanged to SwGSCUvHueCWBLYlfc.b37si1QdGT and returns
                // what it gives as a plain object, which Nju3c1qlhl casts to string.
                return SwGSCUvHueCWBLYlfc.b37si1QdGT(e, o, q, r);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object D5t9LigGyf4rGPXGtqk(object e)
            {
                // Returns SwGSCUvHueCWBLYlfc.poJsjAh286's result for the same argument; Nju3c1qlhl
                // casts it to a byte array.
                return SwGSCUvHueCWBLYlfc.poJsjAh286(e);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void Tc90XOgUKQn0ucF41na()
            {
                // Has no return value, so Nju3c1qlhl calls it only for what YimMxKmikI does,
                // between its two byte computations.
                SwGSCUvHueCWBLYlfc.yv0gURV6D1tNjLFTf0.YimMxKmikI();
            }
        }
    }
}
