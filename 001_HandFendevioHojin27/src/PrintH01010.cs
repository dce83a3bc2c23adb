/*
 * Draws the H01010 and H01020 forms with a single draw class that keys on the form id kept in ID_.
 * Two callbacks are registered on the base draw class. Zero returns true for certain fields when
 * their controlling DataManager values meet a condition. JokenPrint adjusts the text or sets
 * IsPrint field by field. Margin shifts the whole layout 1.5 units to the left.
 */
using System;
using Hand.Fendevio.Lambda;
using Hand.Fendevio.Lambda.Print;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualBasic;

namespace Hand.Fendevio.Hojin27
{
    class PrintH01010 : PrintClass
    {
        public PrintH01010(string id_, Hand.Fendevio.Lambda.DataManager dm_)
            : base(id_, dm_)
        {
            DrawClasses.Add(new DrawH01010(id_, PrintHojin.PRINTDATADLL, dm_));
        }
        class DrawH01010 : HojinDrawClass
        {
            /// <summary>
            /// Form id, H01010 or H01020, used by the name-field cases below; any other id hides
            /// those fields.
            /// </summary>
            string ID_;
            public DrawH01010(string id_, string printdll_, Hand.Fendevio.Lambda.DataManager dm_)
                : base(id_, printdll_, dm_)
            {
                ID_ = id_;
                onJyokenZero += new JyokenZero(Zero);
                onJudgeJyoken += new judgeJyoken(JokenPrint);
                Margin = new PointF(-1.5f, 0f);
            }
            /// <summary>
            /// Returns true for the listed fields when their condition holds; any field not listed
            /// gives false.
            /// </summary>
            bool Zero(FieldNameClass fieldname_, DataManager dm_, int recno_)
            {
                switch (fieldname_.ToString())
                {
                    // True when the paired amount H01010_T_4_1_4 is non-zero.
                    case "H01010_T_4_1_5":
                        if (!dm_["H01010_T_4_1_4"].C.Equals(0M))
                            return true;
                        break;
                    case "H01010_T_1_1_9":
                        if (dm_["H02000_T_1_2_8"].S.Equals("特定同族会社"))
                            return true;
                        break;
                    // True for declaration kind 3, as is H01020_T_1_2_6 below.
                    case "H01010_T_1_2_7":
                        if (dm_["X_SHINKOKUKBNkubunCD"].I == 3)
                            return true;
                        break;
                    // When H05010_T_3_5_1 is at most 100,000,000 and K01000_T_1_1_21 is zero, the
                    // result is whether K01000_T_1_1_48 is 0; otherwise it is false. For the
                    // values 50,000,000, 0 and 0 this gives true, while H01010_T_2_2_7 gives
                    // false.
                    case "H01010_T_2_2_6":
                        if (dm_["H05010_T_3_5_1"].C <= 100000000M && dm_["K01000_T_1_1_21"].I == 0)
                            return dm_["K01000_T_1_1_48"].I == 0;
                        break;
                    // True when H05010_T_3_5_1 exceeds 100,000,000 or K01000_T_1_1_21 is 1;
                    // otherwise true only when K01000_T_1_1_48 is 1.
                    case "H01010_T_2_2_7":
                        if (dm_["H05010_T_3_5_1"].C > 100000000M || dm_["K01000_T_1_1_21"].I == 1)
                            return true;
                        return dm_["K01000_T_1_1_48"].I == 1;
                    case "H01020_T_1_2_6":
                        if (dm_["X_SHINKOKUKBNkubunCD"].I == 3)
                            return true;
                        break;
                    case "H01020_T_3_1_6":
                        if (!dm_["H01020_T_3_1_5"].C.Equals(0M))
                            return true;
                        break;
                    case "H01020_T_6_4_4":
                        if (dm_["K01000_T_1_1_22"].I == 1)
                            return true;
                        break;
                    // Complements H01020_T_6_4_4 on K01000_T_1_1_22, so exactly one of the two
                    // returns true.
                    case "H01020_T_6_4_7":
                        return (!(dm_[(object)"K01000_T_1_1_22"].I == 1));
                }

                return false;
            }
            private void JokenPrint(ref OutRecClass outrec_, DataManager dm_, int recno_)
            {
                switch (outrec_.FieldName.ToString())
                {
                    default:
                        break;
                    // Each full-width space becomes two half-width spaces before the narrow
                    // conversion, so it stays two characters wide. The result is then padded on
                    // the right to the field's fixed width.
                    case "X_SEIRIBANGO":
                        string temp = Strings.StrConv(outrec_.Text[0].Replace("　", "  "), VbStrConv.Narrow, 0);
                        outrec_.Text[0] = temp.PadRight(outrec_.OutFormat.固定桁数);
                        break;
                    // Printed only when K01000_T_1_1_19, 20 and 41 are all zero.
                    case "H02000_T_1_2_8":
                        outrec_.IsPrint = (dm_["K01000_T_1_1_19"].I == 0 && dm_["K01000_T_1_1_20"].I == 0
                            && dm_["K01000_T_1_1_41"].I == 0);
                        break;
                    case "K01000_T_1_1_1":
                        // The value 1 prints 白色申告; any other value prints 青色申告.
                        outrec_.Text[0] = dm_["K01000_T_1_1_1"].I == 1 ? "白色申告" : "青色申告";
                        break;
                    // Each name field prints only when its flag for the current form is zero. The
                    // flags are H01010_T_6_1_1 to 6_1_5 or H01020_T_5_1_1 to 5_1_5; for example,
                    // X_DAIHYONM uses flag 1 and X_DAIHYONMKN uses flag 4.
                    case "X_DAIHYONMKN":
                        switch (ID_)
                        {
                            case "H01010": outrec_.IsPrint = dm_["H01010_T_6_1_4"].C == 0; break;
                            case "H01020": outrec_.IsPrint = dm_["H01020_T_5_1_4"].C == 0; break;
                            default: outrec_.IsPrint = false; break;
                        }
                        break;
                    case "X_DAIHYONM":
                        switch (ID_)
                        {
                            case "H01010": outrec_.IsPrint = dm_["H01010_T_6_1_1"].C == 0; break;
                            case "H01020": outrec_.IsPrint = dm_["H01020_T_5_1_1"].C == 0; break;
                            default: outrec_.IsPrint = false; break;
                        }
                        break;
                    case "X_KEIRSEKININSHA":
                        switch (ID_)
                        {
                            case "H01010": outrec_.IsPrint = dm_["H01010_T_6_1_2"].C == 0; break;
                            case "H01020": outrec_.IsPrint = dm_["H01020_T_5_1_2"].C == 0; break;
                            default: outrec_.IsPrint = false; break;
                        }
                        break;
                    case "X_ZEIRISHIJIMUSYONM":
                        switch (ID_)
                        {
                            case "H01010": outrec_.IsPrint = dm_["H01010_T_6_1_5"].C == 0; break;
                            case "H01020": outrec_.IsPrint = dm_["H01020_T_5_1_5"].C == 0; break;
                            default: outrec_.IsPrint = false; break;
                        }
                        break;
                    // These three tax-accountant fields share flag 3.
                    case "X_ZEIRISHIKATAGAKI":
                    case "X_ZEIRISHINM":
                    case "X_ZEIRISHITYOKUSETUZYUNIN":
                        switch (ID_)
                        {
                            case "H01010": outrec_.IsPrint = dm_["H01010_T_6_1_3"].C == 0; break;
                            case "H01020": outrec_.IsPrint = dm_["H01020_T_5_1_3"].C == 0; break;
                            default: outrec_.IsPrint = false; break;
                        }
                        break;
                    case "H01020_T_4_2_3":
                    case "H01010_T_5_2_1":
                        // Two outputs share each field. The one marked 要 prints when the value is
                        // not 1 and the other only when it is 1, so exactly one of them shows.
                        if (outrec_.Jyoken.個別判定要素 == "要")
                            outrec_.IsPrint = dm_[(object)outrec_.FieldName.ToString()].I != 1;
                        else
                            outrec_.IsPrint = dm_[(object)outrec_.FieldName.ToString()].I == 1;
                        break;
                    case "H01010_T_2_2_1":
                        // Cuts the text at the first ".0", so 19.0 prints as 19 while 23.9 is left
                        // unchanged.
                        if (outrec_.Text[0].IndexOf(".0") != -1)
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf(".0"));
                        break;

                    case "H01010_T_2_2_2":
                        // Outputs with no data field are the marks named 25.5_取消線 and 23.9_取消線.
                        // Each prints only when H01010_T_2_1_3 is non-zero and the rate equals the
                        // number in its name; any other mark is hidden.
                        if (outrec_.Jyoken.実体なし)
                        {
                            if (!dm_["H01010_T_2_1_3"].C.Equals(0M))
                            {
                                if (outrec_.Jyoken.個別判定要素 == "25.5_取消線")
                                    outrec_.IsPrint = dm_["H01010_T_2_2_2"].C == 25.5M;
                                else if (outrec_.Jyoken.個別判定要素 == "23.9_取消線")
                                    outrec_.IsPrint = dm_["H01010_T_2_2_2"].C == 23.9M;
                                else
                                    outrec_.IsPrint = false;
                            }
                            else
                                outrec_.IsPrint = false;
                        }
                        else
                        {
                            // An output with a data field gets the same ".0" trim as
                            // H01010_T_2_2_1.
                            if (outrec_.Text[0].IndexOf(".0") != -1)
                                outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf(".0"));
                        }
                        break;
                    // Same as H01010_T_2_2_2, but gated by H01010_T_2_1_5.
                    case "H01010_T_2_2_3":
                        if (outrec_.Jyoken.実体なし)
                        {
                            if (!dm_["H01010_T_2_1_5"].C.Equals(0M))
                            {
                                if (outrec_.Jyoken.個別判定要素 == "25.5_取消線")
                                    outrec_.IsPrint = dm_["H01010_T_2_2_3"].C == 25.5M;
                                else if (outrec_.Jyoken.個別判定要素 == "23.9_取消線")
                                    outrec_.IsPrint = dm_["H01010_T_2_2_3"].C == 23.9M;
                                else
                                    outrec_.IsPrint = false;
                            }
                            else
                                outrec_.IsPrint = false;
                        }
                        else
                        {
                            if (outrec_.Text[0].IndexOf(".0") != -1)
                                outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf(".0"));
                        }
                        break;
                    // The H01020_T_6_3 rate fields get the same ".0" trim.
                    case "H01020_T_6_3_1":
                        if (outrec_.Text[0].IndexOf(".0") != -1)
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf(".0"));
                        break;
                    case "H01020_T_6_3_2":
                        if (outrec_.Text[0].IndexOf(".0") != -1)
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf(".0"));
                        break;
                    case "H01020_T_6_3_3":
                        if (outrec_.Text[0].IndexOf(".0") != -1)
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf(".0"));
                        break;
                    case "H01020_T_6_3_4":
                        if (outrec_.Text[0].IndexOf(".0") != -1)
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf(".0"));
                        break;
                    case "H01020_T_6_3_5":
                        if (outrec_.Text[0].IndexOf(".0") != -1)
                            outrec_.Text[0] = outrec_.Text[0].Substring(0, outrec_.Text[0].IndexOf(".0"));
                        break;

                }
            }
        }
    }
}
