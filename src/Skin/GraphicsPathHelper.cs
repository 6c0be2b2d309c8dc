/*
 * Builds a closed GraphicsPath for a rectangle whose corners, as chosen by RoundStyle, are drawn
 * as 90-degree arcs. Each case adds its arcs and lines in clockwise order, and GDI+ joins
 * consecutive segments with straight edges. CloseFigure then adds the last edge back to the start.
 * The optional correction pulls the right and bottom edges in by one pixel.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DiectMaketing.Skin
{
    /// <summary>
    /// 图形操作助手
    /// </summary>
    public static class GraphicsPathHelper
    {
        /// <summary>
        /// 构造一个带有圆角矩形区域的路径
        /// </summary>
        /// <param name="rect">基础矩形</param>
        /// <param name="radius">圆角的半径</param>
        /// <param name="style">圆角样式</param>
        /// <param name="correction">进行圆角矫正</param>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            GraphicsPath roundRect = new GraphicsPath();
            // rect.Right and rect.Bottom lie one past the last pixel, so correction moves the
            // outline onto the last column and row; e.g. rect (0,0,100,50) puts the right edge at
            // x=99 and the bottom edge at y=49.
            int adjustment = (correction == true) ? 1 : 0;

            // A style value matched by no case adds no points, leaving the returned path empty.
            switch (style)
            {
                // None ignores both radius and correction and adds the whole rect as its own
                // closed figure.
                case RoundStyle.None:   
                    roundRect.AddRectangle(rect);                    
                    break;
                case RoundStyle.All :
                    // radius is the width and height of each arc's bounding box, so the curve's
                    // actual radius is radius/2; e.g. radius 10 at (0,0) draws the top-left corner
                    // from (0,5) to (5,0). Angle 180 is the left side, and each sweep runs 90
                    // degrees clockwise.
                    roundRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    roundRect.AddArc(rect.Right - radius - adjustment, rect.Y, radius, radius, 270, 90);
                    roundRect.AddArc(rect.Right - radius - adjustment, rect.Bottom - radius - adjustment, radius, radius, 0, 90);
                    roundRect.AddArc(rect.X, rect.Bottom - radius - adjustment, radius, radius, 90, 90);
                    break;
                case RoundStyle.Left:
                    roundRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    // A single line down the right edge stands in for both square corners, taking
                    // the path from the top-left arc down to the bottom-left arc.
                    roundRect.AddLine(rect.Right - adjustment, rect.Y, rect.Right - adjustment, rect.Bottom - adjustment);
                    roundRect.AddArc(rect.X, rect.Bottom - radius - adjustment, radius, radius, 90, 90);
                    break;
                case RoundStyle.Right:
                    roundRect.AddArc(rect.Right - radius - adjustment, rect.Y, radius, radius, 270, 90);
                    roundRect.AddArc(rect.Right - radius - adjustment, rect.Bottom - radius - adjustment, radius, radius, 0, 90);
                    // The final line runs up the left edge from bottom to top, leaving the top
                    // edge to CloseFigure.
                    roundRect.AddLine(rect.X, rect.Bottom - adjustment, rect.X, rect.Y);
                    break;
                case RoundStyle.Top:
                    roundRect.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                    roundRect.AddArc(rect.Right - radius - adjustment, rect.Y, radius, radius, 270, 90);
                    roundRect.AddLine(rect.Right - adjustment, rect.Bottom - adjustment, rect.X, rect.Bottom - adjustment);
                    break;
                case RoundStyle.Bottom:
                    roundRect.AddArc(rect.Right - radius - adjustment, rect.Bottom - radius - adjustment, radius, radius, 0, 90);
                    roundRect.AddArc(rect.X, rect.Bottom - radius - adjustment, radius, radius, 90, 90);
                    // The arcs come first and the top edge last, drawn left to right, so the
                    // figure still runs clockwise.
                    roundRect.AddLine(rect.X, rect.Y, rect.Right - adjustment, rect.Y);
                    break;
                case RoundStyle.BottomLeft:
                    // Only one corner is rounded; the other three come from the ends of the two
                    // lines and the joins GDI+ inserts between segments.
                    roundRect.AddArc(rect.X, rect.Bottom - radius - adjustment, radius, radius, 90, 90);
                    roundRect.AddLine(rect.X, rect.Y, rect.Right - adjustment, rect.Y);
                    roundRect.AddLine(rect.Right - adjustment, rect.Y, rect.Right - adjustment, rect.Bottom - adjustment);
                    break;
                case RoundStyle.BottomRight:
                    roundRect.AddArc(rect.Right - radius - adjustment, rect.Bottom - radius - adjustment, radius, radius, 0, 90);
                    roundRect.AddLine(rect.X, rect.Bottom - adjustment, rect.X, rect.Y);
                    roundRect.AddLine(rect.X, rect.Y, rect.Right - adjustment, rect.Y);
                    break;
            } 
                          
            // CloseFigure supplies the one edge that was not added explicitly, for example the
            // left edge for All, Left and Top.
            roundRect.CloseFigure();
            return roundRect;
        }
    }
}
