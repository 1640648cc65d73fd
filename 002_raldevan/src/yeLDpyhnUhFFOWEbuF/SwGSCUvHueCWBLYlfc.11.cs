using System;
using System.Collections;
using System.IO;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace yeLDpyhnUhFFOWEbuF
{
	// Types the runtime uses and no file declares, written from their uses.
	internal sealed partial class SwGSCUvHueCWBLYlfc
	{
		// Line kind of the INI reader and its items. The two renamings call the key line Key and KeyValue
		// (NameValue) and the empty/comment line None and Comment; each pair is one kind.
		internal enum EntryKind
		{
			Section,
			Key,
			None,
			KeyValue = Key,
			Comment = None
		}

		internal enum ParseState
		{
			Initial,
			Reading,
			EndOfFile,
			Closed
		}

		internal enum WriterState
		{
			Initial,
			Header,
			Section,
			Closed
		}

		// Sign of a big integer; AoD3UHkC1d is the positive sign the kernel builds its results with.
		internal enum FlduxBmAAIZy3gPLgS
		{
			Negative = -1,
			Zero = 0,
			AoD3UHkC1d = 1
		}

		// Unsigned big integer: GLJ3ENiOl5 words used of a913rSbhJs (uint[], least significant first).
		internal sealed class i0unVkyAkkx7rkZiXY
		{
			internal uint GLJ3ENiOl5;
			internal object a913rSbhJs;

			public i0unVkyAkkx7rkZiXY(FlduxBmAAIZy3gPLgS sign, uint length)
			{
				a913rSbhJs = new uint[length];
				GLJ3ENiOl5 = length;
			}

			// Big-endian unsigned bytes, as RSAParameters hold them.
			public i0unVkyAkkx7rkZiXY(byte[] data) : this(new BigInteger(data, true, true))
			{
			}

			internal i0unVkyAkkx7rkZiXY(BigInteger value)
			{
				byte[] bytes = value.ToByteArray(true, false);
				uint[] words = new uint[Math.Max(1, (bytes.Length + 3) / 4)];
				for (int i = 0; i < bytes.Length; i++)
					words[i / 4] |= (uint)bytes[i] << (8 * (i % 4));
				a913rSbhJs = words;
				GLJ3ENiOl5 = (uint)words.Length;
				ikS36lmGvv();
			}

			internal BigInteger Value
			{
				get
				{
					uint[] words = (uint[])a913rSbhJs;
					byte[] bytes = new byte[GLJ3ENiOl5 * 4];
					for (int i = 0; i < bytes.Length; i++)
						bytes[i] = (byte)(words[i / 4] >> (8 * (i % 4)));
					return new BigInteger(bytes, true, false);
				}
			}

			// Drops the zero words at the top, keeping at least one word.
			public void ikS36lmGvv()
			{
				uint[] words = (uint[])a913rSbhJs;
				while (GLJ3ENiOl5 > 1 && words[GLJ3ENiOl5 - 1] == 0)
					GLJ3ENiOl5--;
				if (GLJ3ENiOl5 == 0)
					GLJ3ENiOl5 = 1;
			}

			// Big-endian unsigned bytes without leading zeros.
			public byte[] ToBytes()
			{
				return Value.ToByteArray(true, true);
			}

			public static implicit operator i0unVkyAkkx7rkZiXY(uint value) => new i0unVkyAkkx7rkZiXY((BigInteger)value);

			public static implicit operator i0unVkyAkkx7rkZiXY(int value)
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException(nameof(value));
				return new i0unVkyAkkx7rkZiXY((BigInteger)value);
			}

			public static i0unVkyAkkx7rkZiXY operator %(i0unVkyAkkx7rkZiXY a, i0unVkyAkkx7rkZiXY b) => new i0unVkyAkkx7rkZiXY(a.Value % b.Value);

			public static uint operator %(i0unVkyAkkx7rkZiXY a, uint b) => (uint)(a.Value % b);

			public static i0unVkyAkkx7rkZiXY operator *(i0unVkyAkkx7rkZiXY a, i0unVkyAkkx7rkZiXY b) => new i0unVkyAkkx7rkZiXY(a.Value * b.Value);

			public static i0unVkyAkkx7rkZiXY operator <<(i0unVkyAkkx7rkZiXY a, int shift) => new i0unVkyAkkx7rkZiXY(a.Value << shift);

			public static i0unVkyAkkx7rkZiXY operator >>(i0unVkyAkkx7rkZiXY a, int shift) => new i0unVkyAkkx7rkZiXY(a.Value >> shift);

			public static bool operator ==(i0unVkyAkkx7rkZiXY a, uint b) => a.Value == b;

			public static bool operator !=(i0unVkyAkkx7rkZiXY a, uint b) => a.Value != b;

			public override bool Equals(object obj) => obj is i0unVkyAkkx7rkZiXY other && other.Value == Value;

			public override int GetHashCode() => Value.GetHashCode();
		}

		// Arithmetic modulo a fixed modulus.
		internal sealed class fpxL6TLDW9lcyiigQE
		{
			private readonly i0unVkyAkkx7rkZiXY modulus;

			public fpxL6TLDW9lcyiigQE(i0unVkyAkkx7rkZiXY modulus)
			{
				this.modulus = modulus;
			}

			// (a - b) mod m, as a value in 0..m-1.
			public i0unVkyAkkx7rkZiXY iCt3BSLwWY(i0unVkyAkkx7rkZiXY a, i0unVkyAkkx7rkZiXY b)
			{
				BigInteger m = modulus.Value;
				return new i0unVkyAkkx7rkZiXY(((a.Value - b.Value) % m + m) % m);
			}
		}

		// IP_ADAPTER_INFO as GetAdaptersInfo fills it; K67YDncsQL is AddressLength, uU6YASR84M Address.
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		internal struct sE1abxRBKv1NuiZ4kO
		{
			public IntPtr Next;
			public int ComboIndex;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string AdapterName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
			public string Description;
			public uint K67YDncsQL;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
			public byte[] uU6YASR84M;
			public int Index;
			public uint Type;
			public uint DhcpEnabled;
			public IntPtr CurrentIpAddress;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
			public byte[] IpAddressList;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
			public byte[] GatewayList;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
			public byte[] DhcpServer;
			public bool HaveWins;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
			public byte[] PrimaryWinsServer;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
			public byte[] SecondaryWinsServer;
			public int LeaseObtained;
			public int LeaseExpires;
		}

		// An INI document: sections of key/value items, read with HfuCrd8BVM0XUonh2O, written with
		// ConfigWriter.
		internal sealed class UwdBSQXFZERia833RF
		{
			private readonly EntryCollection sections = new EntryCollection();

			public UwdBSQXFZERia833RF()
			{
			}

			public UwdBSQXFZERia833RF(string path)
			{
				using (HfuCrd8BVM0XUonh2O reader = new HfuCrd8BVM0XUonh2O(path))
					Load(reader);
			}

			public UwdBSQXFZERia833RF(Stream stream)
			{
				using (HfuCrd8BVM0XUonh2O reader = new HfuCrd8BVM0XUonh2O(new StreamReader(stream)))
					Load(reader);
			}

			// Sections.
			public EntryCollection FZVBOdAhQa()
			{
				return sections;
			}

			// Save.
			public void YejM39vOlb(TextWriter textWriter)
			{
				ConfigWriter writer = new ConfigWriter(textWriter);
				foreach (pJn8CCJZA31lyVRS5l section in sections)
				{
					writer.WriteSection(section.Name, section.gVy3m8KZtG());
					for (int i = 0; i < section.Fip3lZe4g2(); i++)
					{
						CatalogItem item = section.ErynPQJCTP(i);
						if (item.GetLocation() == EntryKind.Key)
							writer.WriteEntry(item.Name, item.GetValue(), item.GetComment());
						else
							writer.WriteComment(item.GetComment());
					}
				}
				writer.Dispose2();
			}

			private void Load(HfuCrd8BVM0XUonh2O reader)
			{
				pJn8CCJZA31lyVRS5l section = null;
				while (reader.ReadPair())
				{
					switch (reader.CurrentKind)
					{
						case EntryKind.Section:
							section = new pJn8CCJZA31lyVRS5l(reader.Name, reader.ValueText);
							sections.AddItem(section);
							break;
						case EntryKind.Key:
							if (section != null && section.qgin0a0JHw(reader.Name) == null)
								section.SaveItem(reader.Name, reader.KeyText, reader.ValueText);
							break;
						default:
							if (section != null)
								section.AppendSequence(reader.ValueText);
							break;
					}
				}
			}
		}

		internal sealed partial class pJn8CCJZA31lyVRS5l
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int udr8p9L6NIUYIVvHGdd(object list) => ((IItemDictionary)list).Count;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object sYBPnsLRQrL2kWyZNBN(object list, object key) => ((IItemDictionary)list)[key];

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object V2IGG1LDEPisY8KYbFF(object item) => ((CatalogItem)item).GetValue();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object KvYgsdL4HV28gHSliND(object list, int index) => ((IItemDictionary)list).jur2mjuGfa(index);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static EntryKind wwiKPCLg4xuauMu4AQZ(object item) => ((CatalogItem)item).GetLocation();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ywOx7qLZL7CNiM9B7Og(object item) => ((CatalogItem)item).Name;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int sQRpvkLuvIFKn0rxTPN(object list, object item) => ((ArrayList)list).Add(item);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ssxuhNLCC1wPgyjAsNe(object list) => ((ArrayList)list).Count;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void dN7MV4L9ERBM53soiM5(object list, object array, int index) => ((ArrayList)list).CopyTo((Array)array, index);
		}

		// A protector member whose body or target is not in the tree (hidden behind the runtime).
		private static Exception NotInTree(string name)
		{
			return new NotSupportedException(name + ": the protector member behind this call is not in the tree.");
		}

		// Hidden base-constructor calls: the compiler emits the base call itself.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void E6EVANDMOxwIIbXaZrD(object e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void zuWiEA4wWtr1wXr7JgV(object e, long o) => ((Stream)e).Position = o;

		// Decrypts with the key the caller gives (cVZsqee34Z is the decrypting member).
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RvHufEgtLb1tteUUbUI(object e, object o, object q, bool r) => ((SwGSCUvHueCWBLYlfc)e).cVZsqee34Z((MemoryStream)o, (byte[])q, r);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Bus8sdgyqXWf6ggcQdi(object e, object o, object q, bool r) => ((SwGSCUvHueCWBLYlfc)e).cVZsqee34Z((MemoryStream)o, (byte[])q, r);

		// Decrypts with the built-in key.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JKfKHW47r1hvgSKyaJK(object e, object o, bool q) => ((SwGSCUvHueCWBLYlfc)e).DecryptStream((MemoryStream)o, q);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ygovPV4zwdNgWiiKrOK(object e, object o, bool q) => ((SwGSCUvHueCWBLYlfc)e).DecryptStream((MemoryStream)o, q);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] QOPsyo23Qm(MemoryStream e, bool o) => DecryptStream(e, o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] yMOs2rSmOl(MemoryStream e, bool o) => EncryptStream(e, o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] jXZsRY0clE(MemoryStream e, byte[] o, bool q) => EncryptStreamWithKey(e, o, q);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object opH6EngQljpC24DWQRn(object e, object o) => string.Concat(e, o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object amxfiw4U4CQBlwtIsbI(object e) => ToBase64(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte mPMJr54b1FIyP5089iq(object e) => StringToByte(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object f9JqJU4NhTJKSBrrnNx(object e, int o, int q) => StringSubstring(e, o, q);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char Qwk2THgXA72l321oYQ1(byte e) => ByteToChar(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int sj7QgM4hIZJOe4BH7kc(object e) => StringToInt32(e);

		// The runtime's text and bytes meet through Encoding.Unicode (DecryptFileToText, EncryptTextToFile).
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object fluO71groKbm9eyJu99(object e) => System.Text.Encoding.Unicode.GetString((byte[])e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object dSkGn54T3lclOoNjxvM(object e) => System.Text.Encoding.Unicode.GetString((byte[])e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RWNJYugeGi9BBeLhQfB(object e) => StringTrim(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Glbub8gIUpAt8dFHEbG(object e) => FromBase64(e);

		private static object J0jITDlkHK;
		private static bool TLtIl6wipJ;
		private static object NV6Ivt2NwC;
		private static bool TliIh3UBKe;
		private static object g11IO5F6v8;
		private static bool kRDI7OaSgA;
		private static object OuUImmrYy2;
		private static bool eFoIyxLRCQ;
		private static object GkVILCJCkW;
		private static bool MieIQPsdFH;
		private static object a5eIRLef9M;
		private static bool JYfI6adoua;
		private static object zwgI29CqXM;
		private static bool RecIqryEhA;
		private static object jlNIEWL21s;
		private static bool qC8IrUirNj;
		private static object ht4IdQDsHZ;
		private static bool or6IKfqS54;
		private static object CEBIBhaZXg;
		private static bool FtwIju8ov3;
		private static object JEYIo5Oexf;
		private static bool yphIVuVf1r;
		private static object P1QI4kqco9;
		private static bool hWqIiopdXi;
		private static object nEsIXAWG4h;
		private static bool LhEIuOShqP;
		private static object mSOIg7hTH0;
		private static bool GAvIF6bp5L;

		// .2.cs: the machine fingerprint.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void uZTLpC4Dr9tlEQ5aQUp(bool e) => SetUseMachineKeyStore(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object nuDuNY440lZcXtMwtWF(object e) => ComputeHash(CreateSha256(), e);

		// Hardware-value getters: which getter each proxy reached is hidden.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object QLDnla4lnmKLClGvlOf() => throw NotInTree(nameof(QLDnla4lnmKLClGvlOf));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object NAWgT6439LFkVrjKhSo() => throw NotInTree(nameof(NAWgT6439LFkVrjKhSo));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object PcuQ1X46lNa3T5c11y3() => throw NotInTree(nameof(PcuQ1X46lNa3T5c11y3));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object oW1qqs4ZbMj0sV1LI3b() => throw NotInTree(nameof(oW1qqs4ZbMj0sV1LI3b));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CujY2Q4u0CDXiVQSBMr() => throw NotInTree(nameof(CujY2Q4u0CDXiVQSBMr));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object I1NEbF4C2j1FkPn4oDl() => throw NotInTree(nameof(I1NEbF4C2j1FkPn4oDl));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object otTLhW4YFKg9yQovdJJ() => throw NotInTree(nameof(otTLhW4YFKg9yQovdJJ));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LRSAjI4RHTykbnaBdvO() => throw NotInTree(nameof(LRSAjI4RHTykbnaBdvO));

		// .3.cs: the getters behind ReadValue01..18, renamed or lost.
		internal static string QDTIAagc4M() => throw NotInTree(nameof(QDTIAagc4M));
		internal static string dUpsbgRYvD() => throw NotInTree(nameof(dUpsbgRYvD));
		internal static string gypszsv1mR() => throw NotInTree(nameof(gypszsv1mR));
		internal static string qNVIxbZMGl() => throw NotInTree(nameof(qNVIxbZMGl));
		internal static string ftEsS56YWK() => throw NotInTree(nameof(ftEsS56YWK));
		internal static string QFlsklsoys() => throw NotInTree(nameof(QFlsklsoys));
		internal static string nS2IteQJA1() => throw NotInTree(nameof(nS2IteQJA1));
		internal static string sNFIcuJRqM() => throw NotInTree(nameof(sNFIcuJRqM));
		internal static string GBhs8v1YsK() => throw NotInTree(nameof(GBhs8v1YsK));
		internal static string RE7sJc9rbt() => throw NotInTree(nameof(RE7sJc9rbt));
		internal static string nE0sfJbWYJ() => throw NotInTree(nameof(nE0sfJbWYJ));
		internal static string rpwse1xsDu() => throw NotInTree(nameof(rpwse1xsDu));
		internal static string lLgIHkafrb() => throw NotInTree(nameof(lLgIHkafrb));
		internal static string YmpIPsFQR8() => throw NotInTree(nameof(YmpIPsFQR8));
		internal static string b1WIpa1B0y() => throw NotInTree(nameof(b1WIpa1B0y));
		internal static string VoxI0yu6XY() => throw NotInTree(nameof(VoxI0yu6XY));
		internal static string yqOIwPbtY7() => throw NotInTree(nameof(yqOIwPbtY7));
		internal static string krwIDCXQR4() => throw NotInTree(nameof(krwIDCXQR4));
		internal static object CEysVe4vJE(object e) => throw NotInTree(nameof(CEysVe4vJE));

		// .5.cs: the sixth fingerprint-source builder and the first hash of its text.
		internal static string b37si1QdGT(bool e, bool o, bool q, bool r) => throw NotInTree(nameof(b37si1QdGT));
		internal static object poJsjAh286(object e) => throw NotInTree(nameof(poJsjAh286));

		internal sealed partial class iMT0BdzLolYtbX7LuA
		{
			// Values of the licence document (LogMsg's BuildDocument writes them); nothing in the tree
			// names what each one is.
			internal object Value01;
			internal object Value02;
			internal object Value03;
			internal object Value04;
			internal object Value05;
			internal object Value06;
			internal object Value07;
			internal object Value08;
			internal object Value09;
			internal object Value10;
			internal object Value11;
			internal object Value12;
			internal object Value13;
			internal object Value14;
			internal object Value15;
			internal object Value16;
			internal object Value17;
			internal object Value18;
			internal object Value19;
			internal object Value20;
			internal object Value21;
			internal object Value22;
			internal object Value23;
			internal object Value24;
			internal object Value25;
			internal object Value26;
			internal object Value27;
			internal object Value28;
			internal object Value29;
			internal object Value30;
			internal object Value31;
			internal object Value32;
			internal object Value33;
			internal object Value34;
			internal object Value35;
			internal object Value36;
			internal object Value37;
			internal object Value38;
			internal object Value39;
			internal object Value40;
			internal object Value41;
			internal object Value42;
			internal object Value43;
			internal object Value44;
			internal object Value45;
			internal object Value46;
			internal object Value47;
			internal object Value48;
			internal object Value49;
			internal object Value50;
			internal object Value51;
			internal object Value52;
			internal object Value53;
			internal object Value54;
			internal object Value55;
			internal object Value56;
			internal object Value57;
			internal object Value58;
			internal object Value59;
			internal object Value60;
			internal object Value61;
			internal object Value62;
			internal object Value63;
			internal object Value64;
			internal object Value65;
			internal object Value66;
			internal object Value67;
			internal object Value68;
			internal object Value69;
			internal object Value70;
			internal object Value71;
			internal object Value72;
			internal object Value73;
			internal object Value74;
			internal object Value75;
			internal object Value76;
			internal object Value77;
			internal object Value78;
			internal object Value79;
			internal object Value80;
			internal object Value81;
			internal object Value82;
			internal object Value83;
			internal object Value84;
			internal object Value85;
			internal object Value86;
			internal object Value87;
			internal object Value88;
			internal object Value89;
			internal object Value90;
			internal object Value91;
			internal object Value92;
			internal object Value93;
			internal object Value94;
			internal object Value95;
			internal object Value96;
			internal object Value97;
			internal object Value98;
			internal object Value99;
			internal object Value100;
			internal object Value101;
			internal object Value102;
			internal object Value103;
			internal object Data;
			internal Hashtable CustomValues = new Hashtable();
			internal DateTime FirstDate;
			internal DateTime SecondDate;

			// Path-valued fields and the key store.
			private object hlnCsdAL91;
			private object eN1UTynGTx;
			private object Bg2Ul31NvE;
			private object XEfUvBh2aL;
			private object zmFUkqGJLo;
			private object TOEUb5A9Rp;
			internal object FVOCwoX0qe;
			private bool LbLUNgVHif;

			// The document last applied, and whether it came through the signature check.
			private UwdBSQXFZERia833RF applied;
			private bool verified;

			internal bool IsVerified => verified;

			internal UwdBSQXFZERia833RF OZjnkBLykP(bool e, bool o) => BuildDocument(e, o);

			// Applies a licence document read without a signature check.
			internal void i86UD3B2Fj(object reader)
			{
				Apply((UwdBSQXFZERia833RF)reader);
				verified = false;
			}

			// Applies the content of a licence whose signature passed.
			internal void gtWUA4VLcT(object reader)
			{
				Apply((UwdBSQXFZERia833RF)reader);
				verified = true;
			}

			// Reads back what BuildDocument writes that has a readable name: the key/value list,
			// inverse of its escaping.
			private void Apply(UwdBSQXFZERia833RF document)
			{
				applied = document;
				CustomValues = new Hashtable();
				pJn8CCJZA31lyVRS5l section = (pJn8CCJZA31lyVRS5l)ubXb1oi3Cs9JMdKmP9a(jEOJhQirBN07xl0RMDj(document), GetText(267414));
				string text = section == null ? null : section.qgin0a0JHw((string)GetText(270624));
				if (string.IsNullOrEmpty(text))
					return;
				text = (string)ReplaceText(text, GetText(270618), GetText(1222));
				string[] parts = text.Split(new string[] { (string)GetText(264060) }, StringSplitOptions.None);
				for (int index = 0; index + 1 < parts.Length; index += 2)
					CustomValues[Unescape(parts[index])] = Unescape(parts[index + 1]);
			}

			private static string Unescape(string text)
			{
				return (string)ReplaceText(ReplaceText(text, GetText(270602), GetText(264060)), GetText(270586), GetText(270580));
			}

			internal static object GetText(int id) => jtKUALVcd9lW5yDXR5q(id);
			internal static void AddField(object section, object key, object value, object comment) => HGLGvHVni7chtHBL9KZ(section, key, value, comment);
			internal static object ConcatText(object e, object o) => agIRBDVmf88iDVByLES(e, o);
			internal static object ReplaceText(object e, object o, object q) => kg2AbqVwCKLxn4BxL9O(e, o, q);
			internal static object GetDictionaryEnumerator(object e) => Dho6TrVbtwaV3jECYmK(e);
			internal static object GetEntryKey(object e) => RW0g8RVSuu99CGQnRHg(e);
			internal static object GetEntryValue(object e) => lPKbxtV78KbdEGoIBoG(e);
			internal static object ConcatAll(object e) => BsBkdDVhYDkHQRGCEvP(e);
			internal static bool MoveNext(object e) => ALVAmGVzDFWLDKYNnUo(e);
			internal static object JoinParts(object e, object o, object q) => string.Concat((string)e, (string)o, (string)q);
			internal static void AddSection(object e, object o) => ((EntryCollection)e).AddItem((pJn8CCJZA31lyVRS5l)o);
			internal static object GetSections(object e) => ((UwdBSQXFZERia833RF)e).FZVBOdAhQa();
			// Data's bytes, its other text form and the text form of Value101/102 are hidden choices.
			internal static object GetBytes(object e) => throw NotInTree(nameof(GetBytes));
			internal static object FormatData(object e) => throw NotInTree(nameof(FormatData));
			internal static object ToText(object e) => throw NotInTree(nameof(ToText));

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void IqyqiSi0Qb20dtZdlKA(object e, object o, int q, int r) => ((Stream)e).Write((byte[])o, q, r);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object WCHmX3i2UpKNSS8PvsR(object e, object o, bool q) => ((SwGSCUvHueCWBLYlfc)e).DecryptStream((MemoryStream)o, q);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void ljVtTaiFIEKWuWMKhi7(object e, long o) => ((Stream)e).Position = o;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void k9Lva5iftBIPcRDKSK9(object e) => ((Stream)e).Close();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ubXb1oi3Cs9JMdKmP9a(object e, object o) => ((EntryCollection)e)[(string)o];

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object jEOJhQirBN07xl0RMDj(object e) => ((UwdBSQXFZERia833RF)e).FZVBOdAhQa();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object XYE6ZGi6sfLbOjPrrT1(object e, object o) => ((pJn8CCJZA31lyVRS5l)e).qgin0a0JHw((string)o);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object VLg9i8iKZUPSGLooFpA(object e) => FromBase64(e);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool P8xwZgiPD2ygVhNlPS5(object e, object o, object q) => DHVwvCoKaosrmWusNn.TryVerifyData(e, o, q);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static long PKyKQniMI9DSiFWlaeF(object e) => ((Stream)e).Length;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int IEATk8i8TX5YBl7BeT1(object e, object o, int q, int r) => ((Stream)e).Read((byte[])o, q, r);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int jqhi0MiT7so3N8vKs7P(object e) => e == null ? 0 : ((string)e).Length;

			// A stored path relative to the licence file, resolved on load and made relative again on save.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object PZeUwPHQNn(string path, string value) => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), value));

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TCIUPl7cCB(string path, string value) => Path.GetRelativePath(Path.GetDirectoryName(Path.GetFullPath(path)), value);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CC30rfiYYTRZ84aToEY(object e, object o)
			{
				using (StreamWriter writer = new StreamWriter((string)o))
					((UwdBSQXFZERia833RF)e).YejM39vOlb(writer);
			}

			// The raw form of the licence and the step applied to TOEUb5A9Rp before saving are hidden.
			internal byte[] KsunbFE9da() => throw NotInTree(nameof(KsunbFE9da));
			internal static object Kbs5hxi5mGasd7yYyFo(object e) => throw NotInTree(nameof(Kbs5hxi5mGasd7yYyFo));
			internal static object lYkUxE568F(object e) => throw NotInTree(nameof(lYkUxE568F));
		}

		// Error in an INI text, with the line it was found on.
		internal sealed class CcKQpvubYIFNEq96Lj : Exception
		{
			public CcKQpvubYIFNEq96Lj(HfuCrd8BVM0XUonh2O reader, string message)
				: base(message + " (line " + reader.LineNumber + ", position " + reader.FieldIndex + ")")
			{
			}
		}

		// Enumerates the DictionaryEntry items of an ordered list in order.
		internal sealed class OrderedEnumerator : IDictionaryEnumerator
		{
			private readonly ArrayList entries;
			private int index = -1;

			public OrderedEnumerator(ArrayList entries)
			{
				this.entries = entries;
			}

			public DictionaryEntry Entry => (DictionaryEntry)entries[index];

			public object Key => Entry.Key;

			public object Value => Entry.Value;

			public object Current => Entry;

			public bool MoveNext()
			{
				index++;
				return index < entries.Count;
			}

			public void Reset()
			{
				index = -1;
			}
		}
	}
}
