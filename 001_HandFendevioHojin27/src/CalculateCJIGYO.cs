/*
 * Keeps the C200001 rows in step with the offices listed in CJIGYO1, and answers two yes/no
 * questions about those tables. Calculate walks CJIGYO1 in VIEWIDX order and reuses or adds one
 * C200001 row for each distinct pair of C4 and C5. It numbers C3 and VIEWIDX by first appearance,
 * then removes every row that no office names. The static checks return false when their table is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 事業所等（CJIGYO）の判定と、事業所の有る市町村（C200001 の行）
    /// </summary>
    public class CalculateCJIGYO : ICalculate
    {
        /// <summary>
        /// 計算を行うフォーム名
        /// </summary>
        public string FormName
        {
            get { return "CJIGYO"; }
        }

        /// <summary>
        /// 事業所の有る市町村（都道府県名 C4 と市町村名 C5 の組）ごとに、事業所の順に C200001 の行
        /// （C1 市町村名、C3 市町村の順、C4 都道府県名）を置きます。有る行はそのまま使い（入力した金額は残ります）、
        /// 事業所の無くなった市町村の行は削除します。
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            DataTable cities = D.T.Tables["C200001"];
            // kept holds, in office order, the rows that stay. Its running count numbers C3 and
            // VIEWIDX, and every row that is not in it is removed at the end.
            List<DataRow> kept = new List<DataRow>();
            // 入力中の行の値も見るように、行の値で選びます（Select の条件は書き込み中の値を見ません）
            foreach (DataRow office in D.T.Tables["CJIGYO1"].Select("", "VIEWIDX"))
            {
                string ken = (string)office["C4"];
                string city = (string)office["C5"];
                // An office with an empty C5 adds nothing, and a pair already in kept is skipped,
                // so each pair appears once. Example: offices (A, X), (A, X) and (A, Y) give row X
                // numbered 1 and row Y numbered 2.
                if (city == "" || kept.Any(r => (string)r["C4"] == ken && (string)r["C1"] == city))
                {
                    continue;
                }
                DataRow row = cities.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["C4"] == ken && (string)r["C1"] == city);
                if (row == null)
                {
                    row = cities.NewRow();
                    cities.Rows.Add(row);
                }
                kept.Add(row);
                row["C1"] = city;               // 市町村名
                row["C3"] = kept.Count;         // 市町村の順
                row["C4"] = ken;                // 都道府県名
                row["VIEWIDX"] = kept.Count;
            }

            // 事業所の無くなった市町村の行を削除
            foreach (DataRow row in cities.Rows.Cast<DataRow>().Except(kept).ToList())
            {
                cities.Rows.Remove(row);
            }
        }

        /// <summary>
        /// 都道府県コードのある事業所があるか。
        /// </summary>
        public static bool IsExistPrefecture(DataManager D)
        {
            DataTable table = D.T.Tables["CJIGYO1"];
            // A missing table counts the same as having no office with a code.
            return table != null && table.Select("C3 <> ''").Length > 0;
        }

        /// <summary>
        /// 市町村（C200001 の行）があるか。
        /// </summary>
        public static bool IsExistCity(DataManager D)
        {
            DataTable table = D.T.Tables["C200001"];
            return table != null && table.Rows.Count > 0;
        }
    }
}
