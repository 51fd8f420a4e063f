using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using MySql.Data.MySqlClient;
using NCD_Notify;
using Xunit;

// The windows, the config file and the static state are shared by the whole run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NCD_Notify.Tests
{
    public static class Host
    {
        /// <summary>
        /// dbCVDRisk looks for CVD-RISK.mdb in the startup folder, which under dotnet test is the
        /// test host's own; the tables are copied beside the tests instead.
        /// </summary>
        public static void UseTestFolder()
        {
            dbCVDRisk.strConn = dbCVDRisk.strConn.Replace(Application.StartupPath, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
        }
    }

    /// <summary>
    /// Puts the test config file back after each test, and resets the flag that Program reads.
    /// </summary>
    public abstract class ConfigTest : IDisposable
    {
        protected static readonly string ConfigFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        private readonly string savedConfig = File.ReadAllText(ConfigFile);

        protected ConfigTest()
        {
            Program.OpenDetailFormOnClose = false;
        }

        /// <summary>
        /// Reads, or with a value first writes, the attribute at this position of the first
        /// connectionStrings child, as frmConnection does.
        /// </summary>
        protected static string Config(int index, string value = null)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ConfigFile);
            XmlAttribute attribute = doc.DocumentElement["connectionStrings"].FirstChild.Attributes[index];
            if (value != null)
            {
                attribute.Value = value;
                doc.Save(ConfigFile);
            }
            return attribute.Value;
        }

        public void Dispose()
        {
            File.WriteAllText(ConfigFile, savedConfig);
        }
    }

    /// <summary>
    /// While it lives, a timer records every message box as "caption: text" and closes it (Mono's
    /// MessageBox is a modal form), and hands every other open form once to act.
    /// </summary>
    public sealed class WindowDriver : IDisposable
    {
        public readonly List<string> MessageBoxes = new List<string>();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private readonly Action<Form> act;
        private readonly Timer timer = new Timer { Interval = 100 };

        public WindowDriver(Action<Form> act = null)
        {
            this.act = act;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                // Mono keeps a form that closed itself in Load among the open ones.
                if (form.IsDisposed || !seen.Add(form))
                {
                    continue;
                }
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    MessageBoxes.Add(form.Text + ": " + text.GetValue(form));
                    form.Close();
                }
                else if (act != null)
                {
                    act(form);
                }
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// Creates ncd_patient from src/ncd_patient.sql in the test database of the config and puts one
    /// diabetic and one hypertensive patient in it.
    /// </summary>
    public sealed class PatientTable
    {
        public PatientTable()
        {
            Host.UseTestFolder();
            db_conn.db_connect();
            db_conn.conndb.Open();
            try
            {
                new MySqlCommand("DROP TABLE IF EXISTS ncd_patient", db_conn.conndb).ExecuteNonQuery();
                new MySqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ncd_patient.sql")), db_conn.conndb).ExecuteNonQuery();
                Insert("D001", 1, 65, 1.8, 250, 150, "s", 1);
                Insert("H001", 2, 45, 0.6, 210, 185, "n", 0);
            }
            finally
            {
                db_conn.conndb.Close();
            }
        }

        private static void Insert(string hn, int sex, int age, double cr, int cho, int bp, string smoke, int dm)
        {
            MySqlCommand cmd = new MySqlCommand("INSERT INTO ncd_patient VALUES (@hn, @sex, @age, @cr, @cho, @bp, @smoke, @dm)", db_conn.conndb);
            cmd.Parameters.AddWithValue("@hn", hn);
            cmd.Parameters.AddWithValue("@sex", sex);
            cmd.Parameters.AddWithValue("@age", age);
            cmd.Parameters.AddWithValue("@cr", cr);
            cmd.Parameters.AddWithValue("@cho", cho);
            cmd.Parameters.AddWithValue("@bp", bp);
            cmd.Parameters.AddWithValue("@smoke", smoke);
            cmd.Parameters.AddWithValue("@dm", dm);
            cmd.ExecuteNonQuery();
        }
    }
}
