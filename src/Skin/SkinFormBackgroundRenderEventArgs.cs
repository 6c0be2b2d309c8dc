/*
 * PaintEventArgs subclass for skin background painting; the constructor hands the Graphics and
 * clip rectangle unchanged to the base class.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DiectMaketing.Skin
{
    /// <summary>
    /// 为背景呈现事件提供数据
    /// </summary>
    public class SkinFormBackgroundRenderEventArgs : PaintEventArgs
    {
        public SkinFormBackgroundRenderEventArgs(Graphics g, Rectangle clipRect)
            : base(g, clipRect)
        {
        }
    }
}
