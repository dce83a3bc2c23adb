/*
 * Provides static helpers for salted, stretched SHA-256 password hashes, for random data keys
 * stored under a password through PBKDF2, and for Rijndael CBC encryption of data under such a
 * key. Every stored value is a text record of '#'-separated fields that is itself Base64-encoded.
 * The decrypt and match methods undo that encoding, split on '#', and read the algorithm, stretch
 * count and binary payload from the record rather than from the current defaults. The usual order
 * is GenerateEncryptKey, then EncryptKey to store the key, EncryptData with the raw key, and later
 * DecryptKey or DecryptData with the stored key and password.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

namespace Hand.Fendevio.MahoujinCipher
{
	/// <summary>
	/// 暗号化ユーティリティクラス。
	/// </summary>
	public class CipherUtility
	{
		/// <summary>
		/// パスワードハッシュのストレッチ回数
		/// </summary>
		private const int HASH_STRETCH_COUNT = 1000;

		/// <summary>
		/// 暗号化キー生成のストレッチ回数
		/// </summary>
		private const int CIPHER_STRETCH_COUNT = 1000;

		#region GUID生成

		/// <summary>
		/// ネットワークアドレスからGUID番号とホストIDを生成（シーケンシャル）
		/// </summary>
		/// <returns></returns>
		/// <remarks>
		/// Net Frameworkのサポート外だった指令をextern宣言することで利用する。
		/// </remarks>
		[DllImport("rpcrt4.dll", SetLastError = true)]
		private static extern int UuidCreateSequential(out Guid guid);

		/// <summary>
		/// GUID番号生成
		/// </summary>
		/// <returns></returns>
		public static string UuidCreate()
		{
			Guid g;

			// The try also covers platforms where rpcrt4.dll cannot be loaded: the failed P/Invoke
			// throws, and the catch falls back to Guid.NewGuid.
			try
			{
				// Status 0 means success. Any other status discards the result in favour of a
				// random GUID from Guid.NewGuid.
				int ret = UuidCreateSequential(out g);

				if (ret != 0)
				{
					//--- 何らかのエラーが発生したばあいは順当に生成
					g = Guid.NewGuid();
				}
			}
			catch
			{
				//--- 何らかのエラーが発生したばあいは順当に生成
				g = Guid.NewGuid();
			}

			// The "D" format gives 32 lowercase hex digits in 8-4-4-4-12 groups with hyphens and
			// no braces.
			return g.ToString("D");
		}

		#endregion

		#region ハッシュ

		/// <summary>
		/// 既定のハッシュサービスプロバイダを取得。
		/// </summary>
		public static MahoujinHashType DefaultHashType
		{
			get
			{
				// Only new password hashes use this type. Existing hashes keep the type recorded
				// in their own string, so changing it does not invalidate them.
				return MahoujinHashType.SHA256;
			}
		}

		#region パスワードのハッシュ

		/// <summary>
		/// パスワードのハッシュを取得する。
		/// </summary>
		/// <param name="password_"></param>
		/// <returns></returns>
		public static string GeneratePasswordHash(string password_)
		{
			//--- 取得単位に合わせてソルトを生成
			byte[] saltBytes = GenerateRNGBytes(GetSaltLength(DefaultHashType));

			// A fresh salt per call means hashing the same password twice gives different strings,
			// so verify with IsMatchPassword rather than by comparing two generated hashes.
			return GetSaltedStretchedPassword(password_, saltBytes, HASH_STRETCH_COUNT, DefaultHashType);
		}

		/// <summary>
		/// 既にハッシュ化されたデータと一致すかどうかを確認する。
		/// </summary>
		/// <param name="password"></param>
		/// <returns></returns>
		public static bool IsMatchPassword(string password_, string hashData_)
		{
			string returnString = "";

			try
			{
				// Decoding gives '#SHA256#1000#<payload>'. The split yields an empty element
				// first, so index 1 is the type, 2 the stretch count and 3 the payload; the Base64
				// alphabet has no '#', so the payload never splits further.
				string ascii64Decoded = Base64Decode(hashData_);
				string[] splited = ascii64Decoded.Split('#');
				MahoujinHashType hashType =
					(MahoujinHashType)Enum.Parse(typeof(MahoujinHashType), splited[1]);
				int stretchCount = Convert.ToInt32(splited[2]);

				//--- 取得単位に合わせてソルトを生成
				byte[] saltBytes = new byte[GetSaltLength(hashType)];
				// The payload is the salt followed by the hex hash, so its first GetSaltLength
				// bytes (32 for SHA256) are the original salt; the rest is recomputed, not read.
				Array.Copy(Convert.FromBase64String(splited[3]), 0, saltBytes, 0, saltBytes.Length);

				// Rehashing with the stored salt, count and type reproduces the stored string
				// exactly when the password is the same.
				returnString = GetSaltedStretchedPassword(password_, saltBytes, stretchCount, hashType);
			}
			catch
			{
				// Malformed records propagate as exceptions: FormatException for bad Base64,
				// IndexOutOfRangeException for too few parts, ArgumentException for an unknown
				// type name. A wrong password does not throw; it returns false.
				throw;
			}

			// Comparing the whole encoded record checks type, count, salt and hash at once.
			return (hashData_ == returnString);
		}

		/// <summary>
		/// ソルトとストレッチ処理を行ったパスワードを取得する。
		/// </summary>
		/// <param name="password_"></param>
		/// <param name="salt_"></param>
		/// <param name="stretchCount_"></param>
		/// <param name="hashType"></param>
		/// <returns></returns>
		static private string GetSaltedStretchedPassword(
			string password_,
			byte[] saltBytes_,
			int stretchCount_,
			MahoujinHashType hashType_
			)
		{
			string saltedStretchedPassword = "";

			try
			{
				//--- ストレッチ処理
				string targetHashString = "";

				// Each round hashes the previous round's lowercase hex digest plus salt and
				// password, and the first round starts from an empty string. After 1000 rounds the
				// result is a 64-character hex string for SHA-256. A count of zero or less skips
				// the loop and leaves the hash empty.
				string saltString = System.Text.Encoding.UTF8.GetString(saltBytes_);
				for (int loopCount = 0; loopCount < stretchCount_; loopCount++)
				{
					targetHashString = GetHash(targetHashString + saltString + password_, hashType_);
				} // end of for

				//--- saltとハッシュ値を結合
				byte[] hashBytes = System.Text.Encoding.UTF8.GetBytes(targetHashString);
				// The payload is the raw salt bytes followed by the UTF-8 bytes of the hex string,
				// e.g. 32 + 64 = 96 bytes for SHA-256. IsMatchPassword relies on finding the salt
				// at the front.
				byte[] targetBytes = new byte[saltBytes_.Length + hashBytes.Length];
				saltBytes_.CopyTo(targetBytes, 0);
				hashBytes.CopyTo(targetBytes, saltBytes_.Length);
				string asciiSalted = Convert.ToBase64String(targetBytes);

				// Format "G" writes the enum member name, which Enum.Parse reads back in
				// IsMatchPassword.
				saltedStretchedPassword = string.Format("#{0}#{1}#{2}", hashType_.ToString("G"), stretchCount_, asciiSalted);
			}
			catch
			{
				throw;
			}

			// Encoding the record again makes the stored hash a single Base64 string.
			return Base64Encode(saltedStretchedPassword);
		}

		/// <summary>
		/// ハッシュを取得する。
		/// </summary>
		/// <param name="hashTarget_"></param>
		/// <param name="hashType_"></param>
		/// <returns></returns>
		static private string GetHash(string target_, MahoujinHashType hashType_)
		{
			byte[] hashDataBytes = null;
			byte[] hashTargetBytes = System.Text.Encoding.UTF8.GetBytes(target_);

			// Only SHA256 has a branch here.
			switch (hashType_)
			{
				case MahoujinHashType.SHA256:
					hashDataBytes = GetSHA256(hashTargetBytes);
					break;
			}

			return ConvertToHexString(hashDataBytes);
		}

		/// <summary>
		/// SHA256を取得する。
		/// </summary>
		/// <param name="target_"></param>
		/// <returns></returns>
		static private byte[] GetSHA256(byte[] target_)
		{
			// A new SHA-256 instance is created per call, and GetSaltedStretchedPassword calls
			// this once per stretch round.
			SHA256 hashSha256 = SHA256.Create();
			return hashSha256.ComputeHash(target_);
		}
		#endregion
		#endregion

		#region 暗号化

		/// <summary>
		/// 既定のCipheタイプを取得します。
		/// </summary>
		public static MahoujinCipherType DefaultCipherType
		{
			get
			{
				// New keys and data always use this type; decryption reads the type from the
				// record instead.
				return MahoujinCipherType.Rijndael_256_CBC;
			}
		}

		#region 暗号化キーの生成

		/// <summary>
		/// 暗号化キーの生成
		/// </summary>
		/// <returns></returns>
		public static byte[] GenerateEncryptKey()
		{
			//--- キーサイズ
			int keySize = GetKeySize(DefaultCipherType) / 8; // bit単位からByte単位に変更

			//--- キーの生成
			byte[] encryptKey = GenerateRNGBytes(keySize);

			// With Rijndael_256_CBC the key is 256 / 8 = 32 random bytes. It is returned raw;
			// EncryptKey is what makes it storable under a password.
			return encryptKey;
		}

		/// <summary>
		/// 暗号化キーを暗号化して取得
		/// </summary>
		/// <param name="key_"></param>
		/// <param name="password_"></param>
		/// <returns></returns>
		public static string EncryptKey(byte[] key_, string password_)
		{
			string encodeEncodeKey;

			//--- ソルトを生成
			byte[] keySaltBytes = GenerateRNGBytes(GetSaltLength(MahoujinHashType.PBKDF2_SHA1));

			//--- PBKDF2で暗号化キーを生成
			byte[] cryptKey = GenerateKeyFromPassword(password_, keySaltBytes, CIPHER_STRETCH_COUNT, GetKeySize(DefaultCipherType));

			//--- 暗号化
			byte[] iv;
			// A 20-byte salt feeds PBKDF2 for a 32-byte wrapping key, and Encrypt draws a new
			// 16-byte IV. A 32-byte key is a multiple of the 16-byte block, so zero padding adds
			// nothing and the ciphertext is also 32 bytes.
			byte[] encryptKey = Encrypt(key_, cryptKey, out iv);

			//--- ソルト、IV、暗号化後のメッセージを結合して取得
			byte[] encryptData = new byte[keySaltBytes.Length + iv.Length + encryptKey.Length];
			// The layout is salt, IV, then ciphertext: 20 + 16 + 32 = 68 bytes for a default key.
			// DecryptKey slices the payload apart in the same order.
			keySaltBytes.CopyTo(encryptData, 0);
			iv.CopyTo(encryptData, keySaltBytes.Length);
			encryptKey.CopyTo(encryptData, keySaltBytes.Length + iv.Length);

			//--- ストレッチ繰返し回数、アルゴリズムをバイナリデータの先頭に結合する
			encodeEncodeKey = string.Format("#{0}#{1}#{2}", DefaultCipherType.ToString("G"), CIPHER_STRETCH_COUNT, Convert.ToBase64String(encryptData));

			// The result is Base64 of '#Rijndael_256_CBC#1000#<Base64 payload>', which splits into
			// four parts including the leading empty one.
			return Base64Encode(encodeEncodeKey);
		}
		#endregion

		#region 暗号化処理

		/// <summary>
		/// データを暗号化する。
		/// </summary>
		/// <param name="data_"></param>
		/// <param name="key_"></param>
		/// <returns></returns>
		public static string EncryptData(string data_, byte[] key_)
		{
			//--- データをバイト列へ変換
			byte[] targetBytes = System.Text.Encoding.UTF8.GetBytes(data_);

			// The string is encoded as UTF-8, and DecryptDataString decodes it with UTF-8.
			return EncryptData(targetBytes, key_);
		}

		/// <summary>
		/// バイナリデータを暗号化する。
		/// </summary>
		/// <param name="dataBytes_"></param>
		/// <param name="key_"></param>
		/// <returns></returns>
		public static string EncryptData(byte[] dataBytes_, byte[] key_)
		{
			string encodeData = "";

			byte[] iv;
			// Encrypt draws a fresh IV on each call, so encrypting the same data twice gives
			// different output.
			byte[] encryptData = Encrypt(dataBytes_, key_, out iv);

			byte[] targetBytes = new byte[iv.Length + encryptData.Length];
			iv.CopyTo(targetBytes, 0);
			encryptData.CopyTo(targetBytes, iv.Length);

			// Data records carry no stretch count: '#type#payload', where the payload is the IV
			// followed by the ciphertext.
			encodeData = string.Format("#{0}#{1}", DefaultCipherType.ToString("G"), Convert.ToBase64String(targetBytes));

			return Base64Encode(encodeData);
		}

		/// <summary>
		/// バイナリデータを暗号化する。
		/// </summary>
		/// <param name="dataBytes_"></param>
		/// <param name="key_"></param>
		/// <param name="iv_"></param>
		/// <returns></returns>
		static private byte[] Encrypt(
			byte[] dataBytes_,
			byte[] key_,
			out byte[] iv_)
		{
			//--- IVの生成
			int iVectorSize = GetBlockSize(DefaultCipherType) / 8;	// bit単位からByte単位に変更
			// The 128-bit block gives a 16-byte IV.
			iv_ = GenerateRNGBytes(iVectorSize);

			byte[] encryptData = null;
			// The switch uses the default type, so the type EncryptData writes into the record
			// always matches the one used here.
			switch (DefaultCipherType)
			{
				case MahoujinCipherType.Rijndael_256_CBC:
					encryptData = EncryptRijndael(dataBytes_, key_, iv_);
					break;
			}

			return encryptData;
		}

		#endregion

		#region 復号化処理

		/// <summary>
		/// 暗号化キーを復号化して取得する。
		/// </summary>
		/// <param name="encodeKey_"></param>
		/// <param name="password_"></param>
		/// <returns></returns>
		public static byte[] DecryptKey(string encodeKey_, string password_)
		{
			// The record has the same layout EncryptKey writes, and index 0 of the split is the
			// empty text before the first '#'.
			string ascii64Decoded = Base64Decode(encodeKey_);
			string[] splited = ascii64Decoded.Split('#');
			MahoujinCipherType decodeType = (MahoujinCipherType)Enum.Parse(typeof(MahoujinCipherType), splited[1]);

			//--- ストレッチ処理繰返し回数取得
			int stretchCount = Convert.ToInt32(splited[2]);

			byte[] encryptData = Convert.FromBase64String(splited[3]);

			//--- ソルトを取得
			byte[] salt1 = new byte[GetSaltLength(MahoujinHashType.PBKDF2_SHA1)];
			//--- IVを取得
			byte[] iv = new byte[GetBlockSize(decodeType) / 8]; // bit単位からByte単位に変更
		
			//--- 暗号化されたメッセージを取得
			byte[] dataBody = new byte[encryptData.Length - salt1.Length - iv.Length];
			// Copies the first 20 bytes into salt1; the next 16 are the IV and the remainder is
			// ciphertext. A payload shorter than salt plus IV makes the dataBody length negative,
			// and allocating it throws OverflowException.
			Array.Copy(encryptData, salt1, salt1.Length);
			Array.Copy(encryptData, salt1.Length, iv, 0, iv.Length);
			Array.Copy(encryptData, salt1.Length + iv.Length, dataBody, 0, dataBody.Length);

			//--- パスワードとソルトから鍵生成
			byte[] cryptKey = GenerateKeyFromPassword(password_, salt1, stretchCount, GetKeySize(decodeType));

			//--- 復号化する
			byte[] decryptData = Decrypt(dataBody, cryptKey, iv, decodeType);

			// Returns the raw data key; a 32-byte key leaves no padding to strip. A different
			// password derives a different key and yields different bytes rather than an
			// exception.
			return decryptData;
		}

		/// <summary>
		/// 暗号化されたデータを復号し、文字列として取得する。
		/// </summary>
		/// <param name="encodeData_"></param>
		/// <param name="encodeKey_"></param>
		/// <param name="password_"></param>
		/// <returns></returns>
		public static string DecryptDataString(string encodeData_, string encodeKey_, string password_)
		{
			// TrimEnd removes the zeros added by PaddingMode.Zeros: 5 bytes of text become a
			// 16-byte block with 11 zeros. NUL characters that ended the original string are
			// removed as well.
			return System.Text.Encoding.UTF8.GetString(DecryptData(encodeData_, encodeKey_, password_)).TrimEnd('\0');
		}

		/// <summary>
		/// 暗号化されたデータを復号化する。
		/// </summary>
		/// <param name="encodeData_"></param>
		/// <param name="encodeKey_"></param>
		/// <param name="password_"></param>
		/// <returns></returns>
		public static byte[] DecryptData(string encodeData_, string encodeKey_, string password_)
		{
			//--- 暗号化キーを取得する
			byte[] cryptKey = DecryptKey(encodeKey_, password_);

			// The data key is recovered from its record with the password, and then the data
			// record is decrypted with that key.
			return DecryptData(encodeData_, cryptKey);
		}

		/// <summary>
		/// 暗号化されたデータを復号し、文字列として取得する。
		/// </summary>
		/// <param name="encodeData_"></param>
		/// <param name="key_"></param>
		/// <returns></returns>
		public static string DecryptDataString(string encodeData_, byte[] key_)
		{
			return System.Text.Encoding.UTF8.GetString(DecryptData(encodeData_, key_)).TrimEnd('\0');
		}

		/// <summary>
		/// 暗号化されたデータを復号化する。
		/// </summary>
		/// <param name="encodeData_"></param>
		/// <param name="key_"></param>
		/// <returns></returns>
		public static byte[] DecryptData(string encodeData_, byte[] key_)
		{
			byte[] decryptData = null;

			//--- 復号化する
			string ascii64Decoded = Base64Decode(encodeData_);
			// Data records split into three parts: an empty part, the type name and the payload.
			string[] splited = ascii64Decoded.Split('#');
			MahoujinCipherType decodeType = (MahoujinCipherType)Enum.Parse(typeof(MahoujinCipherType), splited[1]);

			byte[] encryptData = Convert.FromBase64String(splited[2]);

			//--- IVを取得
			byte[] iv = new byte[GetBlockSize(decodeType) / 8]; // bit単位からByte単位に変更

			//--- 暗号化されたメッセージを取得
			byte[] dataBody = new byte[encryptData.Length - iv.Length];
			// The first 16 bytes are the IV written by EncryptData; the rest is ciphertext.
			Array.Copy(encryptData, iv, iv.Length);
			Array.Copy(encryptData, iv.Length, dataBody, 0, dataBody.Length);

			decryptData = Decrypt(dataBody, key_, iv, decodeType);

			// The byte result keeps the zero padding, so its length is a multiple of 16; only the
			// string overloads trim it.
			return decryptData;
		}

		/// <summary>
		/// データを復号化する。
		/// </summary>
		/// <param name="encryptData_"></param>
		/// <param name="dataKey_"></param>
		/// <returns></returns>
		static private byte[] Decrypt(byte[] encryptData_, byte[] key_, byte[] iv_, MahoujinCipherType cipherType_)
		{
			byte[] data = null;

			// Dispatches on the type read from the record; only Rijndael_256_CBC has a branch.
			switch (cipherType_)
			{
				case MahoujinCipherType.Rijndael_256_CBC:
					data = DecryptRijndael(encryptData_, key_, iv_);
					break;
			}

			return data;
		}
		#endregion

		#region 暗号処理
		/// <summary>
		/// Rijndaelで暗号化する。
		/// </summary>
		/// <param name="key_"></param>
		/// <param name="iv_"></param>
		/// <param name="dataBytes_"></param>
		/// <returns></returns>
		static private byte[] EncryptRijndael(byte[] dataBytes_, byte[] key_, byte[] iv_)
		{
			byte[] encryptData;
			// A 256-bit key with a 128-bit block is the AES parameter set, run through
			// RijndaelManaged.
			int cipherSize = GetKeySize(MahoujinCipherType.Rijndael_256_CBC);
			int cipherBlock = GetBlockSize(MahoujinCipherType.Rijndael_256_CBC);

			try
			{
				RijndaelManaged cipher = new RijndaelManaged();
				cipher.KeySize = cipherSize;
				cipher.BlockSize = cipherBlock;
				cipher.Key = key_;
				cipher.IV = iv_;
				cipher.Mode = CipherMode.CBC;
				// On decrypt the zero padding is left in the output, which is why the string
				// callers trim '\0'.
				cipher.Padding = PaddingMode.Zeros;

				using (ICryptoTransform encryptor = cipher.CreateEncryptor())
				{
					// The whole buffer is encrypted in one call, so the output length is the input
					// length rounded up to a multiple of 16.
					encryptData = encryptor.TransformFinalBlock(dataBytes_, 0, dataBytes_.Length);
				}

			}
			catch
			{
				throw;
			}

			return encryptData;
		}

		/// <summary>
		/// Rijndaelで復号化する。
		/// </summary>
		/// <param name="key_"></param>
		/// <param name="iv_"></param>
		/// <param name="encryptData_"></param>
		/// <returns></returns>
		static private byte[] DecryptRijndael(byte[] dataBytes_, byte[] key_, byte[] iv_)
		{
			byte[] decodedData;
			int cipherSize = GetKeySize(MahoujinCipherType.Rijndael_256_CBC);
			int cipherBlock = GetBlockSize(MahoujinCipherType.Rijndael_256_CBC);

			try
			{
				RijndaelManaged cipher = new RijndaelManaged();
				cipher.KeySize = cipherSize;
				cipher.BlockSize = cipherBlock;
				cipher.Key = key_;
				cipher.IV = iv_;
				cipher.Mode = CipherMode.CBC;
				// These settings mirror EncryptRijndael, and both sides must match for data to
				// round-trip.
				cipher.Padding = PaddingMode.Zeros;

				using (ICryptoTransform decryptor = cipher.CreateDecryptor())
				{
					decodedData = decryptor.TransformFinalBlock(dataBytes_, 0, dataBytes_.Length);
				}
			}
			catch
			{
				throw;
			}
			return decodedData;
		}

		#endregion

		#region 共有処理

		static private int GetKeySize(MahoujinCipherType cipherType_)
		{
			// Sizes are in bits and callers divide by 8. Types without a case return 0.
			int keySize = 0;

			switch (cipherType_)
			{
				case MahoujinCipherType.Rijndael_256_CBC:
					keySize = 256;
					break;

				case MahoujinCipherType.AES_256_CBC:
					keySize = 256;
					break;
			}
			return keySize;
		}

		static private int GetBlockSize(MahoujinCipherType cipherType_)
		{
			// Both listed types use a 128-bit block, which gives a 16-byte IV; other types return
			// 0.
			int blockSize = 0;

			switch (cipherType_)
			{
				case MahoujinCipherType.Rijndael_256_CBC:
					blockSize = 128;
					break;

				case MahoujinCipherType.AES_256_CBC:
					blockSize = 128;
					break;
			}
			return blockSize;
		}

		/// <summary>
		/// 暗号化キー発生クラスを使用し、
		/// ソルトとパスワードと反復回数からキーを取得する。
		/// </summary>
		/// <remarks>
		/// クラス:Deriveの説明：
		/// パスワードベース型キー派生関数 (PBKDF) は、
		/// 暗号化キーを派生させるためのメカニズムです。
		/// PBKDF2標準で規定されているように、
		/// パスワード、CryptoAPIではとしてソルト、および反復カウントと呼ばれることもある反復回数を指定します。
		/// 反復回数を増やすと、強力キーを作成する処理量の大きい手法になるが、ソルトを使用すると、
		/// キー再生 (賽等表による攻撃などの) 攻撃による強力キー生成が困難になる。
		/// パスワードが低減します。
		/// </remarks>
		/// <returns>byte[]型の暗号化キー</returns>
		static private byte[] GenerateKeyFromPassword(
			string password_,
			byte[] salt_,
			int stretchCount_,
			int keySize_)
		{
			//--- Rfc2898DeriveBytesはPBKDF2が上限
			Rfc2898DeriveBytes Deriver =
				new Rfc2898DeriveBytes(password_, salt_, stretchCount_);

			//--- 暗号化コンテナが使用するキー長をバイト単位で指定する。
			return Deriver.GetBytes(keySize_ / 8); // bit単位からByte単位に変更
		}

		/// <summary>
		/// 暗号学的に強力な擬似ランダム数ジェネレータ (RNG)。
		/// </summary>
		/// <returns>byte配列の乱数</returns>
		static private byte[] GenerateRNGBytes(int length_)
		{
			// length_ comes from the size helpers: 32 for a key, 20 or 32 for a salt, 16 for an
			// IV.
			byte[] generatePassword = new byte[length_];

			RNGCryptoServiceProvider Gen = new RNGCryptoServiceProvider();
			Gen.GetBytes(generatePassword);

			return generatePassword;
		}

		/// <summary>
		/// 各ハッシュサービスプロバイダで作られた値の長さを返します
		/// </summary>
		/// <param name="hashType_"></param>
		/// <returns></returns>
		static private int GetSaltLength(MahoujinHashType hashType_)
		{
			// The length matches the output size of the named algorithm: 32 bytes for SHA-256 and
			// 20 for SHA-1. Other types give 0.
			int length = 0;

			switch (hashType_)
			{
				case MahoujinHashType.SHA256:
					length = 32;
					break;

				case MahoujinHashType.PBKDF2_SHA1:
					length = 20;
					break;
			}

			return length;
		}

		/// <summary>
		/// Base64エンコード。
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		static private string Base64Encode(string str_)
		{
			// Encodes as UTF-8 before Base64, so text Base64Decode turns back into the same
			// string.
			return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(str_));
		}

		/// <summary>
		/// Base64デコード。
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		static private string Base64Decode(string str_)
		{
			// Input that is not valid Base64 throws FormatException, and the public decode methods
			// pass it on.
			return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(str_));
		}

		/// <summary>
		/// バイト配列を16進数表記文字列に変換する
		/// </summary>
		/// <param name="bytes_"></param>
		/// <returns></returns>
		static private string ConvertToHexString(byte[] bytes_)
		{
			StringBuilder sb = new StringBuilder();
			for (int index = 0; index < bytes_.Length; index++)
			{
				// Format "x2" writes each byte as two lowercase hex digits, e.g. 10 becomes "0a",
				// so a 32-byte digest becomes 64 characters.
				sb.AppendFormat("{0:x2}", bytes_[index]);
			}

			return sb.ToString();
		}

		/// <summary>
		/// 16進数表記文字列からバイト配列を取得する
		/// </summary>
		/// <param name="str_"></param>
		/// <returns></returns>
		static private byte[] ConvertFromHexString(string str_)
		{
			// Each byte takes two characters, and an odd-length string leaves its last character
			// unread: "abc" gives the single byte 0xab.
			int length = str_.Length / 2;
			byte[] bytes = new byte[length];

			int idx = 0;

			for (int i = 0; i < length; i++)
			{
				bytes[i] = Convert.ToByte(str_.Substring(idx, 2), 16);
				idx += 2;
			}

			return bytes;
		}
		#endregion

		#endregion
	}
}
