/*
 * Defines the PrintClass that Load returns for K01000 and KYOTEI. It adds one draw class built
 * with the shared layout library name, and that draw class registers JokenPrint as its
 * onJudgeJyoken handler. JokenPrint rewrites an output record's Text[0] by field name, turning
 * stored codes and flags into display words; fields it does not list keep their text.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintK01000 : PrintClass
    {
        public PrintK01000(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawK01000(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        class DrawK01000 : DrawClass
        {
            public DrawK01000(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                // Added with +=, so any handler already attached stays in place.
                this.onJudgeJyoken += new judgeJyoken(JokenPrint);
            }

            #region ジャッジメソッド
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (((OutRecClass)(outrec_)).FieldName.ToString())
                {
                    case DB.K01000_T_1_1_1:
                        // Tests the record's own text: exactly "1" gives 白色, and anything else,
                        // including empty, gives 青色.
                        outrec_.Text[0] = (outrec_.Text[0] == "1" ? "白色" : "青色");
                        break;
                    //申告種類
                    case DB.K01000_T_1_1_2:
                        // Unlike the flags, this reads the value from dm_ as an integer, looked up
                        // by the field name rather than taken from Text[0]. Codes outside 0 to 3
                        // print 不明.
                        switch (dm_[((OutRecClass)(outrec_)).FieldName.ToString()].I)
                        {
                            case 0:
                                outrec_.Text[0] = "確定";
                                break;
                            case 1:
                                outrec_.Text[0] = "中間";
                                break;
                            case 2:
                                outrec_.Text[0] = "修正";
                                break;
                            case 3:
                                outrec_.Text[0] = "予定";
                                break;
                            default:
                                outrec_.Text[0] = "不明";
                                break;
                        } break;
                    //申告法人の区分
                    case DB.K01000_T_1_1_19:
                        // Only 1 and 2 have labels of their own; 0 or any other code prints 普通法人.
                        switch (dm_[((OutRecClass)(outrec_)).FieldName.ToString()].I)
                        {
                            case 1:
                                outrec_.Text[0] = "公益法人";
                                break;
                            case 2:
                                outrec_.Text[0] = "協同組合";
                                break;
                            default:
                                outrec_.Text[0] = "普通法人";
                                break;
                        } break;

                    //非中小法人等に該当するか否か
                    case DB.K01000_T_1_1_48:
                        // Flag fields: text "1" prints the label, and anything else blanks the
                        // field.
                        outrec_.Text[0] = (outrec_.Text[0] == "1" ? "非中小法人等" : string.Empty);
                        break;

                    case DB.K01000_T_1_1_20:
                        outrec_.Text[0] = (outrec_.Text[0] == "1" ? "医療法人" : string.Empty);
                        break;
                    case DB.K01000_T_1_1_21:
                        outrec_.Text[0] = (outrec_.Text[0] == "1" ? "投資法人等" : string.Empty);
                        break;
                    case DB.K01000_T_1_1_22:
                        outrec_.Text[0] = (outrec_.Text[0] == "1" ? "特定の協同組合" : string.Empty);
                        break;
                    //事業年度自(年号)
                    case DB.X_JIGYONENDOFROMera:
                    //事業年度至(年号)
                    case DB.X_JIGYONENDOTOera:
                    //中間申告期間自
                    case DB.K01000_T_1_1_3:
                    //中間申告期間至
                    case DB.K01000_T_1_1_7:
                    //提出日等　法人税(年号)
                    case DB.K01000_T_1_1_26:
                    //e-Taxによる添付書面　法人税(年号)
                    case DB.K01000_T_1_1_30:
                    //提出日等　法人税(年号)
                    case DB.X_TEISYUTSUDAYera:

                        // Shared by every era field listed above: codes 1 to 4 become era names,
                        // and 0 or any other value blanks the text.
                        switch (dm_[((OutRecClass)(outrec_)).FieldName.ToString()].I)
                        {
                            case 1:
                                outrec_.Text[0] = "明治";
                                break;
                            case 2:
                                outrec_.Text[0] = "大正";
                                break;
                            case 3:
                                outrec_.Text[0] = "昭和";
                                break;
                            case 4:
                                outrec_.Text[0] = "平成";
                                break;
                            default:
                                outrec_.Text[0] = string.Empty;
                                break;
                        } break;
                    //納税者電話番号
                    case DB.X_NOZEISHATELte11:
                        // Joins the three phone parts when any is non-empty, each left-aligned and
                        // padded to 6, 4 and 4 characters: 03, 1234, 5678 print as 03 with four
                        // trailing spaces, then " - 1234 - 5678". When all three are empty,
                        // Text[0] is left as it came.
                        if (dm_[(DB.X_NOZEISHATELte11)].S.Length > 0 ||
                            dm_[(DB.X_NOZEISHATELte12)].S.Length > 0 ||
                            dm_[(DB.X_NOZEISHATELte13)].S.Length > 0)
                            outrec_.Text[0] = string.Format("{0,-6} - {1,-4} - {2,-4}", dm_[(DB.X_NOZEISHATELte11)].S, dm_[(DB.X_NOZEISHATELte12)].S, dm_[(DB.X_NOZEISHATELte13)].S);
                        break;
                }
            }
            #endregion
        }
    }
}
