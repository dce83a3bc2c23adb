/*
 * Registers one draw class for the 別表十六（八） form and hooks a zero-condition check into it. The
 * check decides each field by looking up another data entry whose key is built from the field's
 * own name parts.
 */
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    //別表十六（八）
    class PrintH16080 : PrintClass
    {
        public PrintH16080(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            drawClasses.Add(new DrawH16080(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        class DrawH16080 : HojinDrawClass
        {
            public DrawH16080(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                //条件ゼロ
                onJyokenZero += Zero;
            }

            //0印字条件
            private bool Zero(FieldNameClass fieldname_, DataManager dm_,int recno_)
            {
                string kazei = fieldname_.要素３;

                // Only fields whose 要素３ is "17" can yield true, and only when entry
                // {タグ名}_T_1_{要素２}_15 has a nonzero C. With タグ名 H16080 and 要素２ 2, the key is
                // H16080_T_1_2_15. Every other field yields false.
                if (kazei != null && kazei == "17")
                {
                    if (dm_[string.Format("{0}_T_1_{1}_15", fieldname_.タグ名,
                                                            fieldname_.要素２)].C != 0)
                        return true;
                }

                return false;
            }
        }
    }
}
