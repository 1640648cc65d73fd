using System;
using System.Collections;
using System.Management;

namespace yeLDpyhnUhFFOWEbuF
{
    internal sealed partial class SwGSCUvHueCWBLYlfc
    {
        /// <summary>
        /// Each query keeps a loaded flag and a cache. The flag marks that an attempt was made, not
        /// that it succeeded, and the cache is cast back to string on return.
        /// </summary>
        private static object deviceIdCache;
        private static bool deviceIdLoaded;
        private static object adapterIdCache;
        private static bool adapterIdLoaded;
        private static object volumeIdCache;
        private static bool volumeIdLoaded;
        private static object machineIdCache;
        private static bool machineIdLoaded;

        /// <summary>
        /// Returns the device ID, read at most once per process. The flag is set before the query,
        /// so a failed or empty lookup is not retried and later calls get the same cached string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string QueryDeviceId()
        {
            if (deviceIdLoaded)
            {
                return (string) deviceIdCache;
            }
            // This is set before the try, so an exception below still counts as the one attempt,
            // and the catch stores an empty string.
            deviceIdLoaded = true;
            try
            {
                string id = string.Empty;
                ManagementClass mc = new ManagementClass((string) HwHA1nDAq6q17VhyKBp(262652));
                ManagementObjectCollection moc = (ManagementObjectCollection) k44VuYDhT7iTBAfnnxI(mc);
                using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator) JThfkwDzqF2Rh6QM1BA(moc))
                {
                    while (i9wfRl4qgHIHQBTeI0A(enumerator))
                    {
                        ManagementObject mo = (ManagementObject) xcS4gr4r3u5AEaI7Y6a(enumerator);
                        // An exception on one object is swallowed and the loop goes on to the next
                        // object. id keeps whatever it held when the throw happened.
                        try
                        {
                            // An object is examined only while this check on id and string.Empty
                            // holds. Once a usable id is kept, the loop ends through the break
                            // below.
                            if (s9iI3w49g4xZsKws3jK(id, string.Empty))
                            {
                                // Objects lacking the 262686 entry, or whose value is null, are
                                // skipped before id is touched.
                                if (hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262686)) == null)
                                {
                                    continue;
                                }
                                if (h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262686))) == null)
                                {
                                    continue;
                                }
                                id = h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262686))).ToString();
                                if (i1gBBkDFi1RN7vq8qoO(id) > 0)
                                {
                                    if (SdR8Ou4Lxfcb84NSNwt(id, HwHA1nDAq6q17VhyKBp(262712)) >= 0)
                                    {
                                        id = "";
                                    }
                                }
                                // The chained && keeps h5Z5dS4IGuJJv36alKJ and ToString from
                                // running on a null entry.
                                if (hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262730)) != null
                                    && h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262730))) != null
                                    && SdR8Ou4Lxfcb84NSNwt(k7ScAD4VjSIsPPYst6J(h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262730))).ToString()), HwHA1nDAq6q17VhyKBp(262752)) >= 0)
                                {
                                    id = "";
                                }
                                if (hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262774)) != null
                                    && h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262774))) != null)
                                {
                                    if (s9iI3w49g4xZsKws3jK(h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262774))).ToString(), HwHA1nDAq6q17VhyKBp(262804)))
                                    {
                                        id = "";
                                    }
                                    if (s9iI3w49g4xZsKws3jK(h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262774))).ToString(), HwHA1nDAq6q17VhyKBp(262814)))
                                    {
                                        id = "";
                                    }
                                }
                                // A non-zero result here ends the scan with the current object's
                                // id. Otherwise id is reset so the next object starts from
                                // string.Empty.
                                if (i1gBBkDFi1RN7vq8qoO(id) != 0)
                                {
                                    break;
                                }
                                id = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                if (s9iI3w49g4xZsKws3jK(id, string.Empty))
                {
                    id = "";
                }
                // The cache is assigned before trimming. If the trimming step throws, the catch
                // overwrites it with an empty string.
                deviceIdCache = id;
                if (i1gBBkDFi1RN7vq8qoO(deviceIdCache) > 0)
                {
                    // Only the last element after splitting on the backslash is kept as the cached
                    // value.
                    string[] parts = (string[]) DPC4dT4ihT50Ho4wiYS(deviceIdCache, new char[] { '\\' });
                    deviceIdCache = parts[parts.Length - 1];
                }
            }
            catch
            {
                deviceIdCache = "";
            }
            return (string) deviceIdCache;
        }

        /// <summary>
        /// Returns the adapter ID, with the same once-only caching as QueryDeviceId. The body
        /// repeats QueryDeviceId step for step except for the 262730 check, so a change to the
        /// shared filters must be made in both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string QueryAdapterId()
        {
            if (adapterIdLoaded)
            {
                return (string) adapterIdCache;
            }
            adapterIdLoaded = true;
            try
            {
                string id = string.Empty;
                ManagementClass mc = new ManagementClass((string) HwHA1nDAq6q17VhyKBp(262652));
                ManagementObjectCollection moc = (ManagementObjectCollection) k44VuYDhT7iTBAfnnxI(mc);
                using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator) JThfkwDzqF2Rh6QM1BA(moc))
                {
                    while (i9wfRl4qgHIHQBTeI0A(enumerator))
                    {
                        ManagementObject mo = (ManagementObject) xcS4gr4r3u5AEaI7Y6a(enumerator);
                        try
                        {
                            if (s9iI3w49g4xZsKws3jK(id, string.Empty))
                            {
                                if (hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262686)) == null)
                                {
                                    continue;
                                }
                                if (h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262686))) == null)
                                {
                                    continue;
                                }
                                id = h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262686))).ToString();
                                if (i1gBBkDFi1RN7vq8qoO(id) > 0)
                                {
                                    if (SdR8Ou4Lxfcb84NSNwt(id, HwHA1nDAq6q17VhyKBp(262712)) >= 0)
                                    {
                                        id = "";
                                    }
                                }
                                if (hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262774)) != null
                                    && h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262774))) != null)
                                {
                                    if (s9iI3w49g4xZsKws3jK(h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262774))).ToString(), HwHA1nDAq6q17VhyKBp(262804)))
                                    {
                                        id = "";
                                    }
                                    if (s9iI3w49g4xZsKws3jK(h5Z5dS4IGuJJv36alKJ(hwKYoe4eu9sHCsuhHGT(qf0xYj4yGpQQeKpFOrM(mo), HwHA1nDAq6q17VhyKBp(262774))).ToString(), HwHA1nDAq6q17VhyKBp(262814)))
                                    {
                                        id = "";
                                    }
                                }
                                if (i1gBBkDFi1RN7vq8qoO(id) != 0)
                                {
                                    break;
                                }
                                id = string.Empty;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                if (s9iI3w49g4xZsKws3jK(id, string.Empty))
                {
                    id = "";
                }
                adapterIdCache = id;
                if (i1gBBkDFi1RN7vq8qoO(adapterIdCache) > 0)
                {
                    string[] parts = (string[]) DPC4dT4ihT50Ho4wiYS(adapterIdCache, new char[] { '\\' });
                    adapterIdCache = parts[parts.Length - 1];
                }
            }
            catch
            {
                adapterIdCache = "";
            }
            return (string) adapterIdCache;
        }

        /// <summary>
        /// Returns the volume serial in two passes. The first pass returns a serial found directly
        /// on an accepted object. Otherwise it records each accepted object's 262888 value, and the
        /// second pass looks those up in a separate query.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string QueryVolumeId()
        {
            if (volumeIdLoaded)
            {
                return (string) volumeIdCache;
            }
            volumeIdLoaded = true;
            try
            {
                ArrayList candidates = new ArrayList();
                ManagementObjectSearcher searcher = new ManagementObjectSearcher((string) HwHA1nDAq6q17VhyKBp(262826));
                using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = (ManagementObjectCollection.ManagementObjectEnumerator) JThfkwDzqF2Rh6QM1BA(SXqNis4KoOptbQMd691(searcher)))
                {
                    while (i9wfRl4qgHIHQBTeI0A(enumerator))
                    {
                        ManagementObject mo = (ManagementObject) xcS4gr4r3u5AEaI7Y6a(enumerator);
                        // Objects lacking either entry cannot be filtered or recorded as
                        // candidates, so they are skipped.
                        if (a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(262888)) == null)
                        {
                            continue;
                        }
                        if (a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(262774)) == null)
                        {
                            continue;
                        }
                        // Both checks against 262804 and 262814 must pass, or the object is
                        // skipped without becoming a candidate.
                        if (!ouJuc44FtC6nKAZJ91p(a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(262774)).ToString(), HwHA1nDAq6q17VhyKBp(262804)))
                        {
                            continue;
                        }
                        if (!ouJuc44FtC6nKAZJ91p(a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(262774)).ToString(), HwHA1nDAq6q17VhyKBp(262814)))
                        {
                            continue;
                        }
                        bool accepted = true;
                        if (a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(262730)) != null
                            && s9iI3w49g4xZsKws3jK(a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(262730)).ToString(), HwHA1nDAq6q17VhyKBp(262908)))
                        {
                            accepted = false;
                        }
                        if (!accepted)
                        {
                            continue;
                        }
                        if (a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(139492)) != null)
                        {
                            object serial = a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(139492));
                            // A serial is taken here only if it is non-null, the trimmed text
                            // fails the string.Empty check, and its first character fails the
                            // comparison with JqbrlM42gpiWa0F9q3J(31). Otherwise the object falls
                            // through to become a candidate.
                            if (serial != null
                                && !s9iI3w49g4xZsKws3jK(tEsCbp4o8adW8aeOMgs(serial.ToString()), string.Empty)
                                && !(NkFHLwDs72RqsQNX1V2(serial.ToString(), 0) == JqbrlM42gpiWa0F9q3J(31)))
                            {
                                volumeIdCache = tEsCbp4o8adW8aeOMgs(serial.ToString());
                                return (string) volumeIdCache;
                            }
                        }
                        // Candidates keep the order of the first query, and the second pass tries
                        // them in that order.
                        qhBGJR4M6mj97yiTSiF(candidates, a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(262888)).ToString());
                    }
                }
                searcher = new ManagementObjectSearcher((string) HwHA1nDAq6q17VhyKBp(262942));
                // The second query's results are fetched once and then enumerated again for every
                // candidate.
                ManagementObjectCollection moc = (ManagementObjectCollection) SXqNis4KoOptbQMd691(searcher);
                IEnumerator enumerator2 = (IEnumerator) HXaph5481e7lMekSXQX(candidates);
                try
                {
                    while (jvne1u4jvHGyVL2YBmY(enumerator2))
                    {
                        string candidate = (string) uPfuKH4PG2jWCs433f2(enumerator2);
                        using (ManagementObjectCollection.ManagementObjectEnumerator inner = (ManagementObjectCollection.ManagementObjectEnumerator) JThfkwDzqF2Rh6QM1BA(moc))
                        {
                            while (i9wfRl4qgHIHQBTeI0A(inner))
                            {
                                ManagementObject mo = (ManagementObject) xcS4gr4r3u5AEaI7Y6a(inner);
                                if (a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(263012)) == null)
                                {
                                    continue;
                                }
                                string name = a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(263012)).ToString();
                                // Only objects whose 263012 value passes this check against the
                                // current candidate are considered.
                                if (!s9iI3w49g4xZsKws3jK(name, candidate))
                                {
                                    continue;
                                }
                                if (a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(139492)) == null)
                                {
                                    continue;
                                }
                                object serial = a99VKP4ABalcjxptdIS(mo, HwHA1nDAq6q17VhyKBp(139492));
                                // A null, empty or rejected serial ends the search for this
                                // candidate only. The outer loop then moves to the next candidate.
                                if (serial == null)
                                {
                                    break;
                                }
                                if (s9iI3w49g4xZsKws3jK(serial.ToString(), string.Empty))
                                {
                                    break;
                                }
                                if (NkFHLwDs72RqsQNX1V2(serial.ToString(), 0) == JqbrlM42gpiWa0F9q3J(31))
                                {
                                    break;
                                }
                                // The first accepted serial from the second pass is trimmed,
                                // cleaned with QpDy4D4120Yd4KbITt8, cached and returned.
                                volumeIdCache = QpDy4D4120Yd4KbITt8(tEsCbp4o8adW8aeOMgs(serial.ToString()), HwHA1nDAq6q17VhyKBp(248104), "");
                                return (string) volumeIdCache;
                            }
                        }
                    }
                }
                finally
                {
                    // This mirrors foreach disposal: the non-generic enumerator is disposed only
                    // when it implements IDisposable.
                    IDisposable disposable = enumerator2 as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            catch
            {
                volumeIdCache = "";
            }
            // Reached when neither pass returned a serial or an exception was caught. The first
            // call yields an empty string, while volumeIdCache keeps whatever was last assigned to
            // it.
            return "";
        }

        /// <summary>
        /// Returns the machine ID from u5gBfH4c6KGMrU5ABIA, with the same once-only caching.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string QueryMachineId()
        {
            if (machineIdLoaded)
            {
                return (string) machineIdCache;
            }
            machineIdLoaded = true;
            try
            {
                machineIdCache = u5gBfH4c6KGMrU5ABIA();
            }
            catch
            {
                // Unlike the other queries, a failure here caches the value from
                // HwHA1nDAq6q17VhyKBp(263022) rather than an empty string.
                machineIdCache = HwHA1nDAq6q17VhyKBp(263022);
            }
            return (string) machineIdCache;
        }
    }
}
