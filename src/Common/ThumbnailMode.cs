/*
 * Declares an internal enum with four members, valued zero through three.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Web;
using System.Windows.Forms;

namespace DiectMaketing.Common
{
    internal enum ThumbnailMode
    {
        Width,
        Height,
        WidthHeight,
        Cut
    }
}
