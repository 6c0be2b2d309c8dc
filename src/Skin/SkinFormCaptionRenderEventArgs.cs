/*
 * PaintEventArgs subclass for painting a skin caption; the constructor passes its Graphics and
 * clip rectangle straight to the base.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DiectMaketing.Skin
{
    /// <summary>
    /// 为标题呈现事件提供数据
    /// </summary>
    public class SkinFormCaptionRenderEventArgs : PaintEventArgs
    {
        public SkinFormCaptionRenderEventArgs(Graphics g, Rectangle clipRect)
            : base(g, clipRect)
        {
        }
    }
}
