/*
 * Loads a record from a file, a byte array or a path by unpacking the bytes through a fresh
 * SwGSCUvHueCWBLYlfc decoder, copying the result into a MemoryStream and building a
 * UwdBSQXFZERia833RF reader over it for a loader method. The path-based loaders then rewrite six
 * string fields against the source path. fwUUYb190w adds a signed mode: it reads a content block
 * and a signature out of a package and checks them with the key from the owner's key store. Only
 * if that check passes is the content decoded as plain data. A failed check discards this
 * instance's key store, and the catch-all wrappers do the same on any exception. The static
 * members are thin wrappers over framework calls and sibling members, many taking object arguments
 * and casting them inside.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Color = System.Drawing.Color;


namespace yeLDpyhnUhFFOWEbuF
{

    internal sealed partial class SwGSCUvHueCWBLYlfc
    {

        internal sealed partial class iMT0BdzLolYtbX7LuA
        {

            /// <summary>
            /// Reads the whole file into a buffer sized from the stream, unpacks it and loads
            /// fields through i86UD3B2Fj. It then runs the six-field path pass on the loaded
            /// values.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void q5vUIoQF7w(string path)
            {
                FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(file, 0L);
                byte[] raw = new byte[SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PKyKQniMI9DSiFWlaeF(file)];
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IEATk8i8TX5YBl7BeT1(file, raw, 0, raw.Length);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.k9Lva5iftBIPcRDKSK9(file);

                byte[] packed = raw;
                MemoryStream input = new MemoryStream();
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IqyqiSi0Qb20dtZdlKA(input, packed, 0, packed.Length);
                // A new decoder is made on every call, so no unpacking state carries over from one
                // load to the next.
                SwGSCUvHueCWBLYlfc decoder = new SwGSCUvHueCWBLYlfc();
                byte[] unpacked = (byte[])SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.WCHmX3i2UpKNSS8PvsR(decoder, input, true);

                // The helper called with 0L runs on both sides of the write, leaving the stream at
                // its start when the reader is built over it.
                MemoryStream output = new MemoryStream(unpacked.Length);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(output, 0L);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IqyqiSi0Qb20dtZdlKA(output, unpacked, 0, unpacked.Length);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(output, 0L);
                SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF reader = new SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF(output);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.k9Lva5iftBIPcRDKSK9(output);
                this.i86UD3B2Fj(reader);

                // Each of the six fields below is replaced by PZeUwPHQNn(path, value) only when
                // jqhi0MiT7so3N8vKs7P reports more than zero for it. Fields that report zero keep
                // the value i86UD3B2Fj read. kRnUW0o1D2 repeats the same pass.
                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.hlnCsdAL91) > 0)
                    this.hlnCsdAL91 = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.hlnCsdAL91);

                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.eN1UTynGTx) > 0)
                    this.eN1UTynGTx = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.eN1UTynGTx);

                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.Bg2Ul31NvE) > 0)
                    this.Bg2Ul31NvE = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.Bg2Ul31NvE);

                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.XEfUvBh2aL) > 0)
                    this.XEfUvBh2aL = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.XEfUvBh2aL);

                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.zmFUkqGJLo) > 0)
                    this.zmFUkqGJLo = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.zmFUkqGJLo);

                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.TOEUb5A9Rp) > 0)
                    this.TOEUb5A9Rp = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.TOEUb5A9Rp);
            }

            /// <summary>
            /// Runs the same unpack-and-load sequence as q5vUIoQF7w on bytes already in memory.
            /// With no source path, the six string fields are left exactly as i86UD3B2Fj read them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void OcuU3kSrSa(byte[] data)
            {
                byte[] packed = data;
                MemoryStream input = new MemoryStream();
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IqyqiSi0Qb20dtZdlKA(input, packed, 0, packed.Length);
                SwGSCUvHueCWBLYlfc decoder = new SwGSCUvHueCWBLYlfc();
                byte[] unpacked = (byte[])SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.WCHmX3i2UpKNSS8PvsR(decoder, input, true);

                MemoryStream output = new MemoryStream(unpacked.Length);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(output, 0L);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IqyqiSi0Qb20dtZdlKA(output, unpacked, 0, unpacked.Length);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(output, 0L);
                SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF reader = new SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF(output);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.k9Lva5iftBIPcRDKSK9(output);
                this.i86UD3B2Fj(reader);
            }

            /// <summary>
            /// Loads either signed or plain data. With verify false, the bytes are unpacked and
            /// passed to gtWUA4VLcT rather than i86UD3B2Fj. With verify true, the unpacked package
            /// supplies a content block and a signature, and these are checked with owner's key,
            /// where owner need not be this instance. LbLUNgVHif ends equal to verify on both
            /// paths, so it records which mode was asked for, not whether the check passed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void fwUUYb190w(byte[] data, bool verify, SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA owner)
            {
                // The licence counts as verified only once the signature check below has passed:
                // the plain path, a failed check and an exception all leave it unverified.
                this.verified = false;

                if (verify)
                {
                    MemoryStream input = new MemoryStream();
                    SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IqyqiSi0Qb20dtZdlKA(input, data, 0, data.Length);
                    SwGSCUvHueCWBLYlfc decoder = new SwGSCUvHueCWBLYlfc();
                    byte[] unpacked = (byte[])SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.WCHmX3i2UpKNSS8PvsR(decoder, input, true);

                    MemoryStream output = new MemoryStream(unpacked.Length);
                    SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(output, 0L);
                    SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IqyqiSi0Qb20dtZdlKA(output, unpacked, 0, unpacked.Length);
                    SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(output, 0L);
                    SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF reader = new SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF(output);
                    SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.k9Lva5iftBIPcRDKSK9(output);

                    // The package is built from the reader and a value looked up by id. Content
                    // and signature are read out of it under two further ids, and each result is
                    // cast to byte[], so a missing or wrongly typed entry throws here.
                    SwGSCUvHueCWBLYlfc.pJn8CCJZA31lyVRS5l package = (SwGSCUvHueCWBLYlfc.pJn8CCJZA31lyVRS5l)SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ubXb1oi3Cs9JMdKmP9a(SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jEOJhQirBN07xl0RMDj(reader), SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jtKUALVcd9lW5yDXR5q(273710));
                    byte[] content = (byte[])SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.VLg9i8iKZUPSGLooFpA(SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.XYE6ZGi6sfLbOjPrrT1(package, SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jtKUALVcd9lW5yDXR5q(273758)));
                    byte[] signature = (byte[])SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.VLg9i8iKZUPSGLooFpA(SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.XYE6ZGi6sfLbOjPrrT1(package, SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jtKUALVcd9lW5yDXR5q(273788)));

                    // The check uses the key held by owner's store, while the else branch below
                    // discards only this instance's store.
                    if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.P8xwZgiPD2ygVhNlPS5(SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.NyFtKLVsX1N9prucC8T(owner.FVOCwoX0qe), content, signature))
                    {
                        // A verified package is fed back through this method with verify set to
                        // false, so the inner content is decoded as plain data. The recursion ends
                        // after one level because the nested call never takes the verify branch.
                        // The nested call clears the verified flag, so it is set after it returns.
                        this.fwUUYb190w(content, false, owner);
                        this.verified = true;
                    }
                    else
                    {
                        // Both null checks guard the Clear call, since the store may be absent or
                        // may hold no algorithm. The store is replaced afterwards in either case,
                        // so a failed check always leaves a newly constructed store behind.
                        if (this.FVOCwoX0qe != null && SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.NyFtKLVsX1N9prucC8T(this.FVOCwoX0qe) != null)
                            SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.XIoWmjVkXbBvweaj4gV(SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.NyFtKLVsX1N9prucC8T(this.FVOCwoX0qe));

                        this.FVOCwoX0qe = new SwGSCUvHueCWBLYlfc.DHVwvCoKaosrmWusNn();
                    }

                    // In the success case this runs after the nested call has set the field to
                    // false, so the field ends true.
                    this.LbLUNgVHif = verify;
                    return;
                }

                // Plain path: no signature is read, and verified stays false from the method's
                // first line.
                MemoryStream plainInput = new MemoryStream();
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IqyqiSi0Qb20dtZdlKA(plainInput, data, 0, data.Length);
                SwGSCUvHueCWBLYlfc plainDecoder = new SwGSCUvHueCWBLYlfc();
                byte[] plainUnpacked = (byte[])SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.WCHmX3i2UpKNSS8PvsR(plainDecoder, plainInput, true);

                MemoryStream plainOutput = new MemoryStream(plainUnpacked.Length);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(plainOutput, 0L);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IqyqiSi0Qb20dtZdlKA(plainOutput, plainUnpacked, 0, plainUnpacked.Length);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(plainOutput, 0L);
                SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF plainReader = new SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF(plainOutput);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.k9Lva5iftBIPcRDKSK9(plainOutput);
                this.gtWUA4VLcT(plainReader);

                this.LbLUNgVHif = verify;
            }

            /// <summary>
            /// Unpacks the bytes and returns a reader over the rewound output without loading any
            /// fields. Unlike the other loaders, it never passes the output stream to
            /// k9Lva5iftBIPcRDKSK9 after building the reader.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF lbyUMSRylc(byte[] data)
            {
                MemoryStream input = new MemoryStream();
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IqyqiSi0Qb20dtZdlKA(input, data, 0, data.Length);
                SwGSCUvHueCWBLYlfc decoder = new SwGSCUvHueCWBLYlfc();
                byte[] unpacked = (byte[])SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.WCHmX3i2UpKNSS8PvsR(decoder, input, true);

                MemoryStream output = new MemoryStream(unpacked.Length);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(output, 0L);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IqyqiSi0Qb20dtZdlKA(output, unpacked, 0, unpacked.Length);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(output, 0L);
                return new SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF(output);
            }

            /// <summary>
            /// Reads the file and delegates to fwUUYb190w, swallowing every exception. On an
            /// exception, this instance's algorithm is cleared and its key store replaced, just as
            /// on a failed signature. If the read itself fails, fwUUYb190w never runs, so verified
            /// and LbLUNgVHif keep their earlier values.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void c1YUnkRQVL(string path, bool verify, SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA owner)
            {
                try
                {
                    FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
                    SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(file, 0L);
                    byte[] data = new byte[SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PKyKQniMI9DSiFWlaeF(file)];
                    SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IEATk8i8TX5YBl7BeT1(file, data, 0, data.Length);
                    SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.k9Lva5iftBIPcRDKSK9(file);
                    this.fwUUYb190w(data, verify, owner);
                }
                catch
                {
                    if (this.FVOCwoX0qe != null && SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.NyFtKLVsX1N9prucC8T(this.FVOCwoX0qe) != null)
                        SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.XIoWmjVkXbBvweaj4gV(SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.NyFtKLVsX1N9prucC8T(this.FVOCwoX0qe));

                    this.FVOCwoX0qe = new SwGSCUvHueCWBLYlfc.DHVwvCoKaosrmWusNn();
                }
            }

            /// <summary>
            /// Byte-array counterpart of c1YUnkRQVL with the same catch-all recovery. Because
            /// fwUUYb190w clears verified on entry, an exception thrown inside it leaves verified
            /// false.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void pYOUURBDUu(byte[] data, bool verify, SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA owner)
            {
                try
                {
                    this.fwUUYb190w(data, verify, owner);
                }
                catch
                {
                    if (this.FVOCwoX0qe != null && SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.NyFtKLVsX1N9prucC8T(this.FVOCwoX0qe) != null)
                        SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.XIoWmjVkXbBvweaj4gV(SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.NyFtKLVsX1N9prucC8T(this.FVOCwoX0qe));

                    this.FVOCwoX0qe = new SwGSCUvHueCWBLYlfc.DHVwvCoKaosrmWusNn();
                }
            }

            /// <summary>
            /// Reads the file and returns the reader from lbyUMSRylc; no field of this instance is
            /// changed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF l8EUCBVjFD(string path)
            {
                FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.ljVtTaiFIEKWuWMKhi7(file, 0L);
                byte[] data = new byte[SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PKyKQniMI9DSiFWlaeF(file)];
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.IEATk8i8TX5YBl7BeT1(file, data, 0, data.Length);
                SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.k9Lva5iftBIPcRDKSK9(file);
                return this.lbyUMSRylc(data);
            }

            /// <summary>
            /// Builds the reader straight from the path with no unpack step, then applies the same
            /// six-field path pass as q5vUIoQF7w.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void kRnUW0o1D2(string path)
            {
                this.i86UD3B2Fj(new SwGSCUvHueCWBLYlfc.UwdBSQXFZERia833RF(path));

                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.hlnCsdAL91) > 0)
                    this.hlnCsdAL91 = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.hlnCsdAL91);

                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.eN1UTynGTx) > 0)
                    this.eN1UTynGTx = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.eN1UTynGTx);

                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.Bg2Ul31NvE) > 0)
                    this.Bg2Ul31NvE = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.Bg2Ul31NvE);

                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.XEfUvBh2aL) > 0)
                    this.XEfUvBh2aL = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.XEfUvBh2aL);

                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.zmFUkqGJLo) > 0)
                    this.zmFUkqGJLo = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.zmFUkqGJLo);

                if (SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.jqhi0MiT7so3N8vKs7P(this.TOEUb5A9Rp) > 0)
                    this.TOEUb5A9Rp = SwGSCUvHueCWBLYlfc.iMT0BdzLolYtbX7LuA.PZeUwPHQNn(path, (string)this.TOEUb5A9Rp);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void LncZrJVjpXVvl3lShwt()
            {
                qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty.SnKwjh5z2mUBW();
            }

            /// <summary>
            /// Looks up an object by integer id through N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.
            /// fwUUYb190w uses three such ids when it opens and reads the package.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object jtKUALVcd9lW5yDXR5q(int id)
            {
                return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(id);
            }

            /// <summary>
            /// Returns local time, not UTC, so any comparison against it depends on the machine's
            /// clock and time zone.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static DateTime vPOUl4VdhkgkZQVd7hD()
            {
                return DateTime.Now;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color KTYebkVxUq3wlKmHstK()
            {
                return Color.White;
            }

            /// <summary>
            /// The colour is fully opaque, and Color.FromArgb throws ArgumentException for any
            /// component outside 0 to 255. For example, (255, 0, 0) gives opaque red, while (256,
            /// 0, 0) throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static Color ADxK1pVvPhFNMAHKe3U(int red, int green, int blue)
            {
                return Color.FromArgb(red, green, blue);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool QNeP9tVPmbgOk2LcMvZ()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool iJlq53V17cJee4aoTRw()
            {
                return false;
            }

            /// <summary>
            /// Returns the key store's algorithm object. XIoWmjVkXbBvweaj4gV casts it to
            /// AsymmetricAlgorithm, and the callers in fwUUYb190w and the wrappers null-check it
            /// first.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object NyFtKLVsX1N9prucC8T(object keyStore)
            {
                return ((SwGSCUvHueCWBLYlfc.DHVwvCoKaosrmWusNn)keyStore).tNKpSNevYR();
            }

            /// <summary>
            /// Clear releases the algorithm's resources. Each caller in this class replaces the key
            /// store right after, so the cleared instance is not used again through it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void XIoWmjVkXbBvweaj4gV(object algorithm)
            {
                ((AsymmetricAlgorithm)algorithm).Clear();
            }

            /// <summary>
            /// Casts the three arguments to string before calling the package, so a non-string
            /// argument throws InvalidCastException before the package sees any of them.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void HGLGvHVni7chtHBL9KZ(object package, object first, object second, object third)
            {
                ((SwGSCUvHueCWBLYlfc.pJn8CCJZA31lyVRS5l)package).ehVnDLrqAM((string)first, (string)second, (string)third);
            }

            /// <summary>
            /// Like NyFtKLVsX1N9prucC8T, this casts to the key store type, so any other object
            /// throws InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object HPJGxHVO9vLK4mbCDmv(object keyStore)
            {
                return ((SwGSCUvHueCWBLYlfc.DHVwvCoKaosrmWusNn)keyStore).tmapPgbym2();
            }

            /// <summary>
            /// String + treats null as empty: (null, "ab") gives "ab". A non-string argument throws
            /// InvalidCastException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object agIRBDVmf88iDVByLES(object left, object right)
            {
                return (string)left + (string)right;
            }

            /// <summary>
            /// Same cast rule as HPJGxHVO9vLK4mbCDmv, using a different accessor on the key store.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object TrIelhVNfj2G9CMLDMS(object keyStore)
            {
                return ((SwGSCUvHueCWBLYlfc.DHVwvCoKaosrmWusNn)keyStore).W1fYZEHNTM();
            }

            /// <summary>
            /// Hashtable enumeration order is not defined, so callers walking the entries must not
            /// rely on insertion order.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object Dho6TrVbtwaV3jECYmK(object table)
            {
                return ((Hashtable)table).GetEnumerator();
            }

            /// <summary>
            /// Valid only after ALVAmGVzDFWLDKYNnUo has returned true; before the first move or
            /// past the end, Key throws InvalidOperationException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object RW0g8RVSuu99CGQnRHg(object enumerator)
            {
                return ((IDictionaryEnumerator)enumerator).Key;
            }

            /// <summary>
            /// String.Replace throws on a null or empty oldValue, and a null newValue removes every
            /// match. For example, ("a-b-c", "-", "") gives "abc".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object kg2AbqVwCKLxn4BxL9O(object text, object oldValue, object newValue)
            {
                return ((string)text).Replace((string)oldValue, (string)newValue);
            }

            /// <summary>
            /// Same rule as RW0g8RVSuu99CGQnRHg: read Value only after a successful MoveNext.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object lPKbxtV78KbdEGoIBoG(object enumerator)
            {
                return ((IDictionaryEnumerator)enumerator).Value;
            }

            /// <summary>
            /// string.Concat treats null elements as empty, so {"a", null, "b"} gives "ab"; a null
            /// array throws ArgumentNullException.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object BsBkdDVhYDkHQRGCEvP(object parts)
            {
                return string.Concat((string[])parts);
            }

            /// <summary>
            /// Returns false once the entries are exhausted, and throws InvalidOperationException
            /// if the Hashtable was changed during enumeration.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool ALVAmGVzDFWLDKYNnUo(object enumerator)
            {
                return ((IEnumerator)enumerator).MoveNext();
            }
        }
    }
}
