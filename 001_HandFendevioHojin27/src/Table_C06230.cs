using System.Collections.Generic;
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	/// <summary>
	/// 「役員報酬、配当の支払調書」の入力画面
	/// </summary>
	/// <remarks>項目と明細は帳票 C06230 のデータです。</remarks>
	public class Table_C06230 : FormMDIBase
	{
		public Table_C06230(DataManager dataManager_)
		{
			this.D = dataManager_;
		}

		/// <summary>
		/// 項目と明細を持つ帳票のID
		/// </summary>
		public override string FormId
		{
			get { return "C06230"; }
		}

		/// <summary>
		/// 明細の行（0～9）の項目にいれば、行を上下に動かせます（動かすのはメイン画面の RowEdit です）。
		/// </summary>
		protected override RowEditState ChangeRowEditStateEx()
		{
			return this.FieldRowEditState(base.ChangeRowEditStateEx(), GetRowIndexC06230(this.GetActiveFldNo()), 9);
		}

		/// <summary>
		/// 明細の行（0～9）の番号。行の項目でなければ -1。
		/// </summary>
		/// <remarks>行 i は、一行目の四つの欄 C06230_T_1_1_(4i+1～4i+4)・C06230_T_1_9_(4i+1～4i+4) と、
		/// 二行目以降の欄 C06230_T_1_(2, 4, 6, 10, 12)_(i+1) です。</remarks>
		public static int GetRowIndexC06230(string fno_)
		{
			// Any key that is not five parts, not C06230, not block 1 or not numeric in parts 3
			// and 4 gives -1.
			string[] parts = fno_.Split('_');
			int line, number;
			if (parts.Length != 5 || parts[0] != "C06230" || parts[2] != "1"
				|| !int.TryParse(parts[3], out line) || !int.TryParse(parts[4], out number) || number < 1)
			{
				return -1;
			}
			int index = line == 1 || line == 9 ? (number - 1) / 4 : Array.IndexOf(LINES, line) >= 0 ? number - 1 : -1;
			return index <= 9 ? index : -1;
		}

		/// <summary>
		/// Lines whose fields hold one number per row; GetRowIndexC06230 and GetRowFieldNoC06230
		/// both read them.
		/// </summary>
		private static readonly int[] LINES = { 2, 4, 6, 10, 12 };

		/// <summary>
		/// 明細の行（0～9）の項目のキー
		/// </summary>
		public static string[] GetRowFieldNoC06230(int index_)
		{
			List<string> fields = new List<string>();
			foreach (int line in new int[] { 1, 9 })
			{
				for (int i = 1; i <= 4; i++)
				{
					fields.Add("C06230_T_1_" + line + "_" + (4 * index_ + i));
				}
			}
			foreach (int line in LINES)
			{
				fields.Add("C06230_T_1_" + line + "_" + (index_ + 1));
			}
			return fields.ToArray();
		}

		/// <summary>
		/// 行を上（up_）または下へ動かした後の、同じ列の項目のキー
		/// </summary>
		public static string GetMoveFieldNoC06230(string fno_, bool up_)
		{
			string[] parts = fno_.Split('_');
			int step = parts[3] == "1" || parts[3] == "9" ? 4 : 1;
			parts[4] = (int.Parse(parts[4]) + (up_ ? -step : step)).ToString();
			return string.Join("_", parts);
		}
	}
}
