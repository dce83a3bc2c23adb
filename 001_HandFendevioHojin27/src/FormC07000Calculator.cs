/*
 * Recomputes derived amounts on every row of table C060001, and does so only when
 * D["X_SHINKOKUKBNkubunCD"] is 27. Calculate reads form-level values through D (K01000_T_*,
 * CKYOTU_T_6_1_2/3, CKKISO_T_5_1_1, C06430_T_5_8_6) and writes results into the columns of each
 * row. Later steps read columns that earlier steps set in the same pass, so the order of
 * statements in the loop is a chain of data dependencies. Many writes are gated by
 * Utility.DataFieldInputCheck; where it returns false, the stored value stays and still feeds
 * later steps. The chain runs from C209–C218 through C201–C208 to the C220–C267 block.
 */
using System;
using System.Linq;
using Hand.Fendevio.Lambda;
using System.Data;
using MahoujinShared27;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// Exposed through ICalculate under FormName "C07000". The class holds no fields, so each
    /// Calculate call works only from what D carries.
    /// </summary>
    public class FormC07000Calculator : ICalculate
    {
        public string FormName { get { return "C07000"; } }

        /// <summary>
        /// D supplies the form values through its indexer, whose .I, .S and .C are used here as
        /// int, string and decimal. It also supplies the DataSet D.T that holds table C060001.
        /// eventArgs_ is never read.
        /// </summary>
        public void Calculate(Lambda.DataManager D, EventArgs eventArgs_)
        {
            try
            {
                // For any other value the method returns before any row is read or written.
                if (D["X_SHINKOKUKBNkubunCD"].I != 27)
                    return;

                // Rows are handled one at a time and independently; nothing computed for one row
                // is carried into the next.
                for (int i = 0; i < D.T.Tables["C060001"].Rows.Count; i++)
                {
                    DataRow row_C060001 = (DataRow)D.T.Tables["C060001"].Rows[i];
                    // Between BeginEdit and EndEdit the row indexer returns the proposed values,
                    // so every read below sees what earlier steps in this iteration wrote. Change
                    // events and constraint checks on the row wait until EndEdit.
                    row_C060001.BeginEdit();

                    #region 控除対象外
                    // C211 copies C29 only when the row's C125 and the form's CKYOTU_T_6_1_3 are
                    // both "要"; otherwise it is 0. The same pair of tests returns for C205, C206
                    // and C207.
                    if (Utility.DataFieldInputCheck(row_C060001, "C211"))
                        row_C060001["C211"] = ((string)row_C060001["C125"] == "要" && D["CKYOTU_T_6_1_3"].S == "要") ? (decimal)row_C060001["C29"] : 0;

                    // Must follow C211. C209 and C210 take K01000_T_1_1_34 and K01000_T_1_1_35
                    // only when C211 is non-zero, so a zero C211 zeroes both and sends C217 down
                    // its C210 == 0 branch.
                    if (Utility.DataFieldInputCheck(row_C060001, "C209"))
                        row_C060001["C209"] = ((decimal)row_C060001["C211"] != 0 && D["CKYOTU_T_6_1_3"].S == "要") ? D["K01000_T_1_1_34"].C : 0;

                    if (Utility.DataFieldInputCheck(row_C060001, "C210"))
                        row_C060001["C210"] = ((decimal)row_C060001["C211"] != 0 && D["CKYOTU_T_6_1_3"].S == "要") ? D["K01000_T_1_1_35"].C : 0;

                    // Computed even when C216 is not written. C212 to C215 are read as stored,
                    // because nothing in this method sets them.
                    decimal tmp_decimal = (decimal)row_C060001["C211"] - (decimal)row_C060001["C212"] - (decimal)row_C060001["C213"]
                                        - (decimal)row_C060001["C214"] - (decimal)row_C060001["C215"];
                    // Only a positive difference goes through Utility.RoundDown; zero or a
                    // negative result is stored as it is.
                    if (Utility.DataFieldInputCheck(row_C060001, "C216"))
                        row_C060001["C216"] = (tmp_decimal > 0) ? Utility.RoundDown(tmp_decimal, 2) : tmp_decimal;

                    if (Utility.DataFieldInputCheck(row_C060001, "C217"))
                    {
                        // With C210 equal to 0, C217 is simply C211, which avoids the division.
                        // Otherwise C211 is prorated by C209/C210 and capped at C211. Example:
                        // C211=1000, C209=3, C210=12 gives 1000*3/12=250, and min(250, 1000)=250.
                        // A C209 larger than C210 is capped back to C211.
                        if ((decimal)row_C060001["C210"] != 0)
                            row_C060001["C217"] = Math.Min(Utility.RoundDown((decimal)row_C060001["C211"] * (decimal)row_C060001["C209"] / (decimal)row_C060001["C210"], 0), (decimal)row_C060001["C211"]);
                        else
                            row_C060001["C217"] = (decimal)row_C060001["C211"];
                    }

                    // C218 can be negative here; it is first clamped when it is turned into C201.
                    if (Utility.DataFieldInputCheck(row_C060001, "C218"))
                        row_C060001["C218"] = (decimal)row_C060001["C216"] - (decimal)row_C060001["C217"];
                    #endregion
                    #region 利子割額（既存）
                    // RoundDown is applied first and NegativeToZero second, so a negative C218
                    // gives C201 = 0 and therefore C202 = 0.
                    if (Utility.DataFieldInputCheck(row_C060001, "C201"))
                        row_C060001["C201"] = Utility.NegativeToZero(Utility.RoundDown((decimal)row_C060001["C218"], 2));

                    //２０２０年消費税改正対応
                    if (Utility.DataFieldInputCheck(row_C060001, "C202"))
                    {
                        // The divisor is K01000_T_1_1_11 passed through Convert.ToInt32, which
                        // rounds a fractional decimal to the nearest integer, ties to even. The
                        // rate is 3.8 when K01000_T_2_1_17 is 0 and K01000_T_2_1_12 is 1, and 6
                        // otherwise. Example: C201=1200 with divisor 12 gives 1200*3.8/12=380, or
                        // 1200*6/12=600.
                        if(D["K01000_T_1_1_11"].C != 0)
                            //２０２０年消費税改正対応　利子割額の計算式を変更
                            row_C060001["C202"] = Utility.RoundDown((decimal)row_C060001["C201"] * ((D["K01000_T_2_1_17"].I == 0 && D["K01000_T_2_1_12"].I == 1) ? 3.8M : 6) / Convert.ToInt32(D["K01000_T_1_1_11"].C), 2);  
                        else
                            row_C060001["C202"] = 0;
                    }

                    // C203 is never computed here. Its stored value is rounded in place on every
                    // pass, with no gate, and then subtracted from C202 to give C204.
                    row_C060001["C203"] = Utility.RoundDown((decimal)row_C060001["C203"], 2);
                    if (Utility.DataFieldInputCheck(row_C060001, "C204"))
                        row_C060001["C204"] = (decimal)row_C060001["C202"] - (decimal)row_C060001["C203"];
                    #endregion

                    #region 適用利率
                    // Reset to 0 first, so a row that fails the "要" test keeps 0 months.
                    if (Utility.DataFieldInputCheck(row_C060001, "C205"))
                    {
                        row_C060001["C205"] = 0;
                        if ((string)row_C060001["C125"] == "要" && D["CKYOTU_T_6_1_3"].S == "要")
                        {
                            // When C6 is 1 the value is fixed at 6. Otherwise a month count is
                            // taken from the pairs (C15, C16) and (C18, C19), with C17 and C20
                            // used for adjustments.
                            if ((int)row_C060001["C6"] == 1)
                                row_C060001["C205"] = 6;
                            else
                            {
                                // Whole-month difference. Example: C15=2, C16=4, C18=3, C19=3
                                // gives (3-2)*12 + 3 - 4 = 11.
                                decimal tmp_months = ((int)row_C060001["C18"] - (int)row_C060001["C15"]) * 12 + (int)row_C060001["C19"] - (int)row_C060001["C16"];
                                // When C17 is 1 and Utility.IsYMLastDay_Wareki returns true for
                                // (C18, C19, C20), one month is added, so 11 becomes 12.
                                if ((int)row_C060001["C17"] == 1 && Utility.IsYMLastDay_Wareki((int)row_C060001["C18"], (int)row_C060001["C19"], (int)row_C060001["C20"]))
                                    tmp_months++;
                                // When C17 is not 1, that call returns false, and C17 is greater
                                // than C20 + 1, one month is dropped. Example: C17=15, C20=10
                                // turns 11 into 10.
                                if ((int)row_C060001["C17"] != 1 && !Utility.IsYMLastDay_Wareki((int)row_C060001["C18"], (int)row_C060001["C19"], (int)row_C060001["C20"])
                                    && (int)row_C060001["C17"] > (int)row_C060001["C20"] + 1)
                                    tmp_months--;
                                // The order matters: 0 is raised to 1 first, and only then is a
                                // negative count clamped to 0. A zero span therefore counts as one
                                // month, and a negative span counts as none.
                                if (tmp_months == 0) tmp_months = 1;
                                if (tmp_months < 0) tmp_months = 0;
                                // The count is kept only while it is at most C7. Otherwise C7
                                // itself is used. Example: C7=12 with 14 months gives 12, and with
                                // 13 months gives 12.
                                row_C060001["C205"] = ((decimal)row_C060001["C7"] >= tmp_months) ? tmp_months : (decimal)row_C060001["C7"];
                            }
                        }
                    }
                    #endregion
                    #region 収益配分額
                    // C1 chooses the C206 tier table below and also the special cases in C207.
                    // K01000_T_1_1_53 is read once and compared against every threshold.
                    int C1 = Convert.ToInt32(row_C060001["C1"]);
                    decimal K01000_T_1_1_53 = D["K01000_T_1_1_53"].C;
                    // When the "要" test fails, C206 is 0. C207 runs the same test separately and
                    // is zeroed on its own.
                    if (Utility.DataFieldInputCheck(row_C060001, "C206"))
                    {
                        if ((string)row_C060001["C125"] == "要" && D["CKYOTU_T_6_1_3"].S == "要")
                        {
                            #region 規定保険税種類区分コード
                            // Each case maps K01000_T_1_1_53 to a fixed amount using
                            // strictly-greater-than thresholds, so a value exactly on a boundary
                            // falls into the lower tier. Example: exactly 1000000000 under C27_727
                            // gives 260000, not 1080000. C27_716 is the only case with an extra
                            // tier above 10000000000. Codes that share a case share one table.
                            switch (C1)
                            {
                                //非課税公共法人等を除く公共法人
                                case (int)規定保険税種類区分コード.C27_727:
                                    //総収益の額
                                    if (K01000_T_1_1_53 > 5000000000)
                                    {
                                        //50億円超
                                        row_C060001["C206"] = 1600000;
                                    }
                                    else if (K01000_T_1_1_53 > 1000000000)
                                    {
                                        //50億円以下、10億円超
                                        row_C060001["C206"] = 1080000;
                                    }
                                    else if (K01000_T_1_1_53 > 100000000)
                                    {
                                        //10億円以下、1億円超
                                        row_C060001["C206"] = 260000;
                                    }
                                    else if (K01000_T_1_1_53 > 10000000)
                                    {
                                        //1億円以下、1千万円超
                                        row_C060001["C206"] = 75000;
                                    }
                                    else
                                    {
                                        //1千万円以下
                                        row_C060001["C206"] = 20000;
                                    }
                                    break;

                                //非課税公益法人等
                                case (int)規定保険税種類区分コード.C27_739:
                                    //総収益の額
                                    if (K01000_T_1_1_53 > 5000000000)
                                    {
                                        //50億円超
                                        row_C060001["C206"] = 800500;
                                    }
                                    else if (K01000_T_1_1_53 > 1000000000)
                                    {
                                        //50億円以下、10億円超
                                        row_C060001["C206"] = 540500;
                                    }
                                    else if (K01000_T_1_1_53 > 100000000)
                                    {
                                        //10億円以下、1億円超
                                        row_C060001["C206"] = 130500;
                                    }
                                    else if (K01000_T_1_1_53 > 10000000)
                                    {
                                        //1億円以下、1千万円超
                                        row_C060001["C206"] = 50500;
                                    }
                                    else
                                    {
                                        //1千万円以下
                                        row_C060001["C206"] = 20500;
                                    }
                                    break;

                                //外国法人
                                case (int)規定保険税種類区分コード.C27_717:
                                case (int)規定保険税種類区分コード.C27_719:
                                case (int)規定保険税種類区分コード.C27_720:
                                case (int)規定保険税種類区分コード.C27_722:
                                case (int)規定保険税種類区分コード.C27_723:
                                case (int)規定保険税種類区分コード.C27_729:
                                case (int)規定保険税種類区分コード.C27_730:
                                case (int)規定保険税種類区分コード.C27_731:
                                case (int)規定保険税種類区分コード.C27_732:
                                case (int)規定保険税種類区分コード.C27_733:
                                case (int)規定保険税種類区分コード.C27_734:
                                case (int)規定保険税種類区分コード.C27_735:
                                case (int)規定保険税種類区分コード.C27_740:
                                case (int)規定保険税種類区分コード.C27_741:
                                case (int)規定保険税種類区分コード.C27_742:
                                case (int)規定保険税種類区分コード.C27_743:
                                case (int)規定保険税種類区分コード.C27_744:
                                case (int)規定保険税種類区分コード.C27_745:
                                case (int)規定保険税種類区分コード.C27_746:
                                    //総収益の額
                                    if (K01000_T_1_1_53 > 5000000000)
                                    {
                                        //50億円超
                                        row_C060001["C206"] = 840000;
                                    }
                                    else if (K01000_T_1_1_53 > 1000000000)
                                    {
                                        //50億円以下、10億円超
                                        row_C060001["C206"] = 567000;
                                    }
                                    else if (K01000_T_1_1_53 > 100000000)
                                    {
                                        //10億円以下、1億円超
                                        row_C060001["C206"] = 136500;
                                    }
                                    else if (K01000_T_1_1_53 > 10000000)
                                    {
                                        //1億円以下、1千万円超
                                        row_C060001["C206"] = 52500;
                                    }
                                    else
                                    {
                                        //1千万円以下
                                        row_C060001["C206"] = 21000;
                                    }
                                    break;

                                //シンジケートファイナンス契約法人
                                case (int)規定保険税種類区分コード.C27_748:
                                    // C27_748 gets no tiered amount. Its C207 comes from
                                    // C06430_T_5_8_6 instead.
                                    row_C060001["C206"] = 0;
                                    break;

                                //特定医療法人以外の医療法人
                                //清算中の他の医療法人
                                case (int)規定保険税種類区分コード.C27_703:
                                case (int)規定保険税種類区分コード.C27_704:
                                case (int)規定保険税種類区分コード.C27_706:
                                case (int)規定保険税種類区分コード.C27_707:
                                case (int)規定保険税種類区分コード.C27_708:
                                case (int)規定保険税種類区分コード.C27_724:
                                case (int)規定保険税種類区分コード.C27_728:

                                    //総収益の額
                                    if (K01000_T_1_1_53 > 5000000000)
                                    {
                                        //50億円超
                                        row_C060001["C206"] = 880000;
                                    }
                                    else if (K01000_T_1_1_53 > 1000000000)
                                    {
                                        //50億円以下、10億円超
                                        row_C060001["C206"] = 594000;
                                    }
                                    else if (K01000_T_1_1_53 > 100000000)
                                    {
                                        //10億円以下、1億円超
                                        row_C060001["C206"] = 143000;
                                    }
                                    else if (K01000_T_1_1_53 > 10000000)
                                    {
                                        //1億円以下、1千万円超
                                        row_C060001["C206"] = 55000;
                                    }
                                    else
                                    {
                                        //1千万円以下
                                        row_C060001["C206"] = 22000;
                                    }
                                    break;

                                //特定目的会社
                                case (int)規定保険税種類区分コード.C27_725:
                                    //総収益の額
                                    if (K01000_T_1_1_53 > 5000000000)
                                    {
                                        //50億円超
                                        row_C060001["C206"] = 888000;
                                    }
                                    else if (K01000_T_1_1_53 > 1000000000)
                                    {
                                        //50億円以下、10億円超
                                        row_C060001["C206"] = 599400;
                                    }
                                    else if (K01000_T_1_1_53 > 100000000)
                                    {
                                        //10億円以下、1億円超
                                        row_C060001["C206"] = 144300;
                                    }
                                    else if (K01000_T_1_1_53 > 10000000)
                                    {
                                        //1億円以下、1千万円超
                                        row_C060001["C206"] = 55500;
                                    }
                                    else
                                    {
                                        //1千万円以下
                                        row_C060001["C206"] = 22200;
                                    }
                                    break;

                                //投資法人
                                case (int)規定保険税種類区分コード.C27_709:
                                case (int)規定保険税種類区分コード.C27_710:
                                case (int)規定保険税種類区分コード.C27_738:

                                    //総収益の額
                                    if (K01000_T_1_1_53 > 5000000000)
                                    {
                                        //50億円超
                                        row_C060001["C206"] = 856000;
                                    }
                                    else if (K01000_T_1_1_53 > 1000000000)
                                    {
                                        //50億円以下、10億円超
                                        row_C060001["C206"] = 577800;
                                    }
                                    else if (K01000_T_1_1_53 > 100000000)
                                    {
                                        //10億円以下、1億円超
                                        row_C060001["C206"] = 139100;
                                    }
                                    else if (K01000_T_1_1_53 > 10000000)
                                    {
                                        //1億円以下、1千万円超
                                        row_C060001["C206"] = 53500;
                                    }
                                    else
                                    {
                                        //1千万円以下
                                        row_C060001["C206"] = 21400;
                                    }
                                    break;

                                //特定目的信託
                                case (int)規定保険税種類区分コード.C27_705:

                                    //総収益の額
                                    if (K01000_T_1_1_53 > 5000000000)
                                    {
                                        //50億円超
                                        row_C060001["C206"] = 864000;
                                    }
                                    else if (K01000_T_1_1_53 > 1000000000)
                                    {
                                        //50億円以下、10億円超
                                        row_C060001["C206"] = 583200;
                                    }
                                    else if (K01000_T_1_1_53 > 100000000)
                                    {
                                        //10億円以下、1億円超
                                        row_C060001["C206"] = 140400;
                                    }
                                    else if (K01000_T_1_1_53 > 10000000)
                                    {
                                        //1億円以下、1千万円超
                                        row_C060001["C206"] = 54000;
                                    }
                                    else
                                    {
                                        //1千万円以下
                                        row_C060001["C206"] = 21600;
                                    }
                                    break;

                                //資金決済法の届出資金移動業者
                                case (int)規定保険税種類区分コード.C27_716:
                                    //総収益の額
                                    if (K01000_T_1_1_53 > 10000000000)
                                    {
                                        //100億円超
                                        row_C060001["C206"] = 880000;
                                    }
                                    else if (K01000_T_1_1_53 > 5000000000)
                                    {
                                        //50億円超、100億円以下
                                        row_C060001["C206"] = 860000;
                                    }
                                    else if (K01000_T_1_1_53 > 1000000000)
                                    {
                                        //10億円超、50億円以下
                                        row_C060001["C206"] = 567000;
                                    }
                                    else if (K01000_T_1_1_53 > 100000000)
                                    {
                                        //1億円超、10億円以下
                                        row_C060001["C206"] = 136500;
                                    }
                                    else if (K01000_T_1_1_53 > 10000000)
                                    {
                                        //1千万円超、1億円以下
                                        row_C060001["C206"] = 52500;
                                    }
                                    else
                                    {
                                        //1千万円以下
                                        row_C060001["C206"] = 21000;
                                    }
                                    break;

                                //外国預り金等寄託者保護特定目的会社
                                case (int)規定保険税種類区分コード.C27_721:
                                    //総収益の額
                                    if (K01000_T_1_1_53 > 5000000000)
                                    {
                                        //50億円超
                                        row_C060001["C206"] = 880000;
                                    }
                                    else if (K01000_T_1_1_53 > 1000000000)
                                    {
                                        //50億円以下、10億円超
                                        row_C060001["C206"] = 594000;
                                    }
                                    else if (K01000_T_1_1_53 > 100000000)
                                    {
                                        //10億円以下、1億円超
                                        row_C060001["C206"] = 143000;
                                    }
                                    else if (K01000_T_1_1_53 > 10000000)
                                    {
                                        //1億円以下、1千万円超
                                        row_C060001["C206"] = 55000;
                                    }
                                    else
                                    {
                                        //1千万円以下
                                        row_C060001["C206"] = 22000;
                                    }
                                    break;

                                // Any C1 not listed above lands here. C27_749 gets 0 only when
                                // CKKISO_T_5_1_1 is "有"; otherwise C27_749 and every other
                                // unlisted code use this default table.
                                default:
                                    if (C1 == (int)規定保険税種類区分コード.C27_749 && D["CKKISO_T_5_1_1"].S == "有")
                                        row_C060001["C206"] = 0;

                                    else
                                    {
                                        if (K01000_T_1_1_53 > 5000000000)
                                        {
                                            //50億円超
                                            row_C060001["C206"] = 800000;
                                        }
                                        else if (K01000_T_1_1_53 > 1000000000)
                                        {
                                            //50億円以下、10億円超
                                            row_C060001["C206"] = 540000;
                                        }
                                        else if (K01000_T_1_1_53 > 100000000)
                                        {
                                            //10億円以下、1億円超
                                            row_C060001["C206"] = 130000;
                                        }
                                        else if (K01000_T_1_1_53 > 10000000)
                                        {
                                            //1億円以下、1千万円超
                                            row_C060001["C206"] = 50000;
                                        }
                                        else
                                        {
                                            //1千万円以下
                                            row_C060001["C206"] = 20000;
                                        }
                                    }
                                    break;
                            }
                            #endregion
                        }
                        else
                            row_C060001["C206"] = 0;
                    }
                    // C207 uses C206 and C205 as they now stand, whether this pass computed them
                    // or they were kept from storage.
                    if (Utility.DataFieldInputCheck(row_C060001, "C207"))
                    {
                        if ((string)row_C060001["C125"] == "要" && D["CKYOTU_T_6_1_3"].S == "要")
                        {
                            // The same two cases that set C206 to 0 take C207 directly from
                            // C06430_T_5_8_6. Every other row prorates C206 by C205 months out of
                            // 12. Example: 800000 * 6 / 12 = 400000, before RoundDown.
                            if (C1 == (int)規定保険税種類区分コード.C27_748 || (C1 == (int)規定保険税種類区分コード.C27_749 && D["CKKISO_T_5_1_1"].S == "有"))
                                row_C060001["C207"] = D["C06430_T_5_8_6"].C;
                            else
                                row_C060001["C207"] = Utility.RoundDown((decimal)row_C060001["C206"] * Convert.ToDecimal(row_C060001["C205"]) / 12, 2);
                        }
                        else
                            row_C060001["C207"] = 0;
                    }
                    #endregion

                    // Written on every pass with no gate; it joins the interest part C204 with the
                    // allocation part C207.
                    row_C060001["C208"] = (decimal)row_C060001["C204"] + (decimal)row_C060001["C207"];

                    #region ２０２０年消費税改正対応
                    // This block tests CKYOTU_T_6_1_2, not the CKYOTU_T_6_1_3 used above. When the
                    // test fails, each gated column from C259 to C262 is zeroed instead of copied.
                    if (row_C060001["C125"].ToString() == "要" && D["CKYOTU_T_6_1_2"].S == "要")
                    {
                        if (Utility.DataFieldInputCheck(row_C060001, "C259"))
                            row_C060001["C259"] = (decimal)row_C060001["C78"] + (decimal)row_C060001["C82"];
                        if (Utility.DataFieldInputCheck(row_C060001, "C260"))
                            row_C060001["C260"] = (decimal)row_C060001["C102"] + (decimal)row_C060001["C103"];

                        // C234 with C241 and C236 with C242 are later multiplied together and
                        // divided by 100 to give C248 and C249.
                        if (Utility.DataFieldInputCheck(row_C060001, "C234"))
                            row_C060001["C234"] = (decimal)row_C060001["C87"];
                        if (Utility.DataFieldInputCheck(row_C060001, "C241"))
                            row_C060001["C241"] = (decimal)row_C060001["C97"];

                        if (Utility.DataFieldInputCheck(row_C060001, "C236"))
                            row_C060001["C236"] = (decimal)row_C060001["C92"];
                        if (Utility.DataFieldInputCheck(row_C060001, "C242"))
                            row_C060001["C242"] = (decimal)row_C060001["C98"];

                        // The sums C254, C255 and C256 are the bases for C221, C222 and C223.
                        if (Utility.DataFieldInputCheck(row_C060001, "C254"))
                            row_C060001["C254"] = (decimal)row_C060001["C109"] + (decimal)row_C060001["C114"];
                        if (Utility.DataFieldInputCheck(row_C060001, "C255"))
                            row_C060001["C255"] = (decimal)row_C060001["C110"] + (decimal)row_C060001["C115"];
                        if (Utility.DataFieldInputCheck(row_C060001, "C256"))
                            row_C060001["C256"] = (decimal)row_C060001["C111"] + (decimal)row_C060001["C116"];

                        // C261 and C262 are multiplied together and divided by 100 to give C263
                        // below.
                        if (Utility.DataFieldInputCheck(row_C060001, "C261"))
                            row_C060001["C261"] = (decimal)row_C060001["C160"];
                        if (Utility.DataFieldInputCheck(row_C060001, "C262"))
                            row_C060001["C262"] = (decimal)row_C060001["C161"];
                    }
                    else
                    {
                        if (Utility.DataFieldInputCheck(row_C060001, "C259"))
                            row_C060001["C259"] = 0;
                        if (Utility.DataFieldInputCheck(row_C060001, "C260"))
                            row_C060001["C260"] = 0;

                        if (Utility.DataFieldInputCheck(row_C060001, "C234"))
                            row_C060001["C234"] = 0;
                        if (Utility.DataFieldInputCheck(row_C060001, "C241"))
                            row_C060001["C241"] = 0;

                        if (Utility.DataFieldInputCheck(row_C060001, "C236"))
                            row_C060001["C236"] = 0;
                        if (Utility.DataFieldInputCheck(row_C060001, "C242"))
                            row_C060001["C242"] = 0;

                        if (Utility.DataFieldInputCheck(row_C060001, "C254"))
                            row_C060001["C254"] = 0;
                        if (Utility.DataFieldInputCheck(row_C060001, "C255"))
                            row_C060001["C255"] = 0;
                        if (Utility.DataFieldInputCheck(row_C060001, "C256"))
                            row_C060001["C256"] = 0;

                        if (Utility.DataFieldInputCheck(row_C060001, "C261"))
                            row_C060001["C261"] = 0;
                        if (Utility.DataFieldInputCheck(row_C060001, "C262"))
                            row_C060001["C262"] = 0;
                    }

                    // These run after C259, C234 and C236 are settled. Each takes K01000_T_1_1_36,
                    // 37 or 38 when CKYOTU_T_6_1_2 is "要" and either C125 is "要" or the matching
                    // column is non-zero. A non-zero value kept because DataFieldInputCheck
                    // returned false can therefore still pull the amount in.
                    row_C060001["C227"] = (((string)row_C060001["C125"] == "要" || (decimal)row_C060001["C259"] != 0) && D["CKYOTU_T_6_1_2"].S == "要") ? D["K01000_T_1_1_36"].C : 0;
                    row_C060001["C233"] = (((string)row_C060001["C125"] == "要" || (decimal)row_C060001["C234"] != 0) && D["CKYOTU_T_6_1_2"].S == "要") ? D["K01000_T_1_1_37"].C : 0;
                    row_C060001["C235"] = (((string)row_C060001["C125"] == "要" || (decimal)row_C060001["C236"] != 0) && D["CKYOTU_T_6_1_2"].S == "要") ? D["K01000_T_1_1_38"].C : 0;

                    // The percentage is applied before rounding down. Example: C234=50000, C241=8
                    // gives 50000*8/100=4000.
                    row_C060001["C248"] = Utility.RoundDown((decimal)row_C060001["C234"] * (decimal)row_C060001["C241"] / 100, 2);
                    row_C060001["C249"] = Utility.RoundDown((decimal)row_C060001["C236"] * (decimal)row_C060001["C242"] / 100, 2);
                    // C250 adds C260 to both percentage amounts. C253 then subtracts C251, C252
                    // and C268, which are read as stored and never computed here.
                    row_C060001["C250"] = (decimal)row_C060001["C260"] + (decimal)row_C060001["C248"] + (decimal)row_C060001["C249"];
                    row_C060001["C253"] = (decimal)row_C060001["C250"] - (decimal)row_C060001["C251"] - (decimal)row_C060001["C252"] - (decimal)row_C060001["C268"];
                    // The same percentage pattern applies. C264 copies C263, and C267 subtracts
                    // the stored C265 and C266.
                    row_C060001["C263"] = Utility.RoundDown((decimal)row_C060001["C261"] * (decimal)row_C060001["C262"] / 100, 2);
                    row_C060001["C264"] = (decimal)row_C060001["C263"];
                    row_C060001["C267"] = (decimal)row_C060001["C264"] - (decimal)row_C060001["C265"] - (decimal)row_C060001["C266"];

                    // Mirrors C201: a negative C253 becomes 0. This write is not gated.
                    row_C060001["C220"] = Utility.NegativeToZero(Utility.RoundDown((decimal)row_C060001["C253"], 2));

                    // The else belongs to the inner if, so a false DataFieldInputCheck leaves C221
                    // untouched rather than zeroing it. The base is divided by K01000_T_1_1_11 and
                    // passed through RoundDown with 0, then multiplied by 7.5 (same
                    // K01000_T_2_1_17/12 test as C202) or 6. Example: 1200/12=100, giving 750 or
                    // 600. A zero divisor gives 0.
                    if (Utility.DataFieldInputCheck(row_C060001, "C221"))
                        if (D["K01000_T_1_1_11"].C != 0)
                            row_C060001["C221"] = Utility.RoundDown(Utility.RoundDown((decimal)row_C060001["C254"] / D["K01000_T_1_1_11"].C, 0) * ((D["K01000_T_2_1_17"].I == 0 && D["K01000_T_2_1_12"].I == 1) ? 7.5M : 6M), 2);
                        else
                            row_C060001["C221"] = 0;

                    if (Utility.DataFieldInputCheck(row_C060001, "C222"))
                        if (D["K01000_T_1_1_11"].C != 0)
                            row_C060001["C222"] = Utility.RoundDown(Utility.RoundDown((decimal)row_C060001["C255"] / D["K01000_T_1_1_11"].C, 0) * ((D["K01000_T_2_1_17"].I == 0 && D["K01000_T_2_1_12"].I == 1) ? 7.5M : 6M), 2);
                        else
                            row_C060001["C222"] = 0;

                    if (Utility.DataFieldInputCheck(row_C060001, "C223"))
                        if (D["K01000_T_1_1_11"].C != 0)
                            row_C060001["C223"] = Utility.RoundDown(Utility.RoundDown((decimal)row_C060001["C256"] / D["K01000_T_1_1_11"].C, 0) * ((D["K01000_T_2_1_17"].I == 0 && D["K01000_T_2_1_12"].I == 1) ? 7.5M : 6M), 2);
                        else
                            row_C060001["C223"] = 0;

                    // Unlike C201 and C220, no NegativeToZero is applied here, so a negative C267
                    // carries into C258.
                    row_C060001["C257"] = Utility.RoundDown((decimal)row_C060001["C267"], 2);

                    // Same two-stage pattern as C221, but the rates are 4 or 6. Example: C257=1200
                    // with divisor 12 gives 100, then 400 or 600.
                    if (Utility.DataFieldInputCheck(row_C060001, "C258"))
                        if (D["K01000_T_1_1_11"].C != 0)
                            row_C060001["C258"] = Utility.RoundDown(Utility.RoundDown((decimal)row_C060001["C257"] / D["K01000_T_1_1_11"].C, 0) * ((D["K01000_T_2_1_17"].I == 0 && D["K01000_T_2_1_12"].I == 1) ? 4 : 6), 2);
                        else
                            row_C060001["C258"] = 0;

                    // Sums C221, C222, C223 and C258, whether each was computed in this pass or
                    // kept from storage.
                    row_C060001["C224"] = (decimal)row_C060001["C221"] + (decimal)row_C060001["C222"] + (decimal)row_C060001["C223"] + (decimal)row_C060001["C258"];

                    // Like C203, the stored C225 is rounded in place on every pass and then
                    // subtracted from C224 to give C226.
                    row_C060001["C225"] = Utility.RoundDown((decimal)row_C060001["C225"], 2);
                    row_C060001["C226"] = (decimal)row_C060001["C224"] - (decimal)row_C060001["C225"];

                    #endregion

                    // Commits this row's proposed values and releases the change events and
                    // constraint checks held since BeginEdit.
                    row_C060001.EndEdit();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
