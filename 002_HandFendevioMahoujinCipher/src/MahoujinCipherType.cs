/*
 * Enumerates the two encryption schemes a caller can select.
 */
namespace Hand.Fendevio.MahoujinCipher
{
	/// <summary>
	/// 暗号化の種類（名前は暗号化データに書き込まれるため変更しないこと）
	/// </summary>
	public enum MahoujinCipherType
	{
		Rijndael_256_CBC,
		AES_256_CBC,
	}
}
