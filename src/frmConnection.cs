/*
 * Lets the user enter MySQL host, database, user and password, test them, and store them in the
 * application's configuration file together with a run-at-logon choice. On load the boxes are
 * filled from attributes of the first child of connectionStrings; once a successful save has set
 * attribute 6 to "2", later loads close the form at once. Each way out except btnClose sets
 * Program.OpenDetailFormOnClose to true before closing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Xml;
using Microsoft.Win32 ;

namespace NCD_Notify
{
    public partial class frmConnection : Form
    {
        /// <summary>
        /// Holds config attribute 6; "2" means settings were already saved and the form closes
        /// itself on load.
        /// </summary>
        String strStart = "";       // สถานะการบันทึก connection database
        /// <summary>
        /// Holds config attribute 7; only the exact text "true" ticks the startup box.
        /// </summary>
        String strStartUp = "";     // สถานะการ RunOn Windows startup
     

        public frmConnection()
        {
            InitializeComponent();
          
        }
        /// <summary>
        /// Reused across clicks, so btnTest_Click clears it before building each new connection
        /// string.
        /// </summary>
        StringBuilder  sb = new StringBuilder();

        /// <summary>
        /// Quits the whole application.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
      {
        Application.Exit();
      }

        private void frmConnection_Load(object sender, EventArgs e)
        {
                XmlDocument doc = new XmlDocument();
                doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

                foreach (XmlElement element in doc.DocumentElement)
                {
                    if (element.Name == "connectionStrings")
                    {
                        txtHost.Text = element.FirstChild.Attributes[1].Value;
                        txtDBName.Text = element.FirstChild.Attributes[2].Value;
                        txtUsername.Text = element.FirstChild.Attributes[3].Value;
                        txtPassword.Text = element.FirstChild.Attributes[4].Value;
                        strStart = element.FirstChild.Attributes[6].Value;
                        strStartUp = element.FirstChild.Attributes[7].Value;
                    }
                
                }
            
                // Closing inside Load with the flag set skips this form whenever btnTest_Click has
                // saved settings before.
                if(strStart =="2")
                {
                    Program.OpenDetailFormOnClose  = true;
                    this.Close();
                }

                if(strStartUp =="true")
                {
                    cboRunStartup.Checked = true;
                }else
                {
                    cboRunStartup.Checked = false;
                }


        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // All four boxes must be non-empty before any test; a box holding only spaces passes
            // this check but is trimmed to empty in the string built below.
            if (txtHost.Text.Length > 0 && txtDBName.Text.Length > 0 && txtUsername.Text.Length > 0 && txtPassword.Text.Length > 0)
            {
                sb.Remove(0, sb.Length);
                sb.Append("Server=");
                sb.Append(txtHost.Text.Trim());
                sb.Append(";Database=");
                sb.Append(txtDBName.Text.Trim());
                sb.Append(";User ID=");
                sb.Append(txtUsername.Text.Trim());
                sb.Append(";Password=");
                sb.Append(txtPassword.Text.Trim());
                sb.Append(";");

                try
                {
                    // The connection is only opened and closed as a test and nothing is kept from
                    // it; a failure here jumps to the outer catch with the connect-failed message.
                    MySqlConnection  conndb = new MySqlConnection(sb.ToString());
                    conndb.Open();
                    conndb.Close();

                    if (txtHost.Text.Length > 0 && txtDBName.Text.Length > 0 && txtUsername.Text.Length > 0 && txtPassword.Text.Length > 0)
                    {
                        try
                        {
                            if (cboRunStartup.Checked == true)
                            {

                                // Ticked writes the quoted executable path under the current
                                // user's Run key, unticked removes that value; DeleteValue with
                                // false does not throw when the value is absent. The quotes keep a
                                // path containing spaces as one command.
                                using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run",true))
                                {
                                    key.SetValue("NCD_Notification", "\"" + Application.ExecutablePath + "\"");
                                }
                            }
                            else
                            {
                                using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
                                {
                                    key.DeleteValue("NCD_Notification", false);
                                }
                            }
                            // The same attribute positions used on load are overwritten with the
                            // trimmed values, and attribute 6 becomes "2" so the next start skips
                            // this form; the file is saved inside the loop when the
                            // connectionStrings element is reached.
                            XmlDocument doc = new XmlDocument();
                            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

                            foreach (XmlElement element in doc.DocumentElement)
                            {
                                if (element.Name == "connectionStrings")
                                {
                                    element.FirstChild.Attributes[1].Value = txtHost.Text.Trim();
                                    element.FirstChild.Attributes[2].Value = txtDBName.Text.Trim();
                                    element.FirstChild.Attributes[3].Value = txtUsername.Text.Trim();
                                    element.FirstChild.Attributes[4].Value = txtPassword.Text.Trim();
                                    element.FirstChild.Attributes[6].Value = "2";
                                    doc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
                           }
                       }

                       MessageBox.Show("บันทึกข้อมูลการเชื่อมต่อฐานข้อมูลเรียบร้อยแล้ว และโปรแกรมจะเข้าสู่ระบบ Notification", "ตรวจสอบการบันทึกข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Information);
                       Program.OpenDetailFormOnClose = true;
                       this.Close();
                   }
                   catch (Exception ex)
                   {
                       // Failures in the registry or config steps land here, after the connection
                       // test has already passed.
                       MessageBox.Show("ไม่สามารถบันทึกการเชื่อมต่อได้ เนื่องจาก " + ex.Message + " กรุณาตรวจสอบรายละเอียดการเชื่อมต่ออีกครั้ง หรือติดต่อ Admin", "ตรวจสอบการเชื่อมต่อฐานข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   }
               }
               else
               {
                   MessageBox.Show("กรุณณากรอกข้อมูลให้ครบถ้วนครับ", "ผลการตรวจสอบ", MessageBoxButtons.OK, MessageBoxIcon.Error);
               }

                  
                }
                catch (Exception e1)
                {
                    MessageBox.Show("ไม่สามารถเชื่อมต่อฐานข้อมูลได้ เนื่องจาก " + e1.Message + " กรุณาตรวจสอบรายละเอียดการเชื่อมต่ออีกครั้ง หรือติดต่อ Admin", "ตรวจสอบการเชื่อมต่อฐานข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            else
            {
                MessageBox.Show("กรุณณากรอกข้อมูลให้ครบถ้วนครับ", "ผลการตรวจสอบ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Closes this form but still tells Program to continue into the detail form, unlike
        /// btnClose which exits.
        /// </summary>
        private void btnMinimize_Click(object sender, EventArgs e)
        {
            Program.OpenDetailFormOnClose = true;
            this.Close();
        }

    }
}
