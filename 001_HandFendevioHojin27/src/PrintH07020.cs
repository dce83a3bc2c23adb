/*
 * Registers one draw class whose JyokenZero handler pairs H07020 field names with source fields,
 * partly one to one and partly by reusing 要素３ as the source's last name part.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH07020 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		public PrintH07020(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH07020(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawH07020 : HojinDrawClass
		{
			public DrawH07020(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				onJyokenZero += new Lambda.Print.DrawClass.JyokenZero(this.Zero);
			}

			/// <summary>
			/// Pairs can chain: T_1_2_7 reads T_1_2_5, which has its own case reading T_1_2_4, and
			/// T_2_2_6 similarly reads T_2_2_3.
			/// </summary>
			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H07020_T_1_2_1":
						return dm_["H07020_T_1_1_5"].C != 0;
					case "H07020_T_1_2_5":
						return dm_["H07020_T_1_2_4"].C != 0;
					case "H07020_T_1_2_7":
						return dm_["H07020_T_1_2_5"].C != 0;
					case "H07020_T_2_1_6":
						return dm_["H07020_T_2_1_5"].C != 0;
					case "H07020_T_2_2_3":
						return dm_["H07020_T_2_2_2"].C != 0;
					case "H07020_T_2_2_6":
						return dm_["H07020_T_2_2_3"].C != 0;

					case "H07020_T_4_4_1":
					case "H07020_T_4_4_2":
					case "H07020_T_4_4_3":
					case "H07020_T_4_4_4":
					case "H07020_T_4_4_5":
					case "H07020_T_4_4_6":
					case "H07020_T_4_4_7":
					case "H07020_T_4_4_8":
					case "H07020_T_4_4_9":
						// 要素３ is inserted as text without parsing, so H07020_T_4_4_5 reads
						// H07020_T_4_2_5 with the same number.
						return dm_[string.Format("H07020_T_4_2_{0}",fieldname_.要素３)].C != 0;
				}

				return false;
			}
		}
	}
}
