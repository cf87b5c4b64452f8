/*
 * A GroupBox that paints its own frame in a settable color: OnPaint draws the border, blanks a
 * strip behind the caption with BackColor, then writes the caption in ForeColor.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RemoteConnectionManager.CustomControls
{
    // Creates a groupbox where you can edit the border color.
    public class ExtendedGroupBox : GroupBox
    {
        private Color _borderColor;

        public Color BorderColor
        {
            get { return _borderColor; }
            // Setting this does not call Invalidate, so a new color shows up only on the next
            // repaint.
            set { _borderColor = value; }
        }

        public ExtendedGroupBox()
        {
            _borderColor = Color.Black;
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            Size tSize = TextRenderer.MeasureText(Text, Font);
            Rectangle borderRectangle = ClientRectangle;
            // Moving the top down by half the caption height runs the top line through the middle
            // of the text. For example, a 16-pixel caption starts the frame 8 pixels down and
            // makes it 8 pixels shorter.
            borderRectangle.Y = (borderRectangle.Y + (tSize.Height / 2));
            borderRectangle.Height = (borderRectangle.Height - (tSize.Height / 2));
            ControlPaint.DrawBorder(e.Graphics, borderRectangle, _borderColor, ButtonBorderStyle.Solid);
            Rectangle textRectangle = ClientRectangle;
            textRectangle.X = (textRectangle.X + 6);
            textRectangle.Width = tSize.Width;
            textRectangle.Height = tSize.Height;
            using (SolidBrush bGround = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(bGround, textRectangle);
            }
            using (SolidBrush fGround = new SolidBrush(ForeColor))
            {
                e.Graphics.DrawString(Text, Font, fGround, textRectangle);
            }


        }
    }
}
