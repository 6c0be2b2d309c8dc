// Stand-in for System.Windows.Forms.PrintPreviewDialog. Mono's draws a landscape document on portrait pages, cut
// off at the right, its Print button prints nothing, libgdiplus 6.1 puts text on printer pages at 100/72 of its
// place, and CUPS turns the pages of a landscape job after the first. This one shows the pages drawn on bitmaps
// of the page's size as set, and its Print button prints them, drawn again at 300 dpi, as images on the default
// printer.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace System.Windows.Forms
{
    public class PrintPreviewDialog : Form
    {
        private readonly FlowLayoutPanel _pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.Gray };

        public PrintPreviewDialog()
        {
            Text = "Print preview";
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            ToolStrip bar = new ToolStrip();
            bar.Items.Add("Print", null, (s, e) => Print());
            bar.Items.Add("Close", null, (s, e) => Close());
            Controls.Add(_pages);
            Controls.Add(bar);
        }

        public PrintDocument Document { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (Image page in Render(1))
            {
                _pages.Controls.Add(new PictureBox { Image = page, Size = page.Size });
            }
        }

        private List<Image> Render(int scale)
        {
            Pages pages = new Pages(scale);
            PrintController printer = Document.PrintController;
            Document.PrintController = pages;
            try
            {
                Document.Print();
            }
            finally
            {
                Document.PrintController = printer;
            }
            return pages.Images;
        }

        private void Print()
        {
            List<Image> images = Render(3);
            // The page goes to CUPS in its drawn shape, not as portrait turned landscape: Mono asks CUPS to turn
            // a landscape job, and CUPS then turns every page after the first one more time.
            PageSettings page = (PageSettings)Document.DefaultPageSettings.Clone();
            page.Landscape = false;
            page.PaperSize = new PaperSize(page.PaperSize.PaperName, images[0].Width / 3, images[0].Height / 3);
            PrintDocument document = new PrintDocument { DocumentName = Document.DocumentName, PrinterSettings = Document.PrinterSettings, DefaultPageSettings = page };
            int next = 0;
            document.PrintPage += (s, e) =>
            {
                e.Graphics.DrawImage(images[next], 0, 0, images[next].Width / 3f, images[next].Height / 3f);
                e.HasMorePages = ++next < images.Count;
            };
            document.Print();
        }

        /// <summary>Draws each page on a bitmap of the page's size in hundredths of an inch, times scale.</summary>
        private sealed class Pages : PrintController
        {
            private readonly int _scale;
            private Graphics _graphics;
            internal readonly List<Image> Images = new List<Image>();

            internal Pages(int scale)
            {
                _scale = scale;
            }

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                PaperSize paper = e.PageSettings.PaperSize;
                bool landscape = e.PageSettings.Landscape;
                Bitmap page = new Bitmap((landscape ? paper.Height : paper.Width) * _scale, (landscape ? paper.Width : paper.Height) * _scale);
                page.SetResolution(100, 100);
                Images.Add(page);
                _graphics = Graphics.FromImage(page);
                _graphics.Clear(Color.White);
                _graphics.ScaleTransform(_scale, _scale);
                return _graphics;
            }

            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
            {
                _graphics.Dispose();
            }
        }
    }
}
