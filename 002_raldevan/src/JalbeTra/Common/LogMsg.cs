namespace yeLDpyhnUhFFOWEbuF
{
    using System.Collections;
    using System.Runtime.CompilerServices;

    internal sealed partial class SwGSCUvHueCWBLYlfc
    {
        internal sealed partial class iMT0BdzLolYtbX7LuA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF BuildDocument(bool encodeAsHex, bool useFormattedData)
            {
                SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF document = new SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF();

                SwGSCUvHueCWBLYlfc.pJn8CCJZA31lyVRS5l section = new SwGSCUvHueCWBLYlfc.pJn8CCJZA31lyVRS5l((string)GetText(267414));
                AddField(section, GetText(267450), Value01.ToString(), "");
                AddField(section, GetText(267512), Value02.ToString(), "");
                AddField(section, GetText(267568), Value03.ToString(), "");
                AddField(section, GetText(267618), Value04.ToString(), "");
                AddField(section, GetText(267650), Value05.ToString(), "");
                AddField(section, GetText(267690), Value06.ToString(), "");
                AddField(section, GetText(267726), Value07.ToString(), "");
                AddField(section, GetText(267746), Value08.ToString(), "");
                AddField(section, GetText(267766), Value09.ToString(), "");
                // These two labels carry empty values, so the field is present in the record even
                // though no value is attached.
                AddField(section, GetText(267794), "", "");
                AddField(section, GetText(267862), "", "");
                AddField(section, GetText(267942), Value10.ToString(), "");
                AddField(section, GetText(267984), Value11.ToString(), "");
                AddField(section, GetText(268024), Value12.ToString(), "");
                AddField(section, GetText(268068), Value13.ToString(), "");
                AddField(section, GetText(268106), Value14.ToString(), "");
                AddField(section, GetText(268180), Value15.ToString(), "");
                AddField(section, GetText(268230), Value16.ToString(), "");
                AddField(section, GetText(268268), Value17.ToString(), "");
                AddField(section, GetText(268314), Value18.ToString(), "");
                AddField(section, GetText(268350), Value19.ToString(), "");
                AddField(section, GetText(268388), Value20.ToString(), "");
                AddField(section, GetText(268434), Value21.ToString(), "");
                AddField(section, GetText(268472), Value22.ToString(), "");
                AddField(section, GetText(268508), Value23.ToString(), "");
                AddField(section, GetText(268550), Value24.ToString(), "");
                AddField(section, GetText(268588), Value25.ToString(), "");
                AddField(section, GetText(268632), Value26.ToString(), "");
                AddField(section, GetText(268664), Value27.ToString(), "");
                AddField(section, GetText(268696), Value28.ToString(), "");
                AddField(section, GetText(268772), Value29.ToString(), "");
                AddField(section, GetText(268836), Value30.ToString(), "");
                AddField(section, GetText(268886), Value31.ToString(), "");
                AddField(section, GetText(268950), Value32.ToString(), "");
                AddField(section, GetText(269014), Value33.ToString(), "");
                AddField(section, GetText(269084), Value34.ToString(), "");
                AddField(section, GetText(269142), Value35.ToString(), "");
                AddField(section, GetText(269188), Value36.ToString(), "");
                AddField(section, GetText(269256), Value37.ToString(), "");
                AddField(section, GetText(269336), Value38.ToString(), "");
                AddField(section, GetText(269432), Value39.ToString(), "");
                AddField(section, GetText(269518), Value40.ToString(), "");
                AddField(section, GetText(269570), Value41.ToString(), "");
                AddField(section, GetText(269622), Value42.ToString(), "");
                // These two rows take their values from GetText rather than from a property, so
                // they are the same for every entry.
                AddField(section, GetText(269684), GetText(10132), "");
                AddField(section, GetText(269746), GetText(10146), "");
                AddField(section, GetText(269802), Value43.ToString(), "");
                AddField(section, GetText(269894), Value44.ToString(), "");
                AddField(section, GetText(269964), Value45.ToString(), "");
                AddField(section, GetText(270018), Value46.ToString(), "");
                AddField(section, GetText(270044), Value47.ToString(), "");
                AddField(section, GetText(270084), Value48.ToString(), "");
                AddField(section, GetText(270124), Value49.ToString(), "");
                AddField(section, GetText(270192), Value50.ToString(), "");
                AddField(section, GetText(270242), Value51.ToString(), "");
                AddField(section, GetText(270316), Value52.ToString(), "");
                AddField(section, GetText(270376), Value53.ToString(), "");

                if (encodeAsHex)
                {
                    string dataText = "";
                    // GetBytes(Data) is evaluated again for the bound check and for each element,
                    // so every iteration converts Data twice; the loop relies on it returning the
                    // same array length each time.
                    for (int index = 0; index < ((byte[])GetBytes(Data)).Length; index++)
                    {
                        // Each byte is formatted with the same format string and appended with no
                        // delimiter, so the field is the bytes concatenated in array order; an
                        // empty array leaves the field as an empty string.
                        dataText = (string)ConcatText(dataText, ((byte[])GetBytes(Data))[index].ToString((string)GetText(263232)));
                    }
                    AddField(section, GetText(270416), dataText, "");
                }
                else if (useFormattedData)
                {
                    // Used only when hex encoding is off; otherwise the plain ToString of Data is
                    // recorded under the same label.
                    AddField(section, GetText(270416), FormatData(Data), "");
                }
                else
                {
                    AddField(section, GetText(270416), Data.ToString(), "");
                }

                AddField(section, GetText(270438), Value54.ToString(), "");
                AddField(section, GetText(270480), Value55.ToString(), "");
                AddField(section, GetText(270508), Value56.ToString(), "");
                AddField(section, GetText(270542), Value57.ToString(), "");

                string customText = "";
                IDictionaryEnumerator enumerator = (IDictionaryEnumerator)GetDictionaryEnumerator(CustomValues);
                while (MoveNext(enumerator))
                {
                    // Each pair adds key, separator, value, separator onto the running text, so n
                    // pairs give n key/value groups each ending in the separator; with no entries
                    // the field is recorded as an empty string.
                    string[] parts = new string[5];
                    parts[0] = customText;
                    // Each key is escaped with two replacements in order: the first substitution
                    // runs before the separator is replaced, so text the second replacement
                    // introduces is not rewritten by the first. Swapping them would change how a
                    // separator inside a key is escaped.
                    parts[1] = (string)ReplaceText(ReplaceText(GetEntryKey(enumerator).ToString(), GetText(270580), GetText(270586)), GetText(264060), GetText(270602));
                    parts[2] = (string)GetText(264060);
                    // Values get the same two-step escaping as keys so a separator inside a value
                    // cannot be read as a boundary between entries.
                    parts[3] = (string)ReplaceText(ReplaceText(GetEntryValue(enumerator).ToString(), GetText(270580), GetText(270586)), GetText(264060), GetText(270602));
                    parts[4] = (string)GetText(264060);
                    customText = (string)ConcatAll(parts);
                }
                // Runs after the loop so the replacement applies to the whole joined text,
                // including the separators appended after each key and value, not just to
                // individual keys or values.
                customText = (string)ReplaceText(customText, GetText(1222), GetText(270618));
                AddField(section, GetText(270624), customText, "");
                AddField(section, GetText(270682), Value58.ToString(), "");
                // The section is added only after all of its fields, including the Data and
                // custom-value fields, have been appended.
                AddSection(GetSections(document), section);

                // The variable is reused for a new section object; the one already added to the
                // document is not touched again.
                section = new SwGSCUvHueCWBLYlfc.pJn8CCJZA31lyVRS5l((string)GetText(270746));
                AddField(section, GetText(270776), Value59.ToString(), "");
                AddField(section, GetText(270826), Value60.ToString(), "");
                AddField(section, GetText(270876), Value61.ToString(), "");
                AddField(section, GetText(270928), Value62.ToString(), "");
                AddField(section, GetText(270980), Value63.ToString(), "");
                AddField(section, GetText(271042), Value64.ToString(), "");
                AddField(section, GetText(271110), Value65.ToString(), "");
                AddField(section, GetText(271174), Value66.ToString(), "");
                AddField(section, GetText(271240), Value67.ToString(), "");
                AddField(section, GetText(271326), Value68.ToString(), "");
                // The value here is the constant false, not a property, so this field reads the
                // same for every entry.
                AddField(section, GetText(271384), false.ToString(), "");
                AddField(section, GetText(271428), Value69.ToString(), "");
                AddField(section, GetText(271466), Value70.ToString(), "");
                AddField(section, GetText(271504), Value71.ToString(), "");
                AddField(section, GetText(271546), Value72.ToString(), "");
                // Value68 is recorded a second time under a different label.
                AddField(section, GetText(271584), Value68.ToString(), "");
                // The date is split into year, month and day, each formatted separately and then
                // joined, rather than formatted as one DateTime.
                AddField(section, GetText(271626), JoinParts(FirstDate.Year.ToString((string)GetText(263240)), FirstDate.Month.ToString((string)GetText(263248)), FirstDate.Day.ToString((string)GetText(263248))), "");
                AddField(section, GetText(271686), Value73.ToString(), "");
                AddField(section, GetText(271734), Value74.ToString(), "");
                AddField(section, GetText(271790), Value75.ToString(), "");
                AddField(section, GetText(271864), Value76.ToString(), "");
                AddField(section, GetText(271908), Value77.ToString(), "");
                AddField(section, GetText(271952), Value78.ToString(), "");
                AddField(section, GetText(271994), Value79.ToString(), "");
                AddField(section, GetText(272046), Value80.ToString(), "");
                AddField(section, GetText(272114), Value81.ToString(), "");
                AddField(section, GetText(272162), Value82.ToString(), "");
                // Repeats the FirstDate text from the earlier field under another label.
                AddField(section, GetText(272220), JoinParts(FirstDate.Year.ToString((string)GetText(263240)), FirstDate.Month.ToString((string)GetText(263248)), FirstDate.Day.ToString((string)GetText(263248))), "");
                AddField(section, GetText(272264), Value83.ToString(), "");
                AddField(section, GetText(272338), Value84.ToString(), "");
                AddField(section, GetText(272424), Value85.ToString(), "");
                AddField(section, GetText(272486), Value86.ToString(), "");
                AddField(section, GetText(272558), Value87.ToString(), "");
                AddField(section, GetText(272638), Value88.ToString(), "");
                AddField(section, GetText(272688), Value89.ToString(), "");
                AddField(section, GetText(272742), Value90.ToString(), "");
                AddField(section, GetText(272792), Value91.ToString(), "");
                AddField(section, GetText(272842), Value92.ToString(), "");
                // SecondDate is formatted the same way as FirstDate, so both dates share one
                // layout.
                AddField(section, GetText(272906), JoinParts(SecondDate.Year.ToString((string)GetText(263240)), SecondDate.Month.ToString((string)GetText(263248)), SecondDate.Day.ToString((string)GetText(263248))), "");
                AddSection(GetSections(document), section);

                section = new SwGSCUvHueCWBLYlfc.pJn8CCJZA31lyVRS5l((string)GetText(272956));
                AddField(section, GetText(272974), Value93.ToString(), "");
                AddField(section, GetText(273008), Value94.ToString(), "");
                AddField(section, GetText(273050), Value95.ToString(), "");
                AddField(section, GetText(273100), Value96.ToString(), "");
                AddField(section, GetText(273140), Value97.ToString(), "");
                AddField(section, GetText(273190), "", "");
                AddField(section, GetText(273262), Value98.ToString(), "");
                AddField(section, GetText(273314), Value99.ToString(), "");
                AddField(section, GetText(273362), Value100.ToString(), "");
                // These two values pass through ToText instead of ToString, so their text form
                // comes from that helper.
                AddField(section, GetText(273426), ToText(Value101), "");
                AddField(section, GetText(273486), ToText(Value102), "");
                AddField(section, GetText(273542), Value103.ToString(), "");
                AddSection(GetSections(document), section);

                // The document always holds exactly three sections, in the order they were added.
                return document;
            }
        }
    }
}
