/*
 * Reads one risk value from an Access CVD-RISK.mdb file kept beside the executable. A lookup turns
 * age and blood-pressure bands into a row ID and sex, smoking code and cholesterol band into a
 * column name, then GetData opens the shared static connection, reads that single cell and closes
 * it. DM uses IDs 1–16 and HT IDs 17–32 of the same cholesterol table. HT does not create the
 * connection, so connCVD (called by DM) must have run first.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace NCD_Notify
{
   public static class dbCVDRisk
    {
       public static OleDbConnection cvdCon;
       public static int rowStart = 0;
       public static int addRow = 0;
       public static string fcho;

       public  static string strConn = "Provider = Microsoft.Jet.OLEDB.4.0 ; DataBase =" + Application.StartupPath+ @"\CVD-RISK.mdb" + @";user=admin;password=";
       

       public static void connCVD()
       {

           cvdCon = new OleDbConnection(strConn);
       }

        //** Column
       public static string cal_column(int csex, string csmoke, int ccho)
       {
           string csex1;
           string csmoke1;
           string cho;

           // Any sex code other than 1 is treated as "w".
           if (csex == 1)
           {
               csex1 = "m";
           }
           else
           {
               csex1 = "w";
           }

           csmoke1 = csmoke;
           
           // Cholesterol becomes a band label: up to 199 → "16", 200–239 → "20", 240–279 → "24",
           // 280–319 → "28", 320 and up → "32"; so sex 2 with cholesterol 210 yields "w" + smoke +
           // "20".
           if (ccho <= 199)
           {
               fcho = "16";
           }
           else if (ccho >= 200 && ccho <= 239)
           {
               fcho = "20";
           }
           else if (ccho >= 240 && ccho <= 279)
           {
               fcho = "24";
           }
           else if (ccho >= 280 && ccho <= 319)
           {
               fcho = "28";
           }
           else if (ccho >= 320)
           {
               fcho = "32";
           }


           cho = csex1.ToString() + csmoke1.ToString() + fcho;

           return cho;
       }

       
       public static string DM( int sex, string smoke, int cho, int age, int bp )
       {
           connCVD();

           int row;
           string field;
           string sql;

           // Age picks the block start (70+ → 0, 60–69 → 4, 50–59 → 8, up to 49 → 12) and blood
           // pressure the offset inside it (180+ → 0 down to 139 and under → 3); for example age
           // 55 and bp 150 give row 8 + 2 + 1 = 11.
           if (age >= 70)
           {
               rowStart = 0;
           }
           else if (age >= 60 && age <= 69)
           {
               rowStart = 4;
           }
           else if (age >= 50 && age <= 59)
           {
               rowStart = 8;
           }
           else if (age <= 49)
           {
               rowStart = 12;
           }


           if (bp >= 180)
           {
               addRow = 0;
           }
           else if (bp >= 160 && bp <= 179)
           {
               addRow = 1;
           }
           else if (bp >= 140 && bp <= 159)
           {
               addRow = 2;
           }
           else if (bp <= 139)
           {
               addRow = 3;
           }
            
           row = rowStart + addRow + 1;
           
           field = cal_column(sex, smoke, cho);



           // The column name is bracket-quoted with any ] doubled so it stays one identifier; the
           // row ID is an int and is appended as is.
           sql = "SELECT [" + field.Replace("]", "]]") + "] FROM cholesterol  where ID=" + row;

           return GetData(sql); 

       }

       public static string HT(int sex, string smoke, int cho, int age, int bp)
       {
           int row;
           string field;
           string sql;

           // Same banding as DM but shifted by 16, so HT reads IDs 17–32; for example age 72 and
           // bp 185 give row 17.
           if (age >= 70)
           {
               rowStart = 16;
           }
           else if (age >= 60 && age <= 69)
           {
               rowStart = 20;
           }
           else if (age >= 50 && age <= 59)
           {
               rowStart = 24;
           }
           else if (age <= 49)
           {
               rowStart = 28;
           }


           if (bp >= 180)
           {
               addRow = 0;
           }
           else if (bp >= 160 && bp <= 179)
           {
               addRow = 1;
           }
           else if (bp >= 140 && bp <= 159)
           {
               addRow = 2;
           }
           else if (bp <= 139)
           {
               addRow = 3;
           }
           
           row = rowStart + addRow + 1;

           field = cal_column(sex, smoke, cho);


           sql = "SELECT [" + field.Replace("]", "]]") + "] FROM cholesterol  where ID=" + row;

           return GetData(sql);

       }


       public static bool openConnection()
       {
           try
           {
               if (cvdCon.State == ConnectionState.Closed)
               {
                   cvdCon.Open();
               }
               return true;
           }
           catch (OleDbException ex)
           {
               MessageBox.Show("ไม่สามารถเปิดการเชื่อมต่อระบบฐานข้อมูล MS Access CVD-Risk ได้ เนื่องจาก  " + ex.Message, "พบความผิดพลาดในการเชื่อมต่อฐษนข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           return false;
       }

       public static bool closeConnection()
       {
           try
           {
               cvdCon.Close();

               return true;
           }
           catch (OleDbException ex)
           {
               MessageBox.Show("ไม่สามารถปิดการเชื่อมต่อระบบฐานข้อมูล  MS Access CVD-Risk ได้ เนื่องจาก  " + ex.Message, "พบความผิดพลาดในการเชื่อมต่อฐษนข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           return false;
       }

       /// <summary>
       /// Opens, fills table tbRisk and closes in finally so the connection is released even if
       /// Fill throws; it returns the first cell of the first row as text, and an ID with no
       /// matching row makes Rows[0] throw.
       /// </summary>
       public static string GetData(string sql)
       {

           openConnection();
           OleDbDataAdapter da = new OleDbDataAdapter(sql, cvdCon);
           DataSet ds = new DataSet();
           try
           {
               da.Fill(ds, "tbRisk");
           }
           finally
           {
               closeConnection();
           }

           return ds.Tables[0].Rows[0][0].ToString();
       }

    }
}
