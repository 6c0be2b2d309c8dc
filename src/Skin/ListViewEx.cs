/*
 * ListView that, under owner drawing, shades odd rows in Details view; OnDrawItem leaves rows to
 * default drawing unless RowBackColor is on in Details view.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DiectMaketing.Skin
{
    /// <summary>
    /// 列表视图，RowBackColor为true时隔行变色（详细信息视图）
    /// </summary>
    public class ListViewEx : ListView
    {
        private bool _rowBackColor;

        /// <summary>
        /// 是否隔行变色
        /// </summary>
        public bool RowBackColor
        {
            get { return _rowBackColor; }
            set
            {
                _rowBackColor = value;
                // Invalidate forces a repaint so the new setting shows at once.
                base.Invalidate();
            }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = !_rowBackColor || View != View.Details;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            // Row 3 gives 3 % 2 == 1, so when unselected it gets an AliceBlue fill and centred,
            // ellipsised text; rows 0 and 2, and any selected row, draw by default.
            if (e.ItemIndex % 2 == 1 && !e.Item.Selected)
            {
                e.Graphics.FillRectangle(Brushes.AliceBlue, e.Bounds);
                e.DrawText(TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            else
            {
                e.DrawDefault = true;
            }
            base.OnDrawSubItem(e);
        }
    }
}
