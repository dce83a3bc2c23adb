using System;
using System.Data;
using Hand.Fendevio.Hojin27;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hojin27.Tests
{
	public class CalculationTests
	{
		[Fact]
		public void ReturnIsCalculatedAcrossItsForms()
		{
			DataManager D = Returns.Calculated();

			Assert.Equal(1, D["X_SHINKOKUKBNkubunCD"].I);
			Assert.Equal(12m, D["K01000_T_3_1_1"].C);
			// 別表一: 8,000,000 at 15% and the rest, in thousands, at 23.9%.
			Assert.Equal(8000000m, D["H01010_T_2_1_2"].C);
			Assert.Equal(4345000m, D["H01010_T_2_1_3"].C);
			Assert.Equal(1200000m + 1038455m, D["H01010_T_1_1_2"].C);
			// 別表六(一): the withheld tax on the dividend is credited.
			Assert.Equal(20420m, D["H06010_T_1_3_7"].C);
			Assert.Equal(20420m, D["H01010_T_1_1_13"].C);
			Assert.Equal(2218000m, D["H01010_T_1_1_14"].C);
			// 地方法人税: 4.4% of the tax in thousands, in hundreds.
			Assert.Equal(98400m, D["H01010_T_8_1_11"].C);
			// 第六号様式: the Tokyo row made from the office, 法人税割 at 3.2% and 均等割.
			DataRow tokyo = D.T.Tables["C060001"].Select("", "VIEWIDX")[0];
			Assert.Equal(13, (int)tokyo["C1"]);
			Assert.Equal("東京都", tokyo["C2"]);
			Assert.Equal(70900m, (decimal)tokyo["C37"]);
			Assert.Equal(20000m, (decimal)tokyo["C39"]);
			Assert.Equal(90900m, (decimal)tokyo["C45"]);
		}

		[Fact]
		public void ReturnKindSetsTheCodeAndThePeriod()
		{
			DataManager interim = Returns.Entered("1");
			Assert.Equal(2, interim["X_SHINKOKUKBNkubunCD"].I);
			Assert.Equal(6m, interim["K01000_T_3_1_1"].C);

			DataManager amended = Returns.Entered("2");
			Assert.Equal(3, amended["X_SHINKOKUKBNkubunCD"].I);
			Assert.Equal(ShinkokuKubunCD.修正申告, HojinUtility.GetShinkokuKubun(amended));
			Assert.Equal(12m, amended["K01000_T_3_1_1"].C);
		}

		[Fact]
		public void AmountsAreRoundedToThousandsAndClampedAtZero()
		{
			DataManager D = Returns.Entered("0");
			D["H05010_T_3_5_1"].SC = "10000000";
			D["H04000_T_13_1_1"].SC = "5432100";
			CalculateMain.AllExecute(D, new EventArgs());
			Assert.Equal(5432000m, D["H01010_T_2_1_2"].C);
			Assert.Equal(0m, D["H01010_T_2_1_3"].C);

			D["H04000_T_13_1_1"].SC = "-3000000";
			CalculateMain.AllExecute(D, new EventArgs());
			Assert.Equal(0m, D["H01010_T_2_1_2"].C);
			Assert.Equal(0m, D["H01010_T_1_1_4"].C);
		}

		[Fact]
		public void CalculatedCellTypedOverByTheUserKeepsTheTypedValue()
		{
			DataManager D = Returns.Calculated();
			D.InvokeEvent = true;

			DataTable table = D.T.Tables["C060001"];
			table.Rows[0]["A_C39"] = FieldAttribute.Input;
			table.Rows[0]["C39"] = 50000m;
			Assert.Equal(50000m, (decimal)table.Rows[0]["C39"]);
			Assert.Equal(50000m + 70900m, (decimal)table.Rows[0]["C45"]);

			// 別表一's refund bank, typed while its block is in use, stays and its kind gets a code.
			D["H01010_T_4_2_6"].SC = "1";
			D["H01010_T_4_2_7"].SC = "見本";
			D["H01010_T_4_2_14"].SC = "銀行";
			Assert.Equal("見本", D["H01010_T_4_2_7"].S);
			Assert.Equal(1m, D["H01010_T_4_2_15"].C);

			// 別表一（二）: the same for its refund bank, and a typed 9_1_1 is cut to thousands.
			D["H01020_T_3_2_6"].SC = "1";
			D["H01020_T_3_2_7"].SC = "見本";
			D["H01020_T_3_2_14"].SC = "銀行";
			Assert.Equal("見本", D["H01020_T_3_2_7"].S);
			Assert.Equal(1m, D["H01020_T_3_2_15"].C);
			D["H01020_T_9_1_1"].SC = "123456";
			Assert.Equal(123000m, D["H01020_T_9_1_1"].C);

			// 別表十一（一）の二 of an ordinary corporation (kind 1) keeps the typed years and standard.
			D["H11012_T_4_1_1"].SC = "1";
			D["H11012_T_1_2_1"].SC = "3";
			D["H11012_T_1_2_3"].SC = "900000";
			Assert.Equal(300000m, D["H11012_T_1_2_4"].C);
		}
	}
}
