/*
 * Registers one draw class with two handlers: JyokenZero pairs H07010 field names with source
 * fields, partly by arithmetic on 要素３, and JudgeJyoken decides printing for text-type records from
 * the field's own C value and H07010_T_5_1_1.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH07010 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		public PrintH07010(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH07010(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawH07010 : HojinDrawClass
		{
			public DrawH07010(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				: base(id_, printdll_, dm_)
			{
				onJyokenZero += new Lambda.Print.DrawClass.JyokenZero(this.Zero);

				onJudgeJyoken += new Lambda.Print.DrawClass.judgeJyoken(JyokenPrint);
			}

			/// <summary>
			/// Returns false for every unlisted field name, including H07010_T_1_4_14, which has no
			/// case.
			/// </summary>
			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H07010_T_1_4_1":
					case "H07010_T_1_4_2":
					case "H07010_T_1_4_3":
					case "H07010_T_1_4_4":
					case "H07010_T_1_4_5":
					case "H07010_T_1_4_6":
					case "H07010_T_1_4_7":
					case "H07010_T_1_4_8":
					case "H07010_T_1_4_9":
					case "H07010_T_1_4_10":
					case "H07010_T_1_4_11":
					case "H07010_T_1_4_12":
						// Offsets 要素３ by two, so H07010_T_1_4_1 reads T_1_2_3 and H07010_T_1_4_12
						// reads T_1_2_14.
						return dm_[string.Format("H07010_T_1_2_{0}",int.Parse(fieldname_.要素３)+2)].C != 0;
					// 13 and 15 follow the same +2 offset (15 and 17) but are written out as
					// literal names.
					case "H07010_T_1_4_13":
						return dm_["H07010_T_1_2_15"].C != 0;
					case "H07010_T_1_4_15":
						return dm_["H07010_T_1_2_17"].C != 0;
					case "H07010_T_2_3_2":
						return dm_["H07010_T_2_1_3"].C != 0;
					case "H07010_T_2_3_1":
						if (dm_["X_SHINKOKUKBNkubunCD"].I != 2)
							return false;
						return dm_["H07010_T_2_1_2"].C != 0;
				}
				return false;
			}

			/// <summary>
			/// Only Moji and TextOut records are touched; every other DrawCode leaves IsPrint as it
			/// was.
			/// </summary>
			public void JyokenPrint(ref Lambda.Print.OutRecClass outrec_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (outrec_.Code)
				{
					// Moji
					case Lambda.Print.DrawCode.Moji:
						// テキスト系
					case Lambda.Print.DrawCode.TextOut:
						outrec_.IsPrint = dm_[outrec_.FieldName].C != 0
							&& dm_["H07010_T_5_1_1"].I == 0;
						break;
				}
			}
		}
	}
}
