// Stand-in for the Jet text driver (Microsoft.Jet.OLEDB.4.0 with "text;HDR=Yes;FMT=Delimited"), a
// Windows component that Mono's System.Data.OleDb does not implement. Built into the program only
// off Windows. It reads the Shift_JIS CSV file that FrmMyMemo.LoadDataFile selects: the first line
// names the columns; fields are comma-separated, and a field in double quotes may hold commas,
// doubled quotes and line breaks.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string Provider
        {
            get { return (string)this["Provider"]; }
            set { this["Provider"] = value; }
        }

        public string DataSource
        {
            get { return (string)this["Data Source"]; }
            set { this["Data Source"] = value; }
        }
    }

    public class OleDbConnection
    {
        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }
    }

    public class OleDbDataAdapter
    {
        private readonly string selectCommandText;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            this.selectCommandText = selectCommandText;
            connection = selectConnection;
        }

        /// <summary>
        /// Appends the file's rows to the first table; maxRecords 0 means all rows.
        /// </summary>
        public int Fill(int startRecord, int maxRecords, params DataTable[] dataTables)
        {
            // Only a query of the form SELECT * FROM [file] is accepted here, and any other SQL
            // throws, whereas the Jet provider runs general SQL against the file.
            Match m = Regex.Match(selectCommandText, @"^SELECT \* FROM \[((?:[^\]]|\]\])*)\]$", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                throw new InvalidOperationException("Unsupported query: " + selectCommandText);
            }
            // Only Data Source is read from the connection string, so Extended Properties are
            // ignored and the first line is always taken as column names, unlike Jet, which
            // honours HDR=No.
            var builder = new OleDbConnectionStringBuilder { ConnectionString = connection.ConnectionString };
            string path = Path.Combine(builder.DataSource, m.Groups[1].Value.Replace("]]", "]"));
            List<List<string>> records = ReadRecords(File.ReadAllText(path, Encoding.GetEncoding("Shift_JIS")));
            if (records.Count == 0)
            {
                return 0;
            }
            DataTable table = dataTables[0];
            List<string> header = records[0];
            foreach (string name in header)
            {
                if (!table.Columns.Contains(name)) table.Columns.Add(name);
            }
            int count = 0;
            for (int r = 1 + startRecord; r < records.Count && (maxRecords == 0 || count < maxRecords); r++)
            {
                DataRow row = table.NewRow();
                for (int c = 0; c < header.Count && c < records[r].Count; c++)
                {
                    row[header[c]] = records[r][c];
                }
                table.Rows.Add(row);
                count++;
            }
            return count;
        }

        private static List<List<string>> ReadRecords(string text)
        {
            var records = new List<List<string>>();
            var record = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (quoted)
                {
                    if (ch != '"') field.Append(ch);
                    else if (i + 1 < text.Length && text[i + 1] == '"') field.Append(text[++i]);
                    else quoted = false;
                }
                else if (ch == '"') quoted = true;
                else if (ch == ',')
                {
                    record.Add(field.ToString());
                    field.Clear();
                }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    record.Add(field.ToString());
                    field.Clear();
                    records.Add(record);
                    record = new List<string>();
                }
                else field.Append(ch);
            }
            if (field.Length > 0 || record.Count > 0)
            {
                record.Add(field.ToString());
                records.Add(record);
            }
            return records;
        }
    }
}
