/*
 * Exports a ListView to a new Excel workbook through Office interop. Header texts fill row 1, each
 * item's subitems fill the rows below, and then the Excel window is made visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Maticsoft.Common
{
    public class DaoExcle
    {
        public static void FillExcel(ListView mySource)
        {
            // Starts a new Excel instance, which requires Excel to be installed; Cells below
            // writes to the active sheet of the workbook just added.
            Microsoft.Office.Interop.Excel.Application myExcel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            myExcel.Application.Workbooks.Add(true);
            System.Windows.Forms.ListView.ListViewItemCollection myRS = mySource.Items;
            IEnumerator myEnumerator = myRS.GetEnumerator();
            System.Windows.Forms.ListView.ColumnHeaderCollection filed = (System.Windows.Forms.ListView.ColumnHeaderCollection)mySource.Columns;
            System.Collections.IEnumerator enumerator1 = filed.GetEnumerator();
            int i, j = 1;
            while (enumerator1.MoveNext())
            {
                System.Windows.Forms.ColumnHeader head = (System.Windows.Forms.ColumnHeader)enumerator1.Current;
                // Excel cells are 1-based, so header j goes to row 1, column j.
                myExcel.Cells[1, j] = head.Text;
                j++;
            }
            i = 1;
            while (myEnumerator.MoveNext())
            {
                // add the list and rows to the new Excel Object.

                System.Windows.Forms.ListViewItem mySingleRow = (System.Windows.Forms.ListViewItem)myEnumerator.Current;
                // Each row writes as many cells as the item has subitems, beginning with the item
                // text as subitem 0, and lands one row below its index because of the header row.
                for (int Column = 1; Column <= mySingleRow.SubItems.Count; Column++)
                {
                    string str = mySingleRow.SubItems[Column - 1].Text;
                    myExcel.Cells[i + 1, Column] = str;
                }
                i++;
            }
            myExcel.Visible = true;

            
        }



    }
}
