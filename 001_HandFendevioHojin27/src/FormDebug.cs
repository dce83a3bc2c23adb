/*
 * Fills two debug views of the form from values in _dataManager: a grid listing summed items and a
 * set of labels laid out as repeating blocks. Each value is looked up by a string key, then either
 * formatted with the "#,0" pattern or joined with 年, 月 and 日 into a date-like string. Both methods
 * only read from _dataManager and write to controls, so they can be called again at any time to
 * refresh the display. Each method wraps all its work in one try block whose empty catch stops at
 * the first exception without showing anything.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// Summary description for FormDebug.
    /// </summary>
    public partial class FormDebug : Hand.Fendevio.Lambda.FormBase
    {
        /// <summary>
        /// Rebuilds Grid_H05020 as rows of three cells: a short row code, a Japanese description,
        /// and the value of the matching CSYKEI_T key formatted with "#,0". The rows appear in the
        /// order of the Add calls below. That order differs from both the alphabetical order of the
        /// codes and the numeric order of the keys.
        /// </summary>
        private void ReDrawH05020()
        {
            // If any lookup or format call throws, the empty catch ends the method there. Rows
            // added before the failure stay in the grid, and the rows after it are missing, with
            // no message shown.
            try
            {
                // Clearing first means repeated redraws replace the grid contents instead of
                // appending a second copy of every row.
                Grid_H05020.Rows.Clear();
                // The "#,0" pattern adds group separators and shows no decimal digits, so a value
                // of 1234567 appears as "1,234,567" under a culture that uses commas. A negative
                // value keeps its minus sign, as in "-1,234".
                Grid_H05020.Rows.Add("A", "第六号様式(13)既納付法人税割の合計", _dataManager["CSYKEI_T_1_1_1"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("B", "第六号様式(16)納付法人税割額の正の合計", _dataManager["CSYKEI_T_1_1_2"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("C", "第六号様式(16)納付法人税割額の負の合計", _dataManager["CSYKEI_T_1_1_3"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("D", "第六号様式(19)既納付均等割額の合計", _dataManager["CSYKEI_T_1_1_4"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("E", "第六号様式(20)納付均等割額の正の合計", _dataManager["CSYKEI_T_1_1_5"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("F", "第六号様式(20)納付均等税割額の負の合計", _dataManager["CSYKEI_T_1_1_6"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("G", "第六号様式(30)利子割額控除外の合計", _dataManager["CSYKEI_T_1_1_7"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("H", "第六号様式(31)利子割額既還付の合計", _dataManager["CSYKEI_T_1_1_8"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("I", "第六号様式修正申告の場合の(13)中間申告分の合計", _dataManager["CSYKEI_T_1_1_9"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("J", "第六号様式修正申告の場合の(13)確定申告分の正の合計", _dataManager["CSYKEI_T_1_1_10"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("K", "第六号様式修正申告の場合の(13)確定申告分の負の合計", _dataManager["CSYKEI_T_1_1_11"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("L", "第六号様式修正申告の場合の(19)中間申告分の合計", _dataManager["CSYKEI_T_1_1_12"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("M", "第六号様式修正申告の場合の(19)確定申告分の正の合計", _dataManager["CSYKEI_T_1_1_13"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("N", "第六号様式修正申告の場合の(19)確定申告分の負の合計", _dataManager["CSYKEI_T_1_1_14"].C.ToString("#,0"));
                // The two-letter codes GG, HH and II continue the CSYKEI_T_1_1 key series at 15,
                // 16 and 17. They are placed right after N, which uses key 14, rather than at the
                // end of the grid.
                Grid_H05020.Rows.Add("GG", "第六号様式利子割充当額の合計", _dataManager["CSYKEI_T_1_1_15"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("HH", "第六号様式住民税・還付減少額の合計", _dataManager["CSYKEI_T_1_1_16"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("II", "第六号様式修正の場合の利子割充当額の合計", _dataManager["CSYKEI_T_1_1_17"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("O", "第六号様式(47)既納付事業税額の合計", _dataManager["CSYKEI_T_2_1_1"].C.ToString("#,0"));
                // LL uses key CSYKEI_T_2_1_8 but is shown between O (key 1) and P (key 2). MM and
                // NN (keys 9 and 10) likewise follow Q. This puts each pair of related items next
                // to each other, while R, S, T and KK (keys 4 to 7) come after them.
                Grid_H05020.Rows.Add("LL", "第六号様式(60)既納付事業税額の合計", _dataManager["CSYKEI_T_2_1_8"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("P", "第六号様式(49)納付事業税額の正の合計", _dataManager["CSYKEI_T_2_1_2"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("Q", "第六号様式(49)納付事業税額の負の合計", _dataManager["CSYKEI_T_2_1_3"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("MM", "第六号様式(62)納付事業税額の正の合計", _dataManager["CSYKEI_T_2_1_9"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("NN", "第六号様式(62)納付事業税額の負の合計", _dataManager["CSYKEI_T_2_1_10"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("R", "第六号様式修正申告の場合の(47)中間申告分の合計", _dataManager["CSYKEI_T_2_1_4"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("S", "第六号様式修正申告の場合の(47)確定申告分の正の合計", _dataManager["CSYKEI_T_2_1_5"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("T", "第六号様式修正申告の場合の(47)確定申告分の負の合計", _dataManager["CSYKEI_T_2_1_6"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("KK", "第六号様式事業税・還付減少額の合計", _dataManager["CSYKEI_T_2_1_7"].C.ToString("#,0"));
                // The U to JJ rows read the CSYKEI_T_3_1 series from 1 to 13 in plain key order.
                Grid_H05020.Rows.Add("U", "第二十号様式(11)既納付法人税割の合計", _dataManager["CSYKEI_T_3_1_1"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("V", "第二十号様式(13)納付法人税割額の正の合計", _dataManager["CSYKEI_T_3_1_2"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("W", "第二十号様式(13)納付法人税割額の負の合計", _dataManager["CSYKEI_T_3_1_3"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("X", "第二十号様式(16)既納付均等割額の合計", _dataManager["CSYKEI_T_3_1_4"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("Y", "第二十号様式(17)納付均等割額の正の合計", _dataManager["CSYKEI_T_3_1_5"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("Z", "第二十号様式(17)納付均等税割額の負の合計", _dataManager["CSYKEI_T_3_1_6"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("AA", "第二十号様式修正申告の場合の(11)中間申告分の合計", _dataManager["CSYKEI_T_3_1_7"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("BB", "第二十号様式修正申告の場合の(11)確定申告分の正の合計", _dataManager["CSYKEI_T_3_1_8"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("CC", "第二十号様式修正申告の場合の(11)確定申告分の負の合計", _dataManager["CSYKEI_T_3_1_9"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("DD", "第二十号様式修正申告の場合の(16)中間申告分の合計", _dataManager["CSYKEI_T_3_1_10"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("EE", "第二十号様式修正申告の場合の(16)確定申告分の正の合計", _dataManager["CSYKEI_T_3_1_11"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("FF", "第二十号様式修正申告の場合の(16)確定申告分の負の合計", _dataManager["CSYKEI_T_3_1_12"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("JJ", "第二十号様式還付減少額の合計", _dataManager["CSYKEI_T_3_1_13"].C.ToString("#,0"));
                // The rows coded (1) to (9) read the CSYKEI_T_4_1 keys 1 to 9 in order. Their
                // descriptions name three taxes, each split into an interim part, a final refund
                // part and a final payment part.
                Grid_H05020.Rows.Add("(1)", "道府県民税・中間分", _dataManager["CSYKEI_T_4_1_1"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("(2)", "道府県民税・確定分・還付分", _dataManager["CSYKEI_T_4_1_2"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("(3)", "道府県民税・確定分・納付分", _dataManager["CSYKEI_T_4_1_3"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("(4)", "市町村民税・中間分", _dataManager["CSYKEI_T_4_1_4"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("(5)", "市町村民税・確定分・還付分", _dataManager["CSYKEI_T_4_1_5"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("(6)", "市町村民税・確定分・納付分", _dataManager["CSYKEI_T_4_1_6"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("(7)", "事業税・中間分", _dataManager["CSYKEI_T_4_1_7"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("(8)", "事業税・確定分・還付分", _dataManager["CSYKEI_T_4_1_8"].C.ToString("#,0"));
                Grid_H05020.Rows.Add("(9)", "事業税・確定分・納付分", _dataManager["CSYKEI_T_4_1_9"].C.ToString("#,0"));
            }
            catch
            {
            }
        }


        /// <summary>
        /// Writes six parallel blocks of labels, each with the same eight-label layout. Block n (1
        /// to 6) uses key 2_8_n, two date groups starting at 2_9_(8n-6) and 2_9_(8n-2), keys
        /// 2_10_(3n-2) to 2_10_(3n), and key 2_11_n. For example, block 3 uses 2_8_3, dates 2_9_18
        /// to 20 and 2_9_22 to 24, 2_10_7 to 9, and 2_11_3. Each label's name matches its key.
        /// </summary>
        private void ReDrawH06030()
        {
            // Labels set before an exception keep their new text, and all later labels keep
            // whatever text they had before, because the empty catch ends the method silently.
            try
            {
                // The 2_8_n values use ToString() with no pattern, so unlike the amounts in this
                // block they are shown without group separators.
                Lable_H06030_T_2_8_1.Text = _dataManager["H06030_T_2_8_1"].C.ToString();
                // Each date label joins three consecutive keys with 年, 月 and 日 in that order, so
                // values "5", "3" and "31" give "5年3月31日". If all three values are empty, the
                // label shows just "年月日".
                Lable_H06030_T_2_9_2.Text = _dataManager["H06030_T_2_9_2"].S + "年" + _dataManager["H06030_T_2_9_3"].S + "月" + _dataManager["H06030_T_2_9_4"].S + "日";
                Lable_H06030_T_2_9_6.Text = _dataManager["H06030_T_2_9_6"].S + "年" + _dataManager["H06030_T_2_9_7"].S + "月" + _dataManager["H06030_T_2_9_8"].S + "日";
                Lable_H06030_T_2_10_1.Text = _dataManager["H06030_T_2_10_1"].C.ToString("#,0");
                Lable_H06030_T_2_10_2.Text = _dataManager["H06030_T_2_10_2"].C.ToString("#,0");
                Lable_H06030_T_2_10_3.Text = _dataManager["H06030_T_2_10_3"].C.ToString("#,0");
                Lable_H06030_T_2_11_1.Text = _dataManager["H06030_T_2_11_1"].C.ToString("#,0");
                // Block 2 repeats the layout of block 1 with every index shifted: dates start 8
                // positions later and the 2_10 keys start 3 later.
                Lable_H06030_T_2_8_2.Text = _dataManager["H06030_T_2_8_2"].C.ToString();
                Lable_H06030_T_2_9_10.Text = _dataManager["H06030_T_2_9_10"].S + "年" + _dataManager["H06030_T_2_9_11"].S + "月" + _dataManager["H06030_T_2_9_12"].S + "日";
                Lable_H06030_T_2_9_14.Text = _dataManager["H06030_T_2_9_14"].S + "年" + _dataManager["H06030_T_2_9_15"].S + "月" + _dataManager["H06030_T_2_9_16"].S + "日";
                Lable_H06030_T_2_10_4.Text = _dataManager["H06030_T_2_10_4"].C.ToString("#,0");
                Lable_H06030_T_2_10_5.Text = _dataManager["H06030_T_2_10_5"].C.ToString("#,0");
                Lable_H06030_T_2_10_6.Text = _dataManager["H06030_T_2_10_6"].C.ToString("#,0");
                Lable_H06030_T_2_11_2.Text = _dataManager["H06030_T_2_11_2"].C.ToString("#,0");
                // Block 3 continues the same layout pattern.
                Lable_H06030_T_2_8_3.Text = _dataManager["H06030_T_2_8_3"].C.ToString();
                Lable_H06030_T_2_9_18.Text = _dataManager["H06030_T_2_9_18"].S + "年" + _dataManager["H06030_T_2_9_19"].S + "月" + _dataManager["H06030_T_2_9_20"].S + "日";
                Lable_H06030_T_2_9_22.Text = _dataManager["H06030_T_2_9_22"].S + "年" + _dataManager["H06030_T_2_9_23"].S + "月" + _dataManager["H06030_T_2_9_24"].S + "日";
                Lable_H06030_T_2_10_7.Text = _dataManager["H06030_T_2_10_7"].C.ToString("#,0");
                Lable_H06030_T_2_10_8.Text = _dataManager["H06030_T_2_10_8"].C.ToString("#,0");
                Lable_H06030_T_2_10_9.Text = _dataManager["H06030_T_2_10_9"].C.ToString("#,0");
                Lable_H06030_T_2_11_3.Text = _dataManager["H06030_T_2_11_3"].C.ToString("#,0");
                Lable_H06030_T_2_8_4.Text = _dataManager["H06030_T_2_8_4"].C.ToString();
                Lable_H06030_T_2_9_26.Text = _dataManager["H06030_T_2_9_26"].S + "年" + _dataManager["H06030_T_2_9_27"].S + "月" + _dataManager["H06030_T_2_9_28"].S + "日";
                Lable_H06030_T_2_9_30.Text = _dataManager["H06030_T_2_9_30"].S + "年" + _dataManager["H06030_T_2_9_31"].S + "月" + _dataManager["H06030_T_2_9_32"].S + "日";
                Lable_H06030_T_2_10_10.Text = _dataManager["H06030_T_2_10_10"].C.ToString("#,0");
                Lable_H06030_T_2_10_11.Text = _dataManager["H06030_T_2_10_11"].C.ToString("#,0");
                Lable_H06030_T_2_10_12.Text = _dataManager["H06030_T_2_10_12"].C.ToString("#,0");
                Lable_H06030_T_2_11_4.Text = _dataManager["H06030_T_2_11_4"].C.ToString("#,0");
                // Block 5 reads 2_9 keys 34 to 36 and 38 to 40, following the 8n-6 and 8n-2
                // starting points with n = 5.
                Lable_H06030_T_2_8_5.Text = _dataManager["H06030_T_2_8_5"].C.ToString();
                Lable_H06030_T_2_9_34.Text = _dataManager["H06030_T_2_9_34"].S + "年" + _dataManager["H06030_T_2_9_35"].S + "月" + _dataManager["H06030_T_2_9_36"].S + "日";
                Lable_H06030_T_2_9_38.Text = _dataManager["H06030_T_2_9_38"].S + "年" + _dataManager["H06030_T_2_9_39"].S + "月" + _dataManager["H06030_T_2_9_40"].S + "日";
                Lable_H06030_T_2_10_13.Text = _dataManager["H06030_T_2_10_13"].C.ToString("#,0");
                Lable_H06030_T_2_10_14.Text = _dataManager["H06030_T_2_10_14"].C.ToString("#,0");
                Lable_H06030_T_2_10_15.Text = _dataManager["H06030_T_2_10_15"].C.ToString("#,0");
                Lable_H06030_T_2_11_5.Text = _dataManager["H06030_T_2_11_5"].C.ToString("#,0");
                // Block 6 is the last block and ends at 2_9_48 and 2_10_18, the highest indices
                // this method reads.
                Lable_H06030_T_2_8_6.Text = _dataManager["H06030_T_2_8_6"].C.ToString();
                Lable_H06030_T_2_9_42.Text = _dataManager["H06030_T_2_9_42"].S + "年" + _dataManager["H06030_T_2_9_43"].S + "月" + _dataManager["H06030_T_2_9_44"].S + "日";
                Lable_H06030_T_2_9_46.Text = _dataManager["H06030_T_2_9_46"].S + "年" + _dataManager["H06030_T_2_9_47"].S + "月" + _dataManager["H06030_T_2_9_48"].S + "日";
                Lable_H06030_T_2_10_16.Text = _dataManager["H06030_T_2_10_16"].C.ToString("#,0");
                Lable_H06030_T_2_10_17.Text = _dataManager["H06030_T_2_10_17"].C.ToString("#,0");
                Lable_H06030_T_2_10_18.Text = _dataManager["H06030_T_2_10_18"].C.ToString("#,0");
                // Block n reads the single key 2_11_n as its total-style amount, formatted with
                // "#,0" like the 2_10 amounts above it.
                Lable_H06030_T_2_11_6.Text = _dataManager["H06030_T_2_11_6"].C.ToString("#,0");
            }
            catch
            {
            }
        }
    }
}
