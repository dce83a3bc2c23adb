/*
 * Registers one draw class whose JyokenZero handler ties each listed H06200 field name to the C
 * value of another named field read from the DataManager.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH06200 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		public PrintH06200(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH06200(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawH06200 : HojinDrawClass
		{
			public DrawH06200(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				onJyokenZero += new Lambda.Print.DrawClass.JyokenZero(this.Zero);
			}

			/// <summary>
			/// Returns true for a listed field only when its paired field's C value is nonzero;
			/// every field name not in the switch returns false, and recno_ is not used.
			/// </summary>
			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H06200_T_1_2_3":
						return dm_["H06200_T_1_2_1"].C != 0;

					// Both field names share the one source H06200_T_2_3_2; the block 3 case below
					// repeats this with H06200_T_3_3_2.
					case "H06200_T_2_2_1":
					case "H06200_T_2_4_1":
						return dm_["H06200_T_2_3_2"].C != 0;

					case "H06200_T_3_2_1":
					case "H06200_T_3_4_1":
						return dm_["H06200_T_3_3_2"].C != 0;

					case "H06200_T_4_2_4":
						return dm_["H06200_T_4_2_3"].C != 0;

					case "H06200_T_6_1_14":
						return dm_["H06200_T_6_1_10"].C != 0;
				}

				return false;
			}
		}
	}
}
