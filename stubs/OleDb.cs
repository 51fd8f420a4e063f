// Stand-in for the Jet 4.0 OLE DB provider, which exists only on Windows (Mono's OleDb throws
// NotImplementedException). Compiled into NCD_Notify outside Windows only, in place of
// System.Data's types. It answers the one query form that dbCVDRisk sends,
// SELECT [column] FROM table where ID=n, from the CSV file named after the table
// (cholesterol.csv) in the folder of the database file named by DataBase=.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection
    {
        public OleDbConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("DataBase", StringComparison.OrdinalIgnoreCase))
                {
                    DataBase = part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
                }
            }
        }

        internal string DataBase { get; private set; }

        public ConnectionState State { get; private set; }

        public void Open()
        {
            State = ConnectionState.Open;
        }

        public void Close()
        {
            State = ConnectionState.Closed;
        }
    }

    public sealed class OleDbDataAdapter
    {
        private static readonly Regex query = new Regex(
            @"^\s*SELECT\s+\[((?:[^\]]|\]\])+)\]\s+FROM\s+(\w+)\s+WHERE\s+ID\s*=\s*(\d+)\s*$",
            RegexOptions.IgnoreCase);

        private readonly string sql;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            sql = selectCommandText;
            connection = selectConnection;
        }

        /// <summary>
        /// Fills a table holding the asked column with the row whose ID matches, or no row when
        /// none does, as Jet answers.
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            Match m = query.Match(sql);
            if (!m.Success)
            {
                throw new OleDbException("Syntax error in query expression '" + sql + "'.");
            }
            string column = m.Groups[1].Value.Replace("]]", "]");
            string file = Path.Combine(Path.GetDirectoryName(connection.DataBase), m.Groups[2].Value + ".csv");
            if (!File.Exists(file))
            {
                throw new OleDbException("The Microsoft Jet database engine cannot find the input table '" + m.Groups[2].Value + "'.");
            }

            string[] lines = File.ReadAllLines(file);
            string[] header = lines[0].Split(',');
            int idIndex = Array.IndexOf(header, "ID");
            int columnIndex = Array.IndexOf(header, column);
            if (columnIndex < 0)
            {
                throw new OleDbException("No value given for one or more required parameters: '" + column + "'.");
            }

            int id = int.Parse(m.Groups[3].Value);
            DataTable table = dataSet.Tables.Add(srcTable);
            table.Columns.Add(column, typeof(string));
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split(',');
                if (int.Parse(cells[idIndex]) == id)
                {
                    table.Rows.Add(cells[columnIndex]);
                }
            }
            return table.Rows.Count;
        }
    }

    public sealed class OleDbException : DbException
    {
        public OleDbException(string message) : base(message)
        {
        }
    }
}
