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
			/// <summary>
			/// KeyValue and Comment are aliases of Key and None. A comparison against either name
			/// matches the same value, and a switch cannot have a case for both.
			/// </summary>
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
			/// <summary>
			/// g6h3FQGd6p casts a CompareTo result into this type, so only -1, 0 and 1 map to named
			/// members.
			/// </summary>
			Negative = -1,
			Zero = 0,
			AoD3UHkC1d = 1
		}

		// Unsigned big integer: GLJ3ENiOl5 words used of a913rSbhJs (uint[], least significant first).
		internal sealed class i0unVkyAkkx7rkZiXY
		{
			internal uint GLJ3ENiOl5;
			internal object a913rSbhJs;

			/// <summary>
			/// The sign is not stored. All words start at zero and all count as used until
			/// ikS36lmGvv trims them.
			/// </summary>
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
				// Unsigned little-endian bytes. For 0x0102030405 they are 05 04 03 02 01.
				byte[] bytes = value.ToByteArray(true, false);
				// (n + 3) / 4 rounds up: 5 bytes need 2 words. Max(1, …) keeps at least one word.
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
					// Only the first GLJ3ENiOl5 words count; anything above is ignored. Read as
					// unsigned, so a set top bit never makes the value negative.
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
				// The loop keeps at least one word. The check below only matters when the count
				// starts at zero.
				while (GLJ3ENiOl5 > 1 && words[GLJ3ENiOl5 - 1] == 0)
					GLJ3ENiOl5--;
				if (GLJ3ENiOl5 == 0)
					GLJ3ENiOl5 = 1;
			}

			// Big-endian unsigned bytes without leading zeros.
			public byte[] ToBytes()
			{
				// Zero still gives one byte.
				return Value.ToByteArray(true, true);
			}

			public static implicit operator i0unVkyAkkx7rkZiXY(uint value) => new i0unVkyAkkx7rkZiXY((BigInteger)value);

			/// <summary>
			/// Negative ints throw, since the type holds magnitudes only.
			/// </summary>
			public static implicit operator i0unVkyAkkx7rkZiXY(int value)
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException(nameof(value));
				return new i0unVkyAkkx7rkZiXY((BigInteger)value);
			}

			/// <summary>
			/// Every operator goes through BigInteger, so results are exact. A zero divisor throws
			/// DivideByZeroException.
			/// </summary>
			public static i0unVkyAkkx7rkZiXY operator %(i0unVkyAkkx7rkZiXY a, i0unVkyAkkx7rkZiXY b) => new i0unVkyAkkx7rkZiXY(a.Value % b.Value);

			/// <summary>
			/// The remainder is below b, so the cast to uint cannot lose bits.
			/// </summary>
			public static uint operator %(i0unVkyAkkx7rkZiXY a, uint b) => (uint)(a.Value % b);

			public static i0unVkyAkkx7rkZiXY operator *(i0unVkyAkkx7rkZiXY a, i0unVkyAkkx7rkZiXY b) => new i0unVkyAkkx7rkZiXY(a.Value * b.Value);

			public static i0unVkyAkkx7rkZiXY operator <<(i0unVkyAkkx7rkZiXY a, int shift) => new i0unVkyAkkx7rkZiXY(a.Value << shift);

			public static i0unVkyAkkx7rkZiXY operator >>(i0unVkyAkkx7rkZiXY a, int shift) => new i0unVkyAkkx7rkZiXY(a.Value >> shift);

			/// <summary>
			/// Only a comparison with uint is defined. Between two instances, == and != compare
			/// references; use Equals to compare values.
			/// </summary>
			public static bool operator ==(i0unVkyAkkx7rkZiXY a, uint b) => a.Value == b;

			public static bool operator !=(i0unVkyAkkx7rkZiXY a, uint b) => a.Value != b;

			/// <summary>
			/// Compares values, so instances with different unused words but the same value are
			/// equal, and their hashes match.
			/// </summary>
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
				// Adding m before the second % lifts a negative remainder. For a=3, b=5, m=7: -2 %
				// 7 is -2, plus 7 gives 5, and 5 % 7 is 5.
				return new i0unVkyAkkx7rkZiXY(((a.Value - b.Value) % m + m) % m);
			}
		}

		// IP_ADAPTER_INFO as GetAdaptersInfo fills it; K67YDncsQL is AddressLength, uU6YASR84M Address.
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		internal struct sE1abxRBKv1NuiZ4kO
		{
			/// <summary>
			/// Field order and SizeConst fix the native layout. Ansi makes each ByValTStr field one
			/// byte per char. Only the first K67YDncsQL bytes of uU6YASR84M are meaningful.
			/// </summary>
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
			/// <summary>
			/// bool marshals as a 4-byte Win32 BOOL by default, the width this field needs.
			/// </summary>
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

			/// <summary>
			/// The reader is disposed even when Load throws.
			/// </summary>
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
				// Lines before the first section header are dropped: key and comment lines are
				// kept only once a section exists.
				while (reader.ReadPair())
				{
					switch (reader.CurrentKind)
					{
						case EntryKind.Section:
							section = new pJn8CCJZA31lyVRS5l(reader.Name, reader.ValueText);
							sections.AddItem(section);
							break;
						case EntryKind.Key:
							// A key repeated within a section keeps its first value; later ones
							// are skipped.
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
			/// <summary>
			/// Each of these casts its object argument; a wrong type throws InvalidCastException at
			/// the cast.
			/// </summary>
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

			/// <summary>
			/// The array must have room for every item from index on.
			/// </summary>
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

		/// <summary>
		/// A stream that cannot seek throws NotSupportedException here.
		/// </summary>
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
			/// <summary>
			/// Apply replaces this table rather than clearing it, so a reference taken earlier
			/// keeps the old entries.
			/// </summary>
			internal Hashtable CustomValues = new Hashtable();
			/// <summary>
			/// Both dates stay DateTime.MinValue until something sets them.
			/// </summary>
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

			// The document last applied, and whether the last read passed the signature check.
			private UwdBSQXFZERia833RF applied;
			private bool verified;

			internal bool IsVerified => verified;

			// What LicenseManager checks. Which labelled values of the document hold them is hidden,
			// so nothing here sets them.
			internal string HardwareId;
			internal DateTime? ExpireDate;
			internal int? TotalDays;
			internal int? UsedDays;

			internal UwdBSQXFZERia833RF OZjnkBLykP(bool e, bool o) => BuildDocument(e, o);

			// Applies a licence document read without a signature check.
			internal void i86UD3B2Fj(object reader)
			{
				Apply((UwdBSQXFZERia833RF)reader);
				// Set after Apply, so the flag also drops when a verified document was applied
				// before.
				verified = false;
			}

			// Applies the content of a licence read by fwUUYb190w, which marks it verified only once
			// its signature has passed.
			internal void gtWUA4VLcT(object reader)
			{
				Apply((UwdBSQXFZERia833RF)reader);
			}

			// Reads back what BuildDocument writes that has a readable name: the key/value list,
			// inverse of its escaping.
			private void Apply(UwdBSQXFZERia833RF document)
			{
				// Set before the early return, so a document without the list still replaces the
				// previous one.
				applied = document;
				// Reset first: a document without the section or the list leaves CustomValues
				// empty, not holding the previous values.
				CustomValues = new Hashtable();
				pJn8CCJZA31lyVRS5l section = (pJn8CCJZA31lyVRS5l)ubXb1oi3Cs9JMdKmP9a(jEOJhQirBN07xl0RMDj(document), GetText(267414));
				string text = section == null ? null : section.qgin0a0JHw((string)GetText(270624));
				if (string.IsNullOrEmpty(text))
					return;
				text = (string)ReplaceText(text, GetText(270618), GetText(1222));
				// The split comes before Unescape, so an escaped separator inside a key or value
				// does not split it.
				string[] parts = text.Split(new string[] { (string)GetText(264060) }, StringSplitOptions.None);
				// Parts pair up as key, value. An odd last part has no value and is dropped: [k1,
				// v1, k2] gives only k1 → v1. A key seen twice keeps its later value.
				for (int index = 0; index + 1 < parts.Length; index += 2)
					CustomValues[Unescape(parts[index])] = Unescape(parts[index + 1]);
			}

			private static string Unescape(string text)
			{
				// The inner replacement runs first. Swapping the two can change the result when
				// one's output contains the other's input.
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
			/// <summary>
			/// The string casts make non-string arguments throw, unlike string.Concat over objects.
			/// </summary>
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

			/// <summary>
			/// null counts as length 0.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int jqhi0MiT7so3N8vKs7P(object e) => e == null ? 0 : ((string)e).Length;

			// A stored path relative to the licence file, resolved on load and made relative again on save.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object PZeUwPHQNn(string path, string value) => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), value));

			/// <summary>
			/// Inverse of PZeUwPHQNn. With the licence at C:\lic\a.lic, ..\data\x resolves to
			/// C:\data\x and comes back as ..\data\x. A value on another drive stays absolute both
			/// ways.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TCIUPl7cCB(string path, string value) => Path.GetRelativePath(Path.GetDirectoryName(Path.GetFullPath(path)), value);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CC30rfiYYTRZ84aToEY(object e, object o)
			{
				// StreamWriter(path) overwrites the file and writes UTF-8. It is disposed even if
				// saving throws.
				using (StreamWriter writer = new StreamWriter((string)o))
					((UwdBSQXFZERia833RF)e).YejM39vOlb(writer);
			}

			// The raw form of the licence and the step applied to TOEUb5A9Rp before saving are hidden.
			internal byte[] KsunbFE9da() => throw NotInTree(nameof(KsunbFE9da));
			internal static object Kbs5hxi5mGasd7yYyFo(object e) => throw NotInTree(nameof(Kbs5hxi5mGasd7yYyFo));
			internal static object lYkUxE568F(object e) => throw NotInTree(nameof(lYkUxE568F));
		}

		// .3.cs helpers of the identifier builders.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object m3DGZ5gaTwiSxKG0QOt(object e) => throw NotInTree(nameof(m3DGZ5gaTwiSxKG0QOt));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object nL2x6mgTEPyfLCpatSe(object e, object o) => string.Concat((string)e, (string)o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object BcT2lCgHlWa01jYa7m0(object e, int o, int q) => ((string)e).Substring(o, q);

		/// <summary>
		/// null elements of the array count as empty strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object s3ma6UgW7PC0Qe60CJ2(object e) => string.Concat((string[])e);

		// Fingerprint-source builders: which of the five in .2.cs each proxy reached is hidden.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object awxqGnglcyLaL6gew0T(bool e, bool o, bool q, bool r) => throw NotInTree(nameof(awxqGnglcyLaL6gew0T));

		// Accessors: the renamed halves' caches, proxies and one-liners.
		private static object serialCache;
		private static bool serialCacheLoaded;
		private static object boardValue;
		private static object diskValue;
		private static bool nonEmptyValueLoaded;
		private static object fallbackValue;
		private static bool fallbackValueLoaded;
		private static object environmentValue;
		private static bool environmentValueLoaded;
		private static object combinedValue;
		private static bool combinedValueLoaded;
		private static object cachedName;
		private static bool cachedNameLoaded;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool s9iI3w49g4xZsKws3jK(object e, object o) => StringEquals(e, o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object DPC4dT4ihT50Ho4wiYS(object e, object o) => StringSplit(e, o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool i9wfRl4qgHIHQBTeI0A(object e) => ManagementEnumeratorMoveNext(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int SdR8Ou4Lxfcb84NSNwt(object e, object o) => StringIndexOf(e, o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SXqNis4KoOptbQMd691(object e) => SearcherGet(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object a99VKP4ABalcjxptdIS(object e, object o) => GetManagementProperty(e, o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int qhBGJR4M6mj97yiTSiF(object e, object o) => ArrayListAdd(e, o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object HXaph5481e7lMekSXQX(object e) => ArrayListGetEnumerator(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool jvne1u4jvHGyVL2YBmY(object e) => EnumeratorMoveNext(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object uPfuKH4PG2jWCs433f2(object e) => EnumeratorCurrent(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object QpDy4D4120Yd4KbITt8(object e, object o, object q) => StringReplace(e, o, q);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object k7ScAD4VjSIsPPYst6J(object e) => StringToUpper(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object KerghX4gHTQhQ3gIRLe(object e, object o, object q) => ConcatThree(e, o, q);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ouJuc44FtC6nKAZJ91p(object e, object o) => StringNotEquals(e, o);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object wbBDJZ4kHZJdVkyVMHG(object e) => ConcatArray(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char JqbrlM42gpiWa0F9q3J(int e) => IntToChar(e);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object tEsCbp4o8adW8aeOMgs(object e) => StringTrim(e);

		// Identifier getters behind these proxies are hidden.
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object u5gBfH4c6KGMrU5ABIA() => throw NotInTree(nameof(u5gBfH4c6KGMrU5ABIA));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ixnL1V4xRnsAODiRFkP() => throw NotInTree(nameof(ixnL1V4xRnsAODiRFkP));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object HIF5464JdY8j0hbJD4L() => throw NotInTree(nameof(HIF5464JdY8j0hbJD4L));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object mplwNG4vuqdikTHkMlq() => throw NotInTree(nameof(mplwNG4vuqdikTHkMlq));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object aPNTkW4s4IFDbicFnrQ() => throw NotInTree(nameof(aPNTkW4s4IFDbicFnrQ));

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UNOe9Z4nMWduOGA22Et() => throw NotInTree(nameof(UNOe9Z4nMWduOGA22Et));

		internal partial class wuCUOrO6yPWka2pgKH
		{
			private static object ado3DBKfcs;
			private static object wIg3AgAngY;
			private static object mkp3sISgaY;
			private static object TTS3I0wghF;
			private static bool Uve33vhHOH;
			private static object AhM3HjC3N2;
			internal static bool tOJ307O4S2;
			internal static bool OKK3PoKjJ7;
			internal static bool wK43wHbwGQ;
			internal static bool e7b3p7vSA0;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object g83VaUgE1rivt2boshi(bool e, bool o, bool q, bool r) => throw NotInTree(nameof(g83VaUgE1rivt2boshi));

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object P8iHt9g5qrIvVnXtBAf(bool e, bool o, bool q, bool r) => throw NotInTree(nameof(P8iHt9g5qrIvVnXtBAf));

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object HXrTJKgY1d3ysKnZKdw(bool e, bool o, bool q, bool r) => throw NotInTree(nameof(HXrTJKgY1d3ysKnZKdw));

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object QehqLFgpcda1JGvJNXg(bool e, bool o, bool q, bool r) => throw NotInTree(nameof(QehqLFgpcda1JGvJNXg));

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void vnl6W8g3xQQ2G2cyKRt() => qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty.SnKwjh5z2mUBW();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void uAsOHgg6u8GZvhPsJId(object e)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object HPCy5vgRyUYc6fByx4E(object e, object o, object q) => string.Concat((string)e, (string)o, (string)q);

			/// <summary>
			/// A null string gives 0; text that is not a whole number throws FormatException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int QmiwPCgDXQ9AeNv5rdP(object e) => Convert.ToInt32((string)e);

			/// <summary>
			/// Each part must be 0..255, else ArgumentException. Alpha is 255.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Drawing.Color KRIJbsg4GTvFoaTqyNl(int e, int o, int q) => System.Drawing.Color.FromArgb(e, o, q);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void bpLBsMggnGXA5qvPqeR(object e, object o, int q, int r) => ((System.Drawing.Graphics)e).DrawIcon((System.Drawing.Icon)o, q, r);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object cavepBgCw753e1f5aek(object e) => ((string)e).Trim();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object sDp18tguR7I2UngwovV(object e, object o, object q) => ((string)e).Replace((string)o, (string)q);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object QSZaF2gZJIyNjSRHbmv(object e) => StringToUpper(e);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int EunpAAg9BwTAb7ryuhr(object e) => ((string)e).Length;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void Rr93angL5BYw5YIr4RY() => fnO3xDcDhE();

			/// <summary>
			/// String == and != compare by value, ordinally, not by reference.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool sF9w6ygVc0eFqNsQwle(object e, object o) => (string)e != (string)o;

			/// <summary>
			/// Contains matches by Equals, so equal strings match even when they are different
			/// instances.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool rMe6cXgiJ5BZ8dQOijw(object e, object o) => ((ArrayList)e).Contains(o);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DaxMWggxayFDNVnb5g2(object e) => ((IDisposable)e).Dispose();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object c0UU9TgokKEYIqesUUS(object e) => ComputeHash(CreateSha256(), e);

			/// <summary>
			/// With the encoding from uMMLRqgKiX7ZsxKFlnU, "ab" gives 4 bytes: 61 00 62 00.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object INdO3fgF4MMYhcvCCCb(object e, object o) => ((System.Text.Encoding)e).GetBytes((string)o);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object uMMLRqgKiX7ZsxKFlnU() => System.Text.Encoding.Unicode;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int vI0N75g8gj8bTbOoev5(object e, object o) => ((ArrayList)e).Add(o);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object JLLnreg1kAuRMVIpHcZ(object e) => ((System.Management.ManagementObjectCollection)e).GetEnumerator();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object wP4b6ngkNRY2rHr6BaI(object e) => ((System.Management.ManagementObjectSearcher)e).Get();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool HcUmAvgdEKTIP64yAlJ(object e) => ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)e).MoveNext();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object BaayeOgj2r1u7IjZ16j(object e) => ((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)e).Current;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object VriHapgcKHVB7ekXA2d(object e, object o) => ((System.Management.ManagementBaseObject)e)[(string)o];

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool II9WRhgn8sWHqOdQrco(object e, object o) => (string)e == (string)o;

			/// <summary>
			/// An index outside the string throws IndexOutOfRangeException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static char dPEiY8gOGGnKVQNNK1r(object e, int o) => ((string)e)[o];

			/// <summary>
			/// Values outside 0..65535 throw OverflowException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static char kbyetxgmXZmuZAY7iK1(int e) => Convert.ToChar(e);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object CrbeLngMaWOjKfvJkZ2() => j19foXqbL6kCrUHEd4.F0nYOwEFWB();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Uxogj7gPe8sebiVQCIu(object e) => ((System.Management.ManagementClass)e).GetInstances();

			// Identifier getters hashed in fnO3xDcDhE: which getter each proxy reached is hidden.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object idsKyagvxnJIiB8JCyG() => throw NotInTree(nameof(idsKyagvxnJIiB8JCyG));

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object uIM2HtgJEkJLO3vWnXA() => throw NotInTree(nameof(uIM2HtgJEkJLO3vWnXA));

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ySDoJ2gsIyZUrWev11T() => throw NotInTree(nameof(ySDoJ2gsIyZUrWev11T));

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object XOt5TYgA97OqkH3sDYZ() => throw NotInTree(nameof(XOt5TYgA97OqkH3sDYZ));

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ESjCkYg27qYVtrSA0my() => throw NotInTree(nameof(ESjCkYg27qYVtrSA0my));
		}

		private sealed partial class BcqItLQhptRmU20g4h
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void lU3KQIuTYwkx5AROObQ(object e)
			{
			}

			// Compares the magnitudes of two big integers.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static FlduxBmAAIZy3gPLgS g6h3FQGd6p(object e, object o)
			{
				return (FlduxBmAAIZy3gPLgS)((i0unVkyAkkx7rkZiXY)e).Value.CompareTo(((i0unVkyAkkx7rkZiXY)o).Value);
			}

			// Quotient of a big integer by one word.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object sHh3JLClny(object e, uint o)
			{
				// The quotient truncates; o = 0 throws DivideByZeroException.
				return new i0unVkyAkkx7rkZiXY(((i0unVkyAkkx7rkZiXY)e).Value / o);
			}

			// { quotient, remainder } of two big integers.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object v9I3eIZsAv(object e, object o)
			{
				BigInteger remainder;
				// Index 0 holds the quotient, 1 the remainder. For 17 and 5 that is {3, 2}. Both
				// values are non-negative, so the remainder is always below the divisor.
				BigInteger quotient = BigInteger.DivRem(((i0unVkyAkkx7rkZiXY)e).Value, ((i0unVkyAkkx7rkZiXY)o).Value, out remainder);
				return new i0unVkyAkkx7rkZiXY[] { new i0unVkyAkkx7rkZiXY(quotient), new i0unVkyAkkx7rkZiXY(remainder) };
			}
		}

		internal partial class j19foXqbL6kCrUHEd4
		{
			// Opaque predicates of the protector's control flow: the live branch is the one taken.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool LEqiH3uY7jViixnIawa() => true;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool wOhkhSu3lZDLAL7rq4X() => true;

			/// <summary>
			/// Gives the unmanaged size. For structs with ByValTStr or ByValArray fields, such as
			/// sE1abxRBKv1NuiZ4kO, this differs from the managed size.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int E3gNRBuD1jnH7Dluj2V(object e) => Marshal.SizeOf((Type)e);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object NE7vCCuR7V0AeB5HkJQ(RuntimeTypeHandle e) => Type.GetTypeFromHandle(e);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static RuntimeTypeHandle ioXNvmu6mwbyIKJR3F1(int e) => cQ7SOZGELuDaVLi0o9.k3vVjRWdw5EW0S0fnO.RMFwjhcYfHG07(e);

			/// <summary>
			/// The block is unmanaged and the GC never frees it. Release it with
			/// jPmVWMu9p1X3KypOdgf, once.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static IntPtr vDicF3u46hNIhKpL8ee(IntPtr e) => Marshal.AllocHGlobal(e);

			/// <summary>
			/// The block may move, so only the returned pointer stays valid. The old one must not
			/// be used or freed.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static IntPtr CSoHLZugCMdoC8fyhAj(IntPtr e, IntPtr o) => Marshal.ReAllocHGlobal(e, o);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object XwmXDQuZBNXaWPv8oRi(IntPtr e, object o) => Marshal.PtrToStructure(e, (Type)o);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object oGbJdJuubJbkgOTFB6y(int e) => N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(e);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object IoiNfEuCkuGngcOKmbF(object e, object o) => string.Concat((string)e, (string)o);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void jPmVWMu9p1X3KypOdgf(IntPtr e) => Marshal.FreeHGlobal(e);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool FYjY5KuLqsEYNA6loDu(object e, object o) => (string)e == (string)o;
		}

		internal sealed partial class DHVwvCoKaosrmWusNn
		{
			private object xSQYkQwTHt;
			private object xL9Yfr2V64;
			private bool swmYbTPpha;
			private object JpmYeNe2KT;

			// A fresh key store with a new, empty RSA key.
			[MethodImpl(MethodImplOptions.NoInlining)]
			public DHVwvCoKaosrmWusNn() : this(new PkcsRsaProvider())
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void NJwwNfCqb3tsqfQMfMn(object e)
			{
			}

			public object tNKpSNevYR() => GetAlgorithm();

			public object tmapPgbym2() => GetKey();

			public object W1fYZEHNTM() => ToPublicString();
		}

		internal sealed partial class yv0gURV6D1tNjLFTf0
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void OpeYQUC27r6296IVr9w(uint e) => Initialize(e);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void YimMxKmikI() => ApplyDefaultPolynomial();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object IICoJXCMjOI02FLRmkF(int e) => N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(e);

			/// <summary>
			/// Machine byte order, little-endian on x86 and x64: 1 gives 01 00 00 00.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object AhiLq4C81yUXEq6VPbV(uint e) => BitConverter.GetBytes(e);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Qb5FF3C1tx33hZGhIgY(object e, object o) => ((System.Security.Cryptography.HashAlgorithm)o).ComputeHash((byte[])e);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object SOeH20CPBRSprd8wPEc() => CreateSha256();

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object gNaGBmCjCMhghJYjDsH(object e, object o) => string.Concat((string)e, (string)o);

			// Key bytes followed by the data bytes.
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object RWdSB8CcNl6B80bhGt7(object e, object o)
			{
				// Key first, then data: key [1, 2] and data [3] give [1, 2, 3]. A null argument
				// throws.
				byte[] key = (byte[])e, data = (byte[])o, combined = new byte[key.Length + data.Length];
				Array.Copy(key, combined, key.Length);
				Array.Copy(data, 0, combined, key.Length, data.Length);
				return combined;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TLPjJQCd2Q2dMbvvIvR(object e) => ComputeHash(e);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void EFquVFCAZyhs9FERxvy(object e)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ohIxW1CViC5xIxyEjne() => true;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object wLeWllCFe2Amf6rHHCr(int e) => BitConverter.GetBytes(e);

			/// <summary>
			/// Reads four bytes from o in machine byte order. Fewer than four bytes left throws
			/// ArgumentException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static uint fpEHekCoxgQea3SUDbk(object e, int o) => BitConverter.ToUInt32((byte[])e, o);
		}

		internal partial class PkcsRsaProvider
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool dBd3UNGTFq(byte[] data, byte[] signature) => VerifyDataSignature(data, signature);

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object DecodeString(int id) => N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(id);

			// MD5, the digest its DigestInfo check expects.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static object HashData(object data) => System.Security.Cryptography.MD5.HashData((byte[])data);

			/// <summary>
			/// Compares references. Two arrays or boxed values with equal contents are unequal
			/// here.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static bool AreEqual(object e, object o) => e == o;

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static object ToBytes(object e) => e == null ? null : ((i0unVkyAkkx7rkZiXY)e).ToBytes();

			/// <summary>
			/// True when e is not below the modulus, that is, outside 0..modulus-1, the range an
			/// RSA input must lie in.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static bool IsOutOfRange(i0unVkyAkkx7rkZiXY e, object o) => e.Value >= ((i0unVkyAkkx7rkZiXY)o).Value;

			/// <summary>
			/// A zero modulus throws DivideByZeroException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static object ModPow(i0unVkyAkkx7rkZiXY e, object o, object q) => new i0unVkyAkkx7rkZiXY(BigInteger.ModPow(e.Value, ((i0unVkyAkkx7rkZiXY)o).Value, ((i0unVkyAkkx7rkZiXY)q).Value));

			// Left-pads with zeros to the given length.
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static byte[] PadToLength(byte[] e, int o)
			{
				// An array already long enough comes back as the same instance, neither trimmed
				// nor copied. ToBytes drops leading zeros, and this restores them: [0x12, 0x34]
				// padded to 4 gives [0, 0, 0x12, 0x34].
				if (e.Length >= o)
					return e;
				byte[] padded = new byte[o];
				Array.Copy(e, 0, padded, o - e.Length, e.Length);
				return padded;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private static bool RangeEquals(byte[] e, int o, byte[] q, int r, int s)
			{
				// The caller must keep both ranges in bounds. The loop stops at the first
				// differing byte.
				for (int i = 0; i < s; i++)
				{
					if (e[o + i] != q[r + i])
						return false;
				}
				return true;
			}
		}

		internal partial class NativeShims
		{
			// Renamed names of members whose bodies are hidden or lost.
			internal static void RunDeferred() => throw NotInTree(nameof(RunDeferred));
			internal static string QueryHardwareId() => throw NotInTree(nameof(QueryHardwareId));
			internal static string BuildCompactId(bool e, bool o, bool q, bool r) => throw NotInTree(nameof(BuildCompactId));
			internal static string BuildIdVariantB(bool e, bool o, bool q, bool r) => throw NotInTree(nameof(BuildIdVariantB));
			internal static string BuildIdVariantC(bool e, bool o, bool q, bool r) => throw NotInTree(nameof(BuildIdVariantC));
			internal static string BuildIdVariantD(bool e, bool o, bool q, bool r) => throw NotInTree(nameof(BuildIdVariantD));
			internal static string BuildIdVariantE(bool e, bool o, bool q, bool r) => throw NotInTree(nameof(BuildIdVariantE));
		}

		internal static class POD4lOjv7suZ9UQAhB
		{
			internal static object BmeY4CNeYJ() => throw NotInTree(nameof(BmeY4CNeYJ));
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
			/// <summary>
			/// Starts before the first item. Reading Entry before MoveNext, or after it returns
			/// false, throws ArgumentOutOfRangeException.
			/// </summary>
			private int index = -1;

			public OrderedEnumerator(ArrayList entries)
			{
				this.entries = entries;
			}

			/// <summary>
			/// Items must be DictionaryEntry, else InvalidCastException. Changes to the list during
			/// enumeration are not detected.
			/// </summary>
			public DictionaryEntry Entry => (DictionaryEntry)entries[index];

			public object Key => Entry.Key;

			public object Value => Entry.Value;

			public object Current => Entry;

			public bool MoveNext()
			{
				index++;
				// Past the end, index keeps growing and MoveNext keeps returning false until
				// Reset.
				return index < entries.Count;
			}

			public void Reset()
			{
				index = -1;
			}
		}
	}
}
