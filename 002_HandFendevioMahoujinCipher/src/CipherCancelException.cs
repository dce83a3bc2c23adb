using System;

namespace Hand.Fendevio.MahoujinCipher
{
	/// <summary>
	/// キャンセルを伝えるExceptionクラス
	/// </summary>
	public class CipherCancelException : ApplicationException
	{
		#region [新規Exception作成時に定義されるメソッド]

		/// <summary>
		/// CipherCancelExceptionの作成
		/// </summary>
		public CipherCancelException() : base() { }

		/// <summary>
		/// CipherCancelExceptionの作成
		/// </summary>
		/// <param name="message"></param>
		public CipherCancelException(string message) : base(message) { }

		/// <summary>
		/// CipherCancelExceptionの作成
		/// </summary>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public CipherCancelException(string message, Exception innerException)
			: base(message, innerException) { }

		/// <summary>
		/// CipherCancelExceptionの作成
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public CipherCancelException(System.Runtime.Serialization.SerializationInfo info,
								System.Runtime.Serialization.StreamingContext context)
								: base(info, context)
		{ }

		#endregion [新規Exception作成時に定義されるメソッド]
	}
}
