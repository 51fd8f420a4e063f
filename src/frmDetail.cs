using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NCD_Notify
{
    public partial class frmDetail : Form
    {
        public frmDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists every NCD patient with the eGFR, its CKD colour key and the CVD risk key: DM for
        /// diabetics (dm 1), HT for the others.
        /// </summary>
        private void frmDetail_Load(object sender, EventArgs e)
        {
            db_conn.db_connect();
            dbCVDRisk.connCVD();

            DataTable dt = db_conn.GetData("SELECT hn, sex, age, cr, cho, bp, smoke, dm FROM ncd_patient", "ncd_patient");

            foreach (DataRow row in dt.Rows)
            {
                int sex = Convert.ToInt32(row["sex"]);
                int age = Convert.ToInt32(row["age"]);
                int cho = Convert.ToInt32(row["cho"]);
                int bp = Convert.ToInt32(row["bp"]);
                string smoke = row["smoke"].ToString();

                double eGFR = CKD.CKD_cal(sex, age, Convert.ToDouble(row["cr"]));
                string ckdKey = CKD.eGFR_State(eGFR);
                string riskKey;
                if (Convert.ToInt32(row["dm"]) == 1)
                {
                    riskKey = dbCVDRisk.DM(sex, smoke, cho, age, bp);
                }
                else
                {
                    riskKey = dbCVDRisk.HT(sex, smoke, cho, age, bp);
                }

                int i = dgvPatient.Rows.Add(row["hn"].ToString(), eGFR.ToString("0.00"), ckdKey, riskKey);
                dgvPatient.Rows[i].Cells[colCKD.Index].Style.BackColor = keyColor(ckdKey);
                dgvPatient.Rows[i].Cells[colCVDRisk.Index].Style.BackColor = keyColor(riskKey);
            }
        }

        /// <summary>
        /// g green, y yellow, o orange, r red, b brown; any other key stays white.
        /// </summary>
        private static Color keyColor(string colorKey)
        {
            switch (colorKey)
            {
                case "g": return Color.Green;
                case "y": return Color.Yellow;
                case "o": return Color.Orange;
                case "r": return Color.Red;
                case "b": return Color.Brown;
                default: return Color.White;
            }
        }
    }
}
