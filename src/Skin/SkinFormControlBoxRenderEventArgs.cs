/*
 * PaintEventArgs subclass for painting a skin control box; the constructor forwards the Graphics
 * and clip rectangle to the base unchanged.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DiectMaketing.Skin
{
    /// <summary>
    /// 为控制框呈现事件提供数据
    /// </summary>
    public class SkinFormControlBoxRenderEventArgs : PaintEventArgs
    {
        public SkinFormControlBoxRenderEventArgs(Graphics g, Rectangle clipRect)
            : base(g, clipRect)
        {
        }
    }
}
