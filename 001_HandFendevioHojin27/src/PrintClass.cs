/*
 * Builds the print jobs for three forms. PrintC07000 and PrintC20300 turn a selection of rows,
 * given as 1-based VIEWIDX positions, into draw objects, and PrintCIRYOU always adds one. Each
 * nested draw class wires its handlers into the base hooks (onJudgeJyoken, onJyokenZero,
 * onDataRowNo) in its constructor. The handlers read DataManager values and the rows stored in
 * DataRows[0], then set IsPrint or rewrite Text. SetViewIndex fills DataRows and the head-office
 * state that the handlers read, so it runs before the draw object is added to drawClasses.
 */
using System.Data;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    #region C07000
    /// <summary>
    /// Creates one DrawC07000 for each selected row, so each selected row prints as its own form.
    /// </summary>
    class PrintC07000 : PrintClass
    {
        public PrintC07000(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // Replaces the id passed in: C06000_T_1_1_10 equal to 0 selects layout C07002, and any
            // other value selects C07001. SetSelectedItems may append "_1" to this id for some
            // rows.
            base.ID = base.DataManager["C06000_T_1_1_10"].I.Equals(0) ? "C07002" : "C07001";
        }

        /// <summary>
        /// item_ is a 1-based position in C060001 sorted by VIEWIDX; dr[item_ - 1] throws if item_
        /// is 0 or past the row count.
        /// </summary>
        public override void SetSelectedItems(int item_)
        {
            DataRow[] dr = base.DataManager.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");
            string id = base.ID;

            // C1 must parse as an integer or int.Parse throws. Rows whose C1 is 48 or 49 keep the
            // base id; every other value uses the id with "_1" appended, so C07001 becomes
            // C07001_1.
            switch (int.Parse(dr[item_ - 1]["C1"].ToString()))
            {
                case 48:
                case 49:
                    break;
                default:
                    id = base.ID + "_1";
                    break;
            }

            DrawC07000 clsD = new DrawC07000(id, PrintHojin.PRINTDATADLL, base.DataManager);
            // Setting ViewIndex loads the row and the head-office flag, so it happens before the
            // object joins drawClasses.
            clsD.ViewIndex = item_;

            drawClasses.Add(clsD);
        }

        /// <summary>
        /// A true entry at position i selects the i-th row of C060001 in VIEWIDX order and gets its
        /// own draw object with ViewIndex i + 1. dr needs at least as many rows as the highest true
        /// position.
        /// </summary>
        public override void SetSelectedItems(bool[] items_)
        {
            DataRow[] dr = base.DataManager.T.Tables["C060001"].Select(string.Empty, "VIEWIDX");

            if (items_.Length > 0)
            {
                for (int i = 0; i < items_.Length; i++)
                {
                    if (items_[i])
                    {
                        string id = base.ID;

                        switch (int.Parse(dr[i]["C1"].ToString()))
                        {
                            case 48:
                            case 49:
                                break;
                            default:
                                id = base.ID + "_1";
                                break;
                        }

                        DrawC07000 clsD = new DrawC07000(id, PrintHojin.PRINTDATADLL, base.DataManager);
                        clsD.ViewIndex = i + 1;
                        drawClasses.Add(clsD);
                    }
                }
            }
            else
            {
                // An empty selection still prints one form at view index 1 with the base id,
                // skipping the C1 check that would add "_1".
                DrawC07000 clsD = new DrawC07000(base.ID, PrintHojin.PRINTDATADLL, base.DataManager);
                clsD.ViewIndex = 1;
                drawClasses.Add(clsD);
            }
        }

        #region DrawC07000

        class DrawC07000 : HojinDrawClass
        {
            /// <summary>
            /// True when this draw object shows view index 1. The handlers treat that row as the
            /// head office and hide the fields marked as not needed there.
            /// </summary>
            private bool IsHonsha;

            public int ViewIndex
            {
                set
                {
                    SetViewIndex(value);
                }
            }

            public DrawC07000(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Wires the three handlers below into the base class hooks.
                onJyokenZero += new DrawClass.JyokenZero(Zero);
                onJudgeJyoken += new DrawClass.judgeJyoken(JyokenPrint);
                onDataRowNo += new DrawClass.DataRowNo(GetDataRowNo);
            }

            public void SetViewIndex(int value_)
            {
                base.DataRows = new DataRow[1][];
                // DataRows[0] holds only the C060001 rows whose VIEWIDX equals value_, and the
                // handlers index it with recno_.
                base.DataRows[0] = base.DataManager.T.Tables["C060001"].Select("VIEWIDX = " + value_.ToString(), "VIEWIDX");

                // View index 1 counts as the head office; the same flag is copied to the base's
                // IsHonshaInherit.
                IsHonsha = value_.Equals(1);
                IsHonshaInherit = IsHonsha;
            }

            #region 各条件判定メソッド

            /// <summary>
            /// Returns true only for the fixed-position fields C255 and C256, and only when
            /// CKYOTU_T_6_1_1 equals the ToString text of JigyozeiKubun.外形標準課税法人. Every other field
            /// or data kind returns false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_._データ種類)
                {
                    case DataKind.固定位置データ:
                        switch (fieldname_.ToString())
                        {
                            // 事業税・中小（法人のみ）C255, C256
                            case "C06000_D_1_C255":
                            case "C06000_D_1_C256":
                                return dm_["CKYOTU_T_6_1_1"].S.Equals(JigyozeiKubun.外形標準課税法人.ToString());
                        }
                        break;
                }
                return false;
            }

            /// <summary>
            /// First applies the layout's per-element rule from Jyoken, then switches on the field
            /// name. A field case can overwrite the IsPrint value set by the first step.
            /// </summary>
            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // 【個別判定】
                if (outrec_.Jyoken.個別判定要素 != null)
                {
                    bool b;

                    switch (outrec_.Jyoken.個別判定要素)
                    {
                        #region 特例_都道府県民税
                        // 都道府県民税
                        case "都民税": // 法人情報＞都道府県アフィアライン.都道府県名.名称が"東京都"の時は「都民税」のみ印字すれば良い
                            // The two elements are complementary: a row whose C1 equals "東京都"
                            // prints only 都民税, and any other value prints only 県民税.
                            b = base.DataRows[0][recno_]["C1"].Equals("東京都");
                            outrec_.IsPrint = b;
                            break;
                        // 法人情報＞都道府県アフィアライン.都道府県名.名称が"東京都"以外の時は「県民税」のみ印字すれば良い
                        case "県民税":
                            b = base.DataRows[0][recno_]["C1"].Equals("東京都");
                            outrec_.IsPrint = !b;
                            break;
                        #endregion
                    }
                }

                string fldName = outrec_.FieldName.ToString();

                switch (fldName)
                {
                    #region 事前チェック

                    case "PRINT_ID":

                        // Starts hidden and is switched on only when the row's C1 is one of the
                        // three listed codes. An empty DataRows[0] leaves the form hidden.
                        outrec_.IsPrint = false;
                        if (base.DataRows[0].Length > 0)
                        {
                            string _prefecturesCode = base.DataRows[0][recno_]["C1"].ToString();

                            // 該当する都道府県のみ印字する
                            if (_prefecturesCode == "27" || _prefecturesCode == "12" || _prefecturesCode == "42")
                            {
                                outrec_.IsPrint = true;
                                break;
                            }
                        }
                        break;
                    #endregion

                    #region 送付先・法人の場合は「本店分は不要」とする箇所

                    case "X_NOZEISHAADR":

                        // The address prints on every row except the head office.
                        outrec_.IsPrint = !IsHonsha;
                        break;

                    #endregion

                    #region スラッシュ判定（単位なしにするかどうか）

                    // 代表者名
                    // Layout.dllで、Choose(A,"○○")部分はあらかじめ置換されている（置換処理は毎回やるから重い。呼ぶのはこの関数だけだし、最初に呼ばれるのもデザイン設定時のはずなのでOK）
                    case "X_DAIHYONMKN":

                        // Shared rule for the signature-block fields that follow: setting 0
                        // prints, 1 hides, and 2 prints only away from the head office. Any other
                        // value leaves IsPrint unchanged. Each field reads its own C06000_T_1_1_n
                        // setting.
                        switch (dm_["C06000_T_1_1_6"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;
                        }
                        break;
                    // 代表者印
                    case "X_DAIHYONM":

                        switch (dm_["C06000_T_1_1_1"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;
                        }
                        break;
                    // 経理責任者名
                    case "X_KEIRSEKININSHAKN":

                        switch (dm_["C06000_T_1_1_9"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;
                        }
                        break;
                    // 経理責任者印
                    case "X_KEIRSEKININSHA":

                        switch (dm_["C06000_T_1_1_2"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;
                        }
                        break;
                    // 税理士事務所名
                    case "X_ZEIRISHIJIMUSYONM":

                        switch (dm_["C06000_T_1_1_7"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;
                        }
                        break;
                    // 税理士名・税理士肩書・税理士直接捺印者
                    case "X_ZEIRISHIKATAGAKI":
                    // These three fields share the single C06000_T_1_1_3 setting.
                    case "X_ZEIRISHINM":
                    case "X_ZEIRISHITYOKUSETUZYUNIN":

                        switch (dm_["C06000_T_1_1_3"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;
                        }
                        break;
                    // 連絡先
                    case "X_ZEIRISHITELtel1":

                        switch (dm_["C06000_T_1_1_8"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = !IsHonsha;
                                break;
                        }
                        break;
                    #endregion

                    #region 印刷範囲の判定

                    // Text[0] is replaced when the fiscal year starts before year 27 month 4, or
                    // when it ends before that while starting at or after it. The new text is
                    // K01000_T_1_1_25 with commas removed, right-aligned to 14 characters;
                    // otherwise the text stays as produced. Example: a start of 26/10 takes the
                    // first branch, while a start of 27/5 with an end of 28/3 changes nothing.
                    case "K01000_T_1_1_52":
                        // 事業年度開始年月 < 平成27年4月
                        if (dm_["X_JIGYONENDOFROMyy"].I < 27 ||
                            (dm_["X_JIGYONENDOFROMyy"].I == 27 && dm_["X_JIGYONENDOFROMmm"].I < 4))
                        {
                            outrec_.Text[0] = dm_["K01000_T_1_1_25"].S.Replace(",", "").PadLeft(14, ' ');
                        }
                        // 事業年度終了年月 < 平成27年4月 かつ 事業年度開始年月 > 平成27年3月
                        else if ((dm_["K01000_T_1_1_27"].I < 27 ||
                            (dm_["K01000_T_1_1_27"].I == 27 && dm_["K01000_T_1_1_28"].I < 4)) &&
                            (dm_["X_JIGYONENDOFROMyy"].I > 27 ||
                            (dm_["X_JIGYONENDOFROMyy"].I == 27 && dm_["X_JIGYONENDOFROMmm"].I >= 4)))
                        {
                            outrec_.Text[0] = dm_["K01000_T_1_1_25"].S.Replace(",", "").PadLeft(14, ' ');
                        }
                        break;
                    #endregion

                    #region 申告総額〜適用税額の右寄せ

                    case "C06000_D_1_C237":
                    case "C06000_D_1_C238":
                    case "C06000_D_1_C239":
                    case "C06000_D_1_C240":
                    case "C06000_D_1_C241":
                    case "C06000_D_1_C242":

                        // Pads to 7 characters, then drops up to two trailing '0' characters. For
                        // example, "100" becomes "    100", then "    10", then "    1", and "0"
                        // becomes six spaces. Padding first keeps the last-character index valid
                        // even for empty text.
                        outrec_.Text[0] = outrec_.Text[0].PadLeft(7, ' ');

                        char ch = outrec_.Text[0][outrec_.Text[0].Length - 1];
                        if (ch.Equals('0'))
                        {
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - 1);
                            ch = outrec_.Text[0][outrec_.Text[0].Length - 1];

                            if (ch.Equals('0'))
                                outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].Length - 1);
                        }
                        break;
                    #endregion

                    #region C06000_D_1_C5(適用税額内訳所得税・住民税・法人税)

                    case "C06000_D_1_C5":
                        // Joins all Text elements into one, so {"12","34"} becomes {"1234"}; an
                        // empty array becomes a single empty string.
                        string str = string.Empty;
                        foreach (string s in outrec_.Text)
                        {
                            str += s;
                        }
                        outrec_.Text = new string[1];
                        outrec_.Text[0] = str;

                        break;
                    #endregion
                }
            }

            /// <summary>
            /// Hands CurPageNo to the base class as the data row number.
            /// </summary>
            private int GetDataRowNo()
            {
                return base.CurPageNo;
            }

            #endregion
        }

        #endregion
    }
    #endregion

    #region C20300
    /// <summary>
    /// Unlike PrintC07000, puts all selected rows into a single DrawC20300, with one page per
    /// selected row.
    /// </summary>
    class PrintC20300 : PrintClass
    {
        public PrintC20300(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // C20000_T_1_1_11 equal to 0 selects layout C20300_1, and any other value selects
            // C20300; the id passed in is replaced.
            base.ID = base.DataManager["C20000_T_1_1_11"].I.Equals(0) ? "C20300_1" : "C20300";
        }

        public override void SetSelectedItems(int item_)
        {
            // A single item becomes a one-element index list.
            int[] indexs = { item_ };
            DrawC20300 clsD = new DrawC20300(base.ID, PrintHojin.PRINTDATADLL, base.DataManager);
            clsD.SetViewIndex(indexs);

            drawClasses.Add(clsD);
        }

        public override void SetSelectedItems(bool[] items_)
        {
            // Works in two passes: it counts the true entries to size the array, then fills the
            // array with 1-based positions. Example: {true, false, true} gives {1, 3}.
            int index = 0;
            foreach (bool b in items_)
            {
                if (b)
                {
                    index += 1;
                }
            }

            int[] indexs = new int[index];

            if (items_.Length > 0)
            {
                index = 0;
                for (int i = 0; i < items_.Length; i++)
                {
                    if (items_[i])
                    {
                        indexs[index++] = i + 1;
                    }
                }
            }

            // An empty or all-false selection passes a zero-length array. SetViewIndex stores that
            // as no rows and leaves MaxPageNo unchanged.
            DrawC20300 clsD = new DrawC20300(base.ID, PrintHojin.PRINTDATADLL, base.DataManager);
            clsD.SetViewIndex(indexs);
            drawClasses.Add(clsD);
        }

        #region DrawC20300

        class DrawC20300 : HojinDrawClass
        {
            /// <summary>
            /// A record whose number is at or below this value counts as the head office. -1 means
            /// no non-negative record number counts; 0 means only record 0 counts.
            /// </summary>
            private int HONSHANO = -1;

            public DrawC20300(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // 条件処理
                onJudgeJyoken += new judgeJyoken(JyokenPrint);

                // パラメータ処理（データ行No取得処理）
                onDataRowNo += new DataRowNo(GetDataRowNo);
            }

            public void SetViewIndex(int[] value_)
            {
                base.DataRows = new DataRow[1][];
                base.DataRows[0] = new DataRow[value_.Length];

                if (value_.Length > 0)
                {
                    for (int i = 0; i < value_.Length; i++)
                    {
                        // Slot i receives the first C200001 row whose VIEWIDX equals value_[i]; if
                        // no row matches, the slot stays null.
                        DataRow[] drs = base.DataManager.T.Tables["C200001"].Select(string.Format("VIEWIDX={0}", value_[i]), string.Empty);
                        if (drs.Length > 0)
                        {
                            base.DataRows[0][i] = drs[0];
                        }
                    }

                    // Only a selection that starts at view index 1 can have a head-office record.
                    // The first CJIGYO1 row by VIEWIDX decides: C3 equal to "48" sets -1, and any
                    // other value makes record 0 the head office.
                    if (value_[0].Equals(1))
                    {
                        DataRow[] dr = base.DataManager.T.Tables["CJIGYO1"].Select(string.Empty, "VIEWIDX");
                        HONSHANO = dr[0]["C3"].Equals("48") ? -1 : 0;
                    }
                    else
                    {
                        HONSHANO = -1;
                    }

                    // One page per selected index, including indexes whose row was not found.
                    base.MaxPageNo = value_.Length;
                }
            }

            private void JyokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // 法人の場合のみ送付先・法人欄に印字する
                IsHonshaInherit = (recno_ > HONSHANO ? 0 : 1).Equals(1);

                string fldName = outrec_.FieldName.ToString();

                switch (fldName)
                {
                    #region 送付先・法人の場合は「本店分は不要」とする箇所

                    case "X_NOZEISHAADR":
                        // recno_ > HONSHANO is the not-head-office test. With HONSHANO at 0,
                        // record 0 hides the address and record 1 prints it.
                        outrec_.IsPrint = recno_ > HONSHANO;
                        break;

                    #endregion

                    #region スラッシュ判定（単位なしにするかどうか）

                    // 代表者名
                    // Layout.dllで、Choose(A,"○○")部分はあらかじめ置換されている（置換処理は毎回やるから重い。呼ぶのはこの関数だけだし、最初に呼ばれるのもデザイン設定時のはずなのでOK）
                    case "X_DAIHYONMKN":

                        // Uses the same rule as DrawC07000 (0 prints, 1 hides, 2 tests for the
                        // head office), but reads the C20000_T_1_1_n settings and applies the
                        // record-number test.
                        switch (dm_["C20000_T_1_1_6"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                break;
                        }
                        break;
                    // 代表者印
                    case "X_DAIHYONM":

                        switch (dm_["C20000_T_1_1_1"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                break;
                        }
                        break;
                    // 経理責任者名
                    case "X_KEIRSEKININSHAKN":

                        switch (dm_["C20000_T_1_1_10"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                break;
                        }
                        break;
                    // 経理責任者印
                    case "X_KEIRSEKININSHA":

                        switch (dm_["C20000_T_1_1_2"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                break;
                        }
                        break;
                    // 税理士事務所名
                    case "X_ZEIRISHIJIMUSYONM":

                        switch (dm_["C20000_T_1_1_7"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                break;
                        }
                        break;
                    // 税理士名・税理士肩書・税理士直接捺印者
                    case "X_ZEIRISHIKATAGAKI":
                    case "X_ZEIRISHINM":
                    case "X_ZEIRISHITYOKUSETUZYUNIN":

                        switch (dm_["C20000_T_1_1_3"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                break;
                        }
                        break;
                    // 連絡先
                    case "X_ZEIRISHITELtel1":

                        switch (dm_["C20000_T_1_1_8"].I)
                        {
                            case 0:
                                outrec_.IsPrint = true;
                                break;
                            case 1:
                                outrec_.IsPrint = false;
                                break;
                            case 2:
                                outrec_.IsPrint = recno_ > HONSHANO;
                                break;
                        }
                        break;
                    #endregion

                    #region 印刷範囲の判定（C07000 Page4と同じ）

                    // Same fiscal-period rule as the K01000_T_1_1_52 case in DrawC07000.
                    case "K01000_T_1_1_52":
                        // 事業年度開始年月 < 平成27年4月
                        if (dm_["X_JIGYONENDOFROMyy"].I < 27 ||
                            (dm_["X_JIGYONENDOFROMyy"].I == 27 && dm_["X_JIGYONENDOFROMmm"].I < 4))
                        {
                            outrec_.Text[0] = dm_["K01000_T_1_1_25"].S.Replace(",", "").PadLeft(14, ' ');
                        }
                        // 事業年度終了年月 < 平成27年4月 かつ 事業年度開始年月 > 平成27年3月
                        else if ((dm_["K01000_T_1_1_27"].I < 27 ||
                            (dm_["K01000_T_1_1_27"].I == 27 && dm_["K01000_T_1_1_28"].I < 4)) &&
                            (dm_["X_JIGYONENDOFROMyy"].I > 27 ||
                            (dm_["X_JIGYONENDOFROMyy"].I == 27 && dm_["X_JIGYONENDOFROMmm"].I >= 4)))
                        {
                            outrec_.Text[0] = dm_["K01000_T_1_1_25"].S.Replace(",", "").PadLeft(14, ' ');
                        }
                        break;
                    #endregion

                    #region C06000_D_1_C5(適用税額内訳所得税・住民税・法人税)

                    // These three fields are flattened into one Text element by concatenation, for
                    // example {"1","2"} to {"12"}.
                    case "C20000_D_1_C48":
                    case "C20000_D_1_C211":
                    case "C20000_D_1_C212":
                        string str = string.Empty;
                        foreach (string s in outrec_.Text)
                        {
                            str += s;
                        }

                        outrec_.Text = new string[1];
                        outrec_.Text[0] = str;

                        break;
                    #endregion
                }
            }

            /// <summary>
            /// Hands CurPageNo to the base class as the data row number.
            /// </summary>
            private int GetDataRowNo()
            {
                return base.CurPageNo;
            }

        }

        #endregion
    }
    #endregion

    #region CIRYO（申告内容の明細表）

    class PrintCIRYOU : PrintClass
    {
        public PrintCIRYOU(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // Adds one draw object using the id passed in, with no selection handling.
            drawClasses.Add(new DrawCIRYOU(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        // 描画クラス
        class DrawCIRYOU : HojinDrawClass
        {
            public DrawCIRYOU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJyokenZero += new JyokenZero(Zero);
            }

            #region 各条件判定メソッド
            /// <summary>
            /// CIRYOU_T_1_1_10 always returns true. CIRYOU_T_1_1_8 returns true when the C value of
            /// CIRYOU_T_1_1_7 is nonzero. Every other field returns false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    // 代理郵送（不服の申し出）
                    case "CIRYOU_T_1_1_10":
                        return true;
                    // 認定寄附額等（確定申告）
                    case "CIRYOU_T_1_1_8":
                        return dm_["CIRYOU_T_1_1_7"].C != 0;
                }

                return false;
            }
            #endregion
        }
    }

    #endregion
}
