/*
 * Computes a kidney-filtration estimate from a sex code, age and serum creatinine, and maps such
 * an estimate to a one-letter colour band; the two static methods keep no state of their own.
 */
using System;

namespace NCD_Notify
{
    class CKD
    {
        /// <summary>
        /// Returns A × (Cr/Kscr)^Cons × 0.993^age; for example sex 1, age 50, Cr 1.8 gives 141 ×
        /// 2^-1.209 ≈ 61.0, times 0.993^50 ≈ 0.704, so about 42.9. A sex code other than 1 or 2
        /// leaves A at 0, so the product comes out 0.
        /// </summary>
        public static double CKD_cal(int sex, int age, double Cr ) 
        {
            double Scr = Cr;
            double Cons = 0.0;
            double Kscr = 0.0;
            int A=0;
            double B;
            double C;
            double D;

            if (sex == 1)    // เพศชาย
            {
                Kscr = 0.9;
                A = 141;
                // The exponent changes where Scr/Kscr crosses 1.
                if (Cr <= Kscr) // ค่าน้อยกว่าหรือเท่ากับ 0.9
                {
                    Cons = -0.411;
                }
                else if (Cr > Kscr) // ค่ามากกว่า 0.9
                {
                    Cons = -1.209;
                }
            }
            else
            {
                if (sex == 2)  // เพศหญิง
                {
                    Kscr = 0.7;
                    A = 144;
                    if (Cr <= Kscr)  // ค่าน้อยกว่า 0.7
                    {
                        Cons = -0.329;
                    }
                    else if (Cr > Kscr)  // ค่ามากกว่า 0.7
                    {
                        Cons = -1.209;
                    }
                }
            }

            B = A * Math.Pow((Scr / Kscr), Cons);
            C = Math.Pow(0.993, age);
            D = B * C;
            return D;
        }

        public static string eGFR_State(double p_eGFR) // สัญลักษณ์ให้ตรงกับขั้นสถานะของ Reference Comparison status color
        {
          
            string color_Key = "";
            // Bands are tested from the top down, so each value falls in exactly one; only NaN
            // fails every comparison and gets "n".
            if (p_eGFR >= 90)
            {
                color_Key = "g";
            }
            else if (p_eGFR >= 60 && p_eGFR < 90)
            {
                color_Key = "y";
            }
            else if (p_eGFR >= 30 && p_eGFR < 60)
            {
                color_Key = "o";
            }
            else if (p_eGFR >= 15 && p_eGFR < 30)
            {
                color_Key = "r";
            }
            else if (p_eGFR < 15)
            {
                color_Key = "b";
            }
            else
            {
                color_Key = "n";
            }

            return color_Key;
        }
    }
}
