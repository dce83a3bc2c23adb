/*
 * Prints the 管轄署連絡書 form, choosing the layout ID from a stored value. It registers a draw class
 * whose zero-condition check answers false for every field.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Hojin27
{
    //管轄署連絡書
    class PrintHKANPU : PrintClass
    {
        public PrintHKANPU(string id_, DataManager dm_)
            : base(id_, dm_)
        {
            // The ID gets a "_1" suffix when HKANPU_T_4_1_1 reads 0 through I; otherwise id_ is
            // used unchanged.
            ID = DataManager["HKANPU_T_4_1_1"].I.Equals(0) ? id_ + "_1" : id_;
            drawClasses.Add(new DrawHKANPU(ID, PrintHojin.PRINTDATADLL, dm_));
        }

        class DrawHKANPU : HojinDrawClass
        {
            public DrawHKANPU(string id_, string printdll_, DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                //条件ゼロ
                onJyokenZero += Zero;
            }

            //0印字条件
            private bool Zero(FieldNameClass fieldname_, DataManager dm_,int recno_)
            {
                return false;
            }
        }
    }
}
