/*
 * Fills the derived columns of each row of table HT00411. These are three flag columns, an amount
 * computed as C15 times the percentage text in C16, and numeric codes for the building type, rate,
 * method and housing type. Rows are handled one at a time, each between BeginEdit and EndEdit.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 特別税額控除に関する付表(HT0041)
    /// </summary>
    public class CalculateHT0041 : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// 画面名を返します。
        /// </summary>
        public string FormName
        {
            //*****************************************
            // 画面名を返す
            get
            {
                return "HT0041";
            }
        }

        /// <summary>
        /// データ交換
        /// </summary>
        /// <param name="D"></param>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            try
            {
                ClearFields(D);

                for (int i = 0; i < D.T.Tables["HT00411"].Rows.Count; ++i)
                {
                    System.Data.DataRow dataRow = D.T.Tables["HT00411"].Rows[i];
                    dataRow.BeginEdit();
                    // C6, C10 and C27 become 4 when their paired integer column is nonzero and 0
                    // when it is 0. The paired columns must hold boxed ints, or the cast throws.
                    dataRow["C6"] = ((int)dataRow["C7"] != 0 ? 4 : 0);
                    dataRow["C10"] = ((int)dataRow["C11"] != 0 ? 4 : 0);
                    // An empty C16 gives 0. Otherwise, e.g. C15 300,000 with C16 "20" gives 60,000
                    // after RoundDown at 0 places.
                    dataRow["C17"] =
                        dataRow["C16"].ToString() != ""
                        ? Utility.RoundDown((decimal)dataRow["C15"] * Convert.ToDecimal(dataRow["C16"]) / 100, 0)
                        : 0M;
                    dataRow["C27"] = ((int)dataRow["C28"] != 0 ? 4 : 0);
                    dataRow["C32"] =
                        dataRow["C1"].ToString() == "建　　　　物"
                        ? 1
                        : (dataRow["C1"].ToString() == "建物附属設備"
                            ? 2
                            : 0);
                    // Only the rate texts "14", "20", "28" and "40" get codes 1 to 4; any other
                    // text gives 0 even though C17 is still computed from it.
                    dataRow["C33"] = 
                            dataRow["C16"].ToString()
                            == "14" ? 1 :
                            (dataRow["C16"].ToString() == "20" ? 2 : 
                            (dataRow["C16"].ToString() == "28" ? 3 :
                            (dataRow["C16"].ToString() == "40" ? 4 : 0)));

                    dataRow["C34"] = 
                        dataRow["C18"].ToString() == "償　却"
                        ? 1
                        : (dataRow["C18"].ToString() == "準備金"
                            ? 2
                            : 0);

                    dataRow["C35"] =
                          dataRow["C19"].ToString() == "共同住宅"
                          ? 1
                          :(dataRow["C19"].ToString() == "長　　屋" 
                            ? 2
                            : 0);
                    dataRow.EndEdit();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }

        }
        /// <summary>
        /// データクリア
        /// </summary>
        /// <param name="D_"></param>
        private void ClearFields(DataManager D_)
        {
        }
    #endregion
    }
}
