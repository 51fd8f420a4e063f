/*
 * Runs Program.Main through reflection, because it is private, under a WindowDriver that records
 * each window's name and answers it. The settings window gets one button click. The notification
 * window reports its row count and is closed so that Application.Run returns. The recorded list
 * shows which windows Main opened and in what order.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using NCD_Notify;
using Xunit;

namespace NCD_Notify.Tests
{
    /// <summary>
    /// Runs Program.Main as the program starts; each window it opens is recorded, and handled as
    /// a user would.
    /// </summary>
    public class StartTests : ConfigTest, IClassFixture<PatientTable>
    {
        private readonly List<string> opened = new List<string>();

        private void RunMain(string settingsButton)
        {
            using (new WindowDriver(form =>
            {
                opened.Add(form.Name);
                if (form is frmConnection)
                {
                    ((Button)form.Controls[settingsButton]).PerformClick();
                }
                else
                {
                    opened.Add(((DataGridView)form.Controls["dgvPatient"]).Rows.Count + " patients");
                    form.Close();
                }
            }))
            {
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            }
        }

        [Fact]
        public void Start_WithSavedSettings_GoesStraightToNotificationWindow()
        {
            // Position 6 set to "2" marks the settings as saved. The settings window then closes
            // itself in Load before the driver sees it, so only frmDetail is recorded and btnClose
            // is never clicked.
            Config(6, "2");
            RunMain("btnClose");
            Assert.Equal(new[] { "frmDetail", "2 patients" }, opened);
        }

        [Fact]
        public void Minimize_ClosesSettingsAndOpensNotificationWindow()
        {
            RunMain("btnMinimize");
            Assert.Equal(new[] { "frmConnection", "frmDetail", "2 patients" }, opened);
        }

        [Fact]
        public void CloseProgram_ExitsWithoutNotificationWindow()
        {
            RunMain("btnClose");
            Assert.Equal(new[] { "frmConnection" }, opened);
            Assert.False(Program.OpenDetailFormOnClose);
        }
    }
}
