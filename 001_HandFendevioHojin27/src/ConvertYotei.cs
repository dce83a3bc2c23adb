using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 予定申告（前期実績による）のデータを作ります。
	/// </summary>
	/// <remarks>
	/// 確定申告のデータから翌期の予定申告のデータを作ります。予定申告の税額は前期の税額と月数から算定するので
	/// （別表十八 H18000、第六号様式は FormC07000Calculator が C060001 の前期の税額 C29 と前期の月数 K01000_T_1_1_11 から）、
	/// 前期の金額は消さずに残します。ConvertMain.Yotei がこのあと予定申告用のメニューに差し替えます。
	/// </remarks>
	public class ConvertYotei
	{
		/// <summary>
		/// 予定データ繰越
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void Execute(DataManager D)
		{
			try
			{
				#region 別表十八：前期の税額の六月分（前期の月数 K01000_T_1_1_11 で割る）
				decimal months = D["K01000_T_1_1_11"].C;
				D["H18000_T_1_1_5"].C = months != 0 ? Utility.RoundDown(D["H01010_T_1_1_14"].C * 6 / months, 2) : 0;	// 法人税
				D["H18000_T_1_2_5"].C = months != 0 ? Utility.RoundDown(D["H01010_T_8_1_9"].C * 6 / months, 2) : 0;	// 地方法人税
				D.DeleteValue("H18000_T_1_1_6");		// 既納付額
				D.DeleteValue("H18000_T_1_2_6");
				#endregion

				// 予定申告は翌期の前半六月分（CalculateK01000 が事業年度の自から期間を求める）
				MovePeriod(D, 12);

				// 申告の種類を予定申告に（CalculateK01000 では K01000_T_1_1_2 が 3 のとき 27）
				D["K01000_T_1_1_2"].SS = "3";
				D["X_SHINKOKUKBNkubunCD"].SS = Convert.ToString(LambdaMainProperty.ShinkokuKubunNo(ShinkokuKubunCD.予決));
			}
			catch(Exception E)
			{
				throw new LambdaException("データ変換エラー <ConvertYotei>", E);
			}
		}

		/// <summary>
		/// 予定繰越旧データ：前年度版のデータを今年度版に合わせます（中間申告の繰越と同じ）。
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void OldExecute(DataManager D)
		{
			ConvertChukan.OldExecute(D);
		}

		/// <summary>
		/// 後個別：使わなくなった項目を削除します（中間申告の繰越と同じ）。
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void PostExecute(DataManager D)
		{
			ConvertChukan.PostExecute(D);
		}

		/// <summary>
		/// 事業年度（自・至）と提出日を months_ か月動かします。
		/// </summary>
		internal static void MovePeriod(DataManager D, int months_)
		{
			HojinUtility.KurikoshiDate(D, "X_JIGYONENDOFROMyy", "X_JIGYONENDOFROMmm", "X_JIGYONENDOFROMdd", months_);
			HojinUtility.KurikoshiDate(D, "X_JIGYONENDOTOyy", "X_JIGYONENDOTOmm", "X_JIGYONENDOTOdd", months_);
			HojinUtility.KurikoshiDate(D, "X_TEISYUTSUDAYyy", "X_TEISYUTSUDAYmm", "X_TEISYUTSUDAYdd", months_);
		}
	}
}
