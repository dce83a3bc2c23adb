/*
 * Chooses layout C06523_1 when C06523_T_4_1_1 is 0 and C06523 otherwise, and hands that ID to one
 * draw object. Its Zero handler decides four fields from fixed sibling amounts.
 */
namespace Hand.Fendevio.Hojin27
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;

    internal class PrintC06523 : PrintClass
    {
        public PrintC06523(string id_, DataManager dm_) : base(id_, dm_)
        {
            base.ID = base.DataManager["C06523_T_4_1_1"].I.Equals(0) ? "C06523_1" : "C06523";
            this.drawClasses.Add(new DrawC06523(base.ID, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawC06523 : HojinDrawClass
        {
            public DrawC06523(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                this.onJyokenZero = (JyokenZero)Delegate.Combine(this.onJyokenZero, new JyokenZero(this.Zero));
            }

            /// <summary>
            /// Each listed field returns true when one fixed other amount is nonzero, and every
            /// other field gets false. T_1_1_3 follows T_1_1_1, T_1_1_5 follows T_1_1_3, T_2_1_5
            /// follows T_2_1_3, and T_3_1_3 follows T_3_1_1. T_1_1_3 is therefore both a decided
            /// field and the source for T_1_1_5.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                string str;
                if ((str = fieldname_.ToString()) != null)
                {
                    if (str == "C06523_T_1_1_3")
                    {
                        return (dm_["C06523_T_1_1_1"].C != 0M);
                    }
                    if (str == "C06523_T_1_1_5")
                    {
                        return (dm_["C06523_T_1_1_3"].C != 0M);
                    }
                    if (str == "C06523_T_2_1_5")
                    {
                        return (dm_["C06523_T_2_1_3"].C != 0M);
                    }
                    if (str == "C06523_T_3_1_3")
                    {
                        return (dm_["C06523_T_3_1_1"].C != 0M);
                    }
                }
                return false;
            }
        }
    }
}
