/*
 * Sets up the D基本情報 form through a single DrawDKIHON built from the id passed in, on the plain
 * DrawClass base. Its condition handler is registered but changes nothing, so records print as the
 * base class produces them.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Miscs;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    #region D基本情報

    class PrintDKIHON : PrintClass
    {
        public PrintDKIHON(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawDKIHON(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        #region 描画クラス
        class DrawDKIHON : DrawClass
        {
            public DrawDKIHON(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                onJudgeJyoken += new judgeJyoken(JokenPrint);
            }

            #region 条件メソッド

            /// <summary>
            /// 条件メソッド
            /// </summary>
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
