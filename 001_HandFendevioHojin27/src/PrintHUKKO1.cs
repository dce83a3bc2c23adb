using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Microsoft.VisualBasic;

namespace Hand.Fendevio.Hojin27
{
    //「振替納税用　所得税及び復興特別所得税の確定申告書」の印刷クラス
    class PrintHUKKO1 : PrintClass
    {
        public PrintHUKKO1(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawHUKKO1(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        class DrawHUKKO1 : HojinDrawClass
        {
            public DrawHUKKO1(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                //条件印刷処理
                onJudgeJyoken += JokenPrint;
                //条件ゼロ
                onJyokenZero += Zero;
            }

            //条件判定
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                // Fields not listed here keep their IsPrint unchanged. Each listed name field is
                // hidden once its flag entry's C is nonzero.
                switch (outrec_.FieldName.ToString())
                {
                    //数字を半角にする
                    case "X_SEIRIBANGO":
                        // Full-width spaces become two half-width spaces, the text is narrowed,
                        // then padded on the right to 固定桁数.
                        string tmp = Strings.StrConv(outrec_.Text[0].Replace("　", "  "), VbStrConv.Narrow, 0);
                        outrec_.Text[0] = tmp.PadRight(outrec_.OutFormat.固定桁数);
                        break;
                    //代表者(ふりがな)
                    case "X_DAIHYONMKN":
                        outrec_.IsPrint = dm_["HUKKO1_T_5_1_4"].C == 0;
                        break;
                    //代表者名
                    case "X_DAIHYONM":
                        outrec_.IsPrint = dm_["HUKKO1_T_5_1_1"].C == 0;
                        break;
                    //経理責任者
                    case "X_KEIRSEKININSHA":
                        outrec_.IsPrint = dm_["HUKKO1_T_5_1_2"].C == 0;
                        break;
                    //税理士事務所名
                    case "X_ZEIRISHIJIMUSYONM":
                        outrec_.IsPrint = dm_["HUKKO1_T_5_1_5"].C == 0;
                        break;
                    //税理士（肩書き）
                    case "X_ZEIRISHIKATAGAKI":
                    //税理士
                    case "X_ZEIRISHINM":
                    //税理士（直接受任）
                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                        // The three tax accountant fields share the single flag HUKKO1_T_5_1_3, so
                        // they are shown or hidden together.
                        outrec_.IsPrint = dm_["HUKKO1_T_5_1_3"].C == 0;
                        break;
                }
            }

            //0印字条件
            private bool Zero(FieldNameClass fieldname_, DataManager dm_,int recno_)
            {
                switch (fieldname_.ToString())
                {
                    case "HUKKO1_T_2_3_5":
                        // True only for HUKKO1_T_2_3_5 while HUKKO1_T_2_3_4 is nonzero; every
                        // other field returns false.
                        if (dm_["HUKKO1_T_2_3_4"].C != 0)
                            return true;

                        break;
                }

                return false;
            }
        }
    }
}
