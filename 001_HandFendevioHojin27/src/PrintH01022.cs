/*
 * Registers one draw class under the incoming ID and hooks a zero-condition test and a per-record
 * edit for H01020 fields. The edit strips decimal tails from a fixed set of amounts, then appends
 * a comma to any field whose format truncates to thousands.
 */
using System;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sch;

namespace Hand.Fendevio.Hojin27
{
  class PrintH01022 : PrintClass
  {
    public PrintH01022(string id_, DataManager dm_)
      : base(id_, dm_)
    {
      drawClasses.Add(new DrawH01022(id_, PrintHojin.PRINTDATADLL, dm_));
    }
    private class DrawH01022 : HojinDrawClass
    {
      string ID_;
      public DrawH01022(string id_, string printdll_, DataManager dm_)
        : base(id_, printdll_, dm_)
      {
        this.ID_ = id_;
        onJyokenZero += new JyokenZero(Zero);
        this.onJudgeJyoken += new judgeJyoken(JokenPrint);
      }
      private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
      {
        switch (fieldname_.ToString())
        {
          // These two cases test K01000_T_1_1_22 in opposite ways: 1 selects T_6_4_4, 0 selects
          // T_6_4_7, and any other value selects neither.
          case "H01020_T_6_4_4": return dm_["K01000_T_1_1_22"].I == 1;
          case "H01020_T_6_4_7": return dm_["K01000_T_1_1_22"].I == 0;
          case "H01020_T_8_3_1":
          {
              return dm_["H01020_T_10_1_1"].I == 1 ;
          }

          case "H01020_T_1_2_6":
          {
              return dm_["X_SHINKOKUKBNkubunCD"].I == 3;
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
          // 25万円以下金額から小数点OFF
          case "H01020_T_6_3_1":
          case "H01020_T_6_3_2":
          case "H01020_T_6_3_3":
          case "H01020_T_6_3_4":
          case "H01020_T_6_3_5":
          case "H01020_T_8_2_1":
            // Keeps the text before the first ".0", so "1200.0" becomes "1200".
            if (outrec_.Text[0].IndexOf(".0") != -1)
            {
              outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf(".0"));
            }
            break;
        }
        // 1000 cmareのとき　カンマをつける
        if (outrec_.OutFormat.切捨単位.Equals(1000))
        {
          // Both locals alias outrec_.Text, so the comma lands in the record itself; non-empty
          // text such as "1200" becomes "1200,".
          string[] tbox = outrec_.Text;
          string[] buf = tbox;
          tbox[0] = buf[0] + ((string.IsNullOrEmpty(outrec_.Text[0])) ? string.Empty : ",");
        }

      }

    }




  }
}
