/*
 * Encrypts and decrypts byte arrays, memory streams and files with a symmetric algorithm in CBC
 * mode. The key and IV come either from one of two pairs loaded in the constructor or, in part or
 * in full, from the caller. File methods read the whole file into a byte array, copy it into a
 * MemoryStream and hand that to EncryptStream or DecryptStream. The text methods add a
 * text-to-bytes step on one side and a bytes-to-text step on the other, and both are fixed to the
 * alternate pair. Every stream and byte method runs data through a write-mode CryptoStream into a
 * MemoryStream, returns that stream's bytes, and returns a one-element array on any exception.
 * Exceptions from opening or reading files are not caught.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace yeLDpyhnUhFFOWEbuF {
    internal sealed partial class SwGSCUvHueCWBLYlfc {
        /// <summary>
        /// All four key fields are typed object, but every reader casts them to string. Any other
        /// value stored here makes that cast throw inside the caller's try, and the caller then
        /// returns its one-byte fallback.
        /// </summary>
        private object primaryKey;
        private object alternateKey;
        private object primaryIv;
        private object alternateIv;
        private static object cachedHandle01;
        private static bool handleReady01;
        private static object cachedHandle02;
        private static bool handleReady02;
        private static object cachedHandle03;
        private static bool handleReady03;
        private static object cachedHandle04;
        private static bool handleReady04;
        private static object cachedHandle05;
        private static bool handleReady05;
        private static object cachedHandle06;
        private static bool handleReady06;
        private static object cachedHandle07;
        private static bool handleReady07;
        private static object cachedHandle08;
        private static bool handleReady08;
        private static object cachedHandle09;
        private static bool handleReady09;
        private static object cachedHandle10;
        private static bool handleReady10;
        private static object cachedHandle11;
        private static bool handleReady11;
        private static object cachedHandle12;
        private static bool handleReady12;
        private static object cachedHandle13;
        private static bool handleReady13;
        private static object cachedHandle14;
        private static bool handleReady14;
        private static object cachedHandle15;
        private static bool handleReady15;
        private static object cachedHandle16;
        private static bool handleReady16;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ComposeValue() {
            string value = (string)HwHA1nDAq6q17VhyKBp(262094);
            if (i1gBBkDFi1RN7vq8qoO(value) == 12) {
                value = (string)bjZPFLDoeHnZHK7UoIo(value, HwHA1nDAq6q17VhyKBp(262146));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SwGSCUvHueCWBLYlfc() {
            IIZwyQD2otu3Ma8bLLo();
            // The fields first get empty strings, so they already hold strings when the helper
            // that receives this instance runs. The lookups below then replace them.
            primaryKey = "";
            alternateKey = "";
            primaryIv = "";
            alternateIv = "";
            E6EVANDMOxwIIbXaZrD(this);
            // Each value is fetched by a fixed number from the same lookup helper. Methods that
            // read both key and IV always take them from the same pair and never mix primary with
            // alternate.
            primaryKey = HwHA1nDAq6q17VhyKBp(262152);
            primaryIv = HwHA1nDAq6q17VhyKBp(262220);
            alternateKey = HwHA1nDAq6q17VhyKBp(262256);
            alternateIv = HwHA1nDAq6q17VhyKBp(262324);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] EncryptFile(string path, bool useAlternateKey) {
            // The file is opened read-only with FileShare.Read, so other readers may keep it open.
            // The array is sized from the stream by a helper, filled in one read call and copied
            // into a MemoryStream that EncryptStream consumes.
            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            byte[] content = new byte[NZImIsD8wY6X4qQaQ0O(file)];
            riVyPrDPBqolXcKeCi9(file, content, 0, content.Length);
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            mWqSQRD100MHi7nKdDY(buffer, content, 0, content.Length);
            ayw9GBDjTrqWKcuao8J(file);
            return EncryptStream(buffer, useAlternateKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EncryptTextToFile(string text, string path) {
            // The text becomes bytes through a helper given the object from n2H71ODc7Rh9IBStJhs.
            // DecryptFileToText converts back with the same object, which keeps the two methods
            // paired.
            byte[] textBytes = (byte[])QBdRYkDdRJM3TODWFas(n2H71ODc7Rh9IBStJhs(), text);
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            mWqSQRD100MHi7nKdDY(buffer, textBytes, 0, textBytes.Length);
            // Always uses the alternate pair (true), matching the flag DecryptFileToText passes
            // when reading the file back.
            byte[] encrypted = EncryptStream(buffer, true);
            // This helper call on a value derived from path runs before the file is created.
            bFUNp1DvIOl042N2kJE(N2VU2uDxJv29xb5oT5a(path));
            // FileMode.Create truncates an existing file. The old contents are replaced even when
            // EncryptStream returned its one-byte fallback.
            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
            mWqSQRD100MHi7nKdDY(file, encrypted, 0, encrypted.Length);
            ayw9GBDjTrqWKcuao8J(file);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string DecryptFileToText(string path) {
            // Reads the whole file, then decrypts it with the alternate pair, the same pair
            // EncryptTextToFile writes with.
            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            byte[] content = new byte[NZImIsD8wY6X4qQaQ0O(file)];
            riVyPrDPBqolXcKeCi9(file, content, 0, content.Length);
            ayw9GBDjTrqWKcuao8J(file);
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            mWqSQRD100MHi7nKdDY(buffer, content, 0, content.Length);
            // If decryption fails, DecryptStream returns a one-element array. The text below is
            // then built from that single zero byte, and no exception is raised.
            byte[] decrypted = DecryptStream(buffer, true);
            return (string)v1U3ODDJYOMZdy22OtN(n2H71ODc7Rh9IBStJhs(), decrypted, 0, decrypted.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] TransformFile(string path, byte[] value) {
            // Reads the whole file into memory and returns whatever R6fsE2r2kR produces from the
            // content and value. No key fields and no MemoryStream are involved.
            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            byte[] content = new byte[NZImIsD8wY6X4qQaQ0O(file)];
            riVyPrDPBqolXcKeCi9(file, content, 0, content.Length);
            ayw9GBDjTrqWKcuao8J(file);
            return R6fsE2r2kR(content, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] EncryptStream(System.IO.MemoryStream input, bool useAlternateKey) {
            int errorCode = 0;
            try {
                // Starts from the primary pair; a true useAlternateKey switches both key and IV to
                // the alternate pair together.
                string keyText = (string)primaryKey;
                string ivText = (string)primaryIv;
                if (useAlternateKey) {
                    keyText = (string)alternateKey;
                    ivText = (string)alternateIv;
                }

                // The key gets one byte per position. The loop runs up to the count the helper
                // returns for keyText and narrows each position's value to a byte, so a key text
                // with 32 positions gives a 32-byte key.
                byte[] key = new byte[i1gBBkDFi1RN7vq8qoO(keyText)];
                for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(keyText); index++) {
                    key[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(keyText, index));
                }

                // The IV is built the same way from ivText, so its length also equals the count
                // returned for that text.
                byte[] iv = new byte[i1gBBkDFi1RN7vq8qoO(ivText)];
                for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(ivText); index++) {
                    iv[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(ivText, index));
                }

                // The algorithm object comes from a helper and is given CBC before the encryptor
                // is built from the key and IV.
                System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)i7urXvDnSODBZvoQBFf();
                GLdZ4pDOBc3XJigUnPZ(algorithm, System.Security.Cryptography.CipherMode.CBC);
                System.Security.Cryptography.ICryptoTransform encryptor = (System.Security.Cryptography.ICryptoTransform)s510bJDmTDA73oqExuH(algorithm, key, iv);
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                // Write mode means plaintext is pushed into the CryptoStream and ciphertext lands
                // in output. The output bytes are taken only after the call on cryptoStream that
                // follows the write, and then both streams go to the same helper the file methods
                // call after reading.
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] plain = (byte[])IXmRRODNwDEgt4rqlcG(input);
                mWqSQRD100MHi7nKdDY(cryptoStream, plain, 0, plain.Length);
                IAJ8HSDbaw6dLyZmnvP(cryptoStream);
                byte[] result = (byte[])IXmRRODNwDEgt4rqlcG(output);
                ayw9GBDjTrqWKcuao8J(output);
                ayw9GBDjTrqWKcuao8J(cryptoStream);
                return result;
            } catch (System.Exception ex) {
                try {
                    swQJerDwWA6GWuvLh9h(pLUdhwDSREuqac3eu0r(HwHA1nDAq6q17VhyKBp(262360), errorCode.ToString(), HwHA1nDAq6q17VhyKBp(248104), ex.ToString()));
                } catch {
                }
            }

            // Failure result: a new array holding a single zero byte, returned for any exception
            // caught above.
            return new byte[1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] EncryptBytesWithKey(byte[] data, byte[] iv, byte[] key) {
            int errorCode = 0;
            try {
                System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)i7urXvDnSODBZvoQBFf();
                GLdZ4pDOBc3XJigUnPZ(algorithm, System.Security.Cryptography.CipherMode.CBC);
                System.Security.Cryptography.ICryptoTransform encryptor = (System.Security.Cryptography.ICryptoTransform)s510bJDmTDA73oqExuH(algorithm, key, iv);
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
                // The caller's array is written straight into the CryptoStream with no
                // intermediate MemoryStream, unlike EncryptStream.
                mWqSQRD100MHi7nKdDY(cryptoStream, data, 0, data.Length);
                IAJ8HSDbaw6dLyZmnvP(cryptoStream);
                byte[] result = (byte[])IXmRRODNwDEgt4rqlcG(output);
                ayw9GBDjTrqWKcuao8J(output);
                ayw9GBDjTrqWKcuao8J(cryptoStream);
                return result;
            } catch (System.Exception ex) {
                try {
                    swQJerDwWA6GWuvLh9h(pLUdhwDSREuqac3eu0r(HwHA1nDAq6q17VhyKBp(262360), errorCode.ToString(), HwHA1nDAq6q17VhyKBp(248104), ex.ToString()));
                } catch {
                }
            }

            return new byte[1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] EncryptBytes(byte[] data, bool useAlternateKey) {
            int errorCode = 0;
            try {
                string keyText = (string)primaryKey;
                string ivText = (string)primaryIv;
                if (useAlternateKey) {
                    keyText = (string)alternateKey;
                    ivText = (string)alternateIv;
                }

                byte[] key = new byte[i1gBBkDFi1RN7vq8qoO(keyText)];
                for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(keyText); index++) {
                    key[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(keyText, index));
                }

                byte[] iv = new byte[i1gBBkDFi1RN7vq8qoO(ivText)];
                for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(ivText); index++) {
                    iv[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(ivText, index));
                }

                System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)i7urXvDnSODBZvoQBFf();
                GLdZ4pDOBc3XJigUnPZ(algorithm, System.Security.Cryptography.CipherMode.CBC);
                System.Security.Cryptography.ICryptoTransform encryptor = (System.Security.Cryptography.ICryptoTransform)s510bJDmTDA73oqExuH(algorithm, key, iv);
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
                // data.Length is read inside the try, so a null data ends in the caught exception
                // and the one-byte fallback.
                mWqSQRD100MHi7nKdDY(cryptoStream, data, 0, data.Length);
                IAJ8HSDbaw6dLyZmnvP(cryptoStream);
                byte[] result = (byte[])IXmRRODNwDEgt4rqlcG(output);
                ayw9GBDjTrqWKcuao8J(output);
                ayw9GBDjTrqWKcuao8J(cryptoStream);
                return result;
            } catch (System.Exception ex) {
                try {
                    swQJerDwWA6GWuvLh9h(pLUdhwDSREuqac3eu0r(HwHA1nDAq6q17VhyKBp(262360), errorCode.ToString(), HwHA1nDAq6q17VhyKBp(248104), ex.ToString()));
                } catch {
                }
            }

            return new byte[1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] EncryptStreamWithKey(System.IO.MemoryStream input, byte[] key, bool useAlternateIv) {
            int errorCode = 0;
            try {
                string ivText = (string)primaryIv;
                if (useAlternateIv) {
                    ivText = (string)alternateIv;
                }

                // The IV bytes are built per position as in EncryptStream, so an IV text with 16
                // positions yields a 16-byte IV.
                byte[] iv = new byte[i1gBBkDFi1RN7vq8qoO(ivText)];
                for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(ivText); index++) {
                    iv[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(ivText, index));
                }

                System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)i7urXvDnSODBZvoQBFf();
                GLdZ4pDOBc3XJigUnPZ(algorithm, System.Security.Cryptography.CipherMode.CBC);
                System.Security.Cryptography.ICryptoTransform encryptor = (System.Security.Cryptography.ICryptoTransform)s510bJDmTDA73oqExuH(algorithm, key, iv);
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] plain = (byte[])IXmRRODNwDEgt4rqlcG(input);
                mWqSQRD100MHi7nKdDY(cryptoStream, plain, 0, plain.Length);
                IAJ8HSDbaw6dLyZmnvP(cryptoStream);
                byte[] result = (byte[])IXmRRODNwDEgt4rqlcG(output);
                ayw9GBDjTrqWKcuao8J(output);
                ayw9GBDjTrqWKcuao8J(cryptoStream);
                return result;
            } catch (System.Exception ex) {
                try {
                    swQJerDwWA6GWuvLh9h(pLUdhwDSREuqac3eu0r(HwHA1nDAq6q17VhyKBp(262360), errorCode.ToString(), HwHA1nDAq6q17VhyKBp(248104), ex.ToString()));
                } catch {
                }
            }

            // Any exception, including one from an unsuitable caller key, ends here after the
            // logging attempt.
            return new byte[1];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] DecryptFile(string path, bool useAlternateKey) {
            System.IO.FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
            byte[] content = new byte[NZImIsD8wY6X4qQaQ0O(file)];
            riVyPrDPBqolXcKeCi9(file, content, 0, content.Length);
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            mWqSQRD100MHi7nKdDY(buffer, content, 0, content.Length);
            ayw9GBDjTrqWKcuao8J(file);
            return DecryptStream(buffer, useAlternateKey);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] DecryptStream(System.IO.MemoryStream input, bool useAlternateKey) {
            try {
                string keyText = (string)primaryKey;
                string ivText = (string)primaryIv;
                if (useAlternateKey) {
                    keyText = (string)alternateKey;
                    ivText = (string)alternateIv;
                }

                byte[] key = new byte[i1gBBkDFi1RN7vq8qoO(keyText)];
                for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(keyText); index++) {
                    key[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(keyText, index));
                }

                byte[] iv = new byte[i1gBBkDFi1RN7vq8qoO(ivText)];
                for (int index = 0; index < i1gBBkDFi1RN7vq8qoO(ivText); index++) {
                    iv[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(ivText, index));
                }

                System.Security.Cryptography.SymmetricAlgorithm algorithm = (System.Security.Cryptography.SymmetricAlgorithm)i7urXvDnSODBZvoQBFf();
                GLdZ4pDOBc3XJigUnPZ(algorithm, System.Security.Cryptography.CipherMode.CBC);
                System.Security.Cryptography.ICryptoTransform decryptor = (System.Security.Cryptography.ICryptoTransform)vNDZm9D7IkVHP9L7Of9(algorithm, key, iv);
                System.IO.MemoryStream output = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((System.IO.Stream)output, decryptor, System.Security.Cryptography.CryptoStreamMode.Write);
                byte[] encrypted = (byte[])IXmRRODNwDEgt4rqlcG(input);
                mWqSQRD100MHi7nKdDY(cryptoStream, encrypted, 0, encrypted.Length);
                IAJ8HSDbaw6dLyZmnvP(cryptoStream);
                byte[] result = (byte[])IXmRRODNwDEgt4rqlcG(output);
                ayw9GBDjTrqWKcuao8J(output);
                ayw9GBDjTrqWKcuao8J(cryptoStream);
                return result;
            } catch {
            }

            // Same one-zero-byte fallback as the encrypt methods, returned for any exception
            // above.
            return new byte[1];
        }
    }
}
