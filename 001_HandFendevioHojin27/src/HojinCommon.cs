/*
 * Declares shared types with no logic: a struct of twelve string slots for combo-box initial
 * values, plain enums whose members take 0, 1, 2 and so on in declaration order, a [Flags] cell
 * attribute enum, and an interface. In CellAttribute, 株主前期末残高 is 0x0009, so it also carries the
 * 見出し行 bit, and a test for that bit matches it.
 */
using System;
using Hand.Fendevio;
using Hand.Fendevio.Lambda;

    namespace Hand.Fendevio.Hojin27
    {
        #region --- 列挙型定義・構造体定義 ---

        public struct XBRLComboBoxInitValues
        {
            public string Combo1_1_1;
            public string Combo1_1_2;
            public string Combo1_2_1;
            public string Combo1_2_2;
            public string Combo1_2_3;
            public string Combo1_3_1;
            public string Combo1_3_2;
            public string Combo1_3_3;
            public string Combo1_3_4;
            public string Combo2_1_1;
            public string Combo2_1_2;
            public string Combo2_1_3;
        }

        public enum JigyozeiKubun
        {
            外形標準課税法人,
            特定の協同組合等,
            特別法人,
            その他の法人
        }

        public enum ThisGridColumn
        {
            科目名,
            説明,
            ラベル名,
            属性,
            拡張,
        }

        #endregion


        #region --- アトリビュート列挙型 ---
        /// <summary>
        /// セルの状態（属性）を示すアトリビュート設定値です。
        /// </summary>
        [Flags]
        public enum CellAttribute : int
        {
            /// <summary>アトリビュート無し</summary>
            指定なし = 0x0000,
            /// <summary>見出し行</summary>
            見出し行 = 0x0001,
            /// <summary>入力不可</summary>
            入力不可 = 0x0002,
            /// <summary>ユーザ上書</summary>
            ユーザ上書 = 0x0004,
            /// <summary>株主前期末残高</summary>
            株主前期末残高 = 0x0001 | 0x0008,
        }
        #endregion

        /// <summary>
        /// Both calls receive an XBRLManager; the interface sets no order between them and does not
        /// define what the returned bool means.
        /// </summary>
        public interface IUserControlXBRL
        {
            void ShowInitialPanel(XBRLManager XBRL_);
            bool CheckInputData(XBRLManager xbrlManager_);
        }
    }
