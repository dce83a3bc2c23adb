/*
 * Implements ICalculate for the DSOUFU form: Calculate copies the year, month and day of
 * X_TEISYUTSUDAY into DSOUFU fields and builds the addressee string from the X_ZEIMUSHO name.
 */
using System;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
	public class CalculateDSOUFU : ICalculate
	{
		#region ICalculate メンバ

		public string FormName
		{
			get { return "DSOUFU"; }
		}

		public void Calculate(
			DataManager D,
			EventArgs eventArgs_)
		{
			try
			{
				// This flag is 4 when the submission year is nonzero and 0 otherwise.
				D["DSOUFU_T_1_1_1"].C = D["X_TEISYUTSUDAYyy"].C != 0 ? 4 : 0;
				D["DSOUFU_T_1_1_2"].C = D["X_TEISYUTSUDAYyy"].C;
				D["DSOUFU_T_1_1_3"].C = D["X_TEISYUTSUDAYmm"].C;
				D["DSOUFU_T_1_1_4"].C = D["X_TEISYUTSUDAYdd"].C;
				// If the name is empty, the field holds only 税務署長.
				D["DSOUFU_T_1_1_5"].S = D["X_ZEIMUSHOzeimushoNM"].S + "税務署長";
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		#endregion
	}
}
