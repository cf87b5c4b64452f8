using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.State.Generic.ReportViewer.COMMON.Controls.RichTextPrintDocument
{
    /// <summary>
    /// Prints the text of a RichTextBox in its font, page after page within the margins, with the
    /// Header above and the Footer below each page ("[page]" and "[pages]" become the page number and
    /// the page count).
    /// </summary>
    public class RichTextBoxDocument : PrintDocument
    {
        private readonly RichTextBox _richTextBox;
        private int _position;
        private int _page;
        private int _pages;

        public string Header { get; set; }

        public string Footer { get; set; }

        public RichTextBoxDocument(RichTextBox richTextBox)
        {
            _richTextBox = richTextBox;
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            _position = 0;
            _page = 0;
            _pages = 0;
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                Rectangle bounds = BodyBounds(DefaultPageSettings);
                for (int position = 0; position < _richTextBox.Text.Length; _pages++)
                {
                    int chars = Fit(graphics, position, bounds);
                    if (chars == 0) break;
                    position += chars;
                }
            }
        }

        private Rectangle BodyBounds(PageSettings pageSettings)
        {
            Rectangle bounds = new Rectangle(pageSettings.Margins.Left, pageSettings.Margins.Top,
                pageSettings.Bounds.Width - pageSettings.Margins.Left - pageSettings.Margins.Right,
                pageSettings.Bounds.Height - pageSettings.Margins.Top - pageSettings.Margins.Bottom);
            int line = _richTextBox.Font.Height;
            return new Rectangle(bounds.X, bounds.Y + 2 * line, bounds.Width, bounds.Height - 4 * line);
        }

        private int Fit(Graphics graphics, int position, Rectangle bounds)
        {
            int chars, lines;
            graphics.MeasureString(_richTextBox.Text.Substring(position), _richTextBox.Font, bounds.Size, StringFormat.GenericTypographic, out chars, out lines);
            return chars;
        }

        private string Fill(string text)
        {
            return (text ?? string.Empty).Replace("[page]", _page.ToString()).Replace("[pages]", _pages.ToString());
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            _page++;
            Rectangle bounds = BodyBounds(e.PageSettings);
            int chars = Fit(e.Graphics, _position, bounds);
            e.Graphics.DrawString(Fill(Header), _richTextBox.Font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top);
            e.Graphics.DrawString(_richTextBox.Text.Substring(_position, chars), _richTextBox.Font, Brushes.Black, bounds, StringFormat.GenericTypographic);
            e.Graphics.DrawString(Fill(Footer), _richTextBox.Font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Bottom - _richTextBox.Font.Height);
            _position += chars;
            e.HasMorePages = chars > 0 && _position < _richTextBox.Text.Length;
        }
    }
}
