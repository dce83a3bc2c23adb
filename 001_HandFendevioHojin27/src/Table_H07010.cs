using System.Collections.Generic;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「別表七（一）」の入力画面
	/// </summary>
	public class Table_H07010 : FormMDIBase
	{
		public Table_H07010(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// 明細の行（0～8）の項目にいれば、行を上下に動かせます（動かすのはメイン画面の RowEdit です）。
		/// </summary>
		protected override RowEditState ChangeRowEditStateEx()
		{
			// The active field's row index, or -1, is passed with 8 as the last row.
			return this.FieldRowEditState(base.ChangeRowEditStateEx(), GetRowIndexH07010(this.GetActiveFldNo()), 8);
		}

		/// <summary>
		/// 欠損金の明細の行（0～8）の番号。行の項目でなければ -1。
		/// </summary>
		/// <remarks>行 i は、事業年度 H07010_T_1_1_(8i+1～8i+8) と、金額 H07010_T_1_2～5_(2i+1, 2i+2) です。</remarks>
		public static int GetRowIndexH07010(string fno_)
		{
			string[] parts = fno_.Split('_');
			int line, number;
			if (parts.Length != 5 || parts[0] != "H07010" || parts[1] != "T" || parts[2] != "1"
				|| !int.TryParse(parts[3], out line) || !int.TryParse(parts[4], out number) || number < 1)
			{
				return -1;
			}
			// Example: H07010_T_1_1_17 gives (17-1)/8 = 2, and H07010_T_1_3_6 gives (6-1)/2 = 2;
			// any other line gives -1.
			int index = line == 1 ? (number - 1) / 8 : line >= 2 && line <= 5 ? (number - 1) / 2 : -1;
			return index <= 8 ? index : -1;
		}

		/// <summary>
		/// 欠損金の明細の行（0～8）の項目のキー
		/// </summary>
		public static string[] GetRowFieldNoH07010(int index_)
		{
			List<string> fields = new List<string>();
			for (int i = 1; i <= 8; i++)
			{
				fields.Add("H07010_T_1_1_" + (8 * index_ + i));
			}
			for (int line = 2; line <= 5; line++)
			{
				fields.Add("H07010_T_1_" + line + "_" + (2 * index_ + 1));
				fields.Add("H07010_T_1_" + line + "_" + (2 * index_ + 2));
			}
			return fields.ToArray();
		}

		/// <summary>
		/// 行を上（up_）または下へ動かした後の、同じ列の項目のキー
		/// </summary>
		public static string GetMoveFieldNoH07010(string fno_, bool up_)
		{
			string[] parts = fno_.Split('_');
			// Example: H07010_T_1_1_17 moved up becomes H07010_T_1_1_9, and H07010_T_1_3_5 moved
			// down becomes H07010_T_1_3_7; the row range is not checked here.
			int step = parts[3] == "1" ? 8 : 2;
			parts[4] = (int.Parse(parts[4]) + (up_ ? -step : step)).ToString();
			return string.Join("_", parts);
		}
	}
}
