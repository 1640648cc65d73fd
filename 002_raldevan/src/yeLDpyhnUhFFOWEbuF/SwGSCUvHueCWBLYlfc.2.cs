/*
 * Builds composite text from four component values, each fetched by its own helper and chosen by
 * one of four flags. coBsu6rPCl and NqtsgVfH8c join the raw component texts with the separator
 * from HwHA1nDAq6q17VhyKBp(810), and they differ only in the helper for the fourth component.
 * ldCsFyDklr, vp1sawGVlE and r8bsZIq8oM first call uZTLpC4Dr9tlEQ5aQUp(true). They then turn each
 * chosen component into two formatted bytes taken from a byte array derived from it, and fill each
 * unchosen slot from the text built so far, so every slot yields a section whatever the flags. All
 * five are static and keep their text only in a local.
 */
using System.Runtime.CompilerServices;

namespace yeLDpyhnUhFFOWEbuF
{
	internal sealed partial class SwGSCUvHueCWBLYlfc
	{
		/// <summary>
		/// NoInlining makes the JIT keep this method as its own call frame rather than merging it
		/// into callers. The flags are handled in order from first to fourth, so the parts always
		/// appear in that order in the output.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string coBsu6rPCl(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth)
		{
			// The result starts empty, and if every flag is false it is returned unchanged, so
			// callers can receive an empty string.
			string result = "";
			// The first component, when chosen, is assigned outright rather than appended, since
			// nothing comes before it.
			if (includeFirst)
			{
				result = (string)QLDnla4lnmKLClGvlOf();
			}
			if (includeSecond)
			{
				// A separator goes in only when i1gBBkDFi1RN7vq8qoO reports a value above zero for
				// the text built so far. Example: with flags false, true, true, false, and that
				// check giving zero for the starting text, the second part is appended with no
				// separator before it. The third part then follows a separator, giving second,
				// separator, third.
				if (i1gBBkDFi1RN7vq8qoO(result) > 0)
				{
					result = (string)bjZPFLDoeHnZHK7UoIo(result, HwHA1nDAq6q17VhyKBp(810));
				}
				result = (string)bjZPFLDoeHnZHK7UoIo(result, NAWgT6439LFkVrjKhSo());
			}
			if (includeThird)
			{
				if (i1gBBkDFi1RN7vq8qoO(result) > 0)
				{
					result = (string)bjZPFLDoeHnZHK7UoIo(result, HwHA1nDAq6q17VhyKBp(810));
				}
				result = (string)bjZPFLDoeHnZHK7UoIo(result, PcuQ1X46lNa3T5c11y3());
			}
			if (includeFourth)
			{
				if (i1gBBkDFi1RN7vq8qoO(result) > 0)
				{
					result = (string)bjZPFLDoeHnZHK7UoIo(result, HwHA1nDAq6q17VhyKBp(810));
				}
				// The fourth slot here reads otTLhW4YFKg9yQovdJJ, and this is the only line where
				// this method differs from NqtsgVfH8c.
				result = (string)bjZPFLDoeHnZHK7UoIo(result, otTLhW4YFKg9yQovdJJ());
			}
			return result;
		}

		/// <summary>
		/// Same joining steps as coBsu6rPCl, with the same order and the same separator rule.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string NqtsgVfH8c(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth)
		{
			string result = "";
			if (includeFirst)
			{
				result = (string)QLDnla4lnmKLClGvlOf();
			}
			if (includeSecond)
			{
				if (i1gBBkDFi1RN7vq8qoO(result) > 0)
				{
					result = (string)bjZPFLDoeHnZHK7UoIo(result, HwHA1nDAq6q17VhyKBp(810));
				}
				result = (string)bjZPFLDoeHnZHK7UoIo(result, NAWgT6439LFkVrjKhSo());
			}
			if (includeThird)
			{
				if (i1gBBkDFi1RN7vq8qoO(result) > 0)
				{
					result = (string)bjZPFLDoeHnZHK7UoIo(result, HwHA1nDAq6q17VhyKBp(810));
				}
				result = (string)bjZPFLDoeHnZHK7UoIo(result, PcuQ1X46lNa3T5c11y3());
			}
			if (includeFourth)
			{
				if (i1gBBkDFi1RN7vq8qoO(result) > 0)
				{
					result = (string)bjZPFLDoeHnZHK7UoIo(result, HwHA1nDAq6q17VhyKBp(810));
				}
				// The fourth part comes from LRSAjI4RHTykbnaBdvO instead of otTLhW4YFKg9yQovdJJ,
				// so the two joiners can give different text whenever the fourth flag is set.
				result = (string)bjZPFLDoeHnZHK7UoIo(result, LRSAjI4RHTykbnaBdvO());
			}
			return result;
		}

		/// <summary>
		/// Produces fixed-shape text in which each of the four slots contributes two formatted
		/// bytes, followed by two more bytes derived from the whole text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ldCsFyDklr(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth)
		{
			string result = "";
			// This call with true runs before any component is read or any byte array is made, at
			// the start of all three byte-based builders.
			uZTLpC4Dr9tlEQ5aQUp(true);
			if (includeFirst)
			{
				// The value of n2H71ODc7Rh9IBStJhs() and the component text go through
				// QBdRYkDdRJM3TODWFas, and nuDuNY440lZcXtMwtWF turns the result into a byte array.
				// That array must hold at least 12 bytes here, and at least 16 in the filler
				// branches that read index 15, or indexing throws IndexOutOfRangeException.
				byte[] firstHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), QLDnla4lnmKLClGvlOf()));
				// Byte 3 is rendered with the format string from HwHA1nDAq6q17VhyKBp(262630) and
				// appended. Every byte in these builders uses that same format string.
				result = (string)bjZPFLDoeHnZHK7UoIo(result, firstHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				// The running text, byte 11 and the separator are passed together to
				// KerghX4gHTQhQ3gIRLe, whose return ends this slot. Filled slots make the same
				// call, so slots are split alike whether the component was read or filled.
				result = (string)KerghX4gHTQhQ3gIRLe(result, firstHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				// With no first component, the first slot becomes the fixed text from
				// HwHA1nDAq6q17VhyKBp(262638). No byte array is made and no separator is added
				// here.
				result = (string)HwHA1nDAq6q17VhyKBp(262638);
			}
			if (includeSecond)
			{
				byte[] secondHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), NAWgT6439LFkVrjKhSo()));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, secondHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, secondHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				// An unchosen slot is filled from a byte array of the text built so far, so its
				// bytes depend on every earlier slot and on n2H71ODc7Rh9IBStJhs(). Changing the
				// first flag or component therefore changes this filler as well.
				byte[] fillerHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
				// Filled slots read different index pairs from the 3 and 11 used for chosen
				// components: 15 and 7 here, 2 and 14 in the third slot, and 1 and 9 in the
				// fourth.
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fillerHash[15].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fillerHash[7].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			if (includeThird)
			{
				byte[] thirdHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), PcuQ1X46lNa3T5c11y3()));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, thirdHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, thirdHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				byte[] fillerHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fillerHash[2].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fillerHash[14].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			if (includeFourth)
			{
				// The fourth component comes from oW1qqs4ZbMj0sV1LI3b. vp1sawGVlE and r8bsZIq8oM
				// repeat every step and differ only in this helper.
				byte[] fourthHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), oW1qqs4ZbMj0sV1LI3b()));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fourthHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fourthHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				byte[] fillerHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fillerHash[1].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fillerHash[9].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			// The closing array is made from the full text of all four slots, so a change in any
			// slot changes the input to this step.
			byte[] finalHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
			result = (string)bjZPFLDoeHnZHK7UoIo(result, finalHash[1].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
			// Bytes 1 and 9 are appended with bjZPFLDoeHnZHK7UoIo and no separator, so the text
			// ends with these two byte texts and nothing after them.
			result = (string)bjZPFLDoeHnZHK7UoIo(result, finalHash[9].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
			return result;
		}

		/// <summary>
		/// Same steps and index choices as ldCsFyDklr, including the leading
		/// uZTLpC4Dr9tlEQ5aQUp(true) call and the closing pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string vp1sawGVlE(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth)
		{
			string result = "";
			uZTLpC4Dr9tlEQ5aQUp(true);
			if (includeFirst)
			{
				byte[] firstHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), QLDnla4lnmKLClGvlOf()));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, firstHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, firstHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				result = (string)HwHA1nDAq6q17VhyKBp(262638);
			}
			if (includeSecond)
			{
				byte[] secondHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), NAWgT6439LFkVrjKhSo()));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, secondHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, secondHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				byte[] fillerHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fillerHash[15].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fillerHash[7].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			if (includeThird)
			{
				byte[] thirdHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), PcuQ1X46lNa3T5c11y3()));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, thirdHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, thirdHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				byte[] fillerHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fillerHash[2].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fillerHash[14].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			if (includeFourth)
			{
				// The fourth component is read from CujY2Q4u0CDXiVQSBMr, the only input that sets
				// this builder apart from the other two.
				byte[] fourthHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), CujY2Q4u0CDXiVQSBMr()));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fourthHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fourthHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				byte[] fillerHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fillerHash[1].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fillerHash[9].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			byte[] finalHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
			result = (string)bjZPFLDoeHnZHK7UoIo(result, finalHash[1].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
			result = (string)bjZPFLDoeHnZHK7UoIo(result, finalHash[9].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
			return result;
		}

		/// <summary>
		/// A third byte-based builder with the same fixed slot layout, the same filler indices and
		/// the same closing bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string r8bsZIq8oM(bool includeFirst, bool includeSecond, bool includeThird, bool includeFourth)
		{
			string result = "";
			uZTLpC4Dr9tlEQ5aQUp(true);
			if (includeFirst)
			{
				byte[] firstHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), QLDnla4lnmKLClGvlOf()));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, firstHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, firstHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				result = (string)HwHA1nDAq6q17VhyKBp(262638);
			}
			if (includeSecond)
			{
				byte[] secondHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), NAWgT6439LFkVrjKhSo()));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, secondHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, secondHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				byte[] fillerHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fillerHash[15].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fillerHash[7].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			if (includeThird)
			{
				byte[] thirdHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), PcuQ1X46lNa3T5c11y3()));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, thirdHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, thirdHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				byte[] fillerHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fillerHash[2].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fillerHash[14].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			if (includeFourth)
			{
				// Here the fourth component comes from I1NEbF4C2j1FkPn4oDl.
				byte[] fourthHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), I1NEbF4C2j1FkPn4oDl()));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fourthHash[3].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fourthHash[11].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			else
			{
				byte[] fillerHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
				result = (string)bjZPFLDoeHnZHK7UoIo(result, fillerHash[1].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
				result = (string)KerghX4gHTQhQ3gIRLe(result, fillerHash[9].ToString((string)HwHA1nDAq6q17VhyKBp(262630)), HwHA1nDAq6q17VhyKBp(810));
			}
			// As in the other builders, the closing pair is taken after all four slots, so it
			// covers whatever each flag chose.
			byte[] finalHash = (byte[])nuDuNY440lZcXtMwtWF(QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), result));
			result = (string)bjZPFLDoeHnZHK7UoIo(result, finalHash[1].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
			result = (string)bjZPFLDoeHnZHK7UoIo(result, finalHash[9].ToString((string)HwHA1nDAq6q17VhyKBp(262630)));
			return result;
		}
	}
}
