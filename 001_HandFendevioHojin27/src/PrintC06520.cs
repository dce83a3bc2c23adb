/*
 * Picks layout C06520_1 when C06520_T_4_1_1 is 0 and C06520 otherwise. It passes that chosen ID,
 * not the incoming one, to its single draw object, whose Zero handler decides three summary
 * fields.
 */
namespace Hand.Fendevio.Hojin27
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;

    internal class PrintC06520 : PrintClass
    {
        public PrintC06520(string id_, DataManager dm_) : base(id_, dm_)
        {
            base.ID = base.DataManager["C06520_T_4_1_1"].I.Equals(0) ? "C06520_1" : "C06520";
            this.drawClasses.Add(new DrawC06520(base.ID, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawC06520 : HojinDrawClass
        {
            public DrawC06520(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                this.onJyokenZero = (JyokenZero)Delegate.Combine(this.onJyokenZero, new JyokenZero(this.Zero));
            }

            /// <summary>
            /// Each of C06520_T_2_4_1 to C06520_T_2_4_3 returns true when any of rows 1 to 3 in the
            /// same column is nonzero. For example, if 要素３ is "2", it reads C06520_T_2_1_2,
            /// C06520_T_2_2_2 and C06520_T_2_3_2. Every other field gets false.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                string str;
                if ((str = fieldname_.ToString()) != null)
                {
                    if ((str == "C06520_T_2_4_1") || (str == "C06520_T_2_4_3") || (str == "C06520_T_2_4_2"))
                    {
                        return ((dm_[string.Format("C06520_T_2_1_{0}", fieldname_.要素３)].C != 0M) || (dm_[string.Format("C06520_T_2_2_{0}", fieldname_.要素３)].C != 0M)) || (dm_[string.Format("C06520_T_2_3_{0}", fieldname_.要素３)].C != 0M);
                    }
                }
                return false;
            }
        }
    }
}
