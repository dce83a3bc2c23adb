/*
 * Converts an opened corporate data file from an older edition into the current form.
 * MatchingVersion is the only public entry point and edits the passed DataManager in place. It
 * first moves data into the newer DB layout when old tables are present. It then runs a chain of
 * per-version converters, chosen by FileEdition and FileVersion, in which each step expects the
 * ones before it to have run. Finally it merges the embedded menu definitions into the file's menu
 * tables and re-sorts the menu rows; the XBRL helpers rebuild statement rows from a template
 * according to the display settings, or derive those settings back from existing rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Resources;
using System.Data;

using Hand.Fendevio.Lambda;

using System.IO;
using System.Reflection;
using Microsoft.VisualBasic;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// Holds only static methods. Every converter edits the DataManager it is given; the only
    /// return values are the table names from GetMismatchSettingTable and the strings from the
    /// combo helpers.
    /// </summary>
    public class ConvertOpen
    {
        /// <summary>
        /// 提出年度の異なるデータを新しい様式に変換します。
        /// </summary>
        /// <param name="D">法人データ</param>
        public static void MatchingVersion(DataManager D)
        {
            // Runs MoveToNewDB before any version step, as the existing comment requires. It then
            // converts only edition 2014 files of any version and edition 2015 files below version
            // 2; other files get at most the DB move. Any exception is rethrown to the caller, and
            // changes already made to D by earlier steps stay in place.
            try
            {
                // 名寄せDB関係の初期化をします（バージョン変換の前に実施）
                if (D.OldT.Tables.Count > 0)
                {
                    // The test looks only at the table count of OldT, so a DataManager whose OldT
                    // has no tables skips the move entirely.
                    MoveToNewDB(D);
                }

                if (D.FileEdition == "2014"
                    || (D.FileEdition == "2015" && Convert.ToDouble(D.FileVersion) < 2))
                {
                    // Edition 2014 runs the longest chain. Example: 2014 version 1.0 runs
                    // Convert26V2, ConvertOld_26To27, Convert27V11 and Convert27V20 in that order,
                    // while 2014 version 2.0 skips only Convert26V2.
                    if (D.FileEdition == "2014")
                    {
                        if (Convert.ToDouble(D.FileVersion) < 2)
                        {
                            Convert26V2(D);
                        }

                        ConvertOld_26To27(D);
                        // Convert27V11 checks for edition 2015 itself, so on this 2014 path it
                        // returns without changes. For 2014 data the XBRL rebuild happens inside
                        // ConvertOld_26To27 instead.
                        Convert27V11(D);
                        Convert27V20(D);
                    }
                    else if (Convert.ToDouble(D.FileVersion) < 1.1)
                    {
                        // Edition 2015 below 1.1, such as 1.0, needs both the 1.1 step and the 2.0
                        // step.
                        Convert27V11(D);
                        Convert27V20(D);
                    }
                    else if (Convert.ToDouble(D.FileVersion) <= 1.1)
                    {
                        // Reached only when the version is not below 1.1 and is at most 1.1, so
                        // exactly 1.1 gets just the 2.0 step. A 2015 file between 1.1 and 2, such
                        // as 1.5, runs no data step and goes straight to the menu work.
                        Convert27V20(D);
                    }

                    // メニュー情報を開くバージョンに合わせて変更
                    MainMenuDataSet oldMenuDS = new MainMenuDataSet();
                    // Two menu sets are read from embedded XML resources: oldMenuDS from
                    // MenuData.xml and newMenuDS from MenuData_Yotei.xml. If a resource name does
                    // not match exactly, GetManifestResourceStream yields null and the
                    // StreamReader constructor throws.
                    MainMenuDataSet newMenuDS = new MainMenuDataSet();
                    Assembly a = Assembly.GetExecutingAssembly();
                    oldMenuDS.Clear();
                    Stream s = a.GetManifestResourceStream("Hand.Fendevio.Hojin27.MenuData.xml");
                    StreamReader m = new StreamReader(s, System.Text.Encoding.GetEncoding("UTF-8"));
                    oldMenuDS.ReadXml(m);
                    newMenuDS.Clear();
                    s = a.GetManifestResourceStream("Hand.Fendevio.Hojin27.MenuData_Yotei.xml");
                    m = new StreamReader(s, System.Text.Encoding.GetEncoding("UTF-8"));
                    newMenuDS.ReadXml(m);
                    // Code 27 in X_SHINKOKUKBNkubunCD sets isYotei. That flag chooses the menu
                    // branch below and chooses which menu table the later menu conversion steps
                    // edit; Convert27V11 branches on the same code.
                    bool isYotei = D["X_SHINKOKUKBNkubunCD"].I == 27;
                    // In this mode MainMenuBK is run through delete, update and add against
                    // MenuData.xml. MainMenu is run through update and add against
                    // MenuData_Yotei.xml, with no delete step.
                    if (isYotei)
                    {
                        // 予定申告で開いた時
                        MenuManager.DeleteMenuData(oldMenuDS.Tables["MainMenu"], D.T.Tables["MainMenuBK"]);
                        MenuManager.UpdateMenuData(oldMenuDS.Tables["MainMenu"], D.T.Tables["MainMenuBK"]);
                        MenuManager.AddMenuData(oldMenuDS.Tables["MainMenu"], D.T.Tables["MainMenuBK"]);
                        MenuManager.UpdateMenuData(newMenuDS.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                        MenuManager.AddMenuData(newMenuDS.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                    }
                    else
                    {
                        // 通常で開いた時
                        MenuManager.DeleteMenuData(oldMenuDS.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                        MenuManager.UpdateMenuData(oldMenuDS.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                        MenuManager.AddMenuData(oldMenuDS.Tables["MainMenu"], D.T.Tables["MainMenu"]);
                        // Outside that mode only MainMenu is reconciled with MenuData.xml. Any
                        // MainMenuBK table left in the file, including one carried over by
                        // MoveToNewDB, is dropped.
                        if (D.T.Tables.Contains("MainMenuBK"))
                        {
                            D.T.Tables.Remove("MainMenuBK");
                        }
                    }

                    // These menu steps mirror the data chain above, and all of them receive the
                    // MenuData.xml table. Order matters because each step positions documents from
                    // SORT values set by the step before. ConvertMenu runs last and renumbers
                    // every row into a gap-free sequence.
                    if (D.FileEdition == "2014")
                    {
                        if (Convert.ToDouble(D.FileVersion) < 2)
                        {
                            // 従来メニューの変換（計算書）平成26年10～12月改訂版
                            ConvertMenu26V1To26V2(D, oldMenuDS.Tables["MainMenu"], isYotei);
                        }

                        // 従来メニューの変換（計算書）
                        ConvertMenu26To27(D, oldMenuDS.Tables["MainMenu"], isYotei);

                        // 従来メニューの変換（基本情報）
                        ConvertMenu27V1To27V2(D, oldMenuDS.Tables["MainMenu"], isYotei);

                    }
                    else if (Convert.ToDouble(D.FileVersion) <= 1.1)
                    {
                        // 従来メニューの変換（基本情報）
                        ConvertMenu27V1To27V2(D, oldMenuDS.Tables["MainMenu"], isYotei);
                    }

                    // 従来メニューの変換（表示順の整理）
                    ConvertMenu(D, oldMenuDS.Tables["MainMenu"], isYotei);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// H26年度（1.0）から（2.0)の変更点
        /// </summary>
        /// <param name="D">法人データ</param>
        private static void Convert26V2(DataManager D)
        {
            /////////////////////////////
            //// H06260
            /////////////////////////////
            D["H06260_T_1_2_7"].A = FieldAttribute.Output;
            // Together with the line above, these four H06260 fields become Output. The H15000
            // field below becomes NotActive, and the H07020 and H07030 fields become Input. Each
            // attribute is overwritten regardless of what the file held.
            D["H06260_T_1_2_8"].A = FieldAttribute.Output;
            D["H06260_T_2_5_1"].A = FieldAttribute.Output;
            D["H06260_T_2_5_2"].A = FieldAttribute.Output;


            /////////////////////////////
            //// H15000
            /////////////////////////////
            D["H15000_T_1_1_3"].A = FieldAttribute.NotActive;


            /////////////////////////////
            //// H07020
            /////////////////////////////
            D["H07020_T_1_2_3"].A = FieldAttribute.Input;
            D["H07020_T_2_2_1"].A = FieldAttribute.Input;


            /////////////////////////////
            //// H07030
            /////////////////////////////
            D["H07030_T_1_2_5"].A = FieldAttribute.Input;


            // HTEKIY1テーブルの対応（4行挿入）
            int idx = 28 + 5;
            // Shifts HTEKIY1 rows from position 28 onward to VIEWIDX 33, 34 and so on, which
            // leaves 29 to 32 for the four inserted rows. If the table has 28 rows or fewer, this
            // loop does nothing.
            for (int i = 28; i < D.T.Tables["HTEKIY1"].Rows.Count; i++)
            {
                DataRow dr = D.T.Tables["HTEKIY1"].Rows[i];
                dr.BeginEdit();
                dr["VIEWIDX"] = idx;
                dr.EndEdit();
                idx++;
            }
            // Each new row is inserted at position 28 and pushes the previous one down. Inserting
            // VIEWIDX 32, 31, 30 and 29 in that order leaves them ascending from 29 to 32 at
            // positions 28 to 31, directly before the shifted rows. InsertAt appends at the end
            // when the position exceeds the row count.
            for (int i = 4; i > 0; i--)
            {
                DataRow dr = D.T.Tables["HTEKIY1"].NewRow();
                dr["VIEWIDX"] = 28 + i;
                D.T.Tables["HTEKIY1"].Rows.InsertAt(dr, 28);
            }


            // H01010
            D["H01010_T_8_1_7"].A = FieldAttribute.Output;
            // H01020
            D["H01020_T_7_1_3"].A = FieldAttribute.Output;
            // The further H01010 and H01020 fields become Output only when
            // HojinUtility.GetShinkokuKubun returns SourceTaxDecision. The two settings just above
            // apply in every case.
            if (HojinUtility.GetShinkokuKubun(D) == ShinkokuKubunCD.SourceTaxDecision)
            {
                // H01010
                D["H01010_T_10_1_1"].A = FieldAttribute.Output;
                D["H01010_T_10_1_2"].A = FieldAttribute.Output;
                D["H01010_T_10_1_4"].A = FieldAttribute.Output;
                D["H01010_T_10_1_5"].A = FieldAttribute.Output;
                D["H01010_T_10_1_6"].A = FieldAttribute.Output;

                // H01020
                D["H01020_T_9_1_1"].A = FieldAttribute.Output;
                D["H01020_T_9_1_2"].A = FieldAttribute.Output;
                D["H01020_T_9_1_3"].A = FieldAttribute.Output;
            }
        }

        /// <summary>
        /// H27年度（1.0）メニュー変換（基本情報）
        /// </summary>
        /// <param name="D_">法人データ</param>
        /// <param name="newTable_">メニュー</param>
        /// <param name="isYotei_"></param>
        private static void ConvertMenu27V1To27V2(DataManager D_, DataTable newTable_, bool isYotei_)
        {
            // Renumbers the visible level-1 TIHOU rows and places C06570 directly after C06550.
            // For certain operations it then shows H06261 and H06262 after H06260. The isYotei
            // flag only chooses which table is edited.
            string kubun = isYotei_ ? "MainMenuBK" : "MainMenu";
            DataRow[] rows = D_.T.Tables[kubun].Select("KUBUN = 'TIHOU' AND VISIBLE = 'true' AND LEVEL = 1", "SORT");
            int shibori = -1;
            int shoukyakuSort = 0;
            // s is the next SORT number to hand out. C06570 is taken out of the numbering, and its
            // row index is kept in shibori.
            int s = 1;
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i]["ID"].ToString() == "C06570")
                {
                    shibori = i;
                }
                else
                {
                    rows[i]["SORT"] = s;
                    // When C06550 is met, s is bumped once more so that one number is left free
                    // for C06570. Example: rows A, C06550, C06570, B end as A=1, C06550=2, B=4,
                    // and C06570 receives 3 after the loop.
                    if (rows[i]["ID"].ToString() == "C06550")
                    {
                        // C06570は「C06550」の直後に挿入する
                        shoukyakuSort = s = s + 1;
                    }
                    s++;
                }
            }
            // If C06570 is present but C06550 is not, shoukyakuSort stays 0. C06570 then gets SORT
            // 0 and sorts before every other row.
            if (shibori >= 0)
            {
                rows[shibori]["SORT"] = shoukyakuSort;
            }

            // Only these five operation types run the H06260 step; any other operation value
            // leaves the HOJIN menu untouched here.
            switch (D_.Operation)
            {
                case FendevioOperationType.Start:   // 起動時
                case FendevioOperationType.Open:    // 開く
                case FendevioOperationType.New:     // 新規作成
                case FendevioOperationType.Temp:    // 一時保存
                case FendevioOperationType.SummaryFree:
                    // H06260と関連書類
                    if (MenuUtility.IsFormSelected(D_, "H06260", "HOJIN"))
                    {
                        // The date test passes for a year part above 27, for 27 with month 9 or
                        // later, or for 27 with month 8 and day 10 or later. Example: 27/8/9 fails
                        // and 27/8/10 passes.
                        if (D_["X_JIGYONENDOTOyy"].I > 27
                            || (D_["X_JIGYONENDOTOyy"].I == 27 && D_["X_JIGYONENDOTOmm"].I >= 9)
                            || (D_["X_JIGYONENDOTOyy"].I == 27 && D_["X_JIGYONENDOTOmm"].I == 8 && D_["X_JIGYONENDOTOdd"].I >= 10))
                        {
                            // Unlike the other selects, this one includes H06261 and H06262 even
                            // when they are hidden, because they are the rows to be revealed.
                            rows = D_.T.Tables[kubun].Select("KUBUN = 'HOJIN' AND (VISIBLE = 'true' OR ID = 'H06261' OR ID = 'H06262') AND LEVEL = 1", "SORT");
                            int[] shikibousho = new int[] { -1, -1 };
                            int[] sortN = new int[] { -1, -1 };
                            s = 1;
                            int x;
                            for (x = 0; x < rows.Length; x++)
                            {
                                switch (rows[x]["ID"].ToString())
                                {
                                    case "H06261":
                                        shikibousho[0] = x;
                                        break;
                                    case "H06262":
                                        shikibousho[1] = x;
                                        break;
                                    default:
                                        rows[x]["SORT"] = s;
                                        // Two numbers are reserved after H06260, so H06260=s,
                                        // H06261=s+1, H06262=s+2 and the next row gets s+3.
                                        // Example: H06260 numbered 4 gives 5 and 6 to the two
                                        // documents and 7 to the following row.
                                        if (rows[x]["ID"].ToString() == "H06260")
                                        {
                                            // 「H06260」の直後に挿入する
                                            sortN[0] = s = s + 1;
                                            sortN[1] = s = s + 1;
                                        }
                                        s++;
                                        break;
                                }
                            }

                            // The two rows are moved and made visible only if H06260 was found.
                            // Without H06260, sortN keeps -1 and both rows stay as they were,
                            // including hidden.
                            for (int i = 0; i < shikibousho.Length; i++)
                            {
                                if (shikibousho[i] >= 0 && sortN[i] > 0)
                                {
                                    rows[shikibousho[i]]["SORT"] = sortN[i];
                                    rows[shikibousho[i]]["VISIBLE"] = true;
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// H26年度（1.0）からの変更点（計算書）
        /// </summary>
        /// <param name="D_"></param>
        /// <param name="newTable_"></param>
        /// <param name="isYotei_"></param>
        private static void ConvertMenu26To27(DataManager D_, DataTable newTable_, bool isYotei_)
        {
            // Renumbers the visible level-1 HOJIN rows and moves H06013, H06010 and H06012, in
            // that order, directly after H06011.
            string kubun = isYotei_ ? "MainMenuBK" : "MainMenu";
            DataRow[] rows = D_.T.Tables[kubun].Select("KUBUN = 'HOJIN' AND VISIBLE = 'true' AND LEVEL = 1", "SORT");
            int[] shikibousho = new int[] { -1, -1, -1 };
            int[] sortN = new int[] { -1, -1, -1 };
            int sort = 1;

            for (int i = 0; i < rows.Length; i++)
            {
                switch (rows[i]["ID"].ToString())
                {
                    case "H06010":
                        shikibousho[0] = i;
                        break;
                    case "H06012":
                        shikibousho[1] = i;
                        break;
                    case "H06013":
                        shikibousho[2] = i;
                        break;
                    default:
                        // Three numbers are reserved after H06011. Example: H06011 at 5 gives
                        // H06013=6, H06010=7, H06012=8, and the next other row gets 9. Slot 2 of
                        // sortN belongs to H06013, which is why it gets the first free number.
                        if (rows[i]["ID"].ToString() == "H06011")
                        {
                            // H06011の直後に挿入する
                            rows[i]["SORT"] = sort;
                            sortN[2] = sort = sort + 1;
                            sortN[0] = sort = sort + 1;
                            sortN[1] = sort = sort + 1;
                        }
                        else
                        {
                            rows[i]["SORT"] = sort;
                        }
                        sort++;
                        break;
                }
            }

            // 識別された書類同士で入れ替える
            for (int i = 0; i < shikibousho.Length; i++)
            {
                // A document is moved only when both it and H06011 were found; otherwise it keeps
                // the SORT it already had.
                if (shikibousho[i] >= 0 && sortN[i] > 0)
                {
                    rows[shikibousho[i]]["SORT"] = sortN[i];
                }
            }
        }

        /// <summary>
        /// H26年度（1.0）からの変更点（計算書　平成26年10～12月改定版）
        /// </summary>
        /// <param name="D_"></param>
        /// <param name="newTable_"></param>
        /// <param name="isYotei_"></param>
        private static void ConvertMenu26V1To26V2(DataManager D_, DataTable newTable_, bool isYotei_)
        {
            // Applies the same pattern to four documents: H01011 and H01012 go after H01010, and
            // H01021 and H01022 go after H01020. Runs only for 2014 files below version 2, and
            // before ConvertMenu26To27.
            string kubun = isYotei_ ? "MainMenuBK" : "MainMenu";
            DataRow[] rows = D_.T.Tables[kubun].Select("KUBUN = 'HOJIN' AND VISIBLE = 'true' AND LEVEL = 1", "SORT");
            int[] shikibousho = new int[] { -1, -1, -1, -1 };
            int[] sortN = new int[] { -1, -1, -1, -1 };
            int sort = 1;

            for (int i = 0; i < rows.Length; i++)
            {
                switch (rows[i]["ID"].ToString())
                {
                    case "H01011":
                        shikibousho[0] = i;
                        break;
                    case "H01012":
                        shikibousho[1] = i;
                        break;
                    case "H01021":
                        shikibousho[2] = i;
                        break;
                    case "H01022":
                        shikibousho[3] = i;
                        break;
                    default:
                        rows[i]["SORT"] = sort;
                        switch (rows[i]["ID"].ToString())
                        {
                            // Example: H01010 at 3 gives H01011=4, H01012=5 and the next row 6. If
                            // H01020 comes next, it takes 6, and H01021 and H01022 take 7 and 8.
                            case "H01010":
                                // H01011、H01012を直後に挿入する
                                sortN[0] = sort = sort + 1;
                                sortN[1] = sort = sort + 1;
                                break;
                            case "H01020":
                                // H01021、H01022を直後に挿入する
                                sortN[2] = sort = sort + 1;
                                sortN[3] = sort = sort + 1;
                                break;
                        }
                        sort++;
                        break;
                }
            }

            // 識別された書類同士で入れ替える
            for (int i = 0; i < shikibousho.Length; i++)
            {
                // Each pair is placed only if its anchor document was in the visible set.
                if (shikibousho[i] >= 0 && sortN[i] > 0)
                {
                    rows[shikibousho[i]]["SORT"] = sortN[i];
                }
            }
        }

        /// <summary>
        /// 従来メニュー表示変更処理
        /// 名称統一Sortのみ対応
        /// </summary>
        /// <param name="D_">法人データ</param>
        /// <param name="newTable_">メニュー</param>
        /// <param name="isYotei_"></param>
        private static void ConvertMenu(DataManager D_, DataTable newTable_, bool isYotei_)
        {
            // Final pass that turns SORT into a continuous sequence per KUBUN, visible rows first,
            // so the gaps reserved by the earlier menu steps disappear. newTable_ is the
            // MenuData.xml table and supplies the reference order for hidden rows.
            string kubun = isYotei_ ? "MainMenuBK" : "MainMenu";

            // Visible HOJIN rows keep their relative order and are numbered 1 to n. s is left at
            // n+1, ready for the hidden rows.
            DataRow[] rows = D_.T.Tables[kubun].Select("KUBUN = 'HOJIN' AND VISIBLE = 'true' AND LEVEL = 1", "SORT");
            int s = 1;
            foreach (DataRow dr in rows)
            {
                dr["SORT"] = s;
                s++;
            }

            // Each hidden row first takes the SORT of the reference row with the same ID and
            // KUBUN. A hidden row that is not in the reference keeps its current SORT.
            rows = D_.T.Tables[kubun].Select("KUBUN = 'HOJIN' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");
            DataRow[] rows1 = newTable_.Select();
            foreach (DataRow dr in rows)
            {
                foreach (DataRow dr1 in rows1)
                {
                    if (dr["ID"].ToString() == dr1["ID"].ToString() && dr["KUBUN"].ToString() == dr1["KUBUN"].ToString())
                    {
                        dr["SORT"] = dr1["SORT"];
                        break;
                    }
                }
            }

            //非表示のものを表示のものの後ろに並べる
            rows = D_.T.Tables[kubun].Select("KUBUN = 'HOJIN' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");
            // The hidden rows are selected again because the earlier Select returned a snapshot
            // ordered by the old SORT; re-selecting orders them by the values just copied.
            // Example: with 10 visible rows, the hidden rows get 11, 12 and so on in reference
            // order.
            foreach (DataRow dr in rows)
            {
                dr["SORT"] = s;
                s++;
            }

            //その他
            rows = D_.T.Tables[kubun].Select("KUBUN = 'TIHOU' AND VISIBLE = 'true' AND LEVEL = 1", "SORT");
            // TIHOU rows get their own sequence, restarting at 1, through the same three steps.
            s = 1;
            foreach (DataRow dr in rows)
            {
                dr["SORT"] = s;
                s++;
            }

            rows = D_.T.Tables[kubun].Select("KUBUN = 'TIHOU' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");
            rows1 = newTable_.Select();
            foreach (DataRow dr in rows)
            {
                foreach (DataRow dr1 in rows1)
                {
                    if (dr["ID"].ToString() == dr1["ID"].ToString() && dr["KUBUN"].ToString() == dr1["KUBUN"].ToString())
                    {
                        dr["SORT"] = dr1["SORT"];
                        break;
                    }
                }
            }

            //非表示のものを表示のものの後ろに並べる
            rows = D_.T.Tables[kubun].Select("KUBUN = 'TIHOU' AND VISIBLE = 'false' AND LEVEL = 1", "SORT");
            foreach (DataRow dr in rows)
            {
                dr["SORT"] = s;
                s++;
            }
        }

        /// <summary>
        /// H26年度からの変更点(基本情報)
        /// </summary>
        /// <param name="D">法人データ</param>
        private static void ConvertOld_26To27(DataManager D)
        {
            ///////////////////////////
            //// K01000
            ///////////////////////////
            D.DeleteField("K01000_T_2_1_16");

            ///////////////////////////
            //// KZDAIR
            ///////////////////////////
            for (int j = 0; j < 3; j++)
            {
                // Removes fields the new form no longer has through DataManager.DeleteField,
                // starting with the K01000 field above. It then makes room for two HTEKIY1 rows,
                // rebuilds XBRL data when present, and renames three income statement items in
                // XBRLMATCHING. This nested loop deletes the 36 fields KZDAIR_T_3_1_1 through
                // KZDAIR_T_3_3_12.
                for (int k = 0; k < 12; k++)
                {
                    D.DeleteField(string.Format("KZDAIR_T_3_{0}_{1}", j + 1, k + 1));
                }
            }
            D.DeleteField("KZDAIR_T_4_1_1");

            ///////////////////////////
            //// H03010
            ///////////////////////////
            D.DeleteField("H03010_T_1_2_24");
            D.DeleteField("H03010_T_1_2_25");

            ///////////////////////////
            //// H04000
            ///////////////////////////
            D.DeleteField("H04000_T_6_1_7");
            D.DeleteField("H04000_T_6_3_7");

            ///////////////////////////
            //// H06310
            ///////////////////////////
            D.DeleteField("H06310_T_4_2_7");
            D.DeleteField("H06310_T_4_2_8");
            D.DeleteField("H06310_T_4_3_7");
            D.DeleteField("H06310_T_4_3_8");
            D.DeleteField("H06310_T_4_4_1");
            D.DeleteField("H06310_T_4_4_2");
            D.DeleteField("H06310_T_4_4_3");
            D.DeleteField("H06310_T_4_4_4");
            D.DeleteField("H06310_T_4_4_5");
            D.DeleteField("H06310_T_4_4_6");
            D.DeleteField("H06310_T_4_4_9");
            D.DeleteField("H06310_T_4_4_10");
            D.DeleteField("H06310_T_4_4_11");
            D.DeleteField("H06310_T_4_4_12");
            D.DeleteField("H06310_T_5_1_3");

            ///////////////////////////
            //// H06320
            ///////////////////////////
            D.DeleteField("H06320_T_3_2_4");
            D.DeleteField("H06320_T_3_3_4");
            D.DeleteField("H06320_T_3_4_1");
            D.DeleteField("H06320_T_3_4_2");
            D.DeleteField("H06320_T_3_4_3");
            D.DeleteField("H06320_T_3_4_5");
            D.DeleteField("H06320_T_3_4_6");
            D.DeleteField("H06320_T_4_1_3");

            ///////////////////////////
            //// H06200
            ///////////////////////////
            for (int j = 0; j < 30; j++)
            {
                // Deletes the 30 fields H06200_T_6_1_1 through H06200_T_6_1_30.
                D.DeleteField(string.Format("H06200_T_6_1_{0}", j + 1));
            }

            // Then deletes H06200_T_6_2_1, the six fields H06200_T_7_1_1 to _6 and the eleven
            // fields H06200_T_7_2_1 to _11.
            D.DeleteField("H06200_T_6_2_1");
            for (int j = 0; j < 6; j++)
            {
                D.DeleteField(string.Format("H06200_T_7_1_{0}", j + 1));
            }
            for (int j = 0; j < 11; j++)
            {
                D.DeleteField(string.Format("H06200_T_7_2_{0}", j + 1));
            }

            // HTEKIY1テーブルの対応（2行挿入）
            int idx = 32 + 3;
            // Same shifting as in Convert26V2, but at position 32: rows from there get VIEWIDX 35
            // upward, and the two new rows get 33 and 34. When Convert26V2 ran first, the position
            // counts the four rows it already inserted.
            for (int i = 32; i < D.T.Tables["HTEKIY1"].Rows.Count; i++)
            {
                DataRow dr = D.T.Tables["HTEKIY1"].Rows[i];
                dr.BeginEdit();
                dr["VIEWIDX"] = idx;
                dr.EndEdit();
                idx++;
            }
            // The rows are inserted as 34 then 33 at position 32, so they end up as 33 and 34 at
            // positions 32 and 33.
            for (int i = 2; i > 0; i--)
            {
                DataRow dr = D.T.Tables["HTEKIY1"].NewRow();
                dr["VIEWIDX"] = 32 + i;
                D.T.Tables["HTEKIY1"].Rows.InsertAt(dr, 32);
            }

            // An empty XBRLBS skips the rebuild for all five XBRL tables, including the ones that
            // have rows.
            if (D.T.Tables["XBRLBS"].Rows.Count != 0)
            {
                // XBRLデータを持っていた場合、新しい様式に変換する
                ConvertXBRL20To21(D);
            }

            // Only rows whose Cyohyo is the income statement are touched. The three listed
            // ConvertKamoku names are replaced with new names, and for the last one the label name
            // is also cleared. Any other name is left as it is.
            if (D.T.Tables["XBRLMATCHING"].Rows.Count != 0)
            {
                //// 損益計算書の科目を変換する
                DataRow[] rows = D.T.Tables["XBRLMATCHING"].Select("Cyohyo = '損益計算書'");
                foreach (DataRow dr in rows)
                {
                    dr.BeginEdit();
                    switch (dr["ConvertKamoku"].ToString())
                    {
                        case "総合あっせん収益":
                            dr["ConvertKamoku"] = "包括信用購入あっせん収益";
                            break;
                        case "個品あっせん収益":
                            dr["ConvertKamoku"] = "個別信用購入あっせん収益";
                            break;
                        case "名義書換代理人手数料":
                            dr["ConvertKamoku"] = "未設定";
                            dr["ConvertLabelName"] = string.Empty;
                            break;
                    }
                    dr.EndEdit();
                }
            }
        }

        /// <summary>
        /// Rebuilds the five XBRL tables in the template layout for the current display settings
        /// while keeping the entered amounts. The old rows are copied aside first because both
        /// ConvertXBRLHinagata and the value copy below work on the live tables.
        /// </summary>
        private static void ConvertXBRL20To21(DataManager D)
        {
            // 旧テーブルの値を退避して、テーブルをクリアする
            string[] tables = { "XBRLBS", "XBRLPL", "XBRLSC", "XBRLSE", "XBRLNT" };
            // Copy takes both schema and rows, so oldData still holds the values after the live
            // tables are cleared.
            DataSet oldData = new DataSet();
            foreach (string table in tables)
            {
                oldData.Tables.Add(D.T.Tables[table].Copy());
                D.T.Tables[table].Clear();
            }

            // 新テーブルの生成
            DataSet newData = new DataSet();
            // XBRLManager.SetHinagataXBRLDataSet fills newData with the template.
            // ConvertXBRLHinagata then imports from it only the balance sheet and income statement
            // groups whose ComboIndex matches the current settings.
            XBRLManager.SetHinagataXBRLDataSet(D, newData);

            // combo区分による様式の差し換え
            ConvertXBRLHinagata(D, newData);

            foreach (string table in tables)
            {
                // 差し換えののち、旧テーブルの値を入れ込む
                foreach (DataRow dr in D.T.Tables[table].Rows)
                {
                    // Rows are matched by ElementName alone. When several old rows share a name
                    // the first one is used, and a row with no old match keeps its template
                    // values.
                    DataRow[] oldRows = oldData.Tables[table].Select(string.Format("ElementName = '{0}'", dr["ElementName"].ToString()));
                    if (oldRows.Length > 0)
                    {
                        dr.BeginEdit();
                        if (table != "XBRLNT")
                        {
                            // 注記には前事業年度はないため除外
                            dr["PrevValue"] = oldRows[0]["PrevValue"].ToString();
                            dr["UserPrevValue"] = oldRows[0]["UserPrevValue"].ToString();
                        }

                        // Values are copied as strings through ToString, so a DBNull in the old
                        // row becomes an empty string.
                        dr["Value"] = oldRows[0]["Value"].ToString();
                        dr["UserValue"] = oldRows[0]["UserValue"].ToString();
                        dr.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// conbo区分が平成26年度から変更されているので、それを整理する
        /// </summary>
        /// <param name="fieldNo_"></param>
        /// <param name="chohyo_"></param>
        /// <param name="D_"></param>
        /// <returns></returns>
        private static string GetComboIndex(string fieldNo_, string chohyo_, DataManager D_)
        {
            // Maps the stored text of display-setting field fieldNo_ to a template ComboIndex for
            // the balance sheet or the income statement. The result defaults to "1" for an unknown
            // text, an unknown statement name, or an income statement field that is not listed.
            string ret = "1";
            // For the balance sheet the deduction and listing wordings share indexes. 科目別控除 and
            // 科目別掲記 both give "1", and 一括控除 and 一括掲記 both give "2".
            if (chohyo_ == "貸借対照表") // 貸借対照表の場合
            {
                switch (D_[fieldNo_].S)
                {
                    case "科目別控除":
                    case "科目別掲記":
                        ret = "1";
                        break;
                    case "一括控除":
                    case "一括掲記":
                        ret = "2";
                        break;
                    case "直接控除":
                        ret = "3";
                        break;
                }
            }
            else if (chohyo_ == "損益計算書") // 損益計算書の場合
            {
                // Each income statement field has its own list; for DZAIMU_T_2_1_2, five wordings
                // map to "1" through "5".
                switch (fieldNo_)
                {
                    case "DZAIMU_T_2_1_1":
                        switch (D_[fieldNo_].S)
                        {
                            case "一括掲記":
                                ret = "1";
                                break;
                            case "総額表示":
                                ret = "2";
                                break;
                            case "科目別掲記":
                                ret = "3";
                                break;
                        }
                        break;
                    case "DZAIMU_T_2_1_2": // 売上原価の表示方法
                        switch (D_[fieldNo_].S)
                        {
                            case "期首商品たな卸高、当期商品仕入高、期末商品棚卸高の区分掲記":
                                ret = "1";
                                break;
                            case "期首製品たな卸高、当期製品仕入高、期末製品棚卸高の区分掲記":
                                ret = "2";
                                break;
                            case "商品売上原価と製品製造原価の区分掲記":
                                ret = "3";
                                break;
                            case "売上原価の一括掲記":
                                ret = "4";
                                break;
                            case "仕入高の総額表示":
                                ret = "5";
                                break;
                        }
                        break;
                    case "DZAIMU_T_2_1_3":
                        switch (D_[fieldNo_].S)
                        {
                            case "費目別掲記":
                                ret = "1";
                                break;
                            case "一括掲記":
                                ret = "2";
                                break;
                        }
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 平成26年度と平成27年度で様式が異なるものの差し替え
        /// </summary>
        /// <param name="D">法人</param>
        /// <param name="hinagataXBRLDataSet_">平成27年度で生成された様式</param>
        private static void ConvertXBRLHinagata(DataManager D, DataSet hinagataXBRLDataSet_)
        {
            // For each combo group, removes the file's rows of that ComboKubun and imports the
            // template rows whose ComboIndex fits the settings. Removal always happens, so a group
            // with no matching template rows ends up empty. ImportRow appends the copies at the
            // end of the table.
            string comboIndex = string.Empty;
            // ComboKubun 1
            DataRow[] rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '1'", "Level DESC");             // 削除処理
            // Rows are removed one by one from the snapshot returned by Select, deepest Level
            // first.
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLBS"].Rows.Remove(dr);
            }

            comboIndex = GetComboIndex("DZAIMU_T_1_1_1", "貸借対照表", D);        // 差し替え用取得処理
            // The index is placed into the filter as text, giving for example ComboKubun = '1' And
            // ComboIndex = '2'.
            rows = hinagataXBRLDataSet_.Tables["XBRLBS"].Select("ComboKubun = '1' And ComboIndex = '" + comboIndex + "'");    // 差し込み処理
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLBS"].ImportRow(dr);
            }

            // ComboKubun 9
            rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '9'", "Level DESC");
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLBS"].Rows.Remove(dr);
            }
            comboIndex = GetComboIndex("DZAIMU_T_1_1_2", "貸借対照表", D);
            rows = hinagataXBRLDataSet_.Tables["XBRLBS"].Select("ComboKubun = '9' And ComboIndex = '" + comboIndex + "'");

            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLBS"].ImportRow(dr);
            }

            // ComboKubun 2_3、4
            rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '2_3' Or ComboKubun = '4'", "Level DESC");
            // Groups 2_3 and 4 are both cleared, and then only one of them is refilled, depending
            // on DZAIMU_T_1_2_9.
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLBS"].Rows.Remove(dr);
            }

            // With the flag at "1" the index has the form first_second; for example 一括控除 followed
            // by 科目別控除 gives "2_1". A first value of "3" always gives "3_2", whatever the second
            // setting holds.
            if (D["DZAIMU_T_1_2_9"].S == "1")
            {
                comboIndex = GetComboIndex("DZAIMU_T_1_2_1", "貸借対照表", D);
                if (comboIndex == "3")
                {
                    comboIndex = "3_2";
                }
                else
                {
                    comboIndex = comboIndex + "_" + GetComboIndex("DZAIMU_T_1_2_2", "貸借対照表", D);
                }

                rows = hinagataXBRLDataSet_.Tables["XBRLBS"].Select("ComboKubun = '2_3' And ComboIndex = '" + comboIndex + "'");
                foreach (DataRow dr in rows)
                {
                    D.T.Tables["XBRLBS"].ImportRow(dr);
                }
            }
            else
            {
                // Otherwise group 4 is filled from the single setting DZAIMU_T_1_2_3.
                comboIndex = GetComboIndex("DZAIMU_T_1_2_3", "貸借対照表", D);
                rows = hinagataXBRLDataSet_.Tables["XBRLBS"].Select("ComboKubun = '4' And ComboIndex = '" + comboIndex + "'");
                foreach (DataRow dr in rows)
                {
                    D.T.Tables["XBRLBS"].ImportRow(dr);
                }
            }

            // ComboKubun 5
            rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '5'", "Level DESC");
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLBS"].Rows.Remove(dr);
            }

            // Group 5 depends only on DZAIMU_T_1_3_1.
            comboIndex = GetComboIndex("DZAIMU_T_1_3_1", "貸借対照表", D);
            rows = hinagataXBRLDataSet_.Tables["XBRLBS"].Select("ComboKubun = '5' And ComboIndex = '" + comboIndex + "'");
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLBS"].ImportRow(dr);
            }

            // ComboKubun 6_7、8
            rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '6_7' Or ComboKubun = '8'", "Level DESC");
            // Groups 6_7 and 8 follow the same rule as 2_3 and 4, controlled by DZAIMU_T_1_3_9 and
            // the fields DZAIMU_T_1_3_2 to DZAIMU_T_1_3_4.
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLBS"].Rows.Remove(dr);
            }

            if (D["DZAIMU_T_1_3_9"].S == "1")
            {
                comboIndex = GetComboIndex("DZAIMU_T_1_3_2", "貸借対照表", D);
                if (comboIndex == "3")
                {
                    comboIndex = "3_2";
                }
                else
                {
                    comboIndex = comboIndex + "_" + GetComboIndex("DZAIMU_T_1_3_3", "貸借対照表", D);
                }

                rows = hinagataXBRLDataSet_.Tables["XBRLBS"].Select("ComboKubun = '6_7' And ComboIndex = '" + comboIndex + "'");
                foreach (DataRow dr in rows)
                {
                    D.T.Tables["XBRLBS"].ImportRow(dr);
                }
            }
            else
            {
                comboIndex = GetComboIndex("DZAIMU_T_1_3_4", "貸借対照表", D);
                rows = hinagataXBRLDataSet_.Tables["XBRLBS"].Select("ComboKubun = '8' And ComboIndex = '" + comboIndex + "'");

                foreach (DataRow dr in rows)
                {
                    D.T.Tables["XBRLBS"].ImportRow(dr);
                }
            }

            // 損益計算書 ComboKubun 1
            rows = D.T.Tables["XBRLPL"].Select("ComboKubun = '1'", "Level DESC");
            // XBRLPL groups 1, 2 and 3 are rebuilt from DZAIMU_T_2_1_1, DZAIMU_T_2_1_2 and
            // DZAIMU_T_2_1_3 respectively.
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLPL"].Rows.Remove(dr);
            }

            comboIndex = GetComboIndex("DZAIMU_T_2_1_1", "損益計算書", D);
            rows = hinagataXBRLDataSet_.Tables["XBRLPL"].Select("ComboKubun = '1' And ComboIndex = '" + comboIndex + "'");
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLPL"].ImportRow(dr);
            }

            // 損益計算書 ComboKubun 2（売上原価）
            rows = D.T.Tables["XBRLPL"].Select("ComboKubun = '2'", "Level DESC");
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLPL"].Rows.Remove(dr);
            }

            comboIndex = GetComboIndex("DZAIMU_T_2_1_2", "損益計算書", D);
            rows = hinagataXBRLDataSet_.Tables["XBRLPL"].Select("ComboKubun = '2' And ComboIndex = '" + comboIndex + "'");
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLPL"].ImportRow(dr);
            }

            // 損益計算書 ComboKubun 3
            rows = D.T.Tables["XBRLPL"].Select("ComboKubun = '3'", "Level DESC");
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLPL"].Rows.Remove(dr);
            }

            comboIndex = GetComboIndex("DZAIMU_T_2_1_3", "損益計算書", D);
            rows = hinagataXBRLDataSet_.Tables["XBRLPL"].Select("ComboKubun = '3' And ComboIndex = '" + comboIndex + "'");
            foreach (DataRow dr in rows)
            {
                D.T.Tables["XBRLPL"].ImportRow(dr);
            }
        }

        /// <summary>
        /// combo区分のインデックスから設定値を求める（GetComboIndexの逆変換）
        /// </summary>
        /// <param name="fieldNo_"></param>
        /// <param name="chohyo_"></param>
        /// <param name="index_"></param>
        /// <returns></returns>
        private static string GetComboIndexValue(string fieldNo_, string chohyo_, string index_)
        {
            // Reverse of GetComboIndex: returns the setting text for an index. For the balance
            // sheet, only DZAIMU_T_1_1_2 gets the listing wording and every other field gets the
            // deduction wording, while "3" gives 直接控除 for all fields. An unknown index falls back
            // to the text for "1", and an unknown statement name or income statement field gives
            // an empty string.
            string ret = string.Empty;
            if (chohyo_ == "貸借対照表") // 貸借対照表の場合
            {
                // Example: DZAIMU_T_1_2_1 on the balance sheet with index "2" returns 一括控除, while
                // the same index for DZAIMU_T_1_1_2 returns 一括掲記.
                ret = fieldNo_ == "DZAIMU_T_1_1_2" ? "科目別掲記" : "科目別控除";
                switch (index_)
                {
                    case "1":
                        ret = fieldNo_ == "DZAIMU_T_1_1_2" ? "科目別掲記" : "科目別控除";
                        break;
                    case "2":
                        ret = fieldNo_ == "DZAIMU_T_1_1_2" ? "一括掲記" : "一括控除";
                        break;
                    case "3":
                        ret = "直接控除";
                        break;
                }
            }
            else if (chohyo_ == "損益計算書") // 損益計算書の場合
            {
                switch (fieldNo_)
                {
                    case "DZAIMU_T_2_1_1":
                        ret = "一括掲記";
                        switch (index_)
                        {
                            case "1":
                                ret = "一括掲記";
                                break;
                            case "2":
                                ret = "総額表示";
                                break;
                            case "3":
                                ret = "科目別掲記";
                                break;
                        }
                        break;
                    case "DZAIMU_T_2_1_2": // 売上原価の表示方法
                        ret = "期首商品たな卸高、当期商品仕入高、期末商品棚卸高の区分掲記";
                        switch (index_)
                        {
                            case "1":
                                ret = "期首商品たな卸高、当期商品仕入高、期末商品棚卸高の区分掲記";
                                break;
                            case "2":
                                ret = "期首製品たな卸高、当期製品仕入高、期末製品棚卸高の区分掲記";
                                break;
                            case "3":
                                ret = "商品売上原価と製品製造原価の区分掲記";
                                break;
                            case "4":
                                ret = "売上原価の一括掲記";
                                break;
                            case "5":
                                ret = "仕入高の総額表示";
                                break;
                        }
                        break;
                    case "DZAIMU_T_2_1_3":
                        ret = "費目別掲記";
                        switch (index_)
                        {
                            case "1":
                                ret = "費目別掲記";
                                break;
                            case "2":
                                ret = "一括掲記";
                                break;
                        }
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 平成26年度のデータを平成27年度のデータに整理する時の不一致状態確認
        /// </summary>
        /// <param name="D"></param>
        /// <returns></returns>
        private static string[] GetMismatchSettingTable(DataManager D)
        {
            // Compares the current XBRL rows with the display settings. A table name, XBRLBS or
            // XBRLPL, is listed when some combo group has no row with the ComboIndex the settings
            // call for. Each name is added at most once, and checks for an already listed table
            // are skipped, so the result has zero, one or two entries.
            List<string> retNameList = new List<string>();  // 不一致の場合テーブル名を追加するリスト
            string comboIndex = string.Empty;
            DataRow[] rows;
            if (!retNameList.Contains("XBRLBS"))
            {
                comboIndex = GetComboIndex("DZAIMU_T_1_1_1", "貸借対照表", D);
                rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '1' And ComboIndex = '" + comboIndex + "'");
                if (rows.Length == 0)
                {
                    retNameList.Add("XBRLBS");
                }
            }
            if (!retNameList.Contains("XBRLBS"))
            {
                comboIndex = GetComboIndex("DZAIMU_T_1_1_2", "貸借対照表", D);
                rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '9' And ComboIndex = '" + comboIndex + "'");
                if (rows.Length == 0)
                {
                    retNameList.Add("XBRLBS");
                }
            }

            // The choice between groups 2_3 and 4 follows the same flag rule as
            // ConvertXBRLHinagata, so both methods expect the same index.
            if (!retNameList.Contains("XBRLBS"))
            {
                if (D["DZAIMU_T_1_2_9"].S == "1")
                {
                    comboIndex = GetComboIndex("DZAIMU_T_1_2_1", "貸借対照表", D);
                    if (comboIndex == "3")
                    {
                        comboIndex = "3_2";
                    }
                    else
                    {
                        comboIndex = comboIndex + "_" + GetComboIndex("DZAIMU_T_1_2_2", "貸借対照表", D);
                    }

                    rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '2_3' And ComboIndex = '" + comboIndex + "'");
                    if (rows.Length == 0)
                    {
                        retNameList.Add("XBRLBS");
                    }
                }
                else
                {
                    comboIndex = GetComboIndex("DZAIMU_T_1_2_3", "貸借対照表", D);
                    rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '4' And ComboIndex = '" + comboIndex + "'");
                    if (rows.Length == 0)
                    {
                        retNameList.Add("XBRLBS");
                    }
                }
            }

            if (!retNameList.Contains("XBRLBS"))
            {
                comboIndex = GetComboIndex("DZAIMU_T_1_3_1", "貸借対照表", D);
                rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '5' And ComboIndex = '" + comboIndex + "'");
                if (rows.Length == 0)
                {
                    retNameList.Add("XBRLBS");
                }
            }

            if (!retNameList.Contains("XBRLBS"))
            {
                if (D["DZAIMU_T_1_3_9"].S == "1")
                {
                    comboIndex = GetComboIndex("DZAIMU_T_1_3_2", "貸借対照表", D);
                    if (comboIndex == "3")
                    {
                        comboIndex = "3_2";
                    }
                    else
                    {
                        comboIndex = comboIndex + "_" + GetComboIndex("DZAIMU_T_1_3_3", "貸借対照表", D);
                    }

                    rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '6_7' And ComboIndex = '" + comboIndex + "'");
                    if (rows.Length == 0)
                    {
                        retNameList.Add("XBRLBS");
                    }
                }
                else
                {
                    comboIndex = GetComboIndex("DZAIMU_T_1_3_4", "貸借対照表", D);
                    rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '8' And ComboIndex = '" + comboIndex + "'");
                    if (rows.Length == 0)
                    {
                        retNameList.Add("XBRLBS");
                    }
                }
            }

            // The income statement checks decide the XBRLPL entry independently of the balance
            // sheet result.
            if (!retNameList.Contains("XBRLPL"))
            {
                comboIndex = GetComboIndex("DZAIMU_T_2_1_1", "損益計算書", D);
                rows = D.T.Tables["XBRLPL"].Select("ComboKubun = '1' And ComboIndex = '" + comboIndex + "'");
                if (rows.Length == 0)
                {
                    retNameList.Add("XBRLPL");
                }
            }

            if (!retNameList.Contains("XBRLPL"))
            {
                comboIndex = GetComboIndex("DZAIMU_T_2_1_2", "損益計算書", D);
                rows = D.T.Tables["XBRLPL"].Select("ComboKubun = '2' And ComboIndex = '" + comboIndex + "'");
                if (rows.Length == 0)
                {
                    retNameList.Add("XBRLPL");
                }
            }

            if (!retNameList.Contains("XBRLPL"))
            {
                comboIndex = GetComboIndex("DZAIMU_T_2_1_3", "損益計算書", D);
                rows = D.T.Tables["XBRLPL"].Select("ComboKubun = '3' And ComboIndex = '" + comboIndex + "'");
                if (rows.Length == 0)
                {
                    retNameList.Add("XBRLPL");
                }
            }

            return retNameList.ToArray();
        }

        /// <summary>
        /// 平成27年度の1.0のデータを1.1に合わせて修正する
        /// </summary>
        /// <param name="D"></param>
        private static void Convert27V11(DataManager D)
        {
            // Acts only on edition 2015 files below 1.1 that have XBRL balance sheet rows.
            // Anything else passes through unchanged, including the 2014 files in
            // MatchingVersion's chain.
            if (D.FileEdition == "2015" && Convert.ToDouble(D.FileVersion) < 1.1 && D.T.Tables["XBRLBS"].Rows.Count != 0)
            {
                // The mismatch list is taken before anything changes; after the settings are
                // restored or the tables rebuilt below, the comparison would no longer show the
                // old disagreement.
                string[] mismatchTables = GetMismatchSettingTable(D);
                // For any code other than 27, the settings are read back from the XBRL rows and
                // the tables are kept. For code 27, the settings are kept and the tables are
                // rebuilt.
                if (D["X_SHINKOKUKBNkubunCD"].I != 27)
                {
                    // XBRLデータの様式から表示方法の設定を復元する
                    DataRow[] rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '1'", "Level DESC");
                    // Each setting comes from the ComboIndex of the first row in descending Level
                    // order. A group with no rows leaves its setting unchanged.
                    if (rows.Length > 0)
                    {
                        D["DZAIMU_T_1_1_1"].SS = GetComboIndexValue("DZAIMU_T_1_1_1", "貸借対照表", rows[0]["ComboIndex"].ToString());
                    }

                    rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '9'", "Level DESC");
                    if (rows.Length > 0)
                    {
                        D["DZAIMU_T_1_1_2"].SS = GetComboIndexValue("DZAIMU_T_1_1_2", "貸借対照表", rows[0]["ComboIndex"].ToString());
                    }

                    // Rows in group 2_3 set the flag DZAIMU_T_1_2_9 to "1" and clear
                    // DZAIMU_T_1_2_3. Otherwise the flag becomes "0", both composite fields are
                    // cleared, and group 4 supplies DZAIMU_T_1_2_3.
                    rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '2_3'", "Level DESC");
                    if (rows.Length > 0)
                    {
                        D["DZAIMU_T_1_2_9"].SS = "1";
                        // Example: ComboIndex "2_1" gives DZAIMU_T_1_2_1 = 一括控除 and DZAIMU_T_1_2_2
                        // = 科目別控除, while "3_2" gives 直接控除 and an empty second field.
                        string[] indexes = rows[0]["ComboIndex"].ToString().Split(new char[] { '_' });
                        D["DZAIMU_T_1_2_1"].SS = GetComboIndexValue("DZAIMU_T_1_2_1", "貸借対照表", indexes[0]);
                        D["DZAIMU_T_1_2_2"].SS = indexes[0] == "3" ? string.Empty : GetComboIndexValue("DZAIMU_T_1_2_2", "貸借対照表", indexes[1]);
                        D["DZAIMU_T_1_2_3"].SS = string.Empty;
                    }
                    else
                    {
                        D["DZAIMU_T_1_2_9"].SS = "0";
                        D["DZAIMU_T_1_2_1"].SS = string.Empty;
                        D["DZAIMU_T_1_2_2"].SS = string.Empty;
                        rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '4'", "Level DESC");
                        if (rows.Length > 0)
                        {
                            D["DZAIMU_T_1_2_3"].SS = GetComboIndexValue("DZAIMU_T_1_2_3", "貸借対照表", rows[0]["ComboIndex"].ToString());
                        }
                    }

                    rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '5'", "Level DESC");
                    if (rows.Length > 0)
                    {
                        D["DZAIMU_T_1_3_1"].SS = GetComboIndexValue("DZAIMU_T_1_3_1", "貸借対照表", rows[0]["ComboIndex"].ToString());
                    }

                    // Groups 6_7 and 8 restore DZAIMU_T_1_3_9 and DZAIMU_T_1_3_2 to DZAIMU_T_1_3_4
                    // in the same way.
                    rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '6_7'", "Level DESC");
                    if (rows.Length > 0)
                    {
                        D["DZAIMU_T_1_3_9"].SS = "1";
                        string[] indexes = rows[0]["ComboIndex"].ToString().Split(new char[] { '_' });
                        D["DZAIMU_T_1_3_2"].SS = GetComboIndexValue("DZAIMU_T_1_3_2", "貸借対照表", indexes[0]);
                        D["DZAIMU_T_1_3_3"].SS = indexes[0] == "3" ? string.Empty : GetComboIndexValue("DZAIMU_T_1_3_3", "貸借対照表", indexes[1]);
                        D["DZAIMU_T_1_3_4"].SS = string.Empty;
                    }
                    else
                    {
                        D["DZAIMU_T_1_3_9"].SS = "0";
                        D["DZAIMU_T_1_3_2"].SS = string.Empty;
                        D["DZAIMU_T_1_3_3"].SS = string.Empty;
                        rows = D.T.Tables["XBRLBS"].Select("ComboKubun = '8'", "Level DESC");
                        if (rows.Length > 0)
                        {
                            D["DZAIMU_T_1_3_4"].SS = GetComboIndexValue("DZAIMU_T_1_3_4", "貸借対照表", rows[0]["ComboIndex"].ToString());
                        }
                    }

                    // The three income statement settings are restored from XBRLPL groups 1 to 3.
                    rows = D.T.Tables["XBRLPL"].Select("ComboKubun = '1'", "Level DESC");
                    if (rows.Length > 0)
                    {
                        D["DZAIMU_T_2_1_1"].SS = GetComboIndexValue("DZAIMU_T_2_1_1", "損益計算書", rows[0]["ComboIndex"].ToString());
                    }

                    rows = D.T.Tables["XBRLPL"].Select("ComboKubun = '2'", "Level DESC");
                    if (rows.Length > 0)
                    {
                        D["DZAIMU_T_2_1_2"].SS = GetComboIndexValue("DZAIMU_T_2_1_2", "損益計算書", rows[0]["ComboIndex"].ToString());
                    }

                    rows = D.T.Tables["XBRLPL"].Select("ComboKubun = '3'", "Level DESC");
                    if (rows.Length > 0)
                    {
                        D["DZAIMU_T_2_1_3"].SS = GetComboIndexValue("DZAIMU_T_2_1_3", "損益計算書", rows[0]["ComboIndex"].ToString());
                    }

                    // 不一致のテーブルは前期の値をクリアする
                    foreach (string tableName in mismatchTables)
                    {
                        // Tables that did not match their old settings lose their prior-period
                        // values; the current-period values stay.
                        foreach (DataRow dr in D.T.Tables[tableName].Rows)
                        {
                            dr.BeginEdit();
                            dr["PrevValue"] = string.Empty;
                            dr["UserPrevValue"] = string.Empty;
                            dr.EndEdit();
                        }
                    }
                    // Returning here skips the rebuild, which leaves the restored settings
                    // consistent with the existing rows.
                    return;
                }

                // Code 27 path: the tables are rebuilt from the current settings, keeping values
                // by ElementName. Mismatched tables then lose their current-period values, while
                // their prior-period values stay.
                ConvertXBRL20To21(D);

                // 不一致のテーブルは当期の値をクリアする
                foreach (string tableName in mismatchTables)
                {
                    foreach (DataRow dr in D.T.Tables[tableName].Rows)
                    {
                        dr.BeginEdit();
                        dr["Value"] = string.Empty;
                        dr["UserValue"] = string.Empty;
                        dr.EndEdit();
                    }
                }
            }
        }

        /// <summary>
        /// 平成27年度の1.1のデータを2.0に合わせて修正する
        /// </summary>
        /// <param name="D"></param>
        private static void Convert27V20(DataManager D)
        {
            // Sets ten fields to "0", makes room for two HTEKIY1 rows, and deletes five fields
            // from HT0011 and HT0040. Runs last in both edition chains.
            D["H06260_T_3_1_3"].SS = "0";
            D["H06260_T_3_1_4"].SS = "0";
            D["H07030_T_5_1_1"].SS = "0";
            D["HKANPU_T_4_1_1"].SS = "0";
            D["C06000_T_1_1_9"].SS = "0";
            D["C06000_T_1_1_10"].SS = "0";
            D["C06520_T_4_1_1"].SS = "0";
            D["C06523_T_4_1_1"].SS = "0";
            D["C20000_T_1_1_10"].SS = "0";
            D["C20000_T_1_1_11"].SS = "0";

            // HTEKIY1テーブルの対応（2行挿入）
            int idx = 34 + 3;
            // Rows from position 34 get VIEWIDX 37 upward. The two new rows are inserted as 36
            // then 35 at position 34, so they end up as 35 and 36. In the 2014 chain the position
            // counts the rows added by the earlier steps.
            for (int i = 34; i < D.T.Tables["HTEKIY1"].Rows.Count; i++)
            {
                DataRow dr = D.T.Tables["HTEKIY1"].Rows[i];
                dr.BeginEdit();
                dr["VIEWIDX"] = idx;
                dr.EndEdit();
                idx++;
            }

            for (int i = 2; i > 0; i--)
            {
                DataRow dr = D.T.Tables["HTEKIY1"].NewRow();
                dr["VIEWIDX"] = 34 + i;
                D.T.Tables["HTEKIY1"].Rows.InsertAt(dr, 34);
            }

            // HT0011
            D.DeleteField("HT0011_T_1_1_1");
            // Together with the line above, this deletes HT0011_T_1_1_1 to _3; the two HT0040
            // fields follow.
            D.DeleteField("HT0011_T_1_1_2");
            D.DeleteField("HT0011_T_1_1_3");

            // HT0040
            D.DeleteField("HT0040_T_1_1_1");
            D.DeleteField("HT0040_T_1_1_10");
        }

        /// <summary>
        /// 名寄せDBへ移行します。
        /// </summary>
        /// <param name="D"></param>
        private static void MoveToNewDB(DataManager D)
        {
            // Empties the live data set and hands the old tables to Utility.MoveToNewDB, keeping
            // the menu backup table from the old data. A false result or any exception propagates,
            // which stops MatchingVersion before any version step runs.
            try
            {
                // DataSet.Clear removes the rows of every table but keeps the tables and their
                // schema.
                D.T.Clear();
                // 旧データのMainMenuBKを引き継ぐ
                if (D.OldT.Tables.Contains("MainMenuBK"))
                {
                    // An existing MainMenuBK in D.T is removed first because
                    // DataTableCollection.Add rejects a second table with the same name.
                    if (D.T.Tables.Contains("MainMenuBK"))
                    {
                        D.T.Tables.Remove("MainMenuBK");
                    }

                    D.T.Tables.Add(D.OldT.Tables["MainMenuBK"].Copy());
                    // After the copy, the rows of OldT's MainMenuBK are removed, so
                    // Utility.MoveToNewDB sees that table empty.
                    D.OldT.Tables["MainMenuBK"].Rows.Clear();
                }

                if (!Utility.MoveToNewDB(D, null, true))
                {
                    throw new LambdaException("ConvertOpen : DB移行失敗");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
