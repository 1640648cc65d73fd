using System;
using System.IO;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;

namespace yeLDpyhnUhFFOWEbuF {
  internal sealed partial class SwGSCUvHueCWBLYlfc {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Byte[] cVZsqee34Z(MemoryStream e, Byte[] o, bool q) {
      try {
        var ivText = (string)primaryIv;
        if (q) {
          ivText = (string)alternateIv;
        }
        var usableKey = o;
        var iv = new Byte[i1gBBkDFi1RN7vq8qoO(ivText)];
        for (var index = 0; index < i1gBBkDFi1RN7vq8qoO(ivText); index++) {
          iv[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(ivText, index));
        }

        var algorithm = (SymmetricAlgorithm)i7urXvDnSODBZvoQBFf();
        GLdZ4pDOBc3XJigUnPZ(algorithm, CipherMode.CBC);
        var transform = (ICryptoTransform)vNDZm9D7IkVHP9L7Of9(algorithm, usableKey, iv);
        var output = new MemoryStream();
        var cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
        var data = (Byte[])IXmRRODNwDEgt4rqlcG(e);

        mWqSQRD100MHi7nKdDY(cryptoStream, data, 0, data.Length);
        IAJ8HSDbaw6dLyZmnvP(cryptoStream);
        var result = (Byte[])IXmRRODNwDEgt4rqlcG(output);
        ayw9GBDjTrqWKcuao8J(output);
        ayw9GBDjTrqWKcuao8J(cryptoStream);
        return result;
      }
      catch {}
      return new Byte[1];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Byte[] R6fsE2r2kR(Byte[] e, Byte[] o) {
      try {
        var ivText = (string)primaryIv;
        var iv = new Byte[i1gBBkDFi1RN7vq8qoO(ivText)];
        for (var index = 0; index < i1gBBkDFi1RN7vq8qoO(ivText); index++) {
          iv[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(ivText, index));
        }

        var algorithm = (SymmetricAlgorithm)i7urXvDnSODBZvoQBFf();
        GLdZ4pDOBc3XJigUnPZ(algorithm, CipherMode.CBC);
        var transform = (ICryptoTransform)s510bJDmTDA73oqExuH(algorithm, o, iv);
        var output = new MemoryStream();
        var cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
        var data = e;

        mWqSQRD100MHi7nKdDY(cryptoStream, data, 0, data.Length);
        IAJ8HSDbaw6dLyZmnvP(cryptoStream);
        var result = (Byte[])IXmRRODNwDEgt4rqlcG(output);
        ayw9GBDjTrqWKcuao8J(output);
        ayw9GBDjTrqWKcuao8J(cryptoStream);
        return result;
      }
      catch {}
      return new Byte[1];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Byte[] iWZsrXqJ2o(MemoryStream e, Byte[] o) {
      try {
        var ivText = (string)primaryIv;
        var iv = new Byte[i1gBBkDFi1RN7vq8qoO(ivText)];
        for (var index = 0; index < i1gBBkDFi1RN7vq8qoO(ivText); index++) {
          iv[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(ivText, index));
        }

        var algorithm = (SymmetricAlgorithm)i7urXvDnSODBZvoQBFf();
        GLdZ4pDOBc3XJigUnPZ(algorithm, CipherMode.CBC);
        var transform = (ICryptoTransform)vNDZm9D7IkVHP9L7Of9(algorithm, o, iv);
        var output = new MemoryStream();
        var cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
        var data = (Byte[])IXmRRODNwDEgt4rqlcG(e);

        mWqSQRD100MHi7nKdDY(cryptoStream, data, 0, data.Length);
        IAJ8HSDbaw6dLyZmnvP(cryptoStream);
        var result = (Byte[])IXmRRODNwDEgt4rqlcG(output);
        ayw9GBDjTrqWKcuao8J(output);
        ayw9GBDjTrqWKcuao8J(cryptoStream);
        return result;
      }
      catch {}
      return new Byte[1];
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public MemoryStream ilBsd1WOj1(MemoryStream e, Boolean o) {
      try {
        var keyText = (string)primaryKey;
        var ivText = (string)primaryIv;
        if (o) {
          keyText = (string)alternateKey;
          ivText = (string)alternateIv;
        }

        var usableKey = new Byte[i1gBBkDFi1RN7vq8qoO(keyText)];
        for (var index = 0; index < i1gBBkDFi1RN7vq8qoO(keyText); index++) {
          usableKey[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(keyText, index));
        }
        var iv = new Byte[i1gBBkDFi1RN7vq8qoO(ivText)];
        for (var index = 0; index < i1gBBkDFi1RN7vq8qoO(ivText); index++) {
          iv[index] = gk6W2DDkTWYuAuJ3gbl(NkFHLwDs72RqsQNX1V2(ivText, index));
        }

        var algorithm = (SymmetricAlgorithm)i7urXvDnSODBZvoQBFf();
        GLdZ4pDOBc3XJigUnPZ(algorithm, CipherMode.CBC);
        var transform = (ICryptoTransform)vNDZm9D7IkVHP9L7Of9(algorithm, usableKey, iv);
        var output = new MemoryStream();
        var cryptoStream = new CryptoStream(output, transform, CryptoStreamMode.Write);
        var data = (Byte[])IXmRRODNwDEgt4rqlcG(e);

        mWqSQRD100MHi7nKdDY(cryptoStream, data, 0, data.Length);
        IAJ8HSDbaw6dLyZmnvP(cryptoStream);
        ayw9GBDjTrqWKcuao8J(output);
        ayw9GBDjTrqWKcuao8J(cryptoStream);
        return output;
      }
      catch {}
      return null;
    }
  }
}
