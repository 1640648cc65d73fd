/*
 * Static accessors on a partial class that each look up one value, mostly through WMI queries from
 * System.Management, and keep it in a static field next to a flag recording that the lookup has
 * run. Most of them catch every exception, so a failed or empty query ends with an empty or
 * unassigned cache instead of an error reaching the caller. FindSerialNumber runs in two stages:
 * it collects key strings from one searcher's results, then finds the first matching object in a
 * second searcher's results. GetFallbackProperty repeats the GetNonEmptyProperty scan only when
 * ixnL1V4xRnsAODiRFkP returns nothing, and ReadEnvironmentValue and BuildCombinedIdentifier join
 * helper results around the string 810. None of the flags or caches are locked, so concurrent
 * first calls can each run the same query.
 */
namespace yeLDpyhnUhFFOWEbuF {
    using System.Collections;
using System.Management;
internal sealed partial class SwGSCUvHueCWBLYlfc
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static string FindSerialNumber()
        {
            // The flag is set before the query runs, so a second call never repeats the WMI
            // lookup, even when the first one found nothing or threw.
            if (serialCacheLoaded)
            {
                return (string)serialCache;
            }
            serialCacheLoaded = true;
		try
				{
					// Keys are kept in enumeration order and duplicates are not removed, so that
					// order decides which key is tried first later.
					ArrayList arrayList = new ArrayList();

				    ManagementObjectCollection managementObjectCollection = 
				    new ManagementObjectSearcher((string)HwHA1nDAq6q17VhyKBp(262826)).Get();
					foreach (ManagementObject managementObject in managementObjectCollection)
					{
						// An object contributes its key only when the key property exists, the
						// second property exists, and that second property's text passes both
						// ouJuc44FtC6nKAZJ91p checks against two different strings; failing any
						// test skips the object.
						if (managementObject[(string)HwHA1nDAq6q17VhyKBp(262888)] == null)
						{
							continue;
						}
						if (managementObject[(string)HwHA1nDAq6q17VhyKBp(262774)] == null)
						{
							continue;
						}
						if (!ouJuc44FtC6nKAZJ91p(managementObject[(string)HwHA1nDAq6q17VhyKBp(262774)].ToString(), HwHA1nDAq6q17VhyKBp(262804)))
						{
							continue;
						}
						if (!ouJuc44FtC6nKAZJ91p(managementObject[(string)HwHA1nDAq6q17VhyKBp(262774)].ToString(), HwHA1nDAq6q17VhyKBp(262814)))
						{
							continue;
						}
						arrayList.Add(managementObject[(string)HwHA1nDAq6q17VhyKBp(262888)].ToString());
					}

					ManagementObjectCollection managementObjectCollection2 = 
				    new ManagementObjectSearcher((string)HwHA1nDAq6q17VhyKBp(262942)).Get();
					// Keys form the outer loop and the second result set the inner one, so the
					// first key in list order that finds a usable value wins, not the first
					// object. A match needs property 263012's text to equal the key exactly, using
					// case-sensitive ordinal string comparison.
					foreach (string text in arrayList)
					{
						foreach (ManagementObject item in managementObjectCollection2)
						{
							if (item[(string)HwHA1nDAq6q17VhyKBp(263012)] == null)
							{
								continue;
							}
							if (item[(string)HwHA1nDAq6q17VhyKBp(263012)].ToString() != text)
							{
								continue;
							}
							if (item[(string)HwHA1nDAq6q17VhyKBp(139492)] == null)
							{
								continue;
							}
							object x = item[(string)HwHA1nDAq6q17VhyKBp(139492)];
							// An empty value, or one whose first character equals
							// JqbrlM42gpiWa0F9q3J(31), stops the inner loop with break. The search
							// then moves on to the next key instead of checking more objects for
							// this key.
							if (x == null)
							{
								break;
							}
							if (x.ToString() == string.Empty)
							{
								break;
							}
							if (x.ToString()[0] == JqbrlM42gpiWa0F9q3J(31))
							{
								break;
							}
							// The matching value goes through tEsCbp4o8adW8aeOMgs before it is
							// cached and returned. Only this path returns a non-empty result.
							serialCache = tEsCbp4o8adW8aeOMgs(x.ToString());
							return (string)serialCache;
						}
					}
				}
				catch
				{
					// Any exception in either query or in the filter calls leaves an empty cache.
					// The method then returns "" below, which is also the result when no key
					// matched.
					serialCache = "";
				}

				return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static string GetManagementValue()
        {
            // JYfI6adoua is set after the try block, so a query that throws is still marked as
            // done and is never retried.
            if (!JYfI6adoua)
            {
                try
                {
                    string managementString = string.Empty;
                    ManagementClass managementClass = new ManagementClass((string)HwHA1nDAq6q17VhyKBp(262548));
                    ManagementObjectCollection instances = managementClass.GetInstances();
                    foreach (ManagementObject currentObject in instances)
                    {
                        if (managementString == string.Empty)
                        {
                            try
                            {
                                // The first instance whose property value has a non-empty string
                                // form wins. A missing property or a null Value throws inside the
                                // inner try, which is swallowed, and the loop moves on to the next
                                // instance.
                                managementString = currentObject.Properties[(string)HwHA1nDAq6q17VhyKBp(262604)].Value.ToString();
                                if (managementString.Length != 0)
                                {
                                    break;
                                }
                                managementString = string.Empty;
                            }
                            catch
                            {
                            }
                        }
                    }
                    // This assignment sits inside the outer try, so if creating the class or
                    // enumerating instances throws, boardValue keeps whatever it held before.
                    boardValue = managementString;
                }
                catch
                {
                }
                JYfI6adoua = true;
            }
            if ((string)boardValue == string.Empty)
            {
                boardValue = "";
            }
            return (string)boardValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static string GetFirstPropertyValue()
        {
            if (!RecIqryEhA)
            {
                // Same first-non-empty scan as GetManagementValue, but it reads property 139492
                // (the one FindSerialNumber also reads) from class 263056.
                string text = string.Empty;
                try
                {
                    if (text == string.Empty)
                    {
                        ManagementClass managementClass = new ManagementClass((string)HwHA1nDAq6q17VhyKBp(263056));
                        ManagementObjectCollection instances = managementClass.GetInstances();
                        string text2;
                        foreach (ManagementObject currentObject in instances)
                        {
                            if (text == string.Empty)
                            {
                                try
                                {
                                    text2 = currentObject.Properties[(string)HwHA1nDAq6q17VhyKBp(139492)].Value.ToString();
                                    text = text2;
                                    if (text.Length != 0)
                                    {
                                        break;
                                    }
                                    text = string.Empty;
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                // Unlike boardValue, diskValue is assigned outside the try, so an outer failure
                // still stores the empty string.
                diskValue = text;
                RecIqryEhA = true;
            }
            if ((string)diskValue == string.Empty)
            {
                diskValue = "";
            }
            return (string)diskValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static string GetNonEmptyProperty()
        {
            if (!nonEmptyValueLoaded)
            {
                try
                {
                    string managementString = string.Empty;
                    ManagementClass managementClass = new ManagementClass((string)HwHA1nDAq6q17VhyKBp(263098));
                    ManagementObjectCollection instances = managementClass.GetInstances();
                    foreach (ManagementObject currentObject in instances)
                    {
                        // The scan stops only once a non-empty result exists. For example, if the
                        // first qualifying instance yields "" after removal, the next instance is
                        // still examined.
                        if (managementString != string.Empty)
                        {
                            break;
                        }
                        try
                        {
                            // An instance qualifies only when property 263168 is non-null and
                            // true. A non-boolean value makes the cast throw, and the inner catch
                            // skips that instance.
                            if (currentObject[(string)HwHA1nDAq6q17VhyKBp(263168)] != null)
                            {
                                if (!(bool)currentObject[(string)HwHA1nDAq6q17VhyKBp(263168)])
                                {
                                    continue;
                                }
                                if (currentObject[(string)HwHA1nDAq6q17VhyKBp(263190)] == null)
                                {
                                    continue;
                                }
                                managementString = currentObject[(string)HwHA1nDAq6q17VhyKBp(263190)].ToString();
                                // Every occurrence of string 1632 is removed from the value. No
                                // length check comes first, unlike GetFallbackProperty.
                                managementString = managementString.Replace((string)HwHA1nDAq6q17VhyKBp(1632), "");
                            }
                        }
                        catch
                        {
                        }
                    }
                    jlNIEWL21s = managementString;
                }
                catch
                {
                }
                nonEmptyValueLoaded = true;
            }
            if ((string)jlNIEWL21s == string.Empty)
            {
                jlNIEWL21s = "";
            }
            return (string)jlNIEWL21s;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static string GetFallbackProperty()
        {
            if (!fallbackValueLoaded)
            {
                try
                {
                    // A non-empty result from ixnL1V4xRnsAODiRFkP is used as is, and the WMI scan
                    // below runs only when it is empty. A null result throws at Length into the
                    // outer catch.
                    string managementString = (string)ixnL1V4xRnsAODiRFkP();
                    if (managementString.Length == 0)
                    {
                        managementString = string.Empty;
                        ManagementClass managementClass = new ManagementClass((string)HwHA1nDAq6q17VhyKBp(263098));
                        ManagementObjectCollection instances = managementClass.GetInstances();
                        foreach (ManagementObject currentObject in instances)
                        {
                            if (managementString != string.Empty)
                            {
                                break;
                            }
                            try
                            {
                                if (currentObject[(string)HwHA1nDAq6q17VhyKBp(263168)] != null)
                                {
                                    if (!(bool)currentObject[(string)HwHA1nDAq6q17VhyKBp(263168)])
                                    {
                                        continue;
                                    }
                                    if (currentObject[(string)HwHA1nDAq6q17VhyKBp(263190)] == null)
                                    {
                                        continue;
                                    }
                                    // Empty values are skipped before the transformation. The
                                    // value is passed through k7ScAD4VjSIsPPYst6J first and string
                                    // 1632 is removed afterwards, so the removal applies to the
                                    // transformed text.
                                    if (currentObject[(string)HwHA1nDAq6q17VhyKBp(263190)].ToString().Length <= 0)
                                    {
                                        continue;
                                    }
                                    managementString = (string)k7ScAD4VjSIsPPYst6J(currentObject[(string)HwHA1nDAq6q17VhyKBp(263190)].ToString());
                                    managementString = managementString.Replace((string)HwHA1nDAq6q17VhyKBp(1632), "");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    fallbackValue = managementString;
                }
                catch
                {
                }
                fallbackValueLoaded = true;
            }
            if ((string)fallbackValue == string.Empty)
            {
                fallbackValue = "";
            }
            return (string)fallbackValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static string ReadEnvironmentValue()
        {
            if (!environmentValueLoaded)
            {
                try
                {
                    // The three arguments are mplwNG4vuqdikTHkMlq(), string 810 and
                    // HIF5464JdY8j0hbJD4L(). BuildCombinedIdentifier uses the same first three
                    // parts.
                    environmentValue = KerghX4gHTQhQ3gIRLe(mplwNG4vuqdikTHkMlq(), HwHA1nDAq6q17VhyKBp(810), HIF5464JdY8j0hbJD4L());
                }
                catch
                {
                }
                environmentValueLoaded = true;
            }
            if ((string)environmentValue == string.Empty)
            {
                environmentValue = "";
            }
            return (string)environmentValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static string BuildCombinedIdentifier()
        {
            if (!combinedValueLoaded)
            {
                try
                {
                    // The array lays out three helper values with string 810 between each pair:
                    // value, 810, value, 810, value. It then hands the array to
                    // wbBDJZ4kHZJdVkyVMHG.
                    string[] array = new string[5];
                    array[0] = (string)mplwNG4vuqdikTHkMlq();
                    array[1] = (string)HwHA1nDAq6q17VhyKBp(810);
                    array[2] = (string)HIF5464JdY8j0hbJD4L();
                    array[3] = (string)HwHA1nDAq6q17VhyKBp(810);
                    array[4] = (string)aPNTkW4s4IFDbicFnrQ();
                    combinedValue = wbBDJZ4kHZJdVkyVMHG(array);
                }
                catch
                {
                }
                combinedValueLoaded = true;
            }
            if ((string)combinedValue == string.Empty)
            {
                combinedValue = "";
            }
            return (string)combinedValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static string LoadCachedName()
        {
            // No try block and no empty-string check here. If UNOe9Z4nMWduOGA22Et throws, the
            // exception reaches the caller and the flag stays false, so the next call tries again.
            if (!cachedNameLoaded)
            {
                cachedName = UNOe9Z4nMWduOGA22Et();
                cachedNameLoaded = true;
            }
            return (string)cachedName;
        }
	}
}
