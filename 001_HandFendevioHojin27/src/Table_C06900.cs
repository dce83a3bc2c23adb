using System.Collections.Generic;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「申告税額」の入力画面
	/// </summary>
	public class Table_C06900 : FormMDIBase
	{
		public Table_C06900(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// 明細の行（0～9）の項目にいれば、行を上下に動かせます（動かすのはメイン画面の RowEdit です）。
		/// </summary>
		protected override RowEditState ChangeRowEditStateEx()
		{
			return this.FieldRowEditState(base.ChangeRowEditStateEx(), GetRowIndexC06900(this.GetActiveFldNo()), 9);
		}

		/// <summary>
		/// 明細の行（0～9）の番号。行の項目でなければ -1。
		/// </summary>
		/// <remarks>行 i は、一行目の八つの欄 C06900_T_1_1_(8i+1～8i+8) と、欄 C06900_T_1_(3, 9)_(i+1) です
		/// （事業税の欠損金の行：C06110 が C06900_T_1_1 と C06900_T_1_9 から写します）。</remarks>
		public static int GetRowIndexC06900(string fno_)
		{
			string[] parts = fno_.Split('_');
			int line, number;
			// Keys that are not five parts, not C06900, not block 1 or not numeric in parts 3 and
			// 4 give -1.
			if (parts.Length != 5 || parts[0] != "C06900" || parts[2] != "1"
				|| !int.TryParse(parts[3], out line) || !int.TryParse(parts[4], out number) || number < 1)
			{
				return -1;
			}
			// Worked cases: C06900_T_1_1_17 gives (17-1)/8 = 2, C06900_T_1_3_3 and C06900_T_1_9_3
			// also give 2, and any other line gives -1.
			int index = line == 1 ? (number - 1) / 8 : line == 3 || line == 9 ? number - 1 : -1;
			return index <= 9 ? index : -1;
		}

		/// <summary>
		/// 明細の行（0～9）の項目のキー
		/// </summary>
		public static string[] GetRowFieldNoC06900(int index_)
		{
			List<string> fields = new List<string>();
			for (int i = 1; i <= 8; i++)
			{
				fields.Add("C06900_T_1_1_" + (8 * index_ + i));
			}
			fields.Add("C06900_T_1_3_" + (index_ + 1));
			fields.Add("C06900_T_1_9_" + (index_ + 1));
			return fields.ToArray();
		}

		/// <summary>
		/// 行を上（up_）または下へ動かした後の、同じ列の項目のキー
		/// </summary>
		public static string GetMoveFieldNoC06900(string fno_, bool up_)
		{
			string[] parts = fno_.Split('_');
			int step = parts[3] == "1" ? 8 : 1;
			parts[4] = (int.Parse(parts[4]) + (up_ ? -step : step)).ToString();
			return string.Join("_", parts);
		}
	}
}
