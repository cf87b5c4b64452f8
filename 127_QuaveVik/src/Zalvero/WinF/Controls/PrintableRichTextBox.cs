using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace QuaveVik.Zalvero.WinF.Controls
{
    /// <summary>
    /// A rich text box that prints its text on the default printer, page after page.
    /// </summary>
    public class PrintableRichTextBox : RichTextBox
    {
        public void Print()
        {
            string[] lines = this.Text.Split('\n');
            int next = 0;
            using (PrintDocument document = new PrintDocument())
            {
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    float y = e.MarginBounds.Top;
                    float height = this.Font.GetHeight(e.Graphics);
                    while (next < lines.Length && y + height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], this.Font, Brushes.Black, e.MarginBounds.Left, y);
                        y += height;
                    }
                    e.HasMorePages = next < lines.Length;
                };
                document.Print();
            }
        }
    }
}
