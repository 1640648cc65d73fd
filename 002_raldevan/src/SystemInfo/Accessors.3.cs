using System;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
namespace yeLDpyhnUhFFOWEbuF {
	internal sealed partial class SwGSCUvHueCWBLYlfc {
		internal partial class NativeShims {
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object Unwrap(object value) {
				{
					return ValueUnwrapper.Unwrap(value);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatStrings(object first, object second) {
				{
					return (string)first + (string)second;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object SubstringOf(object text, int startIndex, int length) {
				{
					return ((string)text).Substring(startIndex, length);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatArray(object values) {
				{
					return string.Concat(values: (string[])values);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysTrue() {
				{
					return true;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool AlwaysFalse() {
				{
					return false;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FlagsDispatchA(bool first, bool second, bool third, bool fourth) {
				{
					return BuildCompactId(first, second, third, fourth);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FlagsDispatchB(bool first, bool second, bool third, bool fourth) {
				{
					return BuildIdVariantB(first, second, third, fourth);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FlagsDispatchC(bool first, bool second, bool third, bool fourth) {
				{
					return BuildIdVariantC(first, second, third, fourth);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FlagsDispatchD(bool first, bool second, bool third, bool fourth) {
				{
					return BuildIdVariantD(first, second, third, fourth);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object FlagsDispatchE(bool first, bool second, bool third, bool fourth) {
				{
					return BuildIdVariantE(first, second, third, fourth);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void TriggerRefresh() {
				qEurA9CxWx8aqechOX.QOAl8vUWpS26VKVsty.SnKwjh5z2mUBW();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ConcatThree(object first, object second, object third) {
				{
					return string.Concat(str0: (string)first, str1: (string)second, str2: (string)third);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static byte ToByteFromString(object value) {
				{
					return Convert.ToByte(value: (string)value);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static Color ColorFromRgb(int red, int green, int blue) {
				{
					return Color.FromArgb(red: red, green: green, blue: blue);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DrawIconAt(object graphics, object icon, int x, int y) {
				((System.Drawing.Graphics)graphics).DrawIcon(icon: (Icon)icon, x: x, y: y);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ToUpperText(object text) {
				{
					return ((string)text).ToUpper();
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ReplaceText(object text, object oldValue, object newValue) {
				{
					return ((string)text).Replace(
						oldValue: (string)oldValue,
						newValue: (string)newValue
					);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object TrimText(object text) {
				{
					return ((string)text).Trim();
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int TextLength(object text) {
				{
					return ((string)text).Length;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void InvokeDeferred() {
				RunDeferred();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool StringNotEquals(object first, object second) {
				{
					return (string)first != (string)second;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool ListContains(object list, object item) {
				{
					return ((System.Collections.ArrayList)list).Contains(item);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object UnicodeEncodingInstance() {
				return Encoding.Unicode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetDefaultEncoding() {
				return GetManagementValue();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object EncodingGetBytes(object encoding, object text) {
				{
					return ((Encoding)encoding).GetBytes(s: (string)text);
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ToEncodedValue(object value) {
				return N5ykPNpmOykMEU1PgU.ynlI7rwjBhdgs8nsul.eyaA03ToH8(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetDefaultObject() {
				return BuildCombinedIdentifier();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetSystemInfo() {
				return SystemProbe.Collect();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static int ListAdd(object list, object item) {
				return ((System.Collections.ArrayList)list).Add(value: item);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetManagementInstances(object managementClass) {
				{
					return ((ManagementClass)managementClass).GetInstances();
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetCollectionEnumerator(object collection) {
				{
					return ((ManagementObjectCollection)collection).GetEnumerator();
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetCurrentItem(object enumerator) {
				{
					return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).Current;
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object GetPropertyValue(object managementObject, object propertyName) {
				{
					return ((ManagementBaseObject)managementObject)[(string)propertyName];
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool MoveNextItem(object enumerator) {
				return ((ManagementObjectCollection.ManagementObjectEnumerator)enumerator).MoveNext();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeObject(object disposable) {
				{
					((IDisposable)disposable).Dispose();
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ForwardDefaultA() {
				return FindSerialNumber();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ForwardDefaultB() {
				return QueryAdapterId();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object ForwardDefaultC() {
				return QueryHardwareId();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object RunManagementQuery(object searcher) {
				{
					return ((ManagementObjectSearcher)searcher).Get();
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static bool StringEquals(object first, object second) {
				return (string)first == (string)second;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static char CharAt(object text, int index) {
				return ((string)text)[index];
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static char IntToChar(int value) {
				return Convert.ToChar(value: value);
			}
		}
		
		
		internal partial class PkcsRsaProvider : RSA {
			// The MD5 DigestInfo header with the algorithm byte (13) zeroed, as VerifySignature compares it.
			private static object signaturePrefix = new byte[] { 0x30, 0x20, 0x30, 0x0C, 0x06, 0x08, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x02, 0x00, 0x05, 0x00, 0x04, 0x10 };
			
			private int keySizeBytes;
			
			private object modulus;
			
			private object publicExponent;
			
			private object primeP;
			
			private object primeQ;
			
			private object exponentP;
			
			private object exponentQ;
			
			private object inverseQ;
			
			private object privateExponent;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PkcsRsaProvider() {
				keySizeBytes = 128;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PkcsRsaProvider(int keySize) {
				keySizeBytes = keySize / 8;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void ImportParameters(RSAParameters parameters) {
				modulus = new i0unVkyAkkx7rkZiXY(parameters.Modulus);
				publicExponent = new i0unVkyAkkx7rkZiXY(parameters.Exponent);
				primeP = !AreEqual(
					parameters.P,
					null
				)
				    ? new i0unVkyAkkx7rkZiXY(parameters.P)
				    : null;
				primeQ = !AreEqual(
					parameters.Q,
					null
				)
				    ? new i0unVkyAkkx7rkZiXY(parameters.Q)
				    : null;
				exponentP = !AreEqual(
					parameters.DP,
					null
				)
				    ? new i0unVkyAkkx7rkZiXY(parameters.DP)
				    : null;
				exponentQ = !AreEqual(
					parameters.DQ,
					null
				)
				    ? new i0unVkyAkkx7rkZiXY(parameters.DQ)
				    : null;
				inverseQ = !AreEqual(
					parameters.InverseQ,
					null
				)
				    ? new i0unVkyAkkx7rkZiXY(parameters.InverseQ)
				    : null;
				privateExponent = !AreEqual(
					parameters.D,
					null
				)
				    ? new i0unVkyAkkx7rkZiXY(parameters.D)
				    : null;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override RSAParameters ExportParameters(bool includePrivateParameters) {
				RSAParameters parameters = new RSAParameters();
				parameters.Modulus = (byte[])ToBytes(modulus);
				parameters.Exponent = (byte[])ToBytes(publicExponent);
				if (includePrivateParameters) {
					parameters.P = (byte[])ToBytes(primeP);
					parameters.Q = (byte[])ToBytes(primeQ);
					parameters.DP = (byte[])ToBytes(exponentP);
					parameters.DQ = (byte[])ToBytes(exponentQ);
					parameters.InverseQ = (byte[])ToBytes(inverseQ);
					parameters.D = (byte[])ToBytes(privateExponent);
				}
				return parameters;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] EncryptPkcs1(byte[] data) {
				i0unVkyAkkx7rkZiXY number = null;
				byte[] result = null;
				if (data.Length != keySizeBytes) {
					throw new ArgumentException(
						(string)DecodeString(263482)
					);
				}
				if (AreEqual(modulus, null)) {
					throw new ArgumentException(
						(string)DecodeString(263554)
					);
				}
				number = new i0unVkyAkkx7rkZiXY(data);
				if (IsOutOfRange(number, modulus)) {
					throw new ArgumentException(
						(string)DecodeString(263580)
					);
				}
				number = (i0unVkyAkkx7rkZiXY)ModPow(
					number,
					publicExponent,
					modulus
				);
				result = (byte[])ToBytes(number);
				return PadToLength(
					result,
					keySizeBytes
				);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] DecryptPkcs1(byte[] data) {
				i0unVkyAkkx7rkZiXY number = null;
				byte[] result = null;
				if (data.Length != keySizeBytes) {
					throw new ArgumentException(
						(string)DecodeString(263482)
					);
				}
				if (AreEqual(privateExponent, null)) {
					throw new ArgumentException(
						(string)DecodeString(263626)
					);
				}
				number = new i0unVkyAkkx7rkZiXY(data);
				if (IsOutOfRange(number, modulus)) {
					throw new ArgumentException(
						(string)DecodeString(263580)
					);
				}
				number = (i0unVkyAkkx7rkZiXY)ModPow(
					number,
					privateExponent,
					modulus
				);
				result = (byte[])ToBytes(number);
				return PadToLength(
					result,
					keySizeBytes
				);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool VerifySignature(byte[] hash, byte[] signature) {
				int signatureLength = signature.Length;
				if (signatureLength != keySizeBytes) {
					return false;
				}
				byte[] block = EncryptPkcs1(signature);
				if (block[0] != 0) {
					return false;
				}
				if (block[1] != 1) {
					return false;
				}
				int blockLength = block.Length;
				int index = 2;
				while (index < blockLength - 1 && block[index] == 255) {
					index++;
				}
				if (index >= blockLength - 1 || block[index] != 0) {
					return false;
				}
				index++;
				int remaining = blockLength - index;
				if (remaining != 34) {
					return false;
				}
				if (block[index + 13] != 5) {
					return false;
				}
				block[index + 13] = 0;
				if (!RangeEquals(
					block,
					index,
					(byte[])signaturePrefix,
					0,
					18
				)) {
					return false;
				}
				return RangeEquals(
					block,
					index + 18,
					hash,
					0,
					16
				);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool VerifyDataSignature(byte[] data, byte[] signature) {
				byte[] hash = (byte[])HashData(data);
				return VerifySignature(
					hash,
					signature
				);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override byte[] EncryptValue(byte[] rgb) {
				return EncryptPkcs1(rgb);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override byte[] DecryptValue(byte[] rgb) {
				return DecryptPkcs1(rgb);
			}
			
			public override string KeyExchangeAlgorithm {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return (string)DecodeString(263668);
				}
			}
			
			public override string SignatureAlgorithm {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return (string)DecodeString(263702);
				}
			}
			
			public override int KeySize {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return keySizeBytes * 8;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set {
					throw new ArgumentException();
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override void Dispose(bool disposing) {
				privateExponent = null;
				inverseQ = null;
				exponentQ = null;
				exponentP = null;
				primeQ = null;
				primeP = null;
				publicExponent = null;
				modulus = null;
			}
		}
	}
}
