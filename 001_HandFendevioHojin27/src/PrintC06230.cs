/*
 * Adds one draw object whose Zero handler decides two field groups from amounts in the
 * C06230_T_1_2 series; every other field gets false.
 */
namespace Hand.Fendevio.Hojin27
{
    using Hand.Fendevio.Lambda;
    using Hand.Fendevio.Lambda.Print;
    using System;

    internal class PrintC06230 : PrintClass
    {
        public PrintC06230(string id_, DataManager dm_) : base(id_, dm_)
        {
            this.drawClasses.Add(new DrawC06230(id_, PrintHojin.PRINTDATADLL, dm_));
        }

        private class DrawC06230 : HojinDrawClass
        {
            public DrawC06230(string id_, string printdll_, DataManager dm_) : base(id_, printdll_, dm_)
            {
                this.onJyokenZero = (JyokenZero)Delegate.Combine(this.onJyokenZero, new JyokenZero(this.Zero));
            }

            /// <summary>
            /// Only fields with 要素１ "1" can return true. In group 5 (except 要素３ "11") the field
            /// checks the amount with the same number. In group 7 (except 要素３ "10") it checks the
            /// next number up; for example, 要素３ "4" reads C06230_T_1_2_5. A non-numeric 要素３ in
            /// group 7 makes int.Parse throw.
            /// </summary>
            private bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                if (fieldname_.要素１ == "1")
                {
                    if (fieldname_.要素２ == "5")
                    {
                        if (fieldname_.要素３ != "11")
                        {
                            return (dm_["C06230_T_1_2_" + fieldname_.要素３].C != 0M);
                        }
                    }
                    else if ((fieldname_.要素２ == "7") && (fieldname_.要素３ != "10"))
                    {
                        return (dm_["C06230_T_1_2_" + Convert.ToString(int.Parse(fieldname_.要素３) + 1)].C != 0M);
                    }
                }
                return false;
            }
        }
    }
}
