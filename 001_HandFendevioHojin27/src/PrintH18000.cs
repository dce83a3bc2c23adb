/*
 * Prints form 18, first picking one of two layout IDs from a value on another form. The draw class
 * only adjusts fields at print time. Six amount fields are hidden when zero, a summary field
 * prints only if some amount is nonzero, and fields marked 左括弧 shift left according to the
 * amount's text length.
 */
using System;
using System.Drawing;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
	/// 申告書別表十八号の印刷クラスです。
	/// </summary>
    class PrintH18000 : PrintClass
    {
        public PrintH18000(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // Layout H18000 is used when K01000_T_2_1_13 reads 0 through I; any other value
            // selects H18001.
            ID = DataManager["K01000_T_2_1_13"].I.Equals(0) ? "H18000" : "H18001";
            drawClasses.Add(new DrawH18000(ID, PrintHojin.PRINTDATADLL, dm_));
        }

        class DrawH18000 : HojinDrawClass
        {
            public DrawH18000(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                //条件判定処理
                onJudgeJyoken += JokenPrint;
            }

            //条件判定
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    case "H18000_T_1_2_1":
                    case "H18000_T_1_2_2":
                    case "H18000_T_1_2_3":
                    case "H18000_T_1_2_5":
                    case "H18000_T_1_2_6":
                    case "H18000_T_1_2_7":
                        //金額　ゼロは印刷しない
                        if (dm_[outrec_.FieldName.ToString()].C == new decimal(0))
                        {
                            outrec_.IsPrint = false;
                            return;
                        }

                        break;

                    case "H18000_T_999_1_1":
                        bool p = false;

                        // Checks H18000_T_1_2_1 through _7, skipping _4, and stops at the first
                        // nonzero one.
                        for (int i = 1; i <= 7;i++ )
                        {
                            if (i != 4 &&
                                dm_[string.Format("H18000_T_1_2_{0}",i)].C != 0 ) 
                            {
                                p = true;
                                break;
                            }
                        }
                        outrec_.IsPrint = p;
                        return;

                    default:
                        return;
                }

                // Reached only by the six amount fields with a nonzero value; every other case has
                // already returned.
                if (outrec_.Jyoken.個別判定要素 == "左括弧")
                {
                    // Shifts 3.08 per character beyond the first, capped at 11 characters. An
                    // amount whose text is 12345 moves left by 4 × 3.08 = 12.32, with Y, width and
                    // height kept.
                    int pad = Math.Min(11 , dm_[outrec_.FieldName.ToString()].C.ToString().Length - 1);
                    outrec_.Range = new RectangleF(outrec_.Range.X - (pad * 3.08F),
                                                   outrec_.Range.Y,
                                                   outrec_.Range.Width,
                                                   outrec_.Range.Height);
                }
            }
        }
    }
}
