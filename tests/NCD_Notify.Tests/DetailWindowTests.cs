/*
 * Runs the notification window and db_conn against the ncd_patient table that the PatientTable
 * fixture fills once for this class, with one diabetic and one hypertensive patient. The first
 * test checks the grid's text and cell colours. The second checks the raw query helpers and that
 * the connection is left closed.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NCD_Notify;
using Xunit;

namespace NCD_Notify.Tests
{
    public class DetailWindowTests : IClassFixture<PatientTable>
    {
        [Fact]
        public void Load_ListsPatientsWithEGFRAndRiskKeysOnTheirColours()
        {
            using (frmDetail form = new frmDetail())
            {
                // Showing the form raises Load, which fills the grid. Only constructing it would
                // leave the grid empty.
                form.Show();
                DataGridView grid = (DataGridView)form.Controls["dgvPatient"];
                string[][] rows = grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToArray();

                // The expected eGFR values come from CKD itself, so this test checks the grid and
                // its colours, not the formula.
                double diabetic = CKD.CKD_cal(1, 65, 1.8);
                double hypertensive = CKD.CKD_cal(2, 45, 0.6);
                // cholesterol.csv: D001 reads row 7 (DM, 60-69, bp 140-159), column ms24;
                // H001 row 29 (HT, up to 49, bp 180 and over), column wn20.
                Assert.Equal(new[]
                {
                    new[] { "D001", diabetic.ToString("0.00"), CKD.eGFR_State(diabetic), "r" },
                    new[] { "H001", hypertensive.ToString("0.00"), CKD.eGFR_State(hypertensive), "o" },
                }, rows);
                // The row check above takes the CKD keys from eGFR_State, so they are pinned here
                // as fixed values too.
                Assert.Equal(new[] { "o", "g" }, new[] { rows[0][2], rows[1][2] });
                Assert.Equal(new[] { Color.Orange, Color.Red, Color.Green, Color.Orange }, new[]
                {
                    grid.Rows[0].Cells[2].Style.BackColor, grid.Rows[0].Cells[3].Style.BackColor,
                    grid.Rows[1].Cells[2].Style.BackColor, grid.Rows[1].Cells[3].Style.BackColor,
                });
            }
        }

        [Fact]
        public void GetData_ReturnsQueryRowsAndGetData1thItsFirstCell()
        {
            db_conn.db_connect();
            DataTable table = db_conn.GetData("SELECT hn, dm FROM ncd_patient ORDER BY hn", "ncd_patient");

            Assert.Equal(new object[] { "D001", 1, "H001", 0 },
                table.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray).ToArray());
            Assert.Equal("H001", db_conn.GetData_1th("SELECT hn FROM ncd_patient WHERE dm = 0", "ncd_patient"));
            Assert.Equal(ConnectionState.Closed, db_conn.conndb.State);
        }
    }
}
