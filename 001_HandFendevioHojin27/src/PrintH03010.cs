/*
 * Prints one form through a single draw class whose ID replaces the incoming one: H03012 when
 * K01000修正申告区分 is 1, H03011 otherwise. Its edit callback adds a percent sign to one field. For all
 * other fields it appends a comma when the format truncates to thousands.
 */
using System;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sch;

namespace Hand.Fendevio.Hojin27
{
  class PrintH03010 : PrintClass
  {
    public PrintH03010(string id_, DataManager dm_)
      : base(id_, dm_)
    {
        this.ID = ((this.DataManager[PrintClass.K01000修正申告区分].I.Equals(1)) ? "H03012" : "H03011");
      drawClasses.Add(new DrawH03010(this.ID, PrintHojin.PRINTDATADLL, dm_));
    }
    private class DrawH03010 : HojinDrawClass
    {
      public DrawH03010(string id_, string printdll_, DataManager dm_)
        : base(id_, printdll_, dm_)
      {
        onJyokenZero += new JyokenZero(Zero);
        onJudgeJyoken += new judgeJyoken(JokenPrint);
      }
      private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
      {
        switch (fieldname_.ToString())
        {
            case "H03010_T_1_2_15":
                {
                  // True at or below 100000000 and false above it.
                  return dm_["H05010_T_3_5_1"].C <= 100000000;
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
            case "H03010_T_1_1_23":
                // Because this field takes its own case, it never reaches the comma step in the
                // default branch.
                outrec_.Text[0] += "％"; break;
          
          default:
            // 1000 cmareのとき　カンマをつける
            // "％"表示でカンマti用ga壊れるのでここで対応
            if (outrec_.OutFormat.切捨単位.Equals(1000))
            {
              string[] tbox = outrec_.Text;
              string[] buf = tbox;
              tbox[0] = buf[0] + ((string.IsNullOrEmpty(outrec_.Text[0])) ? string.Empty : ",");
             }
            break;
        }
      }
    }
  }
}
