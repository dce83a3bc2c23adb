/*
 * Registers one draw class whose JyokenZero handler checks H06260 field names, not H06261 ones,
 * against paired fields from the DataManager.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH06261 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		public PrintH06261(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH06261(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawH06261 : HojinDrawClass
		{
			public DrawH06261(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				onJyokenZero += new Lambda.Print.DrawClass.JyokenZero(this.Zero);
			}

			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H06260_T_1_2_3":
						return dm_["H06260_T_1_2_1"].C != 0;
					// T_1_4_7 reads T_1_2_3, which is itself a listed field above with its own
					// pairing to T_1_2_1.
					case "H06260_T_1_4_7":
						return dm_["H06260_T_1_2_3"].C != 0;
					case "H06260_T_5_2_4":
						return dm_["H06260_T_5_2_1"].C != 0;
					// The one case here that compares S with the empty string instead of testing a
					// C value against zero.
					case "H06260_T_5_2_7":
						return dm_["H06260_T_5_1_2"].S != "";
				}

				return false;
			}
		}
	}
}
