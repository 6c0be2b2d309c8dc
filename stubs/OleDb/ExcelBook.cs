// Stand-in for Jet's Excel driver (an OleDbConnection whose Extended Properties name Excel): the statements
// Common/Excel.cs sends run on the .xls file through NPOI. A table is a sheet whose first row holds the column
// names; [name] and [name$] both name the sheet "name". Only CREATE TABLE, INSERT INTO, DROP TABLE and
// SELECT * FROM [name]; the file is written when the connection closes.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    internal sealed class ExcelBook
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        private static readonly Regex Create = new Regex(@"^\s*CREATE\s+TABLE\s+(\[[^\]]+\]|\S+)\s*\((.*)\)\s*$", Options);
        private static readonly Regex Insert = new Regex(@"^\s*INSERT\s+INTO\s+(\[[^\]]+\]|\S+)\s*\((.*?)\)\s*VALUES\s*\((.*)\)\s*$", Options);
        private static readonly Regex Drop = new Regex(@"^\s*DROP\s+TABLE\s+(\[[^\]]+\]|\S+)\s*$", Options);
        private static readonly Regex Select = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+(\[[^\]]+\]|\S+)\s*$", Options);
        private static readonly Regex Name = new Regex(@"\[([^\]]+)\]");
        private static readonly Regex Value = new Regex(@"\G\s*(?:'((?:[^']|'')*)'|#([^#]*)#|([^,]*?))\s*(?:,|$)");

        private readonly string _path;
        private bool _changed;
        private ICellStyle _dateStyle;

        internal ExcelBook(string path)
        {
            _path = path;
            if (File.Exists(path))
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    Book = new HSSFWorkbook(stream);
                }
            }
            else
            {
                Book = new HSSFWorkbook();
            }
        }

        internal HSSFWorkbook Book { get; private set; }

        internal int Execute(string sql)
        {
            Match m;
            int rows = 0;
            if ((m = Create.Match(sql)).Success)
            {
                if (Book.GetSheetIndex(SheetName(m.Groups[1].Value)) >= 0)
                {
                    throw new InvalidOperationException("Table " + m.Groups[1].Value + " already exists.");
                }
                IRow header = Book.CreateSheet(SheetName(m.Groups[1].Value)).CreateRow(0);
                int column = 0;
                // Only [bracketed] names become header cells, and any column types are not read;
                // Jet also accepts column names written without brackets.
                foreach (Match name in Name.Matches(m.Groups[2].Value))
                {
                    header.CreateCell(column++).SetCellValue(name.Groups[1].Value);
                }
            }
            else if ((m = Insert.Match(sql)).Success)
            {
                ISheet sheet = Sheet(m.Groups[1].Value);
                IRow header = sheet.GetRow(0);
                Match value = Value.Match(m.Groups[3].Value);
                Dictionary<int, Match> cells = new Dictionary<int, Match>();
                // Values left over after the last bracketed name are ignored here, whereas Jet
                // rejects an INSERT whose value count differs from its column count.
                foreach (Match name in Name.Matches(m.Groups[2].Value))
                {
                    ICell head = header.Cells.FirstOrDefault(c => c.CellType == CellType.String && c.StringCellValue == name.Groups[1].Value);
                    if (head == null || !value.Success)
                    {
                        throw new InvalidOperationException("INSERT INTO: no column or value for " + name.Value + ".");
                    }
                    cells[head.ColumnIndex] = value;
                    value = value.NextMatch();
                }
                IRow row = sheet.CreateRow(sheet.LastRowNum + 1);
                foreach (KeyValuePair<int, Match> cell in cells)
                {
                    Write(row.CreateCell(cell.Key), cell.Value);
                }
                rows = 1;
            }
            else if ((m = Drop.Match(sql)).Success)
            {
                Book.RemoveSheetAt(Book.GetSheetIndex(Sheet(m.Groups[1].Value)));
            }
            else
            {
                // UPDATE and DELETE also end here; Jet's Excel driver runs UPDATE on a sheet and
                // refuses only DELETE.
                throw new NotSupportedException("Excel: " + sql);
            }
            _changed = true;
            return rows;
        }

        // 'text' (with '' for '), #date#, a number, or nothing for an empty cell.
        private void Write(ICell cell, Match value)
        {
            if (value.Groups[1].Success)
            {
                cell.SetCellValue(value.Groups[1].Value.Replace("''", "'"));
            }
            else if (value.Groups[2].Success)
            {
                if (_dateStyle == null)
                {
                    _dateStyle = Book.CreateCellStyle();
                    _dateStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("m/d/yy h:mm");
                }
                cell.SetCellValue(DateTime.Parse(value.Groups[2].Value, CultureInfo.InvariantCulture));
                cell.CellStyle = _dateStyle;
            }
            else if (value.Groups[3].Value.Length > 0 && !value.Groups[3].Value.Equals("NULL", StringComparison.OrdinalIgnoreCase))
            {
                // An unquoted word other than NULL, such as True, makes double.Parse throw here;
                // Jet takes True and False as literals.
                cell.SetCellValue(double.Parse(value.Groups[3].Value, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>SELECT * FROM [name]: the first row gives the column names, a column's type is that of its first value.</summary>
        internal int Fill(string sql, DataTable table)
        {
            Match m = Select.Match(sql);
            if (!m.Success)
            {
                // Jet would also run a column list, WHERE or ORDER BY on the sheet.
                throw new NotSupportedException("Excel: " + sql);
            }
            ISheet sheet = Sheet(m.Groups[1].Value);
            IRow header = sheet.GetRow(0);
            int count = header == null ? 0 : header.LastCellNum;
            List<object[]> rows = new List<object[]>();
            for (int r = 1; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row != null)
                {
                    rows.Add(Enumerable.Range(0, count).Select(c => Read(row.GetCell(c))).ToArray());
                }
            }
            for (int c = 0; c < count; c++)
            {
                object name = Read(header.GetCell(c));
                // Jet by default samples the first eight rows and takes the majority type, not
                // just the first value.
                Type type = rows.Select(v => v[c]).Where(v => v != null).Select(v => v.GetType()).FirstOrDefault();
                table.Columns.Add(name == null ? "F" + (c + 1) : name.ToString(), type ?? typeof(string));
            }
            foreach (object[] values in rows)
            {
                table.Rows.Add(values.Select((v, c) => v == null ? DBNull.Value
                    : table.Columns[c].DataType == v.GetType() ? v
                    : table.Columns[c].DataType == typeof(string) ? (object)v.ToString() : DBNull.Value).ToArray());
            }
            return rows.Count;
        }

        private static object Read(ICell cell)
        {
            if (cell == null)
            {
                return null;
            }
            switch (cell.CellType)
            {
                case CellType.Numeric:
                    return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                default:
                    return null;
            }
        }

        private static string SheetName(string table)
        {
            string name = table.Trim('[', ']');
            return name.EndsWith("$") ? name.Substring(0, name.Length - 1) : name;
        }

        private ISheet Sheet(string table)
        {
            ISheet sheet = Book.GetSheet(SheetName(table));
            if (sheet == null)
            {
                throw new InvalidOperationException("The table " + table + " does not exist.");
            }
            return sheet;
        }

        /// <summary>Writes the workbook back; one left with no sheet is no workbook, and its file is removed.</summary>
        internal void Close()
        {
            if (!_changed)
            {
                return;
            }
            if (Book.NumberOfSheets == 0)
            {
                File.Delete(_path);
                return;
            }
            using (FileStream stream = File.Create(_path))
            {
                Book.Write(stream);
            }
        }
    }
}
