/*
 * Exports the table loaded from an Access database at startup, using one of three methods picked
 * with radio buttons. Form1_Load fills the shared DataSet Ds, and all three export handlers read
 * from it. The basic method writes Excel cells one at a time through COM. The System.IO method
 * writes delimited text to a .xls file. The object-pasting method builds a 2-D array per table and
 * assigns it to a worksheet range in one call. All work runs on the UI thread, so the handlers
 * call Refresh to repaint labels between steps.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.VisualBasic;

namespace ExportDataInExcel {
    public partial class Form1 : Form {
        /// <summary>
        /// Created and configured in Form1_Load, where its only use is by the data adapter.
        /// </summary>
        private System.Data.OleDb.OleDbConnection Cn;
        /// <summary>
        /// Holds the table named "data"; the export handlers assume Form1_Load has already filled
        /// it, so Tables[0] exists.
        /// </summary>
        private DataSet Ds;

        public Form1() {
            InitializeComponent();
        }
        private void Form1_Load(object sender, EventArgs e) {
            Cn = new System.Data.OleDb.OleDbConnection();
            Cn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Application.StartupPath +
            @"\data\data.mdb;Persist Security Info=False";
            Ds = new DataSet();
            System.Data.OleDb.OleDbDataAdapter Da = new System.Data.OleDb.OleDbDataAdapter("select * from data", Cn);
            // Fill opens and closes the connection itself, so Cn is never opened explicitly; the
            // "data" table becomes Tables[0].
            Da.Fill(Ds, "data");
        }
        private void cmdExport_Click(object sender, EventArgs e) {//using Excel              
            // Starts a new Excel instance; a workbook from the xlWBATWorksheet template has one
            // sheet, which Worksheets[1] returns.
            Excel.Application xlApp = new Excel.Application();
            xlApp.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            Excel.Worksheet worksheets = (Excel.Worksheet)xlApp.Worksheets[1];
            int i = 0; int j = 0;
            int k = 0;
            int l = 0;
            // pb counts exported rows, while pb1 counts columns within the current row and is
            // reset for each row.
            pb.Maximum = Ds.Tables[0].Rows.Count;

            i = 1;
            j = 1;
            lblCount.Text = "Generating Heading.";
            this.Refresh();
            for (k = 0; k <= Ds.Tables[0].Columns.Count - 1; k++) {
                // Row 1 holds the column captions; Excel cells are 1-based, so i and j start at 1.
                worksheets.Cells[i, j] = Ds.Tables[0].Columns[k].Caption;
                j = j + 1;
            }
            i = 2;
            j = 1;
            pb1.Maximum = Ds.Tables[0].Columns.Count;

            lblCount.Text = "Preparing for Export Data.";
            for (k = 0; k <= Ds.Tables[0].Rows.Count - 1; k++) {

                pb1.Value = 0;
                for (l = 0; l <= Ds.Tables[0].Columns.Count - 1; l++) {
                    // Each value is written as text via ToString, with one COM call per cell.
                    worksheets.Cells[i, j] = Ds.Tables[0].Rows[k][l].ToString();
                    j = j + 1;

                    pb1.Value = pb1.Value + 1;
                }
                // After row 65500 is written, a new sheet is added after the current one; i is
                // reset to 1 and then incremented, so data continues at row 2 of the new sheet,
                // with no heading row.
                if (i == 65500) {
                    i = 1;
                    worksheets = (Excel.Worksheet)xlApp.Worksheets.Add(Type.Missing, worksheets, Type.Missing, Type.Missing);
                }
                j = 1;
                i = i + 1;
                lblCount.Text = (k + 1) + " : Exported";
                lblCount.Refresh();
                pb.Value = pb.Value + 1;
            }
            pb.Value = 0;
            xlApp.Visible = true;
            MessageBox.Show((Ds.Tables[0].Rows.Count) + " : Records Exported. ");

            xlApp.Visible = true;

            //release Excell object from memory    
            xlApp.Quit();
            xlApp = null;
            worksheets = null;
        }
        private void cmdSysteIO_Click(object sender, EventArgs e) {
            //using System.IO
            const string filename = @"c:\SystemIO_Exported_Data_AsOn_";
            // Slashes in the date are replaced with dashes because '/' cannot appear in a file
            // name.
            System.IO.StreamWriter fs = new System.IO.StreamWriter(System.IO.File.Create(filename + System.DateTime.Now.ToShortDateString().Replace('/', '-') + ".xls"));
            try {
                string ts = string.Empty;
                lblCount.Text = "Generating Heading.";
                this.Refresh();
                for (int k = 0; k <= Ds.Tables[0].Columns.Count - 1; k++) {
                    // Heading captions are tab-separated with a trailing tab, and the line ends
                    // with CRLF.
                    ts = ts + Ds.Tables[0].Columns[k].Caption + "\t";
                }
                ts += "\r\n";

                fs.Write(ts);
                fs.Flush();
                // Here pb counts the columns of the current row and is reset to 0 after each row.
                pb.Maximum = Ds.Tables[0].Columns.Count;
                foreach (DataRow r in Ds.Tables[0].Rows) {
                    ts = "";
                    for (int k = 0; k <= Ds.Tables[0].Columns.Count - 1; k++) {
                        string str = "";
                        // The cell text is split on spaces and rejoined with single spaces, with
                        // CR, LF, tab and '|' replaced by spaces, so a field cannot break the line
                        // or the "| " separator; for example, "a|b" becomes "a b " followed by "|
                        // ".
                        string[] words = r[k].ToString().Split(' ');//space  
                        for (int i = 0; i <= words.Length - 1; i++) {
                            string word = words[i].Replace(Strings.Chr(32), ' ').Replace(Strings.Chr(13), ' ').Replace(Strings.Chr(10), ' ').Replace(Strings.Chr(9), ' ').Replace("|", " ");
                            str = str + word + " ";//single space
                        }
                        ts = ts + str + "| ";

                        pb.Value = pb.Value + 1;
                    }
                    ts += "\r\n";
                    fs.Write(ts);
                    fs.Flush();
                    pb.Value = 0;
                }
            } finally {
                fs.Close();
            }
            pb.Value = 0;

            MessageBox.Show("Data Exported Successfully.");
        }

        /// <summary>
        /// Shows the product name and version taken from the assembly attributes.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e) {
            MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, "About");
        }

        /// <summary>
        /// All three radio buttons share this handler; it reads the Checked states rather than the
        /// sender, so exactly one export button ends up enabled whichever radio raised the event.
        /// </summary>
        private void rdoObjectPasting_CheckedChanged(object sender, EventArgs e) {
            if (rdOBasicMethod.Checked == true) {
                cmdSysteIO.Enabled = false;
                cmdExport.Enabled = true;
                cmdObjectPasting.Enabled = false;
            } else if (rdoObjectPasting.Checked == true) {
                cmdSysteIO.Enabled = false;
                cmdExport.Enabled = false;
                cmdObjectPasting.Enabled = true;
            } else if (rdoSysteIO.Checked == true) {
                cmdSysteIO.Enabled = true;
                cmdExport.Enabled = false;
                cmdObjectPasting.Enabled = false;
            }
        }

        private void cmdObjectPasting_Click(object sender, EventArgs e) {
            // Export is refused when the DataSet holds more than three tables.
            if (Ds.Tables.Count > 3) {
                MessageBox.Show("There Are More than 3 data table. Data can not be exported.", "提示");
                return;
            }
            int PageCount = 0;
            Excel.Application exl = new Excel.Application();
            Excel.Workbook newWorkbook = exl.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            Excel.Worksheet newWs = (Excel.Worksheet)exl.Worksheets[1];
            foreach (DataTable dataSource in Ds.Tables) {
                int i = 0; int j = 0;
                object[,] rowData;

                // Row 0 holds the headings and rows 1 to n hold the data, so the array is
                // Rows.Count + 1 tall.
                rowData = new object[dataSource.Rows.Count + 1, dataSource.Columns.Count];
                lblCount.Text = "Copying Columns Name.";
                this.Refresh();
                pb1.Maximum = dataSource.Columns.Count + 1;
                pb1.Value = 0;
                for (i = 0; i <= dataSource.Columns.Count - 1; i++) {
                    // Headings are the upper-cased ColumnName, unlike the basic method, which uses
                    // Caption.
                    rowData[0, i] = dataSource.Columns[i].ColumnName.ToUpper();
                    pb1.Value = pb1.Value + 1;
                }
                lblCount.Text = "Copying Data";
                this.Refresh();
                pb1.Value = 0;
                pb.Maximum = dataSource.Rows.Count + 1;
                pb.Value = 0;

                // Fills the array column by column; pb counts rows within a column and pb1 counts
                // columns.
                for (i = 0; i <= dataSource.Columns.Count - 1; i++) {
                    for (j = 0; j <= dataSource.Rows.Count - 1; j++) {
                        rowData[j + 1, i] = dataSource.Rows[j].ItemArray[i];
                        pb.Value = pb.Value + 1;
                    }
                    pb.Value = 0;
                    pb1.Value = pb1.Value + 1;
                }
                pb.Value = 0;
                pb1.Value = 0;
                lblCount.Text = "";
                this.Refresh();

                string rngFrom = ExcelColName(dataSource.Columns.Count);
                PageCount = PageCount + 1;

                // PageCount selects the 1-based worksheet for this table.
                newWs = (Excel.Worksheet)newWorkbook.Worksheets[PageCount];
                newWs.Name = dataSource.TableName;
                // For example, 3 columns and 10 rows give "A1:C11", matching the size of the
                // array.
                string rngTo = string.Format("A1:{0}{1}",
                                   rngFrom, dataSource.Rows.Count + 1);
                // A single Value2 assignment transfers the whole array to the range in one COM
                // call.
                newWs.get_Range(rngTo, Type.Missing).Value2 = rowData;
                newWs = null;
            }
            newWorkbook.SaveAs("C:\\ExportedDataUsingObjectPastingMethod.xls", Type.Missing,
               Type.Missing, Type.Missing, Type.Missing, Type.Missing,
            Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing,
                   Type.Missing, Type.Missing, Type.Missing);
            newWorkbook.Close(true, Type.Missing, Type.Missing);
            newWorkbook = null;
            exl.Quit();
            exl = null;
            GC.Collect();//强制回收资源
            Interaction.MsgBox("Exported Successfully.",MsgBoxStyle.Information ,"提示");
        }
        // 方法将整数转换为列名
        public string ExcelColName(int Col) {
            int Num;
            int Num2;
            string Str = null;
            // 列数必须在 1 到 256 之间
            if (Col < 0 & Col > 256) {
                Interaction.MsgBox("Invalid Argument", MsgBoxStyle.Critical, "提示");
                return null;
            }

            // 如果在 A 到 Z 之间就转换
            if (Col <= 26) {
                // Columns 1 to 26 map to 'A' to 'Z' through Col + 64; for example, 5 gives 'E'.
                Str = Strings.Chr(Col + 64).ToString();
                return Str;
            }

            // 如果大于 Z 就先除 26 再转换
            Num2 = Col % 26;
            // Above 26 the result has two letters: Col 28 gives Num 1 and Num2 2, so "AB".
            Num = Conversion.Int(Col / 26);
            // A zero remainder borrows from the first letter: 52 gives Num 1 and Num2 26, so "AZ".
            if (Num2 == 0) {
                Num2 = 26; Num -= 1;
            }
            Str = Strings.Chr(Num + 64).ToString() + Strings.Chr(Num2 + 64);
            return Str;
        }
    }
}
