// Stand-in for the Jet OLE DB provider, which is absent here (Mono's OleDb is not implemented): it
// reads the table of a real .mdb file with mdb-export from Debian's mdbtools. Every column is read
// as text, and a NULL field as empty text.
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.FileIO;

namespace System.Data.OleDb {
    public class OleDbConnection {
        public string ConnectionString { get; set; }
    }

    public class OleDbDataAdapter {
        private readonly string selectCommandText;
        private readonly OleDbConnection selectConnection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) {
            this.selectCommandText = selectCommandText;
            this.selectConnection = selectConnection;
        }

        /// <summary>
        /// Adds the table of "select * from TABLE" to dataSet as srcTable and returns its count of
        /// records. Backslashes in Data Source are folder separators, as Jet reads them.
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable) {
            string file = Regex.Match(selectConnection.ConnectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase)
                .Groups[1].Value.Replace('\\', '/');
            string table = Regex.Match(selectCommandText, @"from\s+(\S+)", RegexOptions.IgnoreCase).Groups[1].Value;
            ProcessStartInfo start = new ProcessStartInfo("mdb-export", "\"" + file + "\" \"" + table + "\"") {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            string csv, error;
            using (Process export = Process.Start(start)) {
                csv = export.StandardOutput.ReadToEnd();
                error = export.StandardError.ReadToEnd();
                export.WaitForExit();
                if (export.ExitCode != 0) throw new InvalidOperationException(error.Trim());
            }
            using (TextFieldParser parser = new TextFieldParser(new StringReader(csv))) {
                parser.SetDelimiters(",");
                parser.TrimWhiteSpace = false;
                DataTable data = dataSet.Tables.Add(srcTable);
                foreach (string column in parser.ReadFields()) data.Columns.Add(column);
                while (!parser.EndOfData) data.Rows.Add(parser.ReadFields());
                return data.Rows.Count;
            }
        }
    }
}
