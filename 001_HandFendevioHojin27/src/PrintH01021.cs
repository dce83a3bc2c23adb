/*
 * Prepares one form page by choosing its draw-class ID from K01000業種区分 and registering a draw
 * class with a -1.5 horizontal margin offset. Two callbacks are hooked: a zero-condition test
 * keyed by H01020 field names and a per-record edit. The edit normalises the reference number,
 * chooses the filing-type label and hides name fields whose H01020_T_5_1_x values are non-zero.
 */
using System;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sch;

namespace Hand.Fendevio.Hojin27
{
  class PrintH01021 : PrintClass
  {
    public PrintH01021(string id_, DataManager dm_)
      : base(id_, dm_)
    {
      // When K01000業種区分 is 1 the draw class gets id_ + "_1", although the base class was already
      // constructed with the plain id_.
      this.ID = ((this.DataManager[PrintClass.K01000業種区分].I.Equals(1)) ? id_ + "_1" : id_);
      this.DrawClasses.Add(new DrawH01021(this.ID, PrintHojin.PRINTDATADLL, dm_));
    }
    private class DrawH01021 : HojinDrawClass
    {
      string ID_;
      public DrawH01021(string id_, string printdll_, DataManager dm_)
        : base(id_, printdll_, dm_)
      {
        this.ID_ = id_;
        this.onJyokenZero += new JyokenZero(Zero);
        this.onJudgeJyoken += new judgeJyoken(JokenPrint);
        this.Margin = new System.Drawing.PointF(-1.5F, 0.0F);
      }
      /// <summary>
      /// Returns false for every field not listed; H01020_T_7_1_2 depends only on H01020_T_10_1_1
      /// being 1.
      /// </summary>
      private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
      {
        switch (fieldname_.ToString())
        {
          case "H01020_T_1_2_17":
              {
                  return dm_["X_SHINKOKUKBNkubunCD"].I == 3;
              }

          case "H01020_T_3_1_6":
            return dm_["H01020_T_3_1_5"].C != 0;
          case "H01020_T_7_1_2":
          {
              return dm_["H01020_T_10_1_1"].I == 1 ;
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
        switch (outrec_.FieldName.ToString())
        {
          case "X_SEIRIBANGO":
            // Full-width spaces become two spaces before narrowing, so the result can be padded
            // right to the format's fixed digit count.
            string hantyou = Microsoft.VisualBasic.Strings.StrConv(outrec_.Text[0].Replace("　", "  "),
                                               Microsoft.VisualBasic.VbStrConv.Narrow, 0);
            outrec_.Text[0] = hantyou.PadRight(outrec_.OutFormat.固定桁数);

            break;
          // Printed only when all three K01000 flags are 0; a single non-zero flag hides it.
          case "H02000_T_1_2_8":
            // 青外国判定が同じなら・・
            outrec_.IsPrint = dm_["K01000_T_1_1_19"].I == 0 &&
                             dm_["K01000_T_1_1_20"].I == 0 &&
                              dm_["K01000_T_1_1_41"].I == 0 ;
            break;
          case "K01000_T_1_1_1":
            outrec_.Text[0] = (dm_["K01000_T_1_1_1"].I == 1) ? "白色申告" : "青色申告";
            break;
          case "X_DAIHYONMKN": outrec_.IsPrint = dm_["H01020_T_5_1_4"].C == 0;  break;
          case "X_DAIHYONM": outrec_.IsPrint = dm_["H01020_T_5_1_1"].C == 0;  break;
          case "X_KEIRSEKININSHA": outrec_.IsPrint = dm_["H01020_T_5_1_2"].C == 0; break;
          case "X_ZEIRISHIJIMUSYONM": outrec_.IsPrint = dm_["H01020_T_5_1_5"].C == 0; break;
          case "X_ZEIRISHIKATAGAKI":
          case "X_ZEIRISHINM":
          case "X_ZEIRISHITYOKUSETUZYUNIN": outrec_.IsPrint = dm_["H01020_T_5_1_3"].C == 0; break;
          // 個別の場合条件と逆にする 
          case "H01020_T_4_2_3":
            // When 個別判定要素 is 要 the test is inverted, so a stored 1 hides the field rather than
            // showing it.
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
