/*
 * Builds the H02000 form from the table named by the ID plus '1', read in VIEWIDX order. The main
 * draw class is always added. When the table has more than 13 rows, a second draw class under the
 * ID plus "_1" is also added. It sizes its page count from the row count that the constructor
 * stores in a static field just before creating it.
 */
using System.Linq;
using System.Data;

using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using Hand.Fendevio.Sch;

namespace Hand.Fendevio.Hojin27
{
  class PrintH02000 : PrintClass
  {
    static int _RowsCount;
    static readonly int _row1 = 13;
    static readonly int _rowJiyo = 25;

    public PrintH02000(string id_, DataManager dm_)
      : base(id_, dm_)
    {
      drawClasses.Add(new DrawH02000(id_, PrintHojin.PRINTDATADLL, dm_));
      if (dm_ != null)
      {
          _RowsCount = PrintUtility.RecordCount(dm_.T.Tables[id_ + '1'], string.Empty);
          if (_RowsCount > _row1)
              drawClasses.Add(new DrawH02000_1(id_ + "_1", PrintHojin.PRINTDATADLL, dm_));
      }
    }
    private class DrawH02000 : HojinDrawClass
    {
      public DrawH02000(string id_, string printdll_, DataManager dm_)
        : base(id_, printdll_, dm_)
      {
        DataRows = new DataRow[1][];
        DataRows[0] = dm_.T.Tables[id_ + '1'].Select(string.Empty, "VIEWIDX");
        onJyokenZero += new JyokenZero(Zero);
        this.onJudgeJyoken += new judgeJyoken(JokenPrint);
      }
      private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
      {
        switch (fieldname_.ToString())
        {
          // 1,5,8_合計0で表示しない
          case "H02000_T_1_1_3": return dm_["H02000_T_1_1_1"].C != 0;
          case "H02000_T_1_1_7": return dm_["H02000_T_1_1_5"].C != 0;
          case "H02000_T_1_1_10": return dm_["H02000_T_1_1_8"].C != 0;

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
          case "H02000_D_1_C5":
            // Record 0 never prints this column; every later record does.
            outrec_.IsPrint = recno_ > 0;
            break;
        }
      }
    }
    private class DrawH02000_1 : HojinDrawClass
    {
      public DrawH02000_1(string id_, string printdll_, DataManager dm_)
        : base(id_, printdll_, dm_)
      {
        DataRows = new DataRow[1][];
        // The first six characters of the "_1" ID name the same table the main page reads.
        DataRows[0] = dm_.T.Tables[id_.Substring(0, 6) + '1'].Select(string.Empty, "VIEWIDX");

        // The page count is the rows beyond the first 13, rounded up to groups of 25. For example,
        // 40 rows give (27 + 24) / 25 = 2 pages, and 38 rows give 1.
        MaxPageNo = PrintH02000._RowsCount > 0 ? ((PrintH02000._RowsCount - PrintH02000._row1) + PrintH02000._rowJiyo - 1) / PrintH02000._rowJiyo : 1;

      }
    }
  }
}
