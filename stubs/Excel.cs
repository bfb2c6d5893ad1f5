// Stand-in for Microsoft Excel's interop assembly: Excel is a host program that is absent here, so
// this plain stand-in keeps the cells that are set, per sheet, and writes a workbook out as text:
// each sheet's name on a line, then each used row with its cells joined by tabs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel {
    public enum XlWBATemplate { xlWBATWorksheet = -4167 }

    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public class Application {
        private bool visible;

        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>The sheets of the active workbook, the one added last.</summary>
        public Sheets Worksheets => Workbooks.Items.Last().Worksheets;

        /// <summary>Turning it true shows the active workbook on standard output.</summary>
        public bool Visible {
            set {
                if (value && !visible) Console.Write(Workbooks.Items.Last().Text());
                visible = value;
            }
        }

        public void Quit() { }
    }

    public class Workbooks {
        internal readonly List<Workbook> Items = new List<Workbook>();

        /// <summary>A workbook made from xlWBATWorksheet has one worksheet.</summary>
        public Workbook Add(object Template) {
            Workbook workbook = new Workbook();
            Items.Add(workbook);
            return workbook;
        }
    }

    public class Workbook {
        public Sheets Worksheets { get; } = new Sheets();

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode,
            object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout,
            object Local) {
            File.WriteAllText((string)Filename, Text());
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { }

        internal string Text() {
            StringBuilder text = new StringBuilder();
            foreach (Worksheet sheet in Worksheets.Items) {
                text.AppendLine(sheet.Name);
                foreach (SortedDictionary<int, object> row in sheet.Rows.Values)
                    text.AppendLine(string.Join("\t", Enumerable.Range(1, row.Keys.Max())
                        .Select(column => row.TryGetValue(column, out object value) ? value : null)));
            }
            return text.ToString();
        }
    }

    public class Sheets {
        internal readonly List<Worksheet> Items = new List<Worksheet> { new Worksheet() };

        /// <summary>1-based; a number past the count fails, as in Excel.</summary>
        public object this[int Index] => Items[Index - 1];

        /// <summary>Adds a worksheet after the sheet After and returns it.</summary>
        public object Add(object Before, object After, object Count, object Type) {
            Worksheet sheet = new Worksheet { Name = "Sheet" + (Items.Count + 1) };
            Items.Insert(Items.IndexOf((Worksheet)After) + 1, sheet);
            return sheet;
        }
    }

    public class Worksheet {
        internal readonly SortedDictionary<int, SortedDictionary<int, object>> Rows =
            new SortedDictionary<int, SortedDictionary<int, object>>();

        public string Name { get; set; } = "Sheet1";

        public Range Cells => new Range(this, 1, 1, int.MaxValue, int.MaxValue);

        /// <summary>Takes an address such as "A1:C3" or "B2" in Cell1.</summary>
        public Range get_Range(object Cell1, object Cell2) {
            string[] corners = ((string)Cell1).Split(':');
            int[] first = Address(corners[0]), last = Address(corners[corners.Length - 1]);
            return new Range(this, first[0], first[1], last[0], last[1]);
        }

        internal void Set(int row, int column, object value) {
            if (!Rows.ContainsKey(row)) Rows[row] = new SortedDictionary<int, object>();
            Rows[row][column] = value;
        }

        private static int[] Address(string cell) {
            int column = 0, i = 0;
            for (; char.IsLetter(cell[i]); i++) column = column * 26 + char.ToUpper(cell[i]) - 'A' + 1;
            return new[] { int.Parse(cell.Substring(i)), column };
        }
    }

    public class Range {
        private readonly Worksheet sheet;
        private readonly int top, left, bottom, right;

        internal Range(Worksheet sheet, int top, int left, int bottom, int right) {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
        }

        public object this[int RowIndex, int ColumnIndex] {
            set { sheet.Set(top + RowIndex - 1, left + ColumnIndex - 1, value); }
        }

        /// <summary>Fills the range from a 2-D array of any lower bound; cells past the array get #N/A.</summary>
        public object Value2 {
            set {
                object[,] values = (object[,])value;
                for (int row = 0; row <= bottom - top; row++)
                    for (int column = 0; column <= right - left; column++)
                        sheet.Set(top + row, left + column,
                            row < values.GetLength(0) && column < values.GetLength(1)
                                ? values[values.GetLowerBound(0) + row, values.GetLowerBound(1) + column]
                                : "#N/A");
            }
        }
    }
}
