/*
 * PaintEventArgs subclass for painting up-down button backgrounds; the constructor only forwards
 * its Graphics and clip rectangle to the base.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DiectMaketing.Skin
{
    /// <summary>
    /// 为上下按钮背景绘制事件(UpDownButtonPaint)提供数据
    /// </summary>
    public class UpDownButtonPaintEventArgs : PaintEventArgs
    {
        public UpDownButtonPaintEventArgs(Graphics g, Rectangle clipRect)
            : base(g, clipRect)
        {
        }
    }
}
