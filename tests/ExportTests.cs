/*
 * Exercises exporting a ListView to an .xls workbook and printing it through a preview. Each test
 * builds a ListView from the shared Headers and Rows arrays with List, drives one export or print
 * path, and then checks the result. A workbook is read back through Common.Excel and compared by
 * AssertHoldsTheList. A print is checked by watching a folder for a new, complete PDF.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace DiectMaketing.Tests
{
    /// <summary>
    /// The follow-up, birthday and purchase pages' export and print: MainHandle.ExportListViewToExcel → Common/Excel.cs
    /// → the Jet Excel stand-in; DataTablePrinter.Privew and the preview's Print button → the CUPS PDF printer.
    /// </summary>
    public class ExportTests
    {
        static readonly string[] Headers = { "人员名称", "跟进时间", "跟进原因", "预计跟进次数", "跟进标识", "心得总结" };
        /// <summary>
        /// One row has a cell containing single quotes and the other has an empty cell, so the
        /// read-back has to keep both kinds of text unchanged.
        /// </summary>
        static readonly string[][] Rows =
        {
            new[] { "张三", "2026-3-5 9:30:00", "回访", "2", "进行中", "他说'下月再谈'" },
            new[] { "李四", "2026-3-6 0:00:00", "新品介绍", "1", "成功", "" },
        };

        static ListView List(string[][] rows)
        {
            var list = new ListView();
            foreach (string header in Headers) list.Columns.Add(header, 120);
            foreach (string[] row in rows) list.Items.Add(new ListViewItem(row));
            return list;
        }

        static void AssertHoldsTheList(DataTable table)
        {
            Assert.Equal(Headers, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            // Cells are compared as strings from each ItemArray value. The workbook must therefore
            // return exactly "2" and "2026-3-5 9:30:00", not typed values that format differently.
            Assert.Equal(Rows, table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v.ToString()).ToArray()));
        }

        [Fact]
        public void AnExportedListReadsBackWithItsHeadersAndRows()
        {
            string path = Path.Combine(Path.GetTempPath(), "跟进记录.xls");
            // Deleting first means the first export creates the file. The second export to the
            // same path must still leave one sheet, "[跟进记录$]", holding the two rows once, because
            // AssertHoldsTheList compares the whole row sequence.
            File.Delete(path);
            MainHandle.ExportListViewToExcel(List(Rows), "跟进记录", path);
            MainHandle.ExportListViewToExcel(List(Rows), "跟进记录", path);

            AssertHoldsTheList(Common.Excel.SelectExeclTable(path, "跟进记录"));
            Assert.Equal(new[] { "[跟进记录$]" }, Common.Excel.GetTableNames(path));
        }

        [Fact]
        public void ExportingAnEmptyListWritesNothing()
        {
            string path = Path.Combine(Path.GetTempPath(), "进货记录.xls");
            File.Delete(path);
            MainHandle.ExportListViewToExcel(List(new string[0][]), "进货记录", path);
            // An empty list must leave no file at all at the path.
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void FillExcelGivesAWorkbookWithTheListsHeadersAndRows()
        {
            // FillExcel is given no path, so its workbook is found as the one Book*.xls in the
            // temp folder that was not there before. Single fails if none or several appeared.
            string[] before = Directory.GetFiles(Path.GetTempPath(), "Book*.xls");
            Maticsoft.Common.DaoExcle.FillExcel(List(Rows));
            string book = Directory.GetFiles(Path.GetTempPath(), "Book*.xls").Except(before).Single();

            AssertHoldsTheList(Common.Excel.SelectExeclTable(book, "Sheet1$"));
            File.Delete(book);
        }

        [Fact]
        public void AListPrintedFromThePreviewLandsAsAPdf()
        {
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Only files that are new since this snapshot are considered.
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            var printer = new DataTablePrinter(List(Rows), "跟进人员信息", Color.Gray, true, "直销管理系统");

            Ui.Modal(() => printer.Privew(), preview =>
            {
                // The preview's toolbar must hold exactly one item with the text "Print".
                preview.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(b => b.Text == "Print").PerformClick();
                preview.Close();
            });

            // A new file counts as printed only once its text, with trailing whitespace trimmed,
            // ends with %%EOF. A PDF that is still being written is therefore not taken.
            Func<string> printed = () => Directory.Exists(folder) ? Directory.GetFiles(folder).Except(before)
                .FirstOrDefault(pdf => Encoding.ASCII.GetString(File.ReadAllBytes(pdf)).TrimEnd().EndsWith("%%EOF")) : null;
            // The wait uses a limit of 60000, and the found file is then deleted.
            Ui.WaitFor(() => printed() != null, 60000);
            File.Delete(printed());
        }
    }
}
