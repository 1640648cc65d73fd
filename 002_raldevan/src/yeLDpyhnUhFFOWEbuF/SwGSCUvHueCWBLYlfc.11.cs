using System;
using System.Collections;
using System.IO;
using System.Numerics;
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

			private i0unVkyAkkx7rkZiXY(BigInteger value)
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
							writer.WriteKey(item.Name, item.GetValue(), item.GetComment());
						else
							writer.WriteEmpty(item.GetComment());
					}
				}
				writer.Flush();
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
