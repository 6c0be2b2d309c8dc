/*
 * Prints a DataTable, or a ListView copied into one, as a ruled grid with a title, company name,
 * timestamp and record/page count above a header row. The constructors store the table, header
 * texts and pixel column widths, attach the PrintPage handler and read paper size and margins.
 * Each page runs Calculate, DrawHeader and DrawRows in that order. Calculate measures rows and
 * groups columns only while PageNumber is 0, DrawHeader numbers the page and estimates the page
 * count, and DrawRows prints rows until the page is full. Column groups too wide for one page
 * print one after another, each starting again from the first row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;

namespace DiectMaketing
{
    public class DataTablePrinter
    {
        //--- Printing System ---
        private PrintDocument ThePrintDocument;
        private bool IsCenterOnPage;
        private bool IsWithTitle;
        private String TheTitleText;
        private Font TheTitleFont;
        private Color TheTitleColor;
        private bool IsWithPaging;
        /// <summary>
        /// Static, so every instance shares the next row to print; Initialize resets it to 0 and
        /// DrawRows resets it after each column group.
        /// </summary>
        private static int CurrentRow;
        /// <summary>
        /// Static and shared between instances; 0 means no page has been drawn yet, which is the
        /// condition Calculate uses to do its one-time measuring.
        /// </summary>
        private static int PageNumber;
        private int PageWidth;
        private int PageHeight;
        private int LeftMargin;
        private int TopMargin;
        private int RightMargin;
        private int BottomMargin;
        private int MaxWidth;
        private string CompalyName;
        /// <summary>
        /// Used only for measuring cell text in Calculate; the row heights derived with it are then
        /// used when drawing with RowFont.
        /// </summary>
        private Font tmpFont = new Font("宋体", 10);
        private Font PageStringFont = new Font("宋体", 12, FontStyle.Bold, GraphicsUnit.Point);
        private Font HeaderFont = new Font("宋体", 12, FontStyle.Bold,GraphicsUnit.Point);
        private Font RowFont = new Font("宋体",10);
        private DataTable dt;
        private float CurrentY;
        private float RowHeaderHeight;
        /// <summary>
        /// Measured text height per row, indexed by row number; DrawRows adds 10 to it for the cell
        /// box height.
        /// </summary>
        List<float> RowsHeight;
        List<float> RowsRecageHeight;
        /// <summary>
        /// Filled in Calculate; its first entries line up with the table columns and copy the
        /// widths passed in, and only those indexes are read when drawing.
        /// </summary>
        List<float> ColumnsWidth;
        private float TheDataGridViewWidth;

        /// <summary>
        /// Column groups stored as {first column, column after last}, each printed on its own pass
        /// over the rows; mColumnPointsWidth holds the matching total width and mColumnPoint the
        /// group now printing.
        /// </summary>
        private List<int[]> mColumnPoints;
        private List<float> mColumnPointsWidth;
        private int mColumnPoint;

        /// <summary>
        /// Builds the table from the ListView, and takes the header texts and on-screen column
        /// widths in pixels as the printed headers and widths.
        /// </summary>
        public DataTablePrinter(ListView listView, String aTitleText, Color aTitleColor, bool Landscape, string companlyname)
        {
            DataTable dt = ListViewToDataTable(listView);
            int[] ary = new int[listView.Columns.Count];
            string[] tokens = new string[listView.Columns.Count];
            for (int i = 0; i < ary.Length; i++)
            {
                tokens[i] = listView.Columns[i].Text;
                ary[i] = listView.Columns[i].Width;
            }
            Initialize(dt, aTitleText, aTitleColor, Landscape, companlyname, ary, tokens);
        }

        /// <summary>
        /// ary gives each column's printed width and tokens its header text; both need at least as
        /// many entries as the table has columns, since drawing indexes them by column.
        /// </summary>
        public DataTablePrinter(DataTable datatable, String aTitleText, Color aTitleColor, bool Landscape, string companlyname, int[] ary, string[] tokens)
        {
            Initialize(datatable, aTitleText, aTitleColor, Landscape, companlyname, ary, tokens);
        }
        /// <summary>
        /// Estimated page count; DrawHeader recomputes it from the row heights on each page, and
        /// PageNumber wraps back by this amount when it exceeds it.
        /// </summary>
        int recod = 1;
        int[] arr1;

        float uu;
        float tr;
        float recod1;
        string[] TableHeader;
        /// <summary>
        /// Errors are reported in a message box and not rethrown, so the constructor still returns.
        /// </summary>
        private void Initialize(DataTable datatable, String aTitleText, Color aTitleColor, bool Landscape,string companlyname,int []ary,string []tokens)
        {

            try
            {
                TableHeader = tokens;
                arr1 = ary;
                dt = datatable;
                ThePrintDocument = new PrintDocument();
                // SetupThePrinting replaces the default page settings, so Landscape has to be set
                // after it, as it is below.
                ThePrintDocument.PrintPage += new PrintPageEventHandler(myPrintDocumnet_printPage);
                this.SetupThePrinting();
                CompalyName = companlyname;
                IsCenterOnPage = true;
                IsWithTitle = true;
                TheTitleText = aTitleText;
                TheTitleColor = aTitleColor;
                TheTitleFont = new Font("宋体", 20, FontStyle.Bold);
                IsWithPaging = true;

                PageNumber = 0;
                RowsRecageHeight = new List<float>();
                RowsHeight = new List<float>();
                ColumnsWidth = new List<float>();

                ///分页变量
                mColumnPoints = new List<int[]>();
                mColumnPointsWidth = new List<float>();

                //--- Paper ---
                ThePrintDocument.DefaultPageSettings.Landscape = Landscape;
                // Page size comes from the paper size in hundredths of an inch; in landscape,
                // width and height are swapped so PageWidth is always the horizontal extent.
                if (ThePrintDocument.DefaultPageSettings.Landscape == false)
                {
                    PageWidth = ThePrintDocument.DefaultPageSettings.PaperSize.Width;
                    PageHeight = ThePrintDocument.DefaultPageSettings.PaperSize.Height;

                }
                else
                {
                    PageHeight = ThePrintDocument.DefaultPageSettings.PaperSize.Width;
                    PageWidth = ThePrintDocument.DefaultPageSettings.PaperSize.Height;
                }
                // Margins are the 40 set in SetupThePrinting, so the printable width is PageWidth
                // minus 80.
                LeftMargin = ThePrintDocument.DefaultPageSettings.Margins.Left;
                TopMargin = ThePrintDocument.DefaultPageSettings.Margins.Top;
                RightMargin = ThePrintDocument.DefaultPageSettings.Margins.Right;
                BottomMargin = ThePrintDocument.DefaultPageSettings.Margins.Bottom;


                //--- Initialize ---
                CurrentRow = 0;
            }
            catch (Exception exc)
            {
                MsgBox.Show( "初始化打印预览错误,错误提示:" + exc.Message, "提示");
            }
        }

        /// <summary>
        /// Every column is a string named after its header text, so two headers with the same text
        /// make Columns.Add throw a DuplicateNameException.
        /// </summary>
        private DataTable ListViewToDataTable(ListView listView)
        {
            DataTable dt = new DataTable();
            // With no columns or no items an empty table with no columns is returned.
            if (listView.Columns.Count == 0 || listView.Items.Count == 0)
            {

                return dt;
            }
            foreach (ColumnHeader head in listView.Columns)
            {
                DataColumn dc = new DataColumn();
                dc.DataType = typeof(String);
                dc.ColumnName = head.Text;
                dc.AutoIncrement = false;
                dc.Caption = head.Text;
                dc.ReadOnly = false;
                dc.Unique = false;
                dt.Columns.Add(dc);
            }

            foreach (ListViewItem Item in listView.Items)
            {
                DataRow newRow = dt.NewRow();
                // The first cell comes from the item text and the rest from SubItems by column
                // index, so each item needs at least as many subitems as there are columns or
                // SubItems[i] throws.
                newRow[listView.Columns[0].Text] = Item.Text;
                for (int i = 1; i < listView.Columns.Count; i++)
                {
                    newRow[listView.Columns[i].Text] = Item.SubItems[i].Text;
                }
                dt.Rows.Add(newRow);
            }
            return dt;
        }


        /// <summary>
        /// Runs on every page but does its work only while PageNumber is 0, that is, before the
        /// first page is numbered; its results in RowsHeight, ColumnsWidth and the column groups
        /// serve all later pages.
        /// </summary>
        private void Calculate(Graphics g)
        {
          
            //准备列宽
            if (PageNumber == 0)
            {
                SizeF res;
                res = new SizeF();
                float HeaderHeight;
                SizeF res1;
                res1 = new SizeF();
                TheDataGridViewWidth = 0;
                //准备行高
                for (int e = 0; e < dt.Rows.Count; e++)
                {
                    float MaxRowHeight = 0.0F;
                    string tmp;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        tmp = dt.Rows[e][j].ToString();
                        // Only columns typed DateTime take this branch; ListView-built tables are
                        // all strings. If the four characters starting seven from the end are
                        // "0:00", the last eight characters are cut, otherwise the last three;
                        // text shorter than seven characters throws here.
                        if (dt.Columns[j].DataType.ToString().Equals("System.DateTime"))
                        {
                            if ((tmp.Substring(tmp.Length - 7, 4)).Equals("0:00"))
                            {
                                tmp = tmp.Substring(0, (tmp.Length - 8));
                            }
                            else
                            {

                                tmp = tmp.Substring(0, (tmp.Length - 3));
                            }
                        }

                        // HeaderHeight actually holds a width: the larger of the header text width
                        // and the cell text width. RowHeaderHeight ends up as the header text
                        // height of the last column measured.
                        res = g.MeasureString(dt.Columns[j].ColumnName, tmpFont);
                        HeaderHeight = res.Width;
                        RowHeaderHeight = res.Height;
                        res = g.MeasureString("宋体", tmpFont);

                        res = g.MeasureString((tmp), tmpFont);
                        if(res.Width>HeaderHeight)
                        {
                            HeaderHeight = res.Width;
                        }
                        try
                        {
                            int iOne = 0;
                            int Lines = 1;
                            int ColConWidth = 0;

                            ColConWidth = arr1[j];
                            
                            // When the text is wider than the column width less 4, it is walked
                            // character by character, and a new line is counted each time the
                            // measured segment reaches the width less 14.
                            if (HeaderHeight > (ColConWidth - 4))
                            {
                                for (int m = 0; m < tmp.Length; m++)
                                {
                                    res1 = g.MeasureString(tmp.Substring(iOne, (m - iOne)), tmpFont);
                                    if (res1.Width >= (ColConWidth - 14))
                                    {
                                        iOne = m-1;
                                        res1 = g.MeasureString(tmp.Substring(iOne, (tmp.Length - iOne)), tmpFont);
                                        Lines++;
                                    }
                                }
                            }
                            // The row height is that of its tallest cell: one text-line height
                            // times that cell's line count.
                            if ((res.Height * Lines) > MaxRowHeight)
                            {
                                MaxRowHeight = res.Height * Lines;
                            }//每一列中有一个最高列
                            
                        }
                        catch (Exception Err)
                        {
                            // A measuring error is shown, and the loop goes on with the next
                            // column, keeping the row height found so far.
                            MessageBox.Show(Err.ToString());
                        }
                        TheDataGridViewWidth += arr1[j];
                        ColumnsWidth.Add(arr1[j]);
                    }
                    RowsHeight.Add(MaxRowHeight);
                    RowsRecageHeight.Add(MaxRowHeight + 10);
                }
                
                ///计算器指针
                int spaceNum = 0;
                int CPlenth = dt.Columns.Count;
                float tmpWidth = TheDataGridViewWidth;
                float tmpPage = PageWidth - LeftMargin - RightMargin;
                if (TheDataGridViewWidth > tmpPage)
                {

                    tmpWidth = 0;
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        tmpWidth += ColumnsWidth[i];
                        if (tmpWidth > tmpPage)
                        {
                            tmpWidth -= ColumnsWidth[i];
                            mColumnPoints.Add(new int[] { spaceNum, CPlenth });
                            mColumnPointsWidth.Add(tmpWidth);
                            spaceNum = i;
                            tmpWidth = ColumnsWidth[i];
                        }
                        CPlenth = i + 1;
                    }
                }
                //加入尾页
                mColumnPoints.Add(new int[] { spaceNum, CPlenth });
                mColumnPointsWidth.Add(tmpWidth);
                mColumnPoint = 0;
            }
        }
        
        /// <summary>
        /// Called once per page. It resets CurrentY to the top margin, numbers the page, draws the
        /// title block and the header cells for the current column group, and then estimates the
        /// page count into recod.
        /// </summary>
        private void DrawHeader(Graphics g)
        {
            CurrentY = TopMargin;
            StringFormat sf = new StringFormat();
            string strpagenumber;
            if (IsWithPaging)
            {
                // PageNumber rises by one per page and drops back by recod once it passes it, so
                // the pages of each column group are numbered again from 1.
                PageNumber++;
                if (PageNumber > recod)
                {
                    PageNumber -= recod;
                }
                strpagenumber =PageNumber.ToString();
                sf.Trimming = StringTrimming.Word;
                sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                sf.Alignment = StringAlignment.Far;
                RectangleF TheRect = new RectangleF(LeftMargin, CurrentY, PageWidth - LeftMargin - RightMargin, g.MeasureString(strpagenumber, TheTitleFont).Height );
                // Only the height of the page-number text is reserved here; the number itself is
                // printed in the line under the title.
                CurrentY += g.MeasureString(strpagenumber, PageStringFont).Height;
            }
            if (IsWithTitle)
            {
                float left = LeftMargin;
                // Centers the current column group horizontally within the margins; this is the
                // x-position of the company, timestamp and page-count line.
                left += (((PageWidth - RightMargin - LeftMargin) - mColumnPointsWidth[mColumnPoint]) / 2);

                StringFormat sf1 = new StringFormat();
                sf1.Trimming = System.Drawing.StringTrimming.Word;
                sf1.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip;
                //文字
                if (IsCenterOnPage)
                {
                    sf1.Alignment = StringAlignment.Center;
                }
                else
                {
                    sf1.Alignment = StringAlignment.Near;
                    
                }
                RectangleF TheRect = new RectangleF(LeftMargin, CurrentY, PageWidth - LeftMargin - RightMargin, g.MeasureString(TheTitleText, TheTitleFont).Height);
                // The company name, timestamp and count share one rectangle 50 units below the
                // title. The company name is drawn left-aligned, the timestamp centered, and the
                // count right-aligned with sf, so they sit side by side.
                RectangleF TheRect4 = new RectangleF(left, CurrentY +50, mColumnPointsWidth[mColumnPoint], g.MeasureString(CompalyName, TheTitleFont).Height);

                ///页码
                RectangleF TheRect1 = new RectangleF(left, CurrentY + 50, mColumnPointsWidth[mColumnPoint], g.MeasureString(CompalyName, TheTitleFont).Height);
               ///日月年
                RectangleF TheRect2 = new RectangleF(left, CurrentY + 50, mColumnPointsWidth[mColumnPoint], g.MeasureString(CompalyName, TheTitleFont).Height);
                g.DrawString(TheTitleText, TheTitleFont, new SolidBrush(TheTitleColor), TheRect, sf1);

                int ii = dt.Rows.Count;
                g.DrawString( DateTime.Now.ToString(), PageStringFont, Brushes.Black, TheRect2, sf1);
                // Shows the total number of table rows and the current page number.
                string strr = "共" + ii + "条/第" + PageNumber.ToString() + "页 ";
                g.DrawString(strr, PageStringFont, Brushes.Black, TheRect1, sf);
                g.DrawString(CompalyName, PageStringFont, Brushes.Black, TheRect4);
                CurrentY += g.MeasureString(TheTitleText, TheTitleFont).Height + 50;
            }
            // Header cells start at the same centered x as the rows, so the header lines up with
            // the grid below.
            float left11 = LeftMargin;
            if (IsCenterOnPage)
            {
                left11 += (((PageWidth - RightMargin - LeftMargin) - mColumnPointsWidth[mColumnPoint]) / 2);
            }
            SolidBrush panel_brush = new SolidBrush(Color.Black);
            SolidBrush TableBgColor = new SolidBrush(Color.Black);

            Pen left1 = new Pen(new SolidBrush(Color.Black), 1);
            //---  Table Header Calculate
            RectangleF res = new RectangleF(left11, CurrentY, mColumnPointsWidth[mColumnPoint], RowHeaderHeight);
            //---  Table Header Fill Out
            StringFormat sf2 = new StringFormat();
            sf2.Trimming = StringTrimming.Word;
            sf2.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit | StringFormatFlags.NoClip; 
            // Only the columns of the current group are drawn; each header box is 10 units taller
            // than the header text and starts 10 units above CurrentY.
            for (int i =(int)mColumnPoints[mColumnPoint].GetValue(0); i < (int)mColumnPoints[mColumnPoint].GetValue(1); i++)
            {
                float columnWithtTmp = ColumnsWidth[i];
                sf2.Alignment = StringAlignment.Center;
                RectangleF TheRect = new RectangleF(left11,CurrentY-5,  columnWithtTmp, RowHeaderHeight + 10);
                g.DrawString(TableHeader[i], HeaderFont, panel_brush, TheRect, sf2);
                g.DrawRectangle(left1, left11, CurrentY - 10, columnWithtTmp, RowHeaderHeight + 10);
                left11 += columnWithtTmp;

            }

            CurrentY += RowHeaderHeight;
            // The row heights are then replayed to count pages. Each row takes its height plus 10,
            // and when the running y passes PageHeight minus both margins, another page is counted
            // and the running y restarts from the first row's top.
            recod1 = CurrentY;
            tr = recod1;
            recod = 1;
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                //判断是否超过纸的高度了，超过页脚高度就直接拆分 
                tr += RowsHeight[j] + 10;
                if (tr > (PageHeight - TopMargin - BottomMargin))
                {
                    recod++;
                    tr = recod1;
                    tr += RowsHeight[j - 1] + 10;
                }
            }


        }

        /// <summary>
        /// Draws rows of the current column group from CurrentRow down. It returns true when the
        /// page is full, leaving CurrentRow on the row that did not fit so the next page resumes
        /// there, or when other column groups remain. It returns false after the last group.
        /// </summary>
        private bool DrawRows(Graphics g)
        {
            //---  Columns

            Pen left1 = new Pen(new SolidBrush(Color.Black), 1);
            Color fffff = Color.Black;
            SolidBrush panel_brush;
            StringFormat sf = new StringFormat();
            sf.Trimming = StringTrimming.None;
            sf.FormatFlags = StringFormatFlags.NoWrap |StringFormatFlags.NoClip;

            SizeF res;
            res = new SizeF();
            SizeF res1;
            res1 = new SizeF();
            while (CurrentRow < dt.Rows.Count)
            {
                panel_brush = new SolidBrush(fffff);

                float left = LeftMargin + 4;
                if (IsCenterOnPage)
                {
                    left += (((PageWidth - RightMargin - LeftMargin) - mColumnPointsWidth[mColumnPoint]) / 2);
                }

                RectangleF res2 = new RectangleF(left, CurrentY, mColumnPointsWidth[mColumnPoint], RowsHeight[CurrentRow]);
                for (int i= (int)mColumnPoints[mColumnPoint].GetValue(0); i  < (int)mColumnPoints[mColumnPoint].GetValue(1); i++)
                {
                    float columnWithtTmp = ColumnsWidth[i];
                    StringBuilder TheString = new StringBuilder();
                    TheString.Append(dt.Rows[CurrentRow][i].ToString());

                    string ll = dt.Rows[CurrentRow][i].ToString();

                    switch (dt.Columns[i].DataType.ToString())
                    {
                        case "System.DateTime":
                            // Same date-text trimming as in Calculate, applied here to the text
                            // that is drawn.
                            if ((ll.Substring(ll.Length - 7, 4)).Equals("0:00"))
                            {
                                ll = ll.Substring(0, (ll.Length - 8));
                            }
                            else
                            {

                                ll = ll.Substring(0, (ll.Length - 3));
                            }
                            break;
                        case "System.Boolean":
                            // Boolean values print as 是 or 否 (yes or no) instead of True and
                            // False.
                            if (ll.Equals("True"))
                            {
                                ll = "是";
                            }
                            else
                            {
                                ll = "否";
                            }
                            break;
                        default:
                            break;
                    }

                    res = g.MeasureString(ll, RowFont);
                    int iOne = 0;
                    int iTwo = 0;
                    int Lines = 1;
                    int max2 = 1;
                    float tmpOne = 0;
                    // A row that would end below PageHeight minus both margins is left for the
                    // next page; the test runs at the group's first column, before anything of the
                    // row is drawn.
                    uu = (CurrentY + RowsHeight[CurrentRow]+10);
                    if (uu > PageHeight - TopMargin - BottomMargin)
                    {
                        return true;
                    }
                    SizeF sizeOne = g.MeasureString(ll, RowFont);
                    float maxOne = sizeOne.Height;
                    // Wrapped text first counts its lines into max2, then draws each segment whose
                    // measured width reaches the column width less 14, and finally the remainder.
                    // The block is centered vertically in the row box, which is RowsHeight plus 10
                    // high.
                    if (res.Width > (arr1[i] - 4)) {
                        int ColConWidth = 0;
                        ColConWidth = arr1[i];
                        for (int A = 0; A < ll.Length; A++)
                        {
                            res1 = g.MeasureString(ll.Substring(iOne, (A - iOne)), RowFont);
                            if (res1.Width >= (ColConWidth - 14))
                            {
                                max2++;
                                iOne = A;
                            }
                        }


                        for (int i2 = 0; i2 < ll.Length; i2++)
                        {
                            float max1 = 0;

                            res = g.MeasureString(ll.Substring(iTwo, (i2 - iTwo)), RowFont);
                            if (res.Width >= ColConWidth - 14)
                            {
                                max1 = CurrentY + (res.Height) * (Lines - 1);
                                RectangleF TheRect1 = new RectangleF(left, (max1 + (RowsHeight[CurrentRow] + 10 - res1.Height * max2) / 2), columnWithtTmp, res.Height);
                                g.DrawString(ll.Substring(iTwo, (i2 - iTwo)), RowFont, panel_brush, TheRect1, sf);
                                Lines++;
                                iTwo = i2;
                                tmpOne = max1;
                            }
                        }
                        // If no segment was drawn before the remainder, tmpOne is set so that the
                        // remainder lands on the row's first line.
                        if (tmpOne == 0)
                            tmpOne = CurrentY - g.MeasureString(ll, RowFont).Height;
                        RectangleF TheRect2 = new RectangleF(left, (tmpOne + res.Height + (RowsHeight[CurrentRow] + 10 - res1.Height * max2) / 2), columnWithtTmp, res.Height);
                        g.DrawString(ll.Substring(iTwo, (ll.Length - iTwo)), RowFont, panel_brush, TheRect2, sf);

                    }
                    else
                    {
                        // Text that fits is drawn on one line, centered vertically in the cell
                        // box.
                        RectangleF TheRect3 = new RectangleF(left, (CurrentY + (RowsHeight[CurrentRow] + 10 - maxOne) / 2), columnWithtTmp, RowsHeight[CurrentRow]);
                        g.DrawString(ll, RowFont, panel_brush, TheRect3, sf);
                    }
                    // The cell border starts 4 units left of the text, undoing the 4-unit indent
                    // applied to left.
                    g.DrawRectangle(left1, left - 4, CurrentY, columnWithtTmp, RowsHeight[CurrentRow] + 10);
                    left += columnWithtTmp;
                }
                CurrentY += RowsHeight[CurrentRow] + 10;
                CurrentRow++;
            }


            // All rows of this group are done, so the next page starts again from row 0 with the
            // next column group.
            CurrentRow = 0;

            mColumnPoint++;
            // After the last group the index goes back to 0, and false ends the print job.
            if (mColumnPoint == mColumnPoints.Count)
            {
                mColumnPoint = 0;
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Any drawing error is shown in a message box and ends the job by returning false.
        /// </summary>
        private bool DrawDataGridView(Graphics g)
        {
            try
            {
                Calculate(g);
                DrawHeader(g);
                bool bContinue = DrawRows(g);
                return bContinue;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Operation failed: " + exc.Message.ToString(), Application.ProductName + " - Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <summary>
        /// Takes the default printer settings through a new PrintDialog without showing it, and
        /// sets 40-unit margins on every side; it always returns true.
        /// </summary>
        private bool SetupThePrinting()
        {
            PrintDialog MyPrintDialog = new PrintDialog();

            ThePrintDocument.DocumentName = "直销管理系统";
            ThePrintDocument.DefaultPageSettings = MyPrintDialog.PrinterSettings.DefaultPageSettings;
            ThePrintDocument.PrinterSettings = MyPrintDialog.PrinterSettings;
            ThePrintDocument.DefaultPageSettings.Margins = new Margins(40, 40, 40, 40);
            return true;
        }
        /// <summary>
        /// HasMorePages is set only when drawing reports more to print, so the job ends on false or
        /// on an exception.
        /// </summary>
        private void myPrintDocumnet_printPage(Object sender, PrintPageEventArgs e)
        {
            try
            {
                bool bContinue = DrawDataGridView(e.Graphics);
                if (bContinue)
                {
                    e.HasMorePages = true;
                }
            }
            catch (Exception exc)
            {
                MsgBox.Show("初始化打印错误,错误提示:" + exc.Message, "提示");
            }
        }
        public void Print()
        {
            try
            {
                ThePrintDocument.Print();
            }
            catch (Exception exc)
            {
                MsgBox.Show("打印错误,错误提示:" + exc.Message, "提示");
            }
        }
        /// <summary>
        /// Shows a modal preview that renders the pages through the same PrintPage handler; any
        /// exception yields Cancel.
        /// </summary>
        public System.Windows.Forms.DialogResult Privew()
        {
            try
            {
                PrintPreviewDialog PrintPreview = new PrintPreviewDialog();
                PrintPreview.Document = ThePrintDocument;

                System.Windows.Forms.DialogResult re = PrintPreview.ShowDialog();
                return re;
            }
            catch
            {
                return System.Windows.Forms.DialogResult.Cancel;
            }
        }


    }
}
