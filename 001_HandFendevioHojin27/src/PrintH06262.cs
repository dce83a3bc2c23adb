/*
 * Registers one draw class whose JyokenZero handler maps six H06260 field names onto two source
 * fields.
 */
namespace Hand.Fendevio.Hojin27
{
	class PrintH06262 : Hand.Fendevio.Lambda.Print.PrintClass
	{
		public PrintH06262(string id_, Hand.Fendevio.Lambda.DataManager dm_)
			:
			base(id_, dm_)
		{
			drawClasses.Add(new DrawH06262(id_, PrintHojin.PRINTDATADLL, dm_));
		}

		class DrawH06262 : HojinDrawClass
		{
			public DrawH06262(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
				:
			base(id_, printdll_, dm_)
			{
				onJyokenZero += new Lambda.Print.DrawClass.JyokenZero(this.Zero);
			}

			/// <summary>
			/// Each group of three field names shares one source: the _1 names read T_2_3_2 and the
			/// _2 names read T_2_3_4; anything else returns false.
			/// </summary>
			private bool Zero(Hand.Fendevio.Lambda.Print.FieldNameClass fieldname_, Hand.Fendevio.Lambda.DataManager dm_, int recno_)
			{
				switch (fieldname_.ToString())
				{
					case "H06260_T_2_2_1":
					case "H06260_T_2_6_1":
					case "H06260_T_2_4_1":
						return dm_["H06260_T_2_3_2"].C != 0;

					case "H06260_T_2_2_2":
					case "H06260_T_2_6_2":
					case "H06260_T_2_4_2":
						return dm_["H06260_T_2_3_4"].C != 0;
				}

				return false;
			}
		}
	}
}
