/*
 * Registers one draw class for the 別表十六（十） form with a zero-condition check covering three groups
 * of fields. Each field is paired with another column's entry in the data manager. The check
 * returns true only when that paired entry's C is nonzero, and unlisted fields always return
 * false.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    //別表十六（十）
    class PrintH16100 : PrintClass
        {
            public PrintH16100(string id_, DataManager dm_)
                : base(id_, dm_)
            {
                drawClasses.Add(new DrawH16100(id_, PrintHojin.PRINTDATADLL, dm_));
            }

            class DrawH16100 : HojinDrawClass
            {
                public DrawH16100(string id_, string printdll_, DataManager dm_)
                    : base(id_, printdll_, dm_)
                {
                    //条件ゼロ
                    onJyokenZero += Zero;
                }

                //0印字条件
                private bool Zero(FieldNameClass fieldname_, DataManager dm_,int recno_)
                {
                    // The row in the looked-up key comes from 要素２, not from the case label. For
                    // example, if 要素２ is 3 for H16100_T_1_3_13, entry H16100_T_1_3_11 decides.
                    switch (fieldname_.ToString())
                    {
                        case "H16100_T_1_1_13":
                        case "H16100_T_1_2_13":
                        case "H16100_T_1_3_13":
                        case "H16100_T_1_4_13":
                        case "H16100_T_1_5_13":
                            //金額　ゼロは印刷しない
                            if (dm_[string.Format("H16100_T_1_{0}_11"
                                                , fieldname_.要素２)].C != 0)
                                return true;
                            break;
                        // This field, listed only for row 6, pairs column 5 with column 3 of the
                        // row given by 要素２.
                        case "H16100_T_1_6_5":
                            //個数　ゼロは印刷しない 
                            if (dm_[string.Format("H16100_T_1_{0}_3"
                                                , fieldname_.要素２)].C != 0)
                                return true;
                            break;
                        // Column 16 fields pair with column 14 by the same rule as the column 13
                        // group.
                        case "H16100_T_1_1_16":
                        case "H16100_T_1_2_16":
                        case "H16100_T_1_3_16":
                        case "H16100_T_1_4_16":
                        case "H16100_T_1_5_16":
                            //金額　ゼロは印刷しない
                            if (dm_[string.Format("H16100_T_1_{0}_14"
                                                , fieldname_.要素２)].C != 0)
                                return true;
                            break;
                    }

                    return false;
                }
            }
        }
}
