/*
 * Computes the first sheet of the form named HUKKO1 from values in the shared DataManager. It
 * switches field attributes by X_SHINKOKUKBNkubunCD, the year and month fields and HUKKO1_T_3_2_5.
 * It copies base amounts from H01010 or H01020 fields and derives the tax lines in a fixed order,
 * where each step reads fields written by earlier ones. It also reads HUKKO3_T_1_3_4 and the
 * HUKKO2_T_1_3_6 total written by CalculateHUKKO2. It then fills account fields and turns
 * institution, branch and deposit texts into numeric codes.
 */
using System;
using System.Windows.Forms;
using Hand.Fendevio.Lambda;

namespace Hand.Fendevio.Hojin27
{
    /// <summary>
    /// 復興特別法人税
    /// </summary>
    public class CalculateHUKKO1 : ICalculate
    {
        #region ICalculate メンバ

        /// <summary>
        /// Identifies the form through ICalculate by returning the fixed text HUKKO1, the same
        /// prefix as the field keys this class writes.
        /// </summary>
        public string FormName
        {
            get
            {
                return "HUKKO1";
            }
        }

        /// <summary>
        /// Recomputes the derived fields from the current contents of D and does not read
        /// eventArgs_. Steps run top to bottom, and later ones read fields set by earlier ones, so
        /// reordering them changes the results.
        /// </summary>
        public void Calculate(DataManager D, EventArgs eventArgs_)
        {
            // The first five assignments below switch attributes on X_SHINKOKUKBNkubunCD. When it
            // is 3, the four T_1_2 fields get P and HUKKO1_T_4_1_1 gets L. Any other value
            // reverses this, so the two groups always carry opposite attributes.
            try
            {
                // 法人復興特別法人税計算書（1枚目）
                D["HUKKO1_T_1_2_1"].A = D["X_SHINKOKUKBNkubunCD"].C == 3 ? FieldAttribute.P : FieldAttribute.L;
                D["HUKKO1_T_1_2_2"].A = D["X_SHINKOKUKBNkubunCD"].C == 3 ? FieldAttribute.P : FieldAttribute.L;
                D["HUKKO1_T_1_2_3"].A = D["X_SHINKOKUKBNkubunCD"].C == 3 ? FieldAttribute.P : FieldAttribute.L;
                D["HUKKO1_T_1_2_4"].A = D["X_SHINKOKUKBNkubunCD"].C == 3 ? FieldAttribute.P : FieldAttribute.L;
                D["HUKKO1_T_4_1_1"].A = D["X_SHINKOKUKBNkubunCD"].C == 3 ? FieldAttribute.L : FieldAttribute.P;

                // && binds tighter than ||, so the test means year above 26, or year 26 with month
                // 4 or later. Year 26 month 4 gives P, year 25 month 12 gives L, and year 27 month
                // 1 gives P.
                if (D["X_JIGYONENDOTOyy"].C > 26 || D["X_JIGYONENDOTOyy"].C == 26 && D["X_JIGYONENDOTOmm"].C >= 4)
                {
                    D["HUKKO1_T_2_1_1"].A = FieldAttribute.P;
                }
                else
                {
                    D["HUKKO1_T_2_1_1"].A = FieldAttribute.L;
                }

                // Starts at DateTime.MinValue so that, if the year and month fields cannot be
                // turned into a date, the range test below fails and only HUKKO1_T_2_1_1 can set
                // the flag.
                DateTime ymdFrom = DateTime.MinValue;
                DateTime ymdKaitei = Utility.WarekiToDateTime(4, 24, 4, 1); // 今回の改訂日
                DateTime ymdKaiteiZenToki = Utility.WarekiToDateTime(4, 26, 3, 31); // 今までの改訂日

                try
                {
                    // Any exception from the conversion is swallowed, leaving ymdFrom at MinValue.
                    // Day 1 is passed, so only the year and month of the start take part in the
                    // comparison.
                    ymdFrom = Utility.WarekiToDateTime(4, D["X_JIGYONENDOFROMyy"].I, D["X_JIGYONENDOFROMmm"].I, 1);
                } catch { }
                // H24/04/01 <= 事業年度開始日 <= H26/03/31 または HUKKO1_T_2_1_1 に値がある場合
                if (ymdKaitei <= ymdFrom && ymdFrom <= ymdKaiteiZenToki || D["HUKKO1_T_2_1_1"].C != 0)
                {
                    // The condition above reads HUKKO1_T_2_1_1 before that field is set to 0
                    // further down, so its stored value still counts. The 1 or 0 written here
                    // gates the amount lines and the deduction below.
                    D["HUKKO1_T_4_1_2"].I = 1;
                }
                else
                {
                    D["HUKKO1_T_4_1_2"].I = 0;
                }

                // 書面提出項目の入力可否を切り替え
                if (D["HUKKO1_T_3_2_5"].C == 0)
                {
                    // Reached when HUKKO1_T_3_2_5 is zero: fields 6, 7, 9, 10, 12 and 14 get P,
                    // and 15 to 17 get L. A nonzero value gives the reverse.
                    D["HUKKO1_T_3_2_6"].A = FieldAttribute.P;
                    D["HUKKO1_T_3_2_7"].A = FieldAttribute.P;
                    D["HUKKO1_T_3_2_9"].A = FieldAttribute.P;
                    D["HUKKO1_T_3_2_10"].A = FieldAttribute.P;
                    D["HUKKO1_T_3_2_12"].A = FieldAttribute.P;
                    D["HUKKO1_T_3_2_14"].A = FieldAttribute.P;
                    
                    D["HUKKO1_T_3_2_15"].A = FieldAttribute.L;
                    D["HUKKO1_T_3_2_16"].A = FieldAttribute.L;
                    D["HUKKO1_T_3_2_17"].A = FieldAttribute.L;
                }
                else
                {
                    D["HUKKO1_T_3_2_15"].A = FieldAttribute.P;
                    D["HUKKO1_T_3_2_16"].A = FieldAttribute.P;
                    D["HUKKO1_T_3_2_17"].A = FieldAttribute.P;

                    D["HUKKO1_T_3_2_6"].A = FieldAttribute.L;
                    D["HUKKO1_T_3_2_7"].A = FieldAttribute.L;
                    D["HUKKO1_T_3_2_9"].A = FieldAttribute.L;
                    D["HUKKO1_T_3_2_10"].A = FieldAttribute.L;
                    D["HUKKO1_T_3_2_12"].A = FieldAttribute.L;
                    D["HUKKO1_T_3_2_14"].A = FieldAttribute.L;
                }

                // 法人復興特別法人税計算書（1枚目）
                // （印紙２）
                D["HUKKO1_T_4_1_1"].S = "修　正";

                // The three amount lines share one rule: each is zero unless HUKKO1_T_4_1_2 is 1
                // and X_SHINKOKUKBNkubunCD is not 2. Otherwise it comes from an H01010 field when
                // K01000_T_1_1_19 is 0 or K01000_T_1_1_42 or K01000_T_1_1_43 is 1, and from the
                // matching H01020 field in all other cases.
                if (D["HUKKO1_T_4_1_2"].I == 1)
                {
                    if (D["X_SHINKOKUKBNkubunCD"].C != 2)
                    {
                        if (D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].C == 1 || D["K01000_T_1_1_43"].C == 1)
                        {
                            D["HUKKO1_T_2_2_1"].C = D["H01010_T_1_1_2"].C;
                        }
                        else
                        {
                            D["HUKKO1_T_2_2_1"].C = D["H01020_T_1_1_7"].C;
                        }
                    }
                    else
                    {
                        D["HUKKO1_T_2_2_1"].C = 0;
                    }
                }
                else
                {
                    D["HUKKO1_T_2_2_1"].C = 0;
                }

                if (D["HUKKO1_T_4_1_2"].I == 1)
                {
                    if (D["X_SHINKOKUKBNkubunCD"].C != 2)
                    {
                        if (D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].C == 1 || D["K01000_T_1_1_43"].C == 1)
                        {
                            D["HUKKO1_T_2_2_2"].C = D["H01010_T_1_1_3"].C;
                        }
                        else
                        {
                            D["HUKKO1_T_2_2_2"].C = D["H01020_T_1_1_8"].C;
                        }
                    }
                    else
                    {
                        D["HUKKO1_T_2_2_2"].C = 0;
                    }
                }
                else
                {
                    D["HUKKO1_T_2_2_2"].C = 0;
                }
                if (D["HUKKO1_T_4_1_2"].I == 1)
                {
                    if (D["X_SHINKOKUKBNkubunCD"].C != 2)
                    {
                        if (D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].C == 1 || D["K01000_T_1_1_43"].C == 1)
                        {
                            D["HUKKO1_T_2_2_3"].C = D["H01010_T_1_1_5"].C;
                        }
                        else
                        {
                            D["HUKKO1_T_2_2_3"].C = D["H01020_T_1_1_10"].C;
                        }
                    }
                    else
                    {
                        D["HUKKO1_T_2_2_3"].C = 0;
                    }
                }
                else
                {
                    D["HUKKO1_T_2_2_3"].C = 0;
                }

                // The net base is the first amount minus the second plus the third, floored at
                // zero. For example, 100 - 150 + 20 = -30 stores 0, while 100 - 50 + 20 stores 70.
                decimal value = D["HUKKO1_T_2_2_1"].C - D["HUKKO1_T_2_2_2"].C + D["HUKKO1_T_2_2_3"].C;

                if (value >= 0)
                {
                    D["HUKKO1_T_2_2_4"].C = value;
                }
                else
                {
                    D["HUKKO1_T_2_2_4"].C = 0;
                }

                // （中小法人の場合）復興税申告対象額は常に0
                D["HUKKO1_T_2_1_1"].C = 0;

                // HUKKO1_T_2_1_2 takes K01000_T_3_1_1 only when HUKKO1_T_2_1_1 is nonzero and
                // X_SHINKOKUKBNkubunCD is not 2; otherwise it is 0.
                if (D["HUKKO1_T_2_1_1"].C != 0)
                {
                    if (D["X_SHINKOKUKBNkubunCD"].C != 2)
                    {
                        D["HUKKO1_T_2_1_2"].C = D["K01000_T_3_1_1"].C;
                    }
                    else
                    {
                        D["HUKKO1_T_2_1_2"].C = 0;
                    }
                }
                else
                {
                    D["HUKKO1_T_2_1_2"].C = 0;
                }

                // A nonzero HUKKO1_T_2_1_2 is used as the divisor, scaling the net base by
                // HUKKO1_T_2_1_1 / HUKKO1_T_2_1_2. The zero case skips the division, so no
                // DivideByZeroException arises, and the net base passes through unchanged. Both
                // paths go through Utility.RoundDown with 3.
                if (D["HUKKO1_T_2_1_2"].C != 0)
                {
                    D["HUKKO1_T_2_2_5"].C = Utility.RoundDown(D["HUKKO1_T_2_2_4"].C * D["HUKKO1_T_2_1_1"].C / D["HUKKO1_T_2_1_2"].C, 3);
                }
                else
                {
                    D["HUKKO1_T_2_2_5"].C = Utility.RoundDown(D["HUKKO1_T_2_2_4"].C, 3);
                }
                // （ロ）
                D["HUKKO1_T_1_1_1"].C = D["HUKKO1_T_2_2_5"].C;
                // （２）法人税額
                D["HUKKO1_T_1_1_2"].C = D["HUKKO1_T_1_1_1"].C * 0.1m;

                // （３）所得税額
                D["HUKKO1_T_2_3_1"].C = D["HUKKO3_T_1_3_4"].C;
                // （４）控除税額
                D["HUKKO1_T_2_3_2"].C = D["X_SHINKOKUKBNkubunCD"].C != 2 && D["HUKKO1_T_4_1_2"].I == 1 ?
                    D["HUKKO2_T_1_3_6"].C : 0;

                // The credited deduction is capped by the tax left after income tax: tax 1000,
                // income tax 300 and deduction 900 give min(700, 900) = 700. HUKKO1_T_2_3_2 above
                // comes from HUKKO2_T_1_3_6, the last total CalculateHUKKO2 writes, and is 0 when
                // X_SHINKOKUKBNkubunCD is 2 or HUKKO1_T_4_1_2 is not 1.
                D["HUKKO1_T_2_3_3"].C = Math.Min(D["HUKKO1_T_1_1_2"].C - D["HUKKO1_T_2_3_1"].C, D["HUKKO1_T_2_3_2"].C);

                // （５）帰属額
                D["HUKKO1_T_1_1_3"].C = D["HUKKO1_T_2_3_1"].C + D["HUKKO1_T_2_3_3"].C;
                // （６）差引所得税の額((２－５))
                D["HUKKO1_T_1_1_4"].C = Utility.RoundDown(D["HUKKO1_T_1_1_2"].C - D["HUKKO1_T_1_1_3"].C, 2);

                D["HUKKO1_T_2_3_4"].C = D["HUKKO1_T_1_1_3"].C;
                // This is the unused rest of the deduction. Continuing the example, 900 - 700 =
                // 200, which line (7) then copies.
                D["HUKKO1_T_2_3_5"].C = D["HUKKO1_T_2_3_2"].C - D["HUKKO1_T_2_3_3"].C;
                // （７）中間申告復興特別法人税額
                D["HUKKO1_T_1_1_5"].C = D["HUKKO1_T_2_3_5"].C;

                // 合計税額　-----------
                D["HUKKO1_T_1_2_1"].C = 0;

                // With all four T_1_2 lines at zero, the sum below reduces to line (6) minus line
                // (7).
                D["HUKKO1_T_1_2_2"].C = 0;

                D["HUKKO1_T_1_2_3"].C = 0;


                D["HUKKO1_T_1_2_4"].C = 0;

                // （５）充当合計
                if (D["X_SHINKOKUKBNkubunCD"].C == 3)
                {
                    // This applies only when X_SHINKOKUKBNkubunCD is 3. For example, a line (6) of
                    // 4000 and a line (7) of 200 give 3800 before Utility.RoundDown with 2. Any
                    // other value stores 0.
                    D["HUKKO1_T_1_2_5"].C = Utility.RoundDown(D["HUKKO1_T_1_1_4"].C - D["HUKKO1_T_1_2_3"].C + D["HUKKO1_T_1_2_4"].C - D["HUKKO1_T_1_1_5"].C, 2);
                }
                else
                {
                    D["HUKKO1_T_1_2_5"].C = 0;
                }

                // Uses the same three-field test as the amount lines to choose between the H01010
                // and H01020 sources.
                D["HUKKO1_T_3_1_1"].S = D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].C == 1 || D["K01000_T_1_1_43"].C == 1 ? D["H01010_T_5_1_1"].S : D["H01020_T_4_2_1"].S;

                if (D["K01000_T_1_1_19"].C == 0 || D["K01000_T_1_1_42"].C == 1 || D["K01000_T_1_1_43"].C == 1)
                {
                    D["HUKKO1_T_3_2_2"].C = D["H01010_T_4_2_20"].C;
                    D["HUKKO1_T_3_2_3"].C = D["H01010_T_4_2_21"].C;
                    D["HUKKO1_T_3_2_4"].C = D["H01010_T_4_2_22"].C;
                }
                else
                {
                    D["HUKKO1_T_3_2_2"].C = D["H01020_T_3_2_20"].C;
                    D["HUKKO1_T_3_2_3"].C = D["H01020_T_3_2_21"].C;
                    D["HUKKO1_T_3_2_4"].C = D["H01020_T_3_2_22"].C;
                }

                // 種類
                D["HUKKO1_T_3_2_1"].C = D["HUKKO1_T_3_2_2"].C != 0 ? 4 : 0;

                // HUKKO1_T_3_2_1 above is 4 whenever HUKKO1_T_3_2_2 is nonzero and 0 otherwise.
                // The name fields are emptied here before their codes are derived.
                D["HUKKO1_T_3_2_6"].S = "";
                D["HUKKO1_T_3_2_7"].S = "";
                // 金融機関の種類
                if (D["HUKKO1_T_3_2_7"].S == "")
                {
                    // The chain maps the institution text to a code: empty 0, 銀行 1, 金庫 2, 組合 3, 農協
                    // 4, 漁協 5. Text matching none of these leaves HUKKO1_T_3_2_8 as it was.
                    D["HUKKO1_T_3_2_8"].C = 0;
                }
                else if (D["HUKKO1_T_3_2_7"].S == "銀行")
                {
                    D["HUKKO1_T_3_2_8"].C = 1;
                }
                else if (D["HUKKO1_T_3_2_7"].S == "金庫")
                {
                    D["HUKKO1_T_3_2_8"].C = 2;
                }
                else if (D["HUKKO1_T_3_2_7"].S == "組合")
                {
                    D["HUKKO1_T_3_2_8"].C = 3;
                }
                else if (D["HUKKO1_T_3_2_7"].S == "農協")
                {
                    D["HUKKO1_T_3_2_8"].C = 4;
                }
                else if (D["HUKKO1_T_3_2_7"].S == "漁協")
                {
                    D["HUKKO1_T_3_2_8"].C = 5;
                }

                D["HUKKO1_T_3_2_9"].S = "";
                D["HUKKO1_T_3_2_10"].S = "";
                // 本支店の別
                if (D["HUKKO1_T_3_2_10"].S == "")
                {
                    // The chain maps the branch text to a code: empty 0, 本店 1, 支店 2, 本所 3, 支所 4,
                    // 出張所 5, 上記以外 9. Unmatched text keeps the old HUKKO1_T_3_2_11.
                    D["HUKKO1_T_3_2_11"].C = 0;
                }
                else if (D["HUKKO1_T_3_2_10"].S == "本店")
                {
                    D["HUKKO1_T_3_2_11"].C = 1;
                }
                else if (D["HUKKO1_T_3_2_10"].S == "支店")
                {
                    D["HUKKO1_T_3_2_11"].C = 2;
                }
                else if (D["HUKKO1_T_3_2_10"].S == "本所")
                {
                    D["HUKKO1_T_3_2_11"].C = 3;
                }
                else if (D["HUKKO1_T_3_2_10"].S == "支所")
                {
                    D["HUKKO1_T_3_2_11"].C = 4;
                }
                else if (D["HUKKO1_T_3_2_10"].S == "出張所")
                {
                    D["HUKKO1_T_3_2_11"].C = 5;
                }
                else if (D["HUKKO1_T_3_2_10"].S == "上記以外")
                {
                    D["HUKKO1_T_3_2_11"].C = 9;
                }

                D["HUKKO1_T_3_2_12"].S = "";
                // 預金の種類
                if (D["HUKKO1_T_3_2_12"].S == "")
                {
                    // The chain maps the deposit text to a code: empty 0, 普通 1 through 貯蓄 6, その他
                    // 9. Unmatched text keeps the old HUKKO1_T_3_2_13.
                    D["HUKKO1_T_3_2_13"].C = 0;
                }
                else if (D["HUKKO1_T_3_2_12"].S == "普通")
                {
                    D["HUKKO1_T_3_2_13"].C = 1;
                }
                else if (D["HUKKO1_T_3_2_12"].S == "当座")
                {
                    D["HUKKO1_T_3_2_13"].C = 2;
                }
                else if (D["HUKKO1_T_3_2_12"].S == "納税準備")
                {
                    D["HUKKO1_T_3_2_13"].C = 3;
                }
                else if (D["HUKKO1_T_3_2_12"].S == "通知")
                {
                    D["HUKKO1_T_3_2_13"].C = 4;
                }
                else if (D["HUKKO1_T_3_2_12"].S == "別段")
                {
                    D["HUKKO1_T_3_2_13"].C = 5;
                }
                else if (D["HUKKO1_T_3_2_12"].S == "貯蓄")
                {
                    D["HUKKO1_T_3_2_13"].C = 6;
                }
                else if (D["HUKKO1_T_3_2_12"].S == "その他")
                {
                    D["HUKKO1_T_3_2_13"].C = 9;
                }

                // The remaining account text fields are cleared last, after all codes are set.
                D["HUKKO1_T_3_2_14"].S = "";
                D["HUKKO1_T_3_2_15"].S = "";
                D["HUKKO1_T_3_2_16"].S = "";
                D["HUKKO1_T_3_2_17"].S = "";
            }
            catch (Exception ex)
            {
                // Rethrows to the caller. Fields written before the failure keep their new values,
                // because nothing is rolled back.
                throw ex;
            }
        }

        #endregion
    }
}
