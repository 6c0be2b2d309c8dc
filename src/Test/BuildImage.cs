/*
 * Draws text onto a bitmap with GDI+. The setters only store size, font, colour, padding, text and
 * an optional background. All drawing happens when the Image getter calls Build. Build starts from
 * either a blank bitmap of Size or the background scaled to Size, formats Value with Url as {0}
 * and Name as {1}, and draws the result inside a padded rectangle. Assigning Image sets the
 * background rather than the result.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace Test
{
    //功能描述: 使用GDI+ 动态生成图片 

    public class BuildImage //定义类 
    {
        private Size _size = new Size(30, 30);//定义默认图片大小 
        private Font _font = SystemFonts.DefaultFont;//定义默认字体 
        private Color _fontColor = Color.Black;//定义字体色 
        private Padding _padding = Padding.Empty;//定义字体与图片边缘的距离 
        private string _value = string.Empty;//定义文本,加地址控件时用到 
        private string _name = string.Empty;//定义文本,如果是加地址控件存的就是控件名了,如果加文本控件则就是文本了 
        private string _url = string.Empty;//加地址控件时用到


        /// <summary>
        /// Holds the background assigned through Image, while _image holds the most recent
        /// rendering.
        /// </summary>
        private Bitmap _baseimage;
        private Bitmap _image;


        /// <summary> 
        /// 获取生成的图片 
        /// </summary> 
        public Bitmap Image
        {
            get
            {
                // Every read renders again and creates a new Bitmap, so callers should keep the
                // returned image instead of reading the property repeatedly.
                Build();
                return _image;
            }
            //赋值时设置背景图片 
            //自动覆盖以前的设置(如果以前有的话) 
            set { _baseimage = value; }
        }

        /// <summary> 
        /// 获取或设置图片大小 
        /// </summary> 
        public Size Size
        {
            // Build uses this size both for a new blank bitmap and to scale any background.
            get { return _size; }
            set { _size = value; }
        }

        /// <summary> 
        /// 获取设置生成图片中字体 
        /// </summary> 
        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        /// <summary> 
        /// 获取或设置生成图片中字体的颜色 
        /// </summary> 
        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        /// <summary> 
        /// 获取或设置字体在背景图中左上右下的距离 
        /// </summary> 
        public Padding Padding
        {
            // Build turns the padding into a rectangle at (Left, Top) whose width is Size.Width
            // minus Right and whose height is Size.Height minus Bottom; with a 30x30 size and
            // padding 2 on every side, the text box sits at (2,2) and measures 28x28.
            get { return _padding; }
            set { _padding = value; }
        }

        /// <summary> 
        /// 获取或设置在背景图中出现的文本（如果仅加文本时） 
        /// </summary> 
        public string Value
        {
            // Build uses this as a composite format string, so a brace that is not a valid
            // placeholder makes string.Format throw.
            get { return _value; }
            set { _value = value; }
        }

        /// <summary> 
        /// 获取或设置在控件元素中出现的文本(如果仅加文本时) 
        /// </summary> 
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary> 
        /// 获取或设置在控件元素中出现的地址（只有要加控件的时候用到此属性） 
        /// </summary> 
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }


        /// <summary> 
        /// 画图片 
        /// </summary> 
        private void Build() //函数开始 
        {
            //判断背景图像是否为空，为空则新建图像 
            if (_baseimage == null)
            {
                _image = new Bitmap(_size.Width, _size.Height);
            }//判断结束  
            else //否则执行以下内容 
            {
                // The scaled copy also replaces the stored background, so the next Build starts
                // from this image, including any text already drawn on it.
                _image = _baseimage = new Bitmap(_baseimage, _size);
            }//否则语句结束 


            //Graphics 封装一 GDI+ 绘图图面。此类不能被继承。  
            Graphics g = Graphics.FromImage(_image);

            // For example, a Value of "{1}: {0}" with Name "Home" and Url "x" draws "Home: x"; a
            // Value with no placeholders is drawn as it is.
            string strText = string.Format(Value, Url, Name);

            //Brush 用于填充图形形状（如矩形、椭圆、扇形、多边形和封闭路径）的内部。此类为抽象类  
            //SolidBrush 定义单色画笔。画笔用于填充图形形状，如矩形、椭圆、扇形、多边形和封闭路径。此类不能被继承。  
            var brush = new SolidBrush(FontColor);

            //创建矩形  
            var rectangleF = new RectangleF(_padding.Left, _padding.Top, _size.Width - _padding.Right,
                                            _size.Height - _padding.Bottom);

            //在规定区域内,以指定的字体、画笔和格式字符串在给定位置绘制文本。 
            g.DrawString(strText, Font, brush, rectangleF);

        } //函数结束 
    }//类结束
}
