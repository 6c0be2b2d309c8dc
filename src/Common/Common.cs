/*
 * Image helpers and two text tests. MakeThumbnail loads a file, works out a target size and a
 * source rectangle for the chosen ThumbnailMode, and draws the one into the other on a new Bitmap.
 * ImageToBytes writes an Image out as PNG bytes and BytesToImage reads bytes back into an Image.
 * IsEmail and IsHasCHZN are regular-expression checks on a string.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;

namespace DiectMaketing.Common
{
    /// <summary>
    /// 公共方法
    /// </summary>
    internal static class Common
    {
        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="originalImagePath">源图路径</param>
        /// <param name="width">缩略图宽度</param>
        /// <param name="height">缩略图高度</param>
        /// <param name="mode">生成缩略图的方式</param>
        public static Image MakeThumbnail(string originalImagePath, int width, int height, ThumbnailMode mode)
        {
            // The source is disposed at the end of this block, which releases the file that
            // Image.FromFile holds open. The returned Bitmap is a separate image and stays valid.
            using (Image originalImage = Image.FromFile(originalImagePath))
            {
                int towidth = width;
                int toheight = height;
                int x = 0;
                int y = 0;
                int ow = originalImage.Width;
                int oh = originalImage.Height;
                switch (mode)
                {
                    case ThumbnailMode.WidthHeight://指定高宽缩放（可能变形）
                        break;
                    case ThumbnailMode.Width://指定宽，高按比例
                        // Integer arithmetic truncates. An 800x600 source with width 200 gives a
                        // height of 600*200/800 = 150.
                        toheight = originalImage.Height * width / originalImage.Width;
                        break;
                    case ThumbnailMode.Height://指定高，宽按比例
                        towidth = originalImage.Width * height / originalImage.Height;
                        break;
                    case ThumbnailMode.Cut://指定高宽裁减（不变形）
                        // Aspect ratios are compared as doubles, so that 4:3 and 1:1 are not both
                        // truncated to 1.
                        if ((double)originalImage.Width / originalImage.Height > (double)towidth / toheight)
                        {
                            // The source is wider than the target shape, so its width is trimmed
                            // and centred. For 800x600 into 100x100, ow = 600*100/100 = 600 and x
                            // = (800-600)/2 = 100, taking the middle 600x600 square.
                            ow = originalImage.Height * towidth / toheight;
                            x = (originalImage.Width - ow) / 2;
                        }
                        else
                        {
                            // Otherwise the height is trimmed the same way and the crop is centred
                            // vertically.
                            oh = originalImage.Width * toheight / towidth;
                            y = (originalImage.Height - oh) / 2;
                        }
                        break;
                }
                // The caller owns the returned Bitmap and must dispose it.
                Bitmap bitmap = new Bitmap(towidth, toheight);
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.Clear(Color.Transparent);
                    g.DrawImage(originalImage, new Rectangle(0, 0, towidth, toheight),
                        new Rectangle(x, y, ow, oh), GraphicsUnit.Pixel);
                }
                return bitmap;
            }
        }

        /// <summary>
        /// 图片转为字节数组
        /// </summary>
        public static byte[] ImageToBytes(Image image)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // Always encodes as PNG, whatever format the image was loaded from.
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 字节数组转为图片
        /// </summary>
        public static Image BytesToImage(byte[] buffer)
        {
            // The MemoryStream is not disposed here because GDI+ reads from it for as long as the
            // Image lives.
            return Image.FromStream(new MemoryStream(buffer));
        }

        /// <summary>
        /// 是否为邮箱地址
        /// </summary>
        public static bool IsEmail(string str)
        {
            return Regex.IsMatch(str, @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
        }

        /// <summary>
        /// 是否含有中文
        /// </summary>
        public static bool IsHasCHZN(string str)
        {
            // The pattern is unanchored, so one character in U+4E00 to U+9FA5 anywhere in the
            // string is enough. For example, "abc中" returns true.
            return Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
        }
    }
}
