/*
 * Prints the DSOUFU cover sheet through one DrawDSOUFU. Its condition handler rewrites the era
 * field and chooses between two layout variants of the tax accountant fields.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Miscs;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    #region DSOUFU送付書
    class PrintDSOUFU : PrintClass
    {
        public PrintDSOUFU(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawDSOUFU(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        #region 描画クラス

        class DrawDSOUFU : DrawClass
        {
            public DrawDSOUFU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += new judgeJyoken(JokenPrint);
            }

            #region 各条件判定メソッド
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    #region 和暦
                    case "DSOUFU_T_1_1_1":
                        // Maps era code 1 to 4 onto 明治, 大正, 昭和 and 平成; any other value prints
                        // nothing.
                        switch (dm_[outrec_.FieldName.ToString()].I)
                        {
                            case 1: outrec_.Text[0] = "明治"; break;
                            case 2: outrec_.Text[0] = "大正"; break;
                            case 3: outrec_.Text[0] = "昭和"; break;
                            case 4: outrec_.Text[0] = "平成"; break;
                            default: outrec_.Text[0] = string.Empty; break;
                        }
                        break;
                    #endregion

                    #region 税理士名等
                    case "X_ZEIRISHINM":

                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                        // A record prints only if its layout element matches. The value to match
                        // is "入力あり" when either the office name or the title has text, and "入力なし"
                        // when both are empty, so only one of the two variants prints.
                        string s = ((dm_["X_ZEIRISHIJIMUSYONM"].S != "" || dm_["X_ZEIRISHIKATAGAKI"].S != "") ? "入力あり" : "入力なし");
                        outrec_.IsPrint = outrec_.Jyoken.個別判定要素 == s;
                        break;
                    #endregion
                }
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
