/*
 * Fills derived cells of form HT0048 in every row of table HT00481 reached through D.T. Each row
 * gets flag cells, an amount computed from a rate, and numeric codes or copied text chosen from
 * its text cells, all inside one BeginEdit/EndEdit pair. Unlike the HT0047 and HT0049
 * calculations, it totals no D entries outside the table. The C38 code is written before the lines
 * that read it back, and any exception is rethrown.
 */
using System;
using System.Data;

namespace Hand.Fendevio.Hojin27
{
    class CalculateHT0048 : Lambda.ICalculate
    {
        /// <summary>
        /// 別表6(2)
        /// </summary>
        public string FormName
        {
            get { return "HT0048"; }
        }

        /// <summary>
        /// 別表6(2)
        /// </summary>
        /// <param name="D"></param>
        /// <param name="eventArgs_"></param>
        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                for (int i = 0; i < D.T.Tables["HT00481"].Rows.Count; ++i)
                {
                    //計算
                    DataRow dr = D.T.Tables["HT00481"].Rows[i];

                    dr.BeginEdit();

                    // Every flag follows one rule: 0 in the neighbouring int cell gives 0 and any
                    // other value gives 4. A non-int cell value makes the cast throw.
                    dr["C6"] = (int)dr["C7"] == 0 ? 0 : 4;
                    dr["C10"] = (int)dr["C11"] == 0 ? 0 : 4;
                    // Empty rate text in C16 gives 0; otherwise C15 times the integer rate over
                    // 100 goes to RoundDown with 0 digits. Example: C15 = 2000 and C16 = "20" give
                    // 400.
                    dr["C17"] = dr["C16"].ToString() == "" ? 0 : Lambda.Utility.RoundDown((decimal)dr["C15"] * Convert.ToInt32(dr["C16"].ToString()) / 100, 0);
                    dr["C19"] = (int)dr["C20"] == 0 ? 0 : 4;
                    dr["C24"] = (int)dr["C25"] == 0 ? 0 : 4;
                    dr["C28"] = (int)dr["C29"] == 0 ? 0 : 4;
                    dr["C33"] = (int)dr["C34"] == 0 ? 0 : 4;

                    //様式指定NOの設定（37～43）
                    switch (dr["C1"].ToString())
                    {
                        // C38 codes the provision text in C1 as 1 or 2 by exact match, and as 0
                        // for anything else.
                        case "43条の2":
                            dr["C38"] = 1;
                            break;
                        case "68条の17":
                            dr["C38"] = 2;
                            break;
                        default:
                            dr["C38"] = 0;
                            break;
                    }

                    // Reads back the C38 just set, so the switch above must run first. C2's text
                    // lands in C39 for code 1 or in C40 for code 2, and the other cell gets an
                    // empty string, so at most one is filled.
                    dr["C39"] = (int)dr["C38"] == 1 ? dr["C2"].ToString() : "";
                    dr["C40"] = (int)dr["C38"] == 2 ? dr["C2"].ToString() : "";

                    // Only rate text exactly "20" or "25" gets a code; other rates still feed C17
                    // above but yield 0 here.
                    switch (dr["C16"].ToString())
                    {
                        case "20":
                            dr["C41"] = 1;
                            break;
                        case "25":
                            dr["C41"] = 2;
                            break;
                        default:
                            dr["C41"] = 0;
                            break;
                    }

                    switch (dr["C18"].ToString())
                    {
                        // Uses exact text, including the full-width space, so other spacing gives
                        // 0.
                        case "償　却":
                            dr["C42"] = 1;
                            break;
                        case "準備金":
                            dr["C42"] = 2;
                            break;
                        default:
                            dr["C42"] = 0;
                            break;
                    }

                    // C43 and C44 apply the same 有/無 mapping, 1 or 2 and otherwise 0, to different
                    // source cells, C23 and C32.
                    switch (dr["C23"].ToString())
                    {
                        case "有":
                            dr["C43"] = 1;
                            break;
                        case "無":
                            dr["C43"] = 2;
                            break;
                        default:
                            dr["C43"] = 0;
                            break;
                    }

                    switch (dr["C32"].ToString())
                    {
                        case "有":
                            dr["C44"] = 1;
                            break;
                        case "無":
                            dr["C44"] = 2;
                            break;
                        default:
                            dr["C44"] = 0;
                            break;
                    }

                    dr.EndEdit();
                }
            }
            catch (Exception E)
            {
                // Rethrows to the caller; earlier rows keep their committed edits.
                throw E;
            }
        }
    }
}
