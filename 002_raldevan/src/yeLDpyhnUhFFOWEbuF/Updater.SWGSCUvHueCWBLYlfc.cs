using System;
using System.Runtime.CompilerServices;

namespace yeLDpyhnUhFFOWEbuF
{
	internal sealed partial class SwGSCUvHueCWBLYlfc
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DateTime ca1I3iWsO4(object e)
		{
			// Each group of three characters becomes one byte, so a 12-character input yields 4
			// bytes. One or two trailing characters past the last full group are ignored.
			byte[] data = new byte[i1gBBkDFi1RN7vq8qoO(e) / 3];
			for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(e) / 3; index++)
			{
				data[index] = mPMJr54b1FIyP5089iq(f9JqJU4NhTJKSBrrnNx(e, index * 3, 3));
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			mWqSQRD100MHi7nKdDY(stream, data, 0, data.Length);
			// Rewind to the start. The write left the position at the end, so the next step would
			// otherwise read nothing.
			zuWiEA4wWtr1wXr7JgV(stream, 0L);
			SwGSCUvHueCWBLYlfc instance = new SwGSCUvHueCWBLYlfc();
			data = (byte[])JKfKHW47r1hvgSKyaJK(instance, stream, true);
			// The year is the text of bytes 0 and 1 concatenated, both formatted with the same
			// format string. Bytes 2 and 3 are the month and day. The decoded data needs at least
			// 4 bytes, or this throws IndexOutOfRangeException. A month or day out of calendar
			// range makes the DateTime constructor throw.
			return new DateTime(sj7QgM4hIZJOe4BH7kc(bjZPFLDoeHnZHK7UoIo(data[0].ToString((string)HwHA1nDAq6q17VhyKBp(263248)), data[1].ToString((string)HwHA1nDAq6q17VhyKBp(263248)))), data[2], data[3]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string dNLIY5WA4V(object e)
		{
			string text = "";
			for (int index = 0; index < ((System.Array)e).Length; index++)
			{
				// Every byte is formatted with the same format string and appended in order. An
				// empty array returns an empty string.
				text = (string)bjZPFLDoeHnZHK7UoIo(text, ((byte[])e)[index].ToString((string)HwHA1nDAq6q17VhyKBp(263232)));
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string FaaIMQKNKn(object e)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			mWqSQRD100MHi7nKdDY(stream, e, 0, ((System.Array)e).Length);
			zuWiEA4wWtr1wXr7JgV(stream, 0L);
			SwGSCUvHueCWBLYlfc instance = new SwGSCUvHueCWBLYlfc();
			// The stream is rewound before the instance step, for the same reason as in the date
			// decoder.
			return (string)fluO71groKbm9eyJu99(ygovPV4zwdNgWiiKrOK(instance, stream, true));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string rbQInyMADr(object e, object o)
		{
			byte[] array = new byte[i1gBBkDFi1RN7vq8qoO(e)];
			for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(e); index++)
			{
				// Convert.ToByte(char) throws OverflowException for any character above 255, so
				// the input must hold only single-byte characters.
				array[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(e, index));
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			mWqSQRD100MHi7nKdDY(stream, array, 0, array.Length);
			zuWiEA4wWtr1wXr7JgV(stream, 0L);
			SwGSCUvHueCWBLYlfc instance = new SwGSCUvHueCWBLYlfc();
			byte[] buffer = (byte[])Bus8sdgyqXWf6ggcQdi(instance, stream, o, true);
			// The same steps as b7SIUfgqMD, except the result goes through one more conversion
			// before it is returned.
			return (string)RWNJYugeGi9BBeLhQfB(dSkGn54T3lclOoNjxvM(buffer));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string b7SIUfgqMD(object e, object o)
		{
			byte[] array = new byte[i1gBBkDFi1RN7vq8qoO(e)];
			for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(e); index++)
			{
				array[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(e, index));
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			mWqSQRD100MHi7nKdDY(stream, array, 0, array.Length);
			zuWiEA4wWtr1wXr7JgV(stream, 0L);
			SwGSCUvHueCWBLYlfc instance = new SwGSCUvHueCWBLYlfc();
			byte[] buffer = (byte[])Bus8sdgyqXWf6ggcQdi(instance, stream, o, true);
			return (string)dSkGn54T3lclOoNjxvM(buffer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string HFyICRWaQS(object e, object o)
		{
			// The buffer comes from the argument's own conversion, not from per-character bytes as
			// in rbQInyMADr.
			byte[] buffer = (byte[])Glbub8gIUpAt8dFHEbG(e);
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			mWqSQRD100MHi7nKdDY(stream, buffer, 0, buffer.Length);
			zuWiEA4wWtr1wXr7JgV(stream, 0L);
			SwGSCUvHueCWBLYlfc instance = new SwGSCUvHueCWBLYlfc();
			byte[] array = (byte[])RvHufEgtLb1tteUUbUI(instance, stream, o, true);
			string text = "";
			for (int index = 0; index < array.Length; index++)
			{
				// Each byte is cast straight to a char, so every character of the result lies in
				// the range 0 to 255.
				text = (string)opH6EngQljpC24DWQRn(text, (object)(char)array[index]);
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ePdIWftScy(object e)
		{
			byte[] array = new byte[i1gBBkDFi1RN7vq8qoO(e)];
			for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(e); index++)
			{
				array[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(e, index));
			}
			// No stream step runs here; the per-character bytes are converted directly.
			return (string)amxfiw4U4CQBlwtIsbI(array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string gXoIGfQiJp(object e)
		{
			byte[] buffer = new byte[i1gBBkDFi1RN7vq8qoO(e) / 3];
			for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(e) / 3; index++)
			{
				buffer[index] = mPMJr54b1FIyP5089iq(f9JqJU4NhTJKSBrrnNx(e, index * 3, 3));
			}
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			mWqSQRD100MHi7nKdDY(stream, buffer, 0, buffer.Length);
			zuWiEA4wWtr1wXr7JgV(stream, 0L);
			SwGSCUvHueCWBLYlfc instance = new SwGSCUvHueCWBLYlfc();
			// The buffer is replaced by the decoded bytes, and only those are turned into
			// characters below.
			buffer = (byte[])JKfKHW47r1hvgSKyaJK(instance, stream, true);
			string result = "";
			for (int position = 0; position < buffer.Length; position++)
			{
				result = (string)opH6EngQljpC24DWQRn(result, (object)Qwk2THgXA72l321oYQ1(buffer[position]));
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static SwGSCUvHueCWBLYlfc()
		{
			// This call runs before any static field below is assigned.
			IIZwyQD2otu3Ma8bLLo();
			// Each text field starts empty and its paired flag starts false.
			J0jITDlkHK = "";
			TLtIl6wipJ = false;
			NV6Ivt2NwC = "";
			TliIh3UBKe = false;
			g11IO5F6v8 = "";
			kRDI7OaSgA = false;
			OuUImmrYy2 = "";
			eFoIyxLRCQ = false;
			GkVILCJCkW = "";
			MieIQPsdFH = false;
			a5eIRLef9M = "";
			JYfI6adoua = false;
			zwgI29CqXM = "";
			RecIqryEhA = false;
			jlNIEWL21s = "";
			qC8IrUirNj = false;
			ht4IdQDsHZ = "";
			or6IKfqS54 = false;
			CEBIBhaZXg = "";
			FtwIju8ov3 = false;
			JEYIo5Oexf = "";
			yphIVuVf1r = false;
			P1QI4kqco9 = "";
			hWqIiopdXi = false;
			nEsIXAWG4h = "";
			LhEIuOShqP = false;
			mSOIg7hTH0 = "";
			GAvIF6bp5L = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object HwHA1nDAq6q17VhyKBp(int e)
		{
			return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.U4sADwt0UA(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int i1gBBkDFi1RN7vq8qoO(object e)
		{
			// This throws InvalidCastException for a non-string and NullReferenceException for
			// null.
			return ((string)e).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object bjZPFLDoeHnZHK7UoIo(object e, object o)
		{
			return (object)string.Concat((string)e, (string)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool rGrnu9DiGr9CMXWj7nr()
		{
			// This always returns true.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool PNS7RjDKS8fJh6EQ3Tn()
		{
			// This always returns false.
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void IIZwyQD2otu3Ma8bLLo()
		{
			qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty.SnKwjh5z2mUBW();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long NZImIsD8wY6X4qQaQ0O(object e)
		{
			// MemoryStream supports Length, but a non-seekable stream throws NotSupportedException
			// here.
			return ((System.IO.Stream)e).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int riVyPrDPBqolXcKeCi9(object e, object o, int q, int r)
		{
			// This can return fewer bytes than requested, and returns 0 only at the end of the
			// stream.
			return ((System.IO.Stream)e).Read((byte[])o, q, r);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void mWqSQRD100MHi7nKdDY(object e, object o, int q, int r)
		{
			((System.IO.Stream)e).Write((byte[])o, q, r);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ayw9GBDjTrqWKcuao8J(object e)
		{
			((System.IO.Stream)e).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object n2H71ODc7Rh9IBStJhs()
		{
			// This is UTF-16 little-endian, which uses two bytes per character for BMP text.
			return (object)System.Text.Encoding.Unicode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object QBdRYkDdRJM3TODWFas(object e, object o)
		{
			return (object)((System.Text.Encoding)e).GetBytes((string)o);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object N2VU2uDxJv29xb5oT5a(object e)
		{
			return (object)System.IO.Path.GetDirectoryName((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object bFUNp1DvIOl042N2kJE(object e)
		{
			return (object)System.IO.Directory.CreateDirectory((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object v1U3ODDJYOMZdy22OtN(object e, object o, int q, int r)
		{
			// The count r is in bytes, not characters.
			return (object)((System.Text.Encoding)e).GetString((byte[])o, q, r);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char NkFHLwDs72RqsQNX1V2(object e, int o)
		{
			return ((string)e)[o];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte gk6W2DDkTWYuAuJ3gbl(char e)
		{
			// This overflows above 255, as noted in rbQInyMADr.
			return System.Convert.ToByte(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object i7urXvDnSODBZvoQBFf()
		{
			return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.IglAc9dTdD();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void GLdZ4pDOBc3XJigUnPZ(object e, System.Security.Cryptography.CipherMode o)
		{
			((System.Security.Cryptography.SymmetricAlgorithm)e).Mode = o;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object s510bJDmTDA73oqExuH(object e, object o, object q)
		{
			// The key and IV lengths must be valid for the algorithm, or CryptographicException is
			// thrown.
			return (object)((System.Security.Cryptography.SymmetricAlgorithm)e).CreateEncryptor((byte[])o, (byte[])q);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object IXmRRODNwDEgt4rqlcG(object e)
		{
			return (object)((System.IO.MemoryStream)e).ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void IAJ8HSDbaw6dLyZmnvP(object e)
		{
			((System.Security.Cryptography.CryptoStream)e).FlushFinalBlock();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object pLUdhwDSREuqac3eu0r(object e, object o, object q, object r)
		{
			return (object)string.Concat((string)e, (string)o, (string)q, (string)r);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Windows.Forms.DialogResult swQJerDwWA6GWuvLh9h(object e)
		{
			// This blocks the calling thread until the user dismisses the box.
			return System.Windows.Forms.MessageBox.Show((string)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object vNDZm9D7IkVHP9L7Of9(object e, object o, object q)
		{
			return (object)((System.Security.Cryptography.SymmetricAlgorithm)e).CreateDecryptor((byte[])o, (byte[])q);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object k44VuYDhT7iTBAfnnxI(object e)
		{
			// This runs a WMI query and can throw ManagementException if the class cannot be
			// queried.
			return (object)((System.Management.ManagementClass)e).GetInstances();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JThfkwDzqF2Rh6QM1BA(object e)
		{
			// The enumerator holds WMI resources, so callers should dispose it after iterating.
			return (object)((System.Management.ManagementObjectCollection)e).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object xcS4gr4r3u5AEaI7Y6a(object e)
		{
			// This is valid only after MoveNext has returned true.
			return (object)((System.Management.ManagementObjectCollection.ManagementObjectEnumerator)e).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object qf0xYj4yGpQQeKpFOrM(object e)
		{
			return (object)((System.Management.ManagementBaseObject)e).Properties;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object hwKYoe4eu9sHCsuhHGT(object e, object o)
		{
			// This throws ManagementException when the named property does not exist.
			return ((System.Management.PropertyDataCollection)e)[(string)o];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object h5Z5dS4IGuJJv36alKJ(object e)
		{
			// Value can be null when the property has no value on this instance.
			return (object)((System.Management.PropertyData)e).Value;
		}
	}
}
