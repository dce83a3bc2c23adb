/*
 * These entry points hand each operation to its converter class. Kurikoshi and Yotei first call
 * InitProc, which stores D's Edition, Ban and Version as strings in the X_ fields. Yotei switches
 * the menu to the 予定 menu through MenuConvert, and Kurikoshi restores the normal menu when the
 * division code is 27. Outside IsHenkanMode, Kurikoshi runs the ConvertChukan chain for code 2 and
 * the ConvertKurikoshi chain otherwise. Each chain runs in order: pre-step, previous data,
 * execute, old-edition step when IsOldEdition is set, then post-step.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.FendevioCommon;
using Hand.Fendevio.FendevioShared;
using Hand.Fendevio.FendevioShared.FendevioSchemaCheck;

namespace Hand.Fendevio.Hojin27
{
	public static class ConvertMain
	{
		/// <summary>
		/// 作成データ繰越
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void Kurikoshi(DataManager D)
		{
			try
			{
				//初期処理
				InitProc(D);

				// The menu is restored even when IsHenkanMode is true, because this check comes
				// before the mode test.
				if(D["X_SHINKOKUKBNkubunCD"].I == 27)
				{
					//予定メニュー起動中の場合はメニューを戻す
					MenuConvert.YoteiMenuEdit(false, D);
				}

				//中間変換か通常の繰越かの判断
				if(D.IsHenkanMode == false)
				{
					// Code 2 picks the ConvertChukan chain, which never sets or checks
					// C20000_MSG_FLG here.
					if(D["X_SHINKOKUKBNkubunCD"].I == 2)
					{
						ConvertChukan.PreExecute1(D);       //予定を通常に変換
						ConvertChukan.NewDataProc(D);       //前繰取得
						ConvertChukan.Execute(D);			//繰越データ
						if(D.IsOldEdition == true)
						{
							ConvertChukan.OldExecute(D);	//繰越旧データ
						}
						ConvertChukan.PostExecute(D);		//簡易版のみ
					}
					else
					{
						//独立変数にエラーコード付与処理
						D["C20000_MSG_FLG"].I = 0;

						ConvertKurikoshi.PreExecute1(D);    //予定を通常に変換+名称コード変年
						ConvertKurikoshi.NewDataProc(D);    //前繰取得
						ConvertKurikoshi.Execute(D);		//繰越データ
						if(D.IsOldEdition == true)
						{
							ConvertKurikoshi.OldExecute(D); //繰越旧データ
						}
						ConvertKurikoshi.PostExecute(D);	//簡易版のみ

						// A value of 1 can only come from the ConvertKurikoshi steps above, since
						// the flag is set to 0 just before them. The finally block then deletes
						// the flag on every path.
						if(D["C20000_MSG_FLG"].I == 1)
						{
							//特別試験研究費の控除額が控除税額を超える場合専用メッセージ表示
							D.MessageManKobetu.IsDetailMessageDisp = true;
							D.MessageManKobetu.MessageShow("HOJIN070");
							D.MessageManKobetu.IsDetailMessageDisp = false;
						}
					}
				}
			}
			catch(Exception x)
			{
				throw x;
			}
			finally
			{
				//独立変数clr
				D.DeleteField("C20000_MSG_FLG");
			}
		}

		/// <summary>
		/// 予定データ繰越
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void Yotei(DataManager D)
		{
			try
			{
				//初期処理
				InitProc(D);

				bool isExecute = false;
				// If either field equals 要, the conversion runs without asking. Otherwise
				// cancelling HOJIN022 throws LambdaCancelException and nothing is converted.
				if(D["CKYOTU_T_6_1_2"].S == "要" || D["CKYOTU_T_6_1_3"].S == "要")
				{
					isExecute = true;
				}
				else
				{
					//22メッセージ：通常版が未作成のときメッセージを表示する。
					if(D.ProgressDialog2.MessageShow(D.MessageManKobetu, "HOJIN022", new string[]{D["X_Number"].S, D[LambdaMainProperty.NameField].S})
					   == "HOJIN022OK")
					{
						isExecute = true;
					}
					else
					{
						//メッセージをキャンセルで繰越を中断
						throw new LambdaCancelException("HOJIN022 Message Yotei Cancel");
					}
				}

				if(isExecute == true)
				{
					ConvertYotei.Execute(D);			//予定データ繰越
					if(D.IsOldEdition == true)
					{
						ConvertYotei.OldExecute(D);		//予定繰越旧データ
					}
					ConvertYotei.PostExecute(D);		//簡易版のみ

					//メニューを予定用に変更
					MenuConvert.YoteiMenuEdit(true, D);
				}
			}
			catch(Exception x)
			{
				throw x;
			}
		}

		/// <summary>
		/// 修正処理
		/// </summary>
		/// <remarks>
		/// 他メンテで使用する
		/// </remarks>
		/// <param name="D">DataManagerクラス</param>
		public static void Syusei(DataManager D)
		{
			try
			{
				//修正処理
				ConvertSyusei.Execute(D);
			}
			catch(Exception x)
			{
				throw x;
			}
		}

		/// <summary>
		/// オープン処理
		/// </summary>
		/// <param name="D">DataManagerクラス</param>
		public static void Open(DataManager D)
		{
			try
			{
				ConvertOpen.MatchingVersion(D);
			}
			catch(Exception x)
			{
				throw x;
			}
		}

		/// <summary>
		/// 初期処理
		/// </summary>
		/// <param name="D_">DataManagerクラス</param>
		private static void InitProc(DataManager D_)
		{
			//グローバル変数
			D_["X_Nendo"].SS   = D_.Edition.ToString();
			D_["X_Ban"].SS     = D_.Ban.ToString();
			D_["X_Version"].SS = D_.Version.ToString();
		}
	}
}
