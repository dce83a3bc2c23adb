/*
 * Prepares one form page by choosing a draw-class ID and registering a single draw class with two
 * callbacks. The first callback is a zero-condition test that returns a bool per field name from
 * other DataManager values. The second is a per-record edit that rewrites a record's text or sets
 * whether it prints. Any field name that neither handler lists returns false or is left unchanged.
 */
using System;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sch;

namespace Hand.Fendevio.Hojin27
{
    class PrintH01011 : PrintClass
    {
        public PrintH01011(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // The base constructor has already run with the plain id_, so only ID and the draw
            // class see the "_1" form. That form is used only when K01000業種区分 is exactly 1.
            this.ID = ((this.DataManager[PrintClass.K01000業種区分].I.Equals(1)) ? id_ + "_1" : id_);
            this.DrawClasses.Add(new DrawH01011(this.ID, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawH01011 : HojinDrawClass
        {
            string ID_;
            public DrawH01011(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                this.ID_ = id_;
                this.onJyokenZero += new JyokenZero(Zero);
                this.onJudgeJyoken += new judgeJyoken(JokenPrint);
                this.Margin = new System.Drawing.PointF(-1.5F, 0.0F);
            }
            /// <summary>
            /// Returns true only for a listed field whose condition holds. Several fields need
            /// H01010_T_11_1_1 equal to 1, and the T_8_1_2/T_8_1_5 pair also needs H02000_T_1_2_8
            /// to be exactly 特定同族会社.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "H01010_T_1_1_9": return dm_["H02000_T_1_2_8"].S.Equals("特定同族会社");
                    case "H01010_T_4_1_5": return dm_["H01010_T_4_1_4"].C != 0;

                    case "H01010_T_1_2_19":
                        {
                            return dm_["X_SHINKOKUKBNkubunCD"].I == 3;
                        }
                    case "H01010_T_8_1_1":
                    case "H01010_T_8_1_4":
                    case "H01010_T_8_1_6":
                        {
                            return dm_["H01010_T_11_1_1"].I == 1 ;
                        }
                    case "H01010_T_8_1_2":
                    case "H01010_T_8_1_5":
                        {
                            if (dm_["H01010_T_11_1_1"].I == 1)
                            {
                                return dm_["H02000_T_1_2_8"].S.Equals("特定同族会社") ;
                            }
                            else return false;

                        }
                }

                return false;
            }
            /// <summary>
            /// 条件判定_帳票出力編集処理
            /// </summary>
            /// <param name="outrec_">データ１レコード</param>
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Changes the record in place through the ref parameter.
                switch (outrec_.FieldName.ToString())
                {
                    case "X_SEIRIBANGO":
                        // Each full-width space becomes two ASCII spaces before StrConv narrows
                        // the other wide characters, so the result can be padded to the format's
                        // fixed digit count. PadRight only pads and never shortens a longer value.
                        string hantyou = Microsoft.VisualBasic.Strings.StrConv(outrec_.Text[0].Replace("　", "  "),
                                                                               Microsoft.VisualBasic.VbStrConv.Narrow, 0);
                        outrec_.Text[0] = hantyou.PadRight(outrec_.OutFormat.固定桁数);
                        break;

                    case "H02000_T_1_2_8":
                        // 青外国判定が同じなら・・
                        outrec_.IsPrint = dm_["K01000_T_1_1_19"].I == 0 &&
                                         dm_["K01000_T_1_1_20"].I == 0 &&
                                          dm_["K01000_T_1_1_41"].I == 0 ;
                        break;
                    case "K01000_T_1_1_1":
                        // Any value other than 1, including 0, prints 青色申告.
                        outrec_.Text[0] = (dm_["K01000_T_1_1_1"].I == 1) ? "白色申告" : "青色申告";
                        break;

                    // Each name field prints only when its matching H01010_T_6_1_x value is zero.
                    // The three tax-accountant fields share the single value H01010_T_6_1_3.
                    case "X_DAIHYONMKN": outrec_.IsPrint = dm_["H01010_T_6_1_4"].C == 0; break;
                    case "X_DAIHYONM": outrec_.IsPrint = dm_["H01010_T_6_1_1"].C == 0; break;
                    case "X_KEIRSEKININSHA": outrec_.IsPrint = dm_["H01010_T_6_1_2"].C == 0; break;
                    case "X_ZEIRISHIJIMUSYONM": outrec_.IsPrint = dm_["H01010_T_6_1_5"].C == 0; break;
                    case "X_ZEIRISHIKATAGAKI":
                    case "X_ZEIRISHINM":
                    case "X_ZEIRISHITYOKUSETUZYUNIN": outrec_.IsPrint = dm_["H01010_T_6_1_3"].C == 0; break;
                    // 個別の場合条件と逆にする 
                    case "H01010_T_5_2_1":
                        // When 個別判定要素 is exactly 要 the test is inverted, so a stored 1 hides the
                        // field and any other value shows it.
                        if (outrec_.Jyoken.個別判定要素 == "要")
                            outrec_.IsPrint = !(dm_[outrec_.FieldName.ToString()].I == 1);
                        else
                            outrec_.IsPrint = dm_[outrec_.FieldName.ToString()].I == 1;
                        break;
                }
            }
        }
    }
}
