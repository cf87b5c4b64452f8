/*
 * Draws a small black circle at a stored mouse point on the adorner layer, with that point's
 * coordinates as text beside it. Setting MousePoint asks the adorner layer to update, and that
 * update redraws the adorner through OnRender.
 */
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows;
using System.Globalization;
using System.Windows.Media;

namespace ZALVERO.Core
{
    public class AdornerCursorCoordinates : Adorner
    {
        private Point m_mousePoint;

        public AdornerCursorCoordinates(FrameworkElement adornedElement) : base(adornedElement)
        {
            // Hit testing is off so the circle and text never catch mouse input meant for the
            // adorned element below.
            this.IsHitTestVisible = false;
        }

        protected override void OnRender(DrawingContext drawingContext) 
        {

            // Render the circle with a black border
            Brush brushColor = new SolidColorBrush(Colors.Black);

            float radius = 5;

            Pen normalPen = new Pen(brushColor, 1);

            drawingContext.DrawEllipse(null, normalPen, m_mousePoint, radius, radius);

            Point temp = m_mousePoint;

            // Both coordinates are divided by 3 and shown with no fractional digits. For example,
            // (151, 92) becomes 50.33 and 30.67, which displays as "50,31".
            temp.X = temp.X / 3;
            temp.Y = temp.Y / 3;


            string text =  temp.X.ToString("#0.") + "," + temp.Y.ToString("#0.");
            
            FormattedText ftext = new FormattedText(  
                    text,  
                    CultureInfo.CurrentCulture,  
                    FlowDirection.LeftToRight,  
                    new Typeface("Arial"),  
                    12,  
                    brushColor);  

            // Only the location is used: 3.5 pixels right of and below the mouse point (radius 5
            // times 0.7), clear of the circle's centre.
            Rect textRect = new Rect(new Point(m_mousePoint.X + radius * 0.7, m_mousePoint.Y + radius * 0.7), new Size(ftext.Width, ftext.Height));  

            drawingContext.DrawText(ftext, textRect.Location);
        }

        public Point MousePoint
        {
            get { return m_mousePoint; }
            set
            {
                // Redraws only when the point really changes.
                if (m_mousePoint != value)
                {
                    m_mousePoint = value;
                    AdornerLayer aly = AdornerLayer.GetAdornerLayer(this.AdornedElement);
                    aly.Update();
                }
            }
        }
    }
}
