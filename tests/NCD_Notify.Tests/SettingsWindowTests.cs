/*
 * Drives the settings window against the real config file, which ConfigTest restores after each
 * test, and against the current user's Run registry key. Config(n) reads the attribute at position
 * n of the first connection string entry. Saving through btnTest either shows one error box and
 * leaves the file alone, or shows the success box, closes the window, writes the fields and sets
 * Program's flag.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using NCD_Notify;
using Xunit;

namespace NCD_Notify.Tests
{
    public class SettingsWindowTests : ConfigTest
    {
        private const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        private static frmConnection ShowSettings()
        {
            frmConnection form = new frmConnection();
            form.Show();
            return form;
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        [Fact]
        public void Load_FillsFieldsAndStartupBoxFromConfig()
        {
            using (frmConnection form = ShowSettings())
            {
                Assert.Equal(new[] { Config(1), Config(2), Config(3), Config(4) },
                    new[] { form.Controls["txtHost"].Text, form.Controls["txtDBName"].Text, form.Controls["txtUsername"].Text, form.Controls["txtPassword"].Text });
                Assert.True(((CheckBox)form.Controls["cboRunStartup"]).Checked);
                Assert.True(form.Visible);
            }
        }

        [Theory]
        [InlineData("txtDBName", "", "ผลการตรวจสอบ: กรุณณากรอกข้อมูลให้ครบถ้วนครับ")]
        [InlineData("txtPassword", "wrong-password", "ตรวจสอบการเชื่อมต่อฐานข้อมูล: ไม่สามารถเชื่อมต่อฐานข้อมูลได้ เนื่องจาก ")]
        public void Save_WithEmptyFieldOrRefusingServer_ShowsErrorAndWritesNothing(string field, string value, string error)
        {
            // Captured before the window opens, so the final check proves the file is unchanged
            // across the whole test.
            string before = File.ReadAllText(ConfigFile);
            using (frmConnection form = ShowSettings())
            using (WindowDriver driver = new WindowDriver())
            {
                form.Controls[field].Text = value;
                Click(form, "btnTest");

                // Only the start of the text is compared, because the refusing-server message goes
                // on with the text of the connection error.
                Assert.StartsWith(error, Assert.Single(driver.MessageBoxes));
                Assert.False(form.IsDisposed);
            }
            Assert.Equal(before, File.ReadAllText(ConfigFile));
            Assert.False(Program.OpenDetailFormOnClose);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Save_WithGoodSettings_WritesConfigAndStartupValue(bool runAtStartup)
        {
            string[] expected = { Config(1), Config(2), Config(3), Config(4), "2" };
            // The stored password is changed first, so the saved value can only come from the
            // field.
            Config(4, "old-password");
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey, true))
            {
                key.SetValue("NCD_Notification", "old");
            }

            frmConnection form = ShowSettings();
            using (WindowDriver driver = new WindowDriver())
            {
                // The spaces around the password check that the save trims the field text before
                // writing it.
                form.Controls["txtPassword"].Text = " " + expected[3] + " ";
                ((CheckBox)form.Controls["cboRunStartup"]).Checked = runAtStartup;
                Click(form, "btnTest");

                Assert.Equal(new[] { "ตรวจสอบการบันทึกข้อมูล: บันทึกข้อมูลการเชื่อมต่อฐานข้อมูลเรียบร้อยแล้ว และโปรแกรมจะเข้าสู่ระบบ Notification" }, driver.MessageBoxes);
            }

            // There is no using block here because a good save disposes the form itself, and this
            // line checks that it did.
            Assert.True(form.IsDisposed);
            Assert.True(Program.OpenDetailFormOnClose);
            Assert.Equal(expected, new[] { Config(1), Config(2), Config(3), Config(4), Config(6) });
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey, true))
            {
                object value = key.GetValue("NCD_Notification");
                // The value is deleted before the assert so that a failure still leaves the
                // registry clean. With the box unticked, the old value must be gone, not kept.
                key.DeleteValue("NCD_Notification", false);
                Assert.Equal(runAtStartup ? "\"" + Application.ExecutablePath + "\"" : null, value);
            }
        }
    }
}
