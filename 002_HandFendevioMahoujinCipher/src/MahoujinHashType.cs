/*
 * Enumerates the two hashing schemes a caller can select: a plain digest and a password-based key
 * derivation.
 */
namespace Hand.Fendevio.MahoujinCipher
{
	/// <summary>
	/// ハッシュの種類（名前はハッシュ文字列に書き込まれるため変更しないこと）
	/// </summary>
	public enum MahoujinHashType
	{
		SHA256,
		PBKDF2_SHA1,
	}
}
