/*
 * Builds a MySQL connection from the application's configuration file and runs queries through one
 * shared static connection that is opened before and closed after each fill. db_connect must run
 * before any other member, since all of them use conndb. GetData returns the whole first table,
 * GetData_1th only its first cell as text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
namespace NCD_Notify
{
   public static class db_conn
    {
        public static MySqlConnection conndb;

        public static void db_connect()
        {
            StringBuilder strConn = new StringBuilder();
            XmlDocument doc = new XmlDocument();
            doc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            strConn.Remove(0, strConn.Length);
            // Server, database, user and password are taken by position from attributes 1–4 of the
            // first child of connectionStrings, the same positions frmConnection reads and writes,
            // so reordering those attributes in the config changes what both read.
            foreach (XmlElement element in doc.DocumentElement)
            {
                if (element.Name == "connectionStrings")
                {
                    strConn.Append("Server=");
                    strConn.Append(element.FirstChild.Attributes[1].Value);
                    strConn.Append(";Database=");
                    strConn.Append(element.FirstChild.Attributes[2].Value);
                    strConn.Append(";User ID=");
                    strConn.Append(element.FirstChild.Attributes[3].Value);
                    strConn.Append(";Password=");
                    strConn.Append(element.FirstChild.Attributes[4].Value);
                    strConn.Append(";");
                }
            }
            conndb = new MySqlConnection(strConn.ToString());
        }

        public static bool openConnection()
        {
           
            try
            {
                // Opens only from Closed so a repeat call does not throw on an open connection; a
                // MySqlException is shown in a message box and returned as false.
                if(conndb.State  == ConnectionState.Closed)
                {
                    conndb.Open();
                }
                return true;
            }
           
            catch (MySqlException ex)
            {
                MessageBox.Show("ไม่สามารถเปิดการเชื่อมต่อระบบฐานข้อมูลได้ เนื่องจาก  " + ex.Message, "พบความผิดพลาดในการเชื่อมต่อฐษนข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        public static bool closeConnection()
        {
            try
            {
                conndb.Close();

                return true;
            }
            catch (MySqlException ex)
            {
                MessageBox.Show("ไม่สามารถปิดการเชื่อมต่อระบบฐานข้อมูลได้ เนื่องจาก  " + ex.Message, "พบความผิดพลาดในการเชื่อมต่อฐษนข้อมูล", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        public static DataTable GetData(string sql, string tblName)
        {

            openConnection();
            MySqlDataAdapter da = new MySqlDataAdapter(sql, conndb);
            DataSet ds = new DataSet();
            try
            {
                da.Fill(ds, tblName);
            }
            finally
            {
                // Runs in finally so a failing query still closes the shared connection before the
                // exception leaves.
                closeConnection();
            }
            return ds.Tables[0];
        }

        public static string GetData_1th(string sql, string tblName)
        {

            openConnection();
            MySqlDataAdapter da = new MySqlDataAdapter(sql, conndb);
            DataSet ds = new DataSet();
            try
            {
                da.Fill(ds, tblName);
            }
            finally
            {
                closeConnection();
            }

            // A result with no rows has no Rows[0], so this throws instead of returning a value.
            return ds.Tables[0].Rows[0][0].ToString();
        }

    }


}
