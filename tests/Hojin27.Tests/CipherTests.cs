/*
 * Checks CipherUtility's round trips. It covers a salted password hash that matches only its own
 * password, a data key wrapped under a password, and data encrypted with the key and read back
 * either with the key itself or through the wrapped key and its password. It also checks the
 * errors raised for damaged input.
 */
using System;
using Hand.Fendevio.MahoujinCipher;
using Xunit;

namespace Hojin27.Tests
{
	public class CipherTests
	{
		[Fact]
		public void PasswordHashMatchesOnlyItsPassword()
		{
			string hash = CipherUtility.GeneratePasswordHash("秘密のpass1");

			Assert.True(CipherUtility.IsMatchPassword("秘密のpass1", hash));
			Assert.False(CipherUtility.IsMatchPassword("秘密のpass2", hash));
			// Each hash has its own salt.
			Assert.NotEqual(hash, CipherUtility.GeneratePasswordHash("秘密のpass1"));
		}

		[Fact]
		public void KeyWrappedWithPasswordIsUnwrappedOnlyByThatPassword()
		{
			byte[] key = CipherUtility.GenerateEncryptKey();
			string wrapped = CipherUtility.EncryptKey(key, "pw");

			Assert.Equal(key, CipherUtility.DecryptKey(wrapped, "pw"));
			// A wrong password gives back different bytes instead of throwing, so an exception
			// can't be relied on to spot it.
			Assert.NotEqual(key, CipherUtility.DecryptKey(wrapped, "wrong"));
		}

		[Fact]
		public void DataEncryptedIsDecryptedWithKeyOrWrappedKey()
		{
			byte[] key = CipherUtility.GenerateEncryptKey();
			string wrapped = CipherUtility.EncryptKey(key, "pw");
			string data = CipherUtility.EncryptData("マイナンバー 123456789012", key);

			Assert.Equal("マイナンバー 123456789012", CipherUtility.DecryptDataString(data, key));
			Assert.Equal("マイナンバー 123456789012", CipherUtility.DecryptDataString(data, wrapped, "pw"));
			// The same holds through the wrapped key: a wrong password yields a different string
			// rather than an error.
			Assert.NotEqual("マイナンバー 123456789012", CipherUtility.DecryptDataString(data, wrapped, "wrong"));
		}

		[Fact]
		public void DamagedDataIsRefused()
		{
			byte[] key = CipherUtility.GenerateEncryptKey();
			string data = CipherUtility.EncryptData("text", key);

			Assert.Throws<FormatException>(() => CipherUtility.DecryptData("#not base64#", key));
			Assert.Throws<FormatException>(() => CipherUtility.IsMatchPassword("pw", "@@@"));
			// A body cut short of a whole block is refused by the cipher.
			string cut = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(
				"#Rijndael_256_CBC#" + Convert.ToBase64String(new byte[20])));
			// The body is the method tag followed by Base64 of 20 zero bytes, and the whole is
			// Base64-encoded again, so it gets past the outer decoding and the tag and fails only
			// inside the cipher.
			Assert.ThrowsAny<System.Security.Cryptography.CryptographicException>(() => CipherUtility.DecryptData(cut, key));
			// An unknown tag between the # signs is refused with an ArgumentException or a
			// subclass of it.
			Assert.ThrowsAny<ArgumentException>(() => CipherUtility.DecryptData(
				Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("#Unknown#AAAA")), key));
			Assert.Equal("text", CipherUtility.DecryptDataString(data, key));
		}
	}
}
