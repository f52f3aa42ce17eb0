using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using UnityEngine;


/// <summary>
/// The output is the 8-byte IV followed by DES-CBC ciphertext in which one byte in every 8 is
/// negated. Both methods log any exception and return null.
/// </summary>
public class MGEncryptor
{
	static string defaultKey = "YOUR_DEFAULT_KEY_HERE";

    public static byte[] encrypt(string plainText, string key = "")
    {
        byte[] encrypted = null;

        try
        {
            DES des = new DESCryptoServiceProvider();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.ISO10126;

            // A new IV on every call means the same text encrypts differently each time. The key
            // window also depends on this IV.
            des.GenerateIV();
            byte[] byteIV = des.IV;  // this is your initialization vector

            byte[] byteKey = calcKey(key, byteIV);

            MemoryStream ms = new MemoryStream();
            ICryptoTransform encryptor = des.CreateEncryptor(byteKey, byteIV);
            CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);

            byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);

            //write data block
            cs.Write(plainBytes, 0, plainBytes.Length);
            //Tell the CryptoStream its time to flush remaining data from
            //the transform and finish writing
            cs.FlushFinalBlock();

            byte[] encryptedBody = ms.ToArray();

			// swap bytes (the first 8 bytes) with a reversible arithmatic calculation
			encryptedBody = swapBytes(encryptedBody, byteIV);

			//Attach the initialization vector before your encrypted data
			encrypted = byteIV.Concat(encryptedBody).ToArray();

			cs.Close();
			ms.Close();
        }
        catch (Exception e)
        {
            Debug.Log("Encryption error: " + e.Message);
        }

        return encrypted;
    }

    public static string decrypt(byte[] source, string key = "")
    {
        string decrypted = null;

        try
        {
            DES des = new DESCryptoServiceProvider();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.ISO10126;

            if (source == null || source.Length <= 0)
            {
                throw new ArgumentNullException("source");
            }

            // DES blocks are 8 bytes. Input must hold the IV plus at least one byte, otherwise the
            // throw below lands in the catch and null is returned.
            int blockSize = des.BlockSize / 8;

            //don't have enough data to decrypt
            if (source.Length <= blockSize)
            {
                throw new ArgumentNullException("source");
            }

            //obtain the initialization vector from the front of the cipherText bytes.
            byte[] byteIV = source.Take(blockSize).ToArray();

            //obtain the encrypted chunk.
            byte[] encryptedBody = source.Skip(blockSize).Take(source.Length - blockSize).ToArray();

			// calculate key
			byte[] byteKey = calcKey(key, byteIV);

			// swap bytes (the first 8 bytes) with a reversible arithmatic calculation
			encryptedBody = swapBytes(encryptedBody, byteIV);

			// The swap is undone before decrypting, mirroring encrypt, which swaps after
			// encrypting.
			MemoryStream ms = new MemoryStream(encryptedBody);
			ICryptoTransform decryptor = des.CreateDecryptor(byteKey, byteIV);
			CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);
			// Padded ciphertext is never shorter than the plaintext, so this buffer is large
			// enough, and bytesRead gives the real length.
			byte[] plainBytes = new byte[encryptedBody.Length];
			int bytesRead = cs.ReadAtLeast(plainBytes, plainBytes.Length, false);

			decrypted = Encoding.UTF8.GetString(plainBytes, 0, bytesRead);
			cs.Close();
			ms.Close();

        }
        catch (Exception e)
        {
			Debug.Log("Decryption error: " + e.Message);
        }

        return decrypted;
    }

	// calculate key from given passphrease and initialization vector
	private static byte[] calcKey (string key, byte[] byteIV)
	{
		// Keys shorter than 8 characters fall back to defaultKey, so calling without a key uses
		// defaultKey.
		if (key.Length < keyLength)
		{
			key = defaultKey;
		}

		byte[] byteKey = Encoding.UTF8.GetBytes(key);
		if(byteKey.Length > keyLength)
		{
			// This picks an 8-byte window from the key bytes. For example, a 12-character ASCII
			// key with IV[0] = 13 starts at 13 % 5 = 3. A key of exactly 8 bytes is used whole.
			int pos = byteIV[0] % (key.Length - keyLength + 1);
			byteKey = byteKey.Skip(pos).Take(keyLength).ToArray();
		}
		return byteKey;
	}

	// swap bytes (the first 8 bytes) with a reversible arithmatic calculation
	private static byte[] swapBytes (byte[] encrypted, byte[] byteIV)
	{
		int len = encrypted.Length;
		// This starts at IV[1] % 8 and negates every 8th byte modulo 256. For example, IV[1] = 10
		// starts at 2 and touches bytes 2, 10 and 18. Because 256 - (256 - b) = b and 0 stays 0,
		// running it again restores the input, which is how decrypt undoes it. The array is
		// changed in place.
		int i = byteIV[1] % keyLength;
		while(i < len)
		{
			encrypted[i] = (byte) (256 - encrypted[i]);
			i += keyLength;
		}
		return encrypted;
	}

	static int keyLength = 8;
}
