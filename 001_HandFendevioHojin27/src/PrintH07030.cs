/*
 * Registers one draw class whose JyokenZero handler pairs H07030 field names with source fields,
 * one of them shared by two names and nine of them mapped by number.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH07030 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		public PrintH07030(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH07030(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawH07030 : HojinDrawClass
		{
			public DrawH07030(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				onJyokenZero += new Lambda.Print.DrawClass.JyokenZero(this.Zero);
			}

			/// <summary>
			/// Both T_1_2_8 and T_1_3_1 follow T_1_2_7; unlisted field names return false.
			/// </summary>
			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H07030_T_1_2_8":
					case "H07030_T_1_3_1":
						return dm_["H07030_T_1_2_7"].C != 0;

					case "H07030_T_2_4_1":
					case "H07030_T_2_4_2":
					case "H07030_T_2_4_3":
					case "H07030_T_2_4_4":
					case "H07030_T_2_4_5":
					case "H07030_T_2_4_6":
					case "H07030_T_2_4_7":
					case "H07030_T_2_4_8":
					case "H07030_T_2_4_9":
						// Inserts 要素３ unchanged, so H07030_T_2_4_7 reads H07030_T_2_2_7.
						return dm_[string.Format("H07030_T_2_2_{0}",fieldname_.要素３)].C != 0;
				}

				return false;
			}
		}
	}
}
