/*
 * Builds the print pages for the entries of table C060001. The outer class picks a layout ID from
 * a DataManager setting. For each selected entry it adds a DrawC06000 tied to one row of that
 * table by its VIEWIDX. Each draw object keeps only that row and records whether it is view index
 * 1, which many visibility rules consult. Three handlers are chained onto the base draw class:
 * Zero answers per field from a linked amount or setting, JyokenPrint shows, hides or rewrites
 * field output, and GetDataRowNo reports the current page number.
 */
namespace Hand.Fendevio.Hojin27
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;
    using System.Data;

    internal class PrintC06000 : PrintClass
    {
        /// <summary>
        /// Layout ID is C06005 when C06000_T_1_1_10 is 0 and C06004 for any other value. The draw
        /// objects later use this ID or this ID plus "_1".
        /// </summary>
        public PrintC06000(string id_, DataManager dm_) : base(id_, dm_)
        {
            base.ID = base.DataManager["C06000_T_1_1_10"].I.Equals(0) ? "C06005" : "C06004";
        }

        /// <summary>
        /// Adds one page for a 1-based entry number. For example, item_ 3 reads the third row of
        /// C060001 sorted by VIEWIDX and sets view index 3 on the new draw object. An item_ below 1
        /// or past the row count throws.
        /// </summary>
        public override void SetSelectedItems(int item_)
        {
            System.Data.DataRow[] rowArray = base.DataManager.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");
            string id = base.ID + "_1";
            // C1 is parsed as an integer, so a non-numeric value throws. The values 48 and 49
            // select the plain layout ID; every other value keeps the "_1" variant.
            switch (int.Parse(rowArray[item_ - 1]["C1"].ToString()))
            {
                case 0x30:
                case 0x31:
                    id = base.ID;
                    break;
            }
            DrawC06000 item = new DrawC06000(id, PrintHojin.PRINTDATADLL, base.DataManager);
            item.ViewIndex = item_;
            this.drawClasses.Add(item);
        }

        /// <summary>
        /// Does the same for a flag array. Each true flag at position i adds a page with view index
        /// i + 1 and reads rowArray[i] for the layout choice, so the sorted table needs a row at
        /// every flagged position.
        /// </summary>
        public override void SetSelectedItems(bool[] items_)
        {
            int index;
            DrawC06000 item;
            System.Data.DataRow[] rowArray = base.DataManager.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");
            if (items_.Length > 0)
            {
                for (index = 0; index < items_.Length; index++)
                {
                    if (items_[index])
                    {
                        string id = base.ID + "_1";
                        switch (int.Parse(rowArray[index]["C1"].ToString()))
                        {
                            case 0x30:
                            case 0x31:
                                id = base.ID;
                                break;
                        }
                        item = new DrawC06000(id, PrintHojin.PRINTDATADLL, base.DataManager);
                        item.ViewIndex = index + 1;
                        this.drawClasses.Add(item);
                    }
                }
            }
            else
            {
                // An empty selection still yields one page, for view index 1 with the "_1" layout,
                // without reading any row.
                item = new DrawC06000(base.ID + "_1", PrintHojin.PRINTDATADLL, base.DataManager);
                item.ViewIndex = 1;
                this.drawClasses.Add(item);
            }
        }

        /// <summary>
        /// Zero and JyokenPrint read the rows that SetViewIndex places in DataRows. Both
        /// SetSelectedItems overloads therefore assign ViewIndex right after construction.
        /// </summary>
        public class DrawC06000 : HojinDrawClass
        {
            /// <summary>
            /// True only for view index 1. JyokenPrint shows or hides several fields from it, and
            /// SetViewIndex also copies it to IsHonshaInherit.
            /// </summary>
            private bool IsHonsha;

            public int ViewIndex
            {
                set
                {
                    this.SetViewIndex(value);
                }
            }

            public DrawC06000(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                // Delegate.Combine keeps any handler already registered on each event and appends
                // this class's handler after it.
                this.onJyokenZero = (JyokenZero)Delegate.Combine(this.onJyokenZero, new JyokenZero(this.Zero));
                this.onJudgeJyoken = (judgeJyoken)Delegate.Combine(this.onJudgeJyoken, new judgeJyoken(this.JyokenPrint));
                this.onDataRowNo = (DataRowNo)Delegate.Combine(this.onDataRowNo, new DataRowNo(this.GetDataRowNo));
            }

            public void SetViewIndex(int value_)
            {
                // Holds a single row set: the C060001 rows whose VIEWIDX equals the value. When
                // VIEWIDX values are unique this is one row, addressed by recno_ 0.
                base.DataRows = new System.Data.DataRow[1][];
                base.DataRows[0] = base.DataManager.T.Tables["C060001"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");
                this.IsHonsha = value_.Equals(1);
                this.IsHonshaInherit = this.IsHonsha;
            }

            /// <summary>
            /// Returns true for a handful of field names when a linked value is set, and false for
            /// every other field. The detail fields check a sibling column of the current row for a
            /// nonzero amount: C121 checks C113, C45 checks C43, C122 to C124 check C114 to C116,
            /// and C169 checks C167. The unboxing cast throws if that column holds DBNull or a
            /// non-decimal.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                string str;
                if ((str = fieldname_.ToString()) != null)
                {
                    // Both fields depend only on whether the CKYOTU_T_6_1_1 string equals the name
                    // of JigyozeiKubun.外形標準課税法人.
                    if ((str == "C06000_D_1_C83") || (str == "C06000_D_1_C88"))
                    {
                        return dm_["CKYOTU_T_6_1_1"].S == JigyozeiKubun.外形標準課税法人.ToString();
                    }
                    if (str == "C06000_D_1_C121")
                    {
                        return (decimal)base.DataRows[0][recno_]["C113"] != 0M;
                    }
                    if (str == "C06000_D_1_C45")
                    {
                        return (decimal)base.DataRows[0][recno_]["C43"] != 0M;
                    }
                    if (str == "C06000_D_1_C122")
                    {
                        return (decimal)base.DataRows[0][recno_]["C114"] != 0M;
                    }
                    if (str == "C06000_D_1_C123")
                    {
                        return (decimal)base.DataRows[0][recno_]["C115"] != 0M;
                    }
                    if (str == "C06000_D_1_C124")
                    {
                        return (decimal)base.DataRows[0][recno_]["C116"] != 0M;
                    }
                    if (str == "C06000_D_1_C169")
                    {
                        return (decimal)base.DataRows[0][recno_]["C167"] != 0M;
                    }
                    // Reads a common DataManager amount rather than a row column.
                    if (str == "CKYOTU_T_2_1_8")
                    {
                        return dm_["CKYOTU_T_2_1_1"].C != 0M;
                    }
                    // When K01000_T_1_1_19 is nonzero, this case falls through to false. When it
                    // is 0, the answer is whether X_SHINKOKUKBNkubunCD equals 1.
                    if (str == "CKYOTU_T_6_1_4")
                    {
                        if (dm_["K01000_T_1_1_19"].I == 0)
                        {
                            return dm_["X_SHINKOKUKBNkubunCD"].I == 1;
                        }
                    }
                }
                return false;
            }

            /// <summary>
            /// Adjusts one output field, chosen by its name, before it is drawn. Some branches set
            /// IsPrint and some rewrite Text. A field not listed, or a setting value outside a
            /// switch's cases, leaves outrec_ as it came in.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                string text = outrec_.FieldName.ToString();
                bool flag2;
                // Shown only when the current row's C1 is "27", "12" or "42". IsPrint is cleared
                // first, so with no row the field stays hidden.
                if (text == "PRINT_ID")
                {
                    outrec_.IsPrint = false;
                    if (base.DataRows[0].Length > 0)
                    {
                        string str = base.DataRows[0][recno_]["C1"].ToString();
                        if ((str == "27") || (str == "12") || (str == "42"))
                        {
                            outrec_.IsPrint = true;
                        }
                    }
                }
                else if (text == "X_NOZEISHAADR")
                {
                    // Hidden on view index 1 and shown on every other entry.
                    outrec_.IsPrint = !this.IsHonsha;
                }
                else if (text == "X_DAIHYONMKN")
                {
                    // This block and the next five share one pattern, each over its own setting: 0
                    // always prints, 1 never prints, and 2 prints on every entry except view index
                    // 1. Any other value leaves IsPrint untouched.
                    switch (dm_["C06000_T_1_1_6"].I)
                    {
                        case 0:
                            outrec_.IsPrint = true;
                            return;

                        case 1:
                            outrec_.IsPrint = false;
                            return;

                        case 2:
                            outrec_.IsPrint = !this.IsHonsha;
                            return;
                    }
                }
                else if (text == "X_DAIHYONM")
                {
                    switch (dm_["C06000_T_1_1_1"].I)
                    {
                        case 0:
                            outrec_.IsPrint = true;
                            return;

                        case 1:
                            outrec_.IsPrint = false;
                            return;

                        case 2:
                            outrec_.IsPrint = !this.IsHonsha;
                            return;
                    }
                }
                else if (text == "X_KEIRSEKININSHAKN")
                {
                    switch (dm_["C06000_T_1_1_9"].I)
                    {
                        case 0:
                            outrec_.IsPrint = true;
                            return;

                        case 1:
                            outrec_.IsPrint = false;
                            return;

                        case 2:
                            outrec_.IsPrint = !this.IsHonsha;
                            return;
                    }
                }
                else if (text == "X_KEIRSEKININSHA")
                {
                    switch (dm_["C06000_T_1_1_2"].I)
                    {
                        case 0:
                            outrec_.IsPrint = true;
                            return;

                        case 1:
                            outrec_.IsPrint = false;
                            return;

                        case 2:
                            outrec_.IsPrint = !this.IsHonsha;
                            return;
                    }
                }
                else if (text == "X_ZEIRISHIJIMUSYONM")
                {
                    switch (dm_["C06000_T_1_1_7"].I)
                    {
                        case 0:
                            outrec_.IsPrint = true;
                            return;

                        case 1:
                            outrec_.IsPrint = false;
                            return;

                        case 2:
                            outrec_.IsPrint = !this.IsHonsha;
                            return;
                    }
                }
                else if ((text == "X_ZEIRISHIKATAGAKI") || (text == "X_ZEIRISHINM") || (text == "X_ZEIRISHITYOKUSETUZYUNIN"))
                {
                    switch (dm_["C06000_T_1_1_3"].I)
                    {
                        case 0:
                            outrec_.IsPrint = true;
                            return;

                        case 1:
                            outrec_.IsPrint = false;
                            return;

                        case 2:
                            outrec_.IsPrint = !this.IsHonsha;
                            return;
                    }
                }
                else if (text == "X_ZEIRISHITELtel1")
                {
                    switch (dm_["C06000_T_1_1_8"].I)
                    {
                        case 0:
                            outrec_.IsPrint = true;
                            return;

                        case 1:
                            outrec_.IsPrint = false;
                            return;

                        case 2:
                            outrec_.IsPrint = !this.IsHonsha;
                            return;
                    }
                }
                else if (text == "K01000_T_1_1_1")
                {
                    // The condition's 個別判定要素 selects the polarity. With "青色" the field prints when
                    // K01000_T_1_1_1 is 0; otherwise it prints when that value is nonzero.
                    if (outrec_.Jyoken.個別判定要素 == "青色")
                    {
                        outrec_.IsPrint = dm_["K01000_T_1_1_1"].I == 0;
                    }
                    else
                    {
                        outrec_.IsPrint = dm_["K01000_T_1_1_1"].I != 0;
                    }
                }
                else if (text == "CKYOTU_T_8_1_5")
                {
                    // The start year and month are compared against year 27, month 4. A start in
                    // year 26 or earlier, or in year 27 months 1 to 3, replaces the text. Year 27
                    // month 4 or later keeps the existing text.
                    if ((dm_["X_JIGYONENDOFROMyy"].I < 0x1b) || ((dm_["X_JIGYONENDOFROMyy"].I == 0x1b) && (dm_["X_JIGYONENDOFROMmm"].I < 4)))
                    {
                        // Commas are removed and the result is right-aligned in 14 characters. For
                        // example, "1,234,567" becomes seven spaces followed by "1234567".
                        outrec_.Text[0] = dm_["CKYOTU_T_8_1_2"].S.Replace(",", "").PadLeft(14, ' ');
                    }
                }
                else if (((text == "C06000_D_1_C93") || (text == "C06000_D_1_C94")) || ((((text == "C06000_D_1_C95") || (text == "C06000_D_1_C96")) || ((text == "C06000_D_1_C97") || (text == "C06000_D_1_C98"))) || (text == "C06000_D_1_C161")))
                {
                    // Padding to 7 first guarantees at least seven characters, so neither
                    // last-character check can index an empty string. Up to two trailing '0'
                    // characters are then dropped. For example, "1.50" becomes "   1.5", "100"
                    // becomes "    1", and "105" keeps all seven characters.
                    outrec_.Text[0] = outrec_.Text[0].PadLeft(7, ' ');
                    if (outrec_.Text[0][outrec_.Text[0].Length - 1].Equals('0'))
                    {
                        outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - 1);
                        if (outrec_.Text[0][outrec_.Text[0].Length - 1].Equals('0'))
                        {
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - 1);
                        }
                    }
                }
                else if ((((text == "CKYOTU_T_5_1_2") || (text == "CKYOTU_T_5_1_3")) || (text == "CKYOTU_T_5_1_4")) || (text == "CKYOTU_T_5_1_6"))
                {
                    // These four fields are hidden unless K01000_T_1_1_2 is 2. With 2, their
                    // IsPrint is left as given.
                    if (!dm_["K01000_T_1_1_2"].I.Equals(2))
                    {
                        outrec_.IsPrint = false;
                    }
                }
                else if ((text == "H01010_T_4_2_3") || (text == "H01010_T_4_2_4") || (text == "H01010_T_4_2_5"))
                {
                    // When K01000_T_1_1_19 is 0 the field prints. When it is 1, the field prints
                    // only if K01000_T_1_1_42 or K01000_T_1_1_43 is 1. Any other value hides it.
                    // The H01020 block below gives the opposite result for every combination, so
                    // exactly one of the two groups is set to print.
                    outrec_.IsPrint = (base.DataManager["K01000_T_1_1_19"].C == 0M) ? true : ((base.DataManager["K01000_T_1_1_19"].C == new decimal(1)) ? ((base.DataManager["K01000_T_1_1_42"].C == new decimal(1)) || (base.DataManager["K01000_T_1_1_43"].C == new decimal(1))) : false);
                }
                else if ((text == "H01020_T_3_2_3") || (text == "H01020_T_3_2_4") || (text == "H01020_T_3_2_5"))
                {
                    flag2 = (base.DataManager["K01000_T_1_1_19"].C == 0M) ? false : ((base.DataManager["K01000_T_1_1_19"].C == new decimal(1)) ? (((base.DataManager["K01000_T_1_1_42"].C != new decimal(1)) && (base.DataManager["K01000_T_1_1_43"].C != new decimal(1)))) : true);
                    outrec_.IsPrint = flag2;
                }
                else if (text == "C06000_D_1_C5")
                {
                    string str2 = string.Empty;
                    // Joins all text parts in order into a single element, so the field is drawn
                    // as one string.
                    foreach (string str3 in outrec_.Text)
                    {
                        str2 = str2 + str3;
                    }
                    outrec_.Text = new string[] { str2 };
                }
            }

            /// <summary>
            /// Registered as onDataRowNo; returns the base class's current page number unchanged.
            /// </summary>
            private int GetDataRowNo()
            {
                return base.CurPageNo;
            }
        }
    }
}
