/*
 * Defines the PrintClass that Load returns for KZDAIS or KZDAIN when KZKIHO_T_1_1_11 is 1. Its
 * draw class converts X_SEIRIBANGO to wide characters and passes KZDAIR_T_1_1_8 with 48 to
 * Utility.ZeirishiAddressStringAdjust.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    class PrintKZDAIS : PrintClass
    {
        public PrintKZDAIS(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawKZDAIS(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        class DrawKZDAIS : DrawClass
        {
            public DrawKZDAIS(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                this.onJudgeJyoken += new judgeJyoken(JokenPrint);
            }

            #region ジャッジメソッド
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (((OutRecClass)(outrec_)).FieldName.ToString())
                {
                    case DB.X_SEIRIBANGO:
                        // VbStrConv.Wide turns narrow characters into their wide forms, e.g.
                        // half-width digits become full-width; locale 0 means the default locale.
                        outrec_.Text[0] = Microsoft.VisualBasic.Strings.StrConv(outrec_.Text[0],
                            Microsoft.VisualBasic.VbStrConv.Wide, 0);
                        break;
                    case DB.KZDAIR_T_1_1_8:
                        Utility.ZeirishiAddressStringAdjust(ref outrec_, 48);
                        break;
                }
            }
            #endregion
        }
    }
}
