/*
 * Drives Form1 through its controls and checks what each of its three export methods produces.
 * Shown runs the form's load, and Click then presses a button while a timer closes every message
 * box the click opens, so modal boxes never block a test. Each export's output is read back in a
 * different way. The Basic export's workbook is captured from standard output, because the Excel
 * Application prints the active workbook when Visible turns true. The System.IO export's output is
 * read from a file named with today's date, and the object-pasting export's from a fixed file;
 * both files are deleted after reading.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ExportDataInExcel.Tests {
    public class Form1Tests {
        /// <summary>Shows the form as Program.Main does, which runs Form1_Load.</summary>
        private static Form1 Shown() {
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>Clicks the button and closes the message boxes it opens; returns their captions.</summary>
        private static string[] Click(Button button) {
            // Captions collect with a newline after each and are split at the end, so no boxes
            // give an empty array and one "About" box gives ["About"].
            string captions = "";
            Timer timer = new Timer { Interval = 100 };
            // A Windows Forms timer ticks on the UI thread, and it can still fire during
            // PerformClick because a modal box runs its own message loop.
            timer.Tick += (sender, e) => {
                // ToArray snapshots OpenForms first, because closing a box changes that collection
                // and would break an enumeration still running over it.
                foreach (Form box in Application.OpenForms.Cast<Form>().ToArray().Where(f => !(f is Form1))) {
                    captions += box.Text + "\n";
                    box.Close();
                }
            };
            timer.Start();
            try {
                button.PerformClick();
            } finally {
                // Stopped in finally so the timer cannot keep closing forms after the click, even
                // when the click throws.
                timer.Stop();
            }
            return captions.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void StartChecksBasicAndEachRadioButtonEnablesOnlyItsOwnExport() {
            using (Form1 form = Shown()) {
                Assert.True(form.rdOBasicMethod.Checked);
                // The array order is Basic, System.IO and object-pasting export buttons.
                Assert.Equal(new[] { true, false, false }, new[] { form.cmdExport.Enabled, form.cmdSysteIO.Enabled, form.cmdObjectPasting.Enabled });
                form.rdoSysteIO.Checked = true;
                Assert.Equal(new[] { false, true, false }, new[] { form.cmdExport.Enabled, form.cmdSysteIO.Enabled, form.cmdObjectPasting.Enabled });
                form.rdoObjectPasting.Checked = true;
                Assert.Equal(new[] { false, false, true }, new[] { form.cmdExport.Enabled, form.cmdSysteIO.Enabled, form.cmdObjectPasting.Enabled });
                form.rdOBasicMethod.Checked = true;
                Assert.Equal(new[] { true, false, false }, new[] { form.cmdExport.Enabled, form.cmdSysteIO.Enabled, form.cmdObjectPasting.Enabled });
            }
        }

        [Fact]
        public void BasicExportShowsHeadingsThenRecords() {
            string[] lines;
            using (Form1 form = Shown()) {
                lines = ExportedByBasic(form);
            }
            Assert.Equal("Sheet1", lines[0]);
            Assert.Equal("ID\tName\tCity\tPhone\tAmount", lines[1]);
            Assert.Equal("1\tAnna Berg\tOslo\t22 41 10 10\t1250.5", lines[2]);
            Assert.Equal("5\tFatima Khan\tKarachi\t21 555 0105\t1500", lines[6]);
            Assert.Equal("", lines[7]);
        }

        [Fact]
        public void BasicExportGoesOnInASecondSheetAfterRow65500() {
            DataSet records = new DataSet();
            DataTable data = records.Tables.Add("data");
            data.Columns.Add("N");
            // With the heading row, Sheet1 holds 65500 rows: the heading and records 1 to 65499.
            // Record 65500 therefore opens Sheet2, without a heading.
            for (int n = 1; n <= 65500; n++) data.Rows.Add(n);
            string[] lines;
            using (Form1 form = Shown()) {
                // Ds is a non-public instance field, replaced after Shown has already run
                // Form1_Load.
                typeof(Form1).GetField("Ds", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, records);
                lines = ExportedByBasic(form);
            }
            Assert.Equal(new[] { "Sheet1", "N", "1" }, lines.Take(3));
            Assert.Equal(new[] { "65499", "Sheet2", "65500", "" }, lines.Skip(65500));
        }

        [Fact]
        public void SystemIOExportWritesTabbedHeadingsThenPipedRecords() {
            using (Form1 form = Shown()) {
                form.rdoSysteIO.Checked = true;
                Click(form.cmdSysteIO);
            }
            string[] lines = ExportedBySystemIO();
            Assert.Equal(7, lines.Length);
            Assert.Equal("ID\tName\tCity\tPhone\tAmount\t", lines[0]);
            Assert.Equal("1 | Anna Berg | Oslo | 22 41 10 10 | 1250.5 | ", lines[1]);
            Assert.Equal("5 | Fatima Khan | Karachi | 21 555 0105 | 1500 | ", lines[5]);
        }

        [Fact]
        public void SystemIOExportKeepsEachRecordOnOneLineWhenFieldsOutnumberRecords() {
            string data = Path.Combine(Application.StartupPath, "data", "data.mdb");
            // The shipped data.mdb is kept aside while fields.mdb takes its name, so that
            // Form1_Load reads the wider table.
            File.Copy(data, data + ".shipped", true);
            File.Copy(Path.Combine(Application.StartupPath, "data", "fields.mdb"), data, true);
            Form1 form;
            try {
                form = Shown();
            } finally {
                // Restored in finally, before the click, so later tests see the shipped data even
                // if showing the form fails.
                File.Copy(data + ".shipped", data, true);
                File.Delete(data + ".shipped");
            }
            using (form) {
                form.rdoSysteIO.Checked = true;
                Click(form.cmdSysteIO);
            }
            // Five fields against two records; the empty last element follows the final CRLF.
            Assert.Equal(new[] {
                "Code\tTitle\tRemark\tQty\tPrice\t",
                "1 | pipe and tab | line one  line two | 3 | 2.5 | ",
                "2 | two  spaces |  | 4 | 10 | ",
                "" }, ExportedBySystemIO());
        }

        [Fact]
        public void ObjectPastingExportSavesTheTableAsOneSheet() {
            // SaveAs writes the workbook as text under this name.
            const string saved = "C:\\ExportedDataUsingObjectPastingMethod.xls";
            using (Form1 form = Shown()) {
                form.rdoObjectPasting.Checked = true;
                Assert.Equal(new[] { "提示" }, Click(form.cmdObjectPasting));
            }
            string[] lines = File.ReadAllLines(saved);
            File.Delete(saved);
            Assert.Equal(7, lines.Length);
            // Unlike the Basic export, the sheet is named "data" and the headings are upper case.
            Assert.Equal("data", lines[0]);
            Assert.Equal("ID\tNAME\tCITY\tPHONE\tAMOUNT", lines[1]);
            Assert.Equal("1\tAnna Berg\tOslo\t22 41 10 10\t1250.5", lines[2]);
            Assert.Equal("5\tFatima Khan\tKarachi\t21 555 0105\t1500", lines[6]);
        }

        [Fact]
        public void ExcelColNameTurnsColumnNumbersIntoLetters() {
            using (Form1 form = new Form1()) {
                // 28 is 1×26+2, giving A then B; 52 is 1×26+26, giving A then Z.
                Assert.Equal(new[] { "A", "Z", "AB", "AZ" }, new[] { 1, 26, 28, 52 }.Select(form.ExcelColName));
            }
        }

        [Fact]
        public void AboutShowsABoxTitledAbout() {
            using (Form1 form = Shown()) {
                Assert.Equal(new[] { "About" }, Click(form.Button1));
            }
        }

        /// <summary>Clicks the Basic method's export; returns the lines of the workbook that Excel shows.</summary>
        private static string[] ExportedByBasic(Form1 form) {
            // The console is swapped only around the click and always put back, so other output is
            // unaffected.
            TextWriter console = Console.Out;
            StringWriter shown = new StringWriter();
            Console.SetOut(shown);
            try {
                Click(form.cmdExport);
            } finally {
                Console.SetOut(console);
            }
            // Split on Environment.NewLine, which AppendLine writes, keeping the trailing empty
            // element.
            return shown.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        }

        /// <summary>Reads and deletes the file that the System.IO export wrote today.</summary>
        private static string[] ExportedBySystemIO() {
            // Slashes in the short date become dashes, so the date can sit in a file name.
            string file = "c:\\SystemIO_Exported_Data_AsOn_" + DateTime.Now.ToShortDateString().Replace('/', '-') + ".xls";
            string text = File.ReadAllText(file);
            File.Delete(file);
            return text.Split(new[] { "\r\n" }, StringSplitOptions.None);
        }
    }
}
