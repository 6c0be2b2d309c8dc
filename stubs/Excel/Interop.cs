// Stand-in for Microsoft.Office.Interop.Excel (Excel over COM, which can't be had here): only the members
// Maticsoft/Common/DaoExcle.cs uses. It keeps the cells of the workbooks added and, when made Visible, saves
// each as BookN.xls in the temp folder through NPOI, as there is no Excel window to show them in.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Application
    {
        Application Application { get; }

        Workbooks Workbooks { get; }

        Range Cells { get; }

        bool Visible { get; set; }
    }

    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        private bool _visible;

        public ApplicationClass()
        {
            Workbooks = new Workbooks();
            Cells = new Range(Workbooks);
        }

        public Application Application { get { return this; } }

        public Workbooks Workbooks { get; private set; }

        public Range Cells { get; private set; }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                if (value)
                {
                    Workbooks.Save();
                }
            }
        }
    }

    public class Workbooks
    {
        internal readonly List<HSSFWorkbook> Books = new List<HSSFWorkbook>();

        public object Add(object Template)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            book.CreateSheet("Sheet1");
            Books.Add(book);
            return book;
        }

        internal void Save()
        {
            foreach (HSSFWorkbook book in Books)
            {
                int n = 1;
                while (File.Exists(Path.Combine(Path.GetTempPath(), "Book" + n + ".xls")))
                {
                    n++;
                }
                using (FileStream stream = File.Create(Path.Combine(Path.GetTempPath(), "Book" + n + ".xls")))
                {
                    book.Write(stream);
                }
            }
        }
    }

    /// <summary>The cells of the active sheet of the last workbook added; rows and columns count from 1.</summary>
    public class Range
    {
        private readonly Workbooks _workbooks;

        internal Range(Workbooks workbooks)
        {
            _workbooks = workbooks;
        }

        public object this[object RowIndex, object ColumnIndex]
        {
            set
            {
                HSSFWorkbook book = _workbooks.Books[_workbooks.Books.Count - 1];
                ISheet sheet = book.GetSheetAt(book.ActiveSheetIndex);
                int r = Convert.ToInt32(RowIndex) - 1;
                IRow row = sheet.GetRow(r) ?? sheet.CreateRow(r);
                row.CreateCell(Convert.ToInt32(ColumnIndex) - 1).SetCellValue(Convert.ToString(value));
            }
        }
    }
}
