/*
 * Fills the derived columns of each HT00301 row for form HT0030: three flags set to 4 or 0, C18
 * from C16 and the rate text in C17, and sheet codes for the building type, rate, choice and
 * dwelling type. Each row's columns depend only on that row, so the order in which rows are
 * processed does not change the results.
 */
using System;
using System.Data;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    public class CalculateHT0030 : ICalculate
    {
        public string FormName
        {
            get
            {
                return "HT0030";
            }
        }

        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                ClearFields(D);

                for (int i = 0; i < D.T.Tables["HT00301"].Rows.Count; i++)
                {
                    DataRow dr = D.T.Tables["HT00301"].Rows[i];
                    dr.BeginEdit();

                    // Each (int) cast needs a boxed Int32; DBNull or another numeric type throws,
                    // and the catch passes the exception to the caller.
                    dr["C6"] = ((int)dr["C7"] != 0) ? 4 : 0;
                    dr["C10"] = ((int)dr["C11"] != 0) ? 4 : 0;
                    // An empty C17 gives 0, and that includes DBNull, whose ToString is empty.
                    // Otherwise, for example, C16 2,000,000 with "28" gives 560,000 before
                    // Utility.RoundDown.
                    dr["C18"] = dr["C17"].ToString() != ""
                                     ? Utility.RoundDown((decimal)dr["C16"]
                                                       * Convert.ToDecimal(dr["C17"])
                                                         / 100, 0)
                                     : 0;
                    dr["C28"] = ((int)dr["C29"] != 0) ? 4 : 0;
                    dr["C33"] = (dr["C1"].ToString() == "建　　　　物")
                                    ? 1 : ((dr["C1"].ToString() == "建物附属設備") ? 2 : 0);
                    int modelNum = 0;
                    // The same C17 text is mapped to a code here. Only "20", "28", "40" and "55"
                    // give 1 to 4, so a rate written as "28.0" still yields an amount above but
                    // code 0.
                    string in18 = dr["C17"].ToString();
                    switch(in18)
                    {
                        case "20":
                            modelNum = 1;
                            break;
                        case "28":
                            modelNum = 2;
                            break;
                        case "40":
                            modelNum = 3;
                            break;
                        case "55":
                            modelNum = 4;
                            break;
                        default:
                            modelNum = 0;
                            break;
                    }
                    dr["C34"] = modelNum;
                    dr["C35"] = (dr["C19"].ToString() == "償　却") ? 1 : ((dr["C19"].ToString() == "準備金") ? 2 : 0);
                    // Dwelling names must match exactly, full-width spacing included; any other
                    // text gives 0.
                    dr["C36"] = (dr["C20"].ToString() == "共同住宅") ? 1 : ((dr["C20"].ToString() == "長　　屋") ? 2 : 0);

                    dr.EndEdit();
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        private void ClearFields(DataManager D_)
        {
        }
    }
}
