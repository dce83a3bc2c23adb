/*
 * Registers one draw class whose JyokenZero handler pairs each listed H06260 field name with
 * another field and tests that field's C value against zero.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH06260 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		public PrintH06260(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH06260(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawH06260 : HojinDrawClass
		{
			public DrawH06260(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				onJyokenZero += new Lambda.Print.DrawClass.JyokenZero(this.Zero);
			}

			/// <summary>
			/// Looks up the paired field only by name; recno_ is ignored, and any unlisted field
			/// name falls through to false.
			/// </summary>
			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H06260_T_1_2_3":
						return dm_["H06260_T_1_2_1"].C != 0;

					case "H06260_T_2_2_1":
					case "H06260_T_2_4_1":
						return dm_["H06260_T_2_3_2"].C != 0;

					case "H06260_T_2_2_2":
					case "H06260_T_2_4_2":
						return dm_["H06260_T_2_3_4"].C != 0;

					// 2_6_1 and 2_6_2 use the same sources as 2_2_1 and 2_2_2 above, kept as
					// separate cases with the same result.
					case "H06260_T_2_6_1":
						return dm_["H06260_T_2_3_2"].C != 0;

					case "H06260_T_2_6_2":
						return dm_["H06260_T_2_3_4"].C != 0;
				}

				return false;
			}
		}
	}
}
