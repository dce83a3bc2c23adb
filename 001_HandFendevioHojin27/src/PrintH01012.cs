/*
 * Registers one draw class under the incoming ID and hooks two callbacks into it. One is a
 * per-field zero-condition test that reads an amount threshold and flags from the DataManager. The
 * other is a per-record edit that strips decimal tails from some amounts and appends a comma when
 * the output format truncates to thousands.
 */
using System;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sch;

namespace Hand.Fendevio.Hojin27
{
  class PrintH01012 : PrintClass
  {
    public PrintH01012(string id_, DataManager dm_)
      : base(id_, dm_)
    {
      this.DrawClasses.Add(new DrawH01012(id_, PrintHojin.PRINTDATADLL, dm_));
    }
    private class DrawH01012 : HojinDrawClass
    {
      string ID_;
      public DrawH01012(string id_, string printdll_, DataManager dm_)
        : base(id_, printdll_, dm_)
      {
        this.ID_ = id_;
        this.onJyokenZero += new JyokenZero(Zero);
        this.onJudgeJyoken += new judgeJyoken(JokenPrint);
      }
      private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
      {
        switch (fieldname_.ToString())
        {
            // If both flags hold only 0 or 1, this case and the next are exact complements. An
            // amount of 100000000 with both flags 0 makes T_2_2_6 true and T_2_2_7 false;
            // 100000001 flips them.
            case "H01010_T_2_2_6": return (dm_["H05010_T_3_5_1"].C <= 100000000 && dm_["K01000_T_1_1_21"].I == 0 && dm_["K01000_T_1_1_48"].I == 0);

            case "H01010_T_2_2_7": return (dm_["H05010_T_3_5_1"].C > 100000000 || dm_["K01000_T_1_1_21"].I == 1 || dm_["K01000_T_1_1_48"].I == 1);

            case "H01010_T_9_3_1":
                {
                    return dm_["H01010_T_11_1_1"].I == 1 ;
                }
            case "H01010_T_9_3_2":
              {
                if (dm_["H01010_T_11_1_1"].I == 1)
                {
                  return dm_["H02000_T_1_2_8"].S.Equals("特定同族会社");
                }
                else return false;
              }

            case "H01010_T_1_2_7":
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
          case "H01010_T_2_2_1":
          case "H01010_T_2_2_2":
          case "H01010_T_2_2_3":
          case "H01010_T_9_2_1":
          case "H01010_T_9_2_2":
            // Cuts at the first ".0", so "250000.00" prints as "250000"; text without ".0" is left
            // as is.
            if (outrec_.Text[0].IndexOf(".0") != -1)
            {
              outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf(".0"));
            }
            break;
        }
        // 1000 cmareのとき　カンマをつける
        if (outrec_.OutFormat.切捨単位.Equals(1000))
        {
          // tbox and buf are the same array as outrec_.Text, so this writes outrec_.Text[0]
          // directly. It runs after the decimal strip, turning "250.0" into "250,", and empty or
          // null text gets no comma.
          string[] tbox = outrec_.Text;
          string[] buf = tbox;
          tbox[0] = buf[0] + ((string.IsNullOrEmpty(outrec_.Text[0])) ? string.Empty : ",");
        }

      }
    }
  }
}
