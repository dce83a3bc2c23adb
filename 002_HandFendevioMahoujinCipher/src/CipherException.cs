/*
 * Carries message IDs for an error, classifies the system error behind it and formats a text
 * report for logging. IDs are kept as one comma-joined string in Exception.Data. GetWin32ErrorCode
 * reads the low 16 bits of the inner exception's non-public HResult field. JudgmentException turns
 * that code into a message ID for a save failure. The classification only gives a real code when
 * the exception was built with an inner exception; otherwise it falls back to ERROR_OTHER.
 */
using System;

using System.Reflection;

namespace Hand.Fendevio.MahoujinCipher
{
	/// <summary>
	/// 暗号化・復元化クラスの簡易Exception(ArgumentException、ApplicationExceptionなどの代用)
	/// </summary>
	internal class CipherException : ApplicationException
	{
		#region [定数等]

		/// <summary>
		/// Excption.DataにMessageIDを格納する際に使用するキー
		/// </summary>
		private const string MESSAGEIDKEY = "MessageID";

		#endregion [定数等]

		#region [MessageIDに関するメソッド]

		/// <summary>
		/// MessageIDの追加
		/// </summary>
		/// <param name="value_"></param>
		public void MessageIDAdd(string value_)
		{
			// All IDs share one key, so adding "M17" and then "M18" leaves the single value
			// "M17,M18".
			if (this.Data.Contains(MESSAGEIDKEY))
			{
				this.Data[MESSAGEIDKEY] = this.Data[MESSAGEIDKEY] + "," + value_;
			}
			else
			{
				// Data.Add is reached only when the key is absent, because Add throws on a
				// duplicate key.
				this.Data.Add(MESSAGEIDKEY, value_);
			}
		}

		/// <summary>
		/// MessaggeIDを取得
		/// </summary>
		/// <returns></returns>
		public string GetMessageID()
		{
			try
			{
				// When no ID was ever added the indexer yields null, ToString throws, and the
				// catch turns that into an empty string.
				return this.Data[MESSAGEIDKEY].ToString();
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// 指定したキーが含まれているかどうか
		/// </summary>
		/// <param name="key_"></param>
		/// <returns></returns>
		public bool IsContainMessageID(string key_)
		{
			try
			{
				// This is a substring search over the comma-joined text, not a per-ID comparison,
				// so a key of "M1" also matches a stored "M17".
				if (this.Data[MESSAGEIDKEY].ToString().IndexOf(key_) >= 0)
				{
					return true;
				}
			}
			catch (Exception)
			{
			}
			// Also reached when no ID is stored, since the null access throws and the exception is
			// swallowed.
			return false;
		}

		#endregion [MessageIDに関するメソッド]

		#region [Win32ErrorCodeを取得]

		/// <summary>
		/// Win32ErrorCodeを取得（取得できるのはシステム要因のExceptionによるもののみ）
		/// </summary>
		/// <returns></returns>
		public Win32ErrorCode_Cipher GetWin32ErrorCode()
		{
			try
			{
				Exception innerException = this.InnerException;
				// If the direct inner exception has an empty message, the code looks one level
				// deeper. Only that one level is skipped.
				if (innerException.Message == "")
				{
					innerException = innerException.InnerException;
				}

				// Reflection looks for a non-public instance field named _HResult on the
				// exception's runtime type. If the inner exception is null or the field is not
				// found, the error goes to the catch and gives ERROR_OTHER.
				FieldInfo _HResult = innerException.GetType().GetField("_HResult", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
				object value = _HResult.GetValue(innerException);
				// Only the low 16 bits are kept, so an HRESULT of 0x80070005 becomes 5 before it
				// is cast to the enum.
				return (Win32ErrorCode_Cipher)((int)value & 0xFFFF);
			}
			catch (Exception)
			{
				// だめそうなら未定義を返す。
				return Win32ErrorCode_Cipher.ERROR_OTHER;
			}
		}

		#endregion [Win32ErrorCodeを取得]

		#region [ログ出力用・例外詳細情報取得]

		/// <summary>
		/// 例外詳細情報取得
		/// </summary>
		/// <returns></returns>
		public string GetExceptionDetailString()
		{
			// The report starts with the outer message and a separator. The inner exception's
			// section follows, then this exception's own Message, type, stack trace and Source.
			string returnData_ = this.Message + "\r\n\r\n\r\n\r\n--------------------------------------------\r\n\r\n";

			returnData_ += GetInnerExceptionDetailString(this.InnerException);

			returnData_ += "【Message】\r\n     " + this.Message +
						   "\r\n【Exception】\r\n     " + this.GetType().Name +
						   "\r\n";
			if (this.StackTrace != null)
			{
				// A line break and indent are put before every "場所" in the trace, so each frame
				// that starts with that word goes on its own line.
				returnData_ += "【StackTrace】\r\n  " +
							   this.StackTrace.Replace("場所", "\r\n  場所") +
							   "\r\n";
			}
			returnData_ += "【Source】\r\n     " + this.Source;

			return returnData_;
		}

		/// <summary>
		/// 例外詳細取得
		/// </summary>
		/// <param name="ex_"></param>
		/// <returns></returns>
		public string GetInnerExceptionDetailString(Exception ex_)
		{
			string returnData_ = "";

			// A null inner exception adds nothing to the report. Only the exception passed in is
			// written out; its own InnerException chain is not followed.
			if (ex_ != null)
			{
				returnData_ += "【Message】\r\n     " + ex_.Message +
						   "\r\n【Exception】\r\n     " + ex_.GetType().Name +
						   "\r\n";
				if (ex_.StackTrace != null)
				{
					returnData_ += "【StackTrace】\r\n  " +
								   ex_.StackTrace.Replace("場所", "\r\n  場所") +
								   "\r\n";
				}
				returnData_ += "【Source】\r\n     " + ex_.Source +
							   "\r\n\r\n--------------------------------------------\r\n\r\n";
			}

			return returnData_;
		}

		#endregion [ログ出力用・例外詳細情報取得]

		#region [予期せぬその他Excpetionの判定処理]

		/// <summary>
		/// 予期せぬその他Excpetionの判定処理
		/// </summary>
		/// <param name="_situation"></param>
		/// <returns></returns>
		public string JudgmentException(ExceptionSituation _situation)
		{
			string returnMessageID = "";
			// The code is looked up before the situation is checked, so the reflection step runs
			// even for situations that do not use it.
			Win32ErrorCode_Cipher judgmentErrer = GetWin32ErrorCode();
			switch (_situation)
			{
				// Save is the only situation handled; any other value leaves the result as an
				// empty string.
				case ExceptionSituation.Save:
					// セーブ時の切り分け
					switch (judgmentErrer)
					{
						// Memory, handle, module and lock failures all map to M17.
						case Win32ErrorCode_Cipher.ERROR_INVALID_HANDLE:
						case Win32ErrorCode_Cipher.ERROR_ARENA_TRASHED:
						case Win32ErrorCode_Cipher.ERROR_NOT_ENOUGH_MEMORY:
						case Win32ErrorCode_Cipher.ERROR_INVALID_BLOCK:
						case Win32ErrorCode_Cipher.ERROR_INVALID_DATA:
						case Win32ErrorCode_Cipher.ERROR_OUTOFMEMORY:
						case Win32ErrorCode_Cipher.ERROR_CRC:
						case Win32ErrorCode_Cipher.ERROR_SEEK:
						case Win32ErrorCode_Cipher.ERROR_SECTOR_NOT_FOUND:
						case Win32ErrorCode_Cipher.ERROR_FAIL_I24:
						case Win32ErrorCode_Cipher.ERROR_OUT_OF_STRUCTURES:
						case Win32ErrorCode_Cipher.ERROR_NO_MORE_SEARCH_HANDLES:
						case Win32ErrorCode_Cipher.ERROR_MOD_NOT_FOUND:
						case Win32ErrorCode_Cipher.ERROR_PROC_NOT_FOUND:
						case Win32ErrorCode_Cipher.ERROR_TOO_MANY_TCBS:
						case Win32ErrorCode_Cipher.ERROR_DISCARDED:
						case Win32ErrorCode_Cipher.ERROR_NOT_LOCKED:
						case Win32ErrorCode_Cipher.ERROR_MAX_THRDS_REACHED:
						case Win32ErrorCode_Cipher.ERROR_LOCK_FAILED:
						case Win32ErrorCode_Cipher.ERROR_INVALID_SEGMENT_NUMBER:
						case Win32ErrorCode_Cipher.ERROR_INVALID_ORDINAL:
						case Win32ErrorCode_Cipher.ERROR_INVALID_ADDRESS:
							returnMessageID = "M17";
							break;

						// Access-denied, write-protect and device-not-ready errors map to M18.
						case Win32ErrorCode_Cipher.ERROR_ACCESS_DENIED:
						case Win32ErrorCode_Cipher.ERROR_WRITE_PROTECT:
						case Win32ErrorCode_Cipher.ERROR_BAD_UNIT:
						case Win32ErrorCode_Cipher.ERROR_NOT_READY:
						case Win32ErrorCode_Cipher.ERROR_CANNOT_MAKE:
							returnMessageID = "M18";
							break;

						// Network and share errors map to M19.
						case Win32ErrorCode_Cipher.ERROR_REM_NOT_LIST:
						case Win32ErrorCode_Cipher.ERROR_DUP_NAME:
						case Win32ErrorCode_Cipher.ERROR_BAD_NETPATH:
						case Win32ErrorCode_Cipher.ERROR_NETWORK_BUSY:
						case Win32ErrorCode_Cipher.ERROR_DEV_NOT_EXIST:
						case Win32ErrorCode_Cipher.ERROR_TOO_MANY_CMDS:
						case Win32ErrorCode_Cipher.ERROR_ADAP_HDW_ERR:
						case Win32ErrorCode_Cipher.ERROR_BAD_NET_RESP:
						case Win32ErrorCode_Cipher.ERROR_UNEXP_NET_ERR:
						case Win32ErrorCode_Cipher.ERROR_NETNAME_DELETED:
						case Win32ErrorCode_Cipher.ERROR_NETWORK_ACCESS_DENIED:
						case Win32ErrorCode_Cipher.ERROR_BAD_DEV_TYPE:
						case Win32ErrorCode_Cipher.ERROR_BAD_NET_NAME:
						case Win32ErrorCode_Cipher.ERROR_TOO_MANY_NAMES:
						case Win32ErrorCode_Cipher.ERROR_TOO_MANY_SESS:
						case Win32ErrorCode_Cipher.ERROR_SHARING_PAUSED:
						case Win32ErrorCode_Cipher.ERROR_REQ_NOT_ACCEP:
							returnMessageID = "M19";
							break;

						// Disk-full errors map to M20.
						case Win32ErrorCode_Cipher.ERROR_DISK_FULL:
						case Win32ErrorCode_Cipher.ERROR_HANDLE_DISK_FULL:
							returnMessageID = "M20";
							break;

						// Any other code gives M21, including ERROR_OTHER when the code could not
						// be read.
						default:
							returnMessageID = "M21";
							break;
					}
					break;
			}

			return returnMessageID;
		}

		#endregion [予期せぬその他Excpetionの判定処理]

		#region [新規Exception作成時に定義されるメソッド]

		/// <summary>
		/// CipherExceptionの作成
		/// </summary>
		public CipherException() : base() { }

		/// <summary>
		/// CipherExceptionの作成
		/// </summary>
		/// <param name="message"></param>
		public CipherException(string message) : base(message) { }

		/// <summary>
		/// CipherExceptionの作成
		/// </summary>
		/// <param name="message"></param>
		/// <param name="innerException"></param>
		public CipherException(string message, Exception innerException)
			: base(message, innerException) { }

		/// <summary>
		/// CipherExceptionの作成
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public CipherException(System.Runtime.Serialization.SerializationInfo info,
								System.Runtime.Serialization.StreamingContext context)
								: base(info, context)
		{ }

		#endregion [新規Exception作成時に定義されるメソッド]
	}
}
