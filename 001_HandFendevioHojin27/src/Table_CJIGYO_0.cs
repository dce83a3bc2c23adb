/*
 * Input screen for office data, with a check on the office table CJIGYO1.
 * LocalPublicGroupCodeCheck walks the offices in display order, skips unused rows and asks
 * IsLocalPublicGroupCode to test each C22 code.
 */
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「事業所情報」の入力画面
	/// </summary>
	public class Table_CJIGYO_0 : FormMDIBase
	{
		public Table_CJIGYO_0(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// 使っている事業所（名称か都道府県のある行）の地方公共団体コード（C22、検査数字付きの6桁）を調べます。
		/// </summary>
		/// <returns>コードが無いか正しくない最初の事業所の行（0 から、表示順）。無ければ -1。</returns>
		public static int LocalPublicGroupCodeCheck(DataManager dataManager_, MessageManager messageManager_)
		{
			// Sorting by VIEWIDX makes the returned index the row's position on screen, not its
			// position in the table.
			DataRow[] rows = dataManager_.T.Tables["CJIGYO1"].Select("", "VIEWIDX");
			for (int i = 0; i < rows.Length; i++)
			{
				// A row with both C1 and C4 empty counts as unused and is not checked.
				if ((string)rows[i]["C1"] == "" && (string)rows[i]["C4"] == "")
				{
					continue;
				}
				if (!IsLocalPublicGroupCode((decimal)rows[i]["C22"]))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// 地方公共団体コード（5桁と検査数字）として正しいか
		/// </summary>
		private static bool IsLocalPublicGroupCode(decimal code_)
		{
			// Codes below 10000, above 999999 or with a fraction fail at once; 10000 is accepted
			// because the leading zero is added back below.
			if (code_ < 10000m || code_ > 999999m || code_ != decimal.Truncate(code_))
			{
				return false;
			}
			// Padding to six digits turns 11002 into "011002", so the first digit weighs zero.
			string digits = ((int)code_).ToString("000000");
			int sum = 0;
			for (int i = 0; i < 5; i++)
			{
				// The first five digits are weighted 6, 5, 4, 3, 2; for 131016, 6+15+4+0+2 = 27.
				sum += (digits[i] - '0') * (6 - i);
			}
			// 27 % 11 = 5 and 11 - 5 = 6, which matches the last digit 6; a remainder of 0 needs
			// check digit 1, and a remainder of 1 needs 0.
			return (11 - sum % 11) % 10 == digits[5] - '0';
		}
	}
}
