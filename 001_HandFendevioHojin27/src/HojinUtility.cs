/*
 * Shared helpers for the corporate-tax program. They cover reading the declaration kind, comparing
 * and moving era-year dates stored in separate year, month and day fields, deciding whether the
 * local-tax e-filing check can run, and opening CSV files with an encoding fallback. They also
 * load the embedded menu and data definition into a DataManager, with the XBRL tables added to the
 * menu before LoadDefinition receives it.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Text;
using Hand.Fendevio.Lambda;
using Microsoft.VisualBasic.FileIO;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 法人税のユーティリティ
    /// </summary>
    public static class HojinUtility
    {
        /// <summary>
        /// 日付の比較結果
        /// </summary>
        public enum DateCompare
        {
            前者が大きい,
            同じ日付,
            後者が大きい,
        }

        /// <summary>
        /// 申告の種類
        /// </summary>
        public static ShinkokuKubunCD GetShinkokuKubun(DataManager D_)
        {
            return LambdaMainProperty.ShinkokuKubun(D_["X_SHINKOKUKBNkubunCD"].I);
        }

        /// <summary>
        /// 二つの年月日（同じ元号）を比べます。
        /// </summary>
        public static DateCompare CompareDate(int yy1_, int mm1_, int dd1_, int yy2_, int mm2_, int dd2_)
        {
            // Packs each date as year*10000+month*100+day, so the comparison is numeric. For
            // example, (30,4,1) gives 300401 and (30,3,31) gives 300331, so the first is larger.
            // Years from different eras would compare wrongly.
            int compare = (yy1_ * 10000 + mm1_ * 100 + dd1_).CompareTo(yy2_ * 10000 + mm2_ * 100 + dd2_);
            return compare > 0 ? DateCompare.前者が大きい : compare == 0 ? DateCompare.同じ日付 : DateCompare.後者が大きい;
        }

        /// <summary>
        /// 年・月・日の項目（平成）の日付を半年後にします（中間申告の繰越）。
        /// </summary>
        public static void HalfYearKurikoshi(DataManager D_, string yy_, string mm_, string dd_)
        {
            KurikoshiDate(D_, yy_, mm_, dd_, 6);
        }

        /// <summary>
        /// 年・月・日の項目（平成）の日付を months_ か月動かします。月末日は移した月の月末日になり、
        /// 日付の入っていない項目はそのままです。
        /// </summary>
        public static void KurikoshiDate(DataManager D_, string yy_, string mm_, string dd_, int months_)
        {
            int yy = D_[yy_].I, mm = D_[mm_].I, dd = D_[dd_].I;
            // Invalid or empty dates return early, leaving all three fields unchanged.
            if (!Utility.IsDate(yy, mm, dd))
            {
                return;
            }
            DateTime date = Utility.WarekiToDateTime(4, yy, mm, dd).AddMonths(months_);
            // DateTime.AddMonths clips to the target month's length, but month ends are forced to
            // the last day. For example, 30 September plus 6 months gives 30 March from AddMonths,
            // and since 30 September is a month end the result becomes 31 March.
            if (Utility.IsYMLastDay_Wareki(yy, mm, dd))
            {
                date = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
            }
            // Fields are written back as Gregorian year minus 1988, so 2020 becomes 32.
            D_[yy_].SS = Convert.ToString(date.Year - 1988);
            D_[mm_].SS = Convert.ToString(date.Month);
            D_[dd_].SS = Convert.ToString(date.Day);
        }

        /// <summary>
        /// 地方税の電子申告のチェックができるか（"1"）：eLTAX を利用し（K01000_T_1_1_40）、全ての事業所に
        /// 地方公共団体コードがあり、全ての提出先（C060001 の C401、C200001 の C402）が選ばれていること。
        /// </summary>
        public static string IsTihozeiCheck(DataManager D_)
        {
            // The conditions are checked in order and stop at the first failure, so
            // LocalPublicGroupCodeCheck runs only when K01000_T_1_1_40 is 1. Its result must be
            // negative, and no row may have an empty C401 or C402.
            bool ok = D_["K01000_T_1_1_40"].I == 1
                && Table_CJIGYO_0.LocalPublicGroupCodeCheck(D_, D_.MessageManKobetu) < 0
                && D_.T.Tables["C060001"].Select("C401 = ''").Length == 0
                && D_.T.Tables["C200001"].Select("C402 = ''").Length == 0;
            return ok ? "1" : "0";
        }

        /// <summary>
        /// CSV ファイル（UTF-8 として読めなければ Shift_JIS）を読む TextFieldParser（"…" で囲んだ列、前後の空白は除く）
        /// </summary>
        public static TextFieldParser OpenCsv(string path_)
        {
            byte[] bytes = File.ReadAllBytes(path_);
            string text;
            try
            {
                // A strict UTF-8 decoder throws on invalid bytes instead of substituting, which
                // triggers the Shift_JIS fallback. A leading BOM character is removed. The whole
                // file is read into memory first.
                text = new UTF8Encoding(false, true).GetString(bytes).TrimStart('\uFEFF');
            }
            catch (DecoderFallbackException)
            {
                text = Encoding.GetEncoding("Shift_JIS").GetString(bytes);
            }
            // The parser reads from an in-memory string, and the caller owns the parser and must
            // dispose it.
            TextFieldParser parser = new TextFieldParser(new StringReader(text));
            parser.SetDelimiters(",");
            parser.HasFieldsEnclosedInQuotes = true;
            parser.TrimWhiteSpace = true;
            return parser;
        }

        /// <summary>
        /// 製品の既定の帳票メニュー（埋め込みリソース MenuData.xml）を読みます。
        /// </summary>
        public static void LoadMenu(MainMenuDataSet menu_)
        {
            using (StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("Hand.Fendevio.Hojin27.MenuData.xml"), Encoding.UTF8))
            {
                // The menu is cleared first, so ReadXml replaces its contents rather than
                // appending to them.
                menu_.Clear();
                menu_.ReadXml(reader);
            }
        }

        /// <summary>
        /// 製品のデータ定義（埋め込みリソース DataDefinition.txt）と、新しい申告データが持つ帳票メニュー
        /// （MenuData.xml）と財務諸表の表を DataManager に渡します。
        /// </summary>
        public static void LoadDataDefinition(DataManager D_)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            MainMenuDataSet menu = new MainMenuDataSet();
            LoadMenu(menu);
            using (StreamReader reader = new StreamReader(assembly.GetManifestResourceStream("Hand.Fendevio.Hojin27.DataDefinition.txt"), Encoding.UTF8))
            {
                // The XBRL tables must be in the menu before LoadDefinition receives it.
                XBRLManager.SetXBRLTables(menu);
                D_.LoadDefinition(reader, menu);
            }
        }
    }
}
