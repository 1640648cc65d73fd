namespace yeLDpyhnUhFFOWEbuF
{
    using System.IO;

    internal sealed partial class SwGSCUvHueCWBLYlfc
    {
        internal sealed partial class iMT0BdzLolYtbX7LuA
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public void lmMUpi6gss(string path, bool writeRaw)
            {
                string savedHlnc = (string)hlnCsdAL91;
                string savedEn1 = (string)eN1UTynGTx;
                string savedBg2 = (string)Bg2Ul31NvE;
                string savedXef = (string)XEfUvBh2aL;
                string savedZmf = (string)zmFUkqGJLo;

                // The snapshot of this field is taken after this call, so the restore at the end
                // puts back the processed value, not the one held on entry.
                TOEUb5A9Rp = Kbs5hxi5mGasd7yYyFo(TOEUb5A9Rp);
                string savedToe = (string)TOEUb5A9Rp;

                // Each field is rewritten against the target path only when this check returns a
                // positive count; otherwise it keeps its current value.
                if (jqhi0MiT7so3N8vKs7P(hlnCsdAL91) > 0)
                {
                    hlnCsdAL91 = TCIUPl7cCB(path, (string)hlnCsdAL91);
                }
                if (jqhi0MiT7so3N8vKs7P(eN1UTynGTx) > 0)
                {
                    eN1UTynGTx = TCIUPl7cCB(path, (string)eN1UTynGTx);
                }
                if (jqhi0MiT7so3N8vKs7P(Bg2Ul31NvE) > 0)
                {
                    Bg2Ul31NvE = TCIUPl7cCB(path, (string)Bg2Ul31NvE);
                }
                if (jqhi0MiT7so3N8vKs7P(XEfUvBh2aL) > 0)
                {
                    XEfUvBh2aL = TCIUPl7cCB(path, (string)XEfUvBh2aL);
                }
                if (jqhi0MiT7so3N8vKs7P(TOEUb5A9Rp) > 0)
                {
                    TOEUb5A9Rp = TCIUPl7cCB(path, (string)TOEUb5A9Rp);
                }
                if (jqhi0MiT7so3N8vKs7P(zmFUkqGJLo) > 0)
                {
                    zmFUkqGJLo = TCIUPl7cCB(path, (string)zmFUkqGJLo);
                }

                if (writeRaw)
                {
                    byte[] data = KsunbFE9da();
                    // FileMode.Create overwrites an existing file and truncates it, so stale bytes
                    // from a longer earlier file cannot remain.
                    FileStream stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                    IqyqiSi0Qb20dtZdlKA(stream, data, 0, data.Length);
                    k9Lva5iftBIPcRDKSK9(stream);
                }
                else
                {
                    CC30rfiYYTRZ84aToEY(OZjnkBLykP(false, false), path);
                }

                // Putting the snapshots back limits the path-adjusted values to this one export.
                // This only runs if both the adjustment and the write finish normally.
                hlnCsdAL91 = savedHlnc;
                eN1UTynGTx = savedEn1;
                zmFUkqGJLo = savedZmf;
                TOEUb5A9Rp = savedToe;
                Bg2Ul31NvE = savedBg2;
                XEfUvBh2aL = savedXef;
            }
        }
    }
}
