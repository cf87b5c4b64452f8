/*
 * Draws a ruler on a canvas as a row or column of short black tick lines, plus one crimson tracker
 * line that marks a position. Callers set RulerWidth or RulerHeight and the matching tick offset
 * before calling BuildRulers, because the loop reads them when it is called. DrawRulerTracker then
 * moves the single tracker line that the constructor created. BuildRulers only appends ticks, so
 * calling it again leaves the earlier ticks in place.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace ZALVERO.Core
{
    public class Rulers : Canvas
    {
        private VisualBrush m_VisualBrush;
        private double m_CurrentZoom;
        private double m_Width;
        private double m_Height;
        /// <summary>
        /// Distance between horizontal ticks; its sign decides whether the tick loop counts up or
        /// down toward RulerWidth.
        /// </summary>
        private double m_HorizontalTickOffset;
        private double m_VerticalTickOffset;
        private double m_MajorTick;
        private Line m_TrackerLine;
        private Line m_HorizontalLine;
        private Line m_VerticalLine;

        public enum Orientation
        {
            Vertical,
            Horizontal
        }

        public double CurrentZoom
        {
            get { return m_CurrentZoom; }
            set { m_CurrentZoom = value; }
        }

        public double RulerWidth
        {
            get { return m_Width; }
            set { m_Width = value; }
        }

        public double RulerHeight
        {
            get { return m_Height; }
            set { m_Height = value; }
        }

        public double HorizontalTickOffset
        {
            get { return m_HorizontalTickOffset; }
            set { m_HorizontalTickOffset = value; }
        }

        public double VerticalTickOffset
        {
            get { return m_VerticalTickOffset; }
            set { m_VerticalTickOffset = value; }
        }

        public double MajorTick
        {
            get { return m_MajorTick; }
            set { m_MajorTick = value; }
        }

        public Rulers() : base()
        {
            m_VisualBrush = new VisualBrush();
            m_TrackerLine = new Line();
            m_HorizontalLine = new Line();
            m_VerticalLine = new Line();
            m_TrackerLine.StrokeThickness = 1;
            m_TrackerLine.Stroke = Brushes.Crimson;
            // The tracker is the first child, so ticks added later by BuildRulers are drawn on top
            // of it.
            Children.Add(m_TrackerLine);
            InvalidateVisual();
        }

        #region "BuildRulers"

        public void BuildRulers(Orientation Orientation)
        {
            Orientation Orient = Orientation;
            switch (Orient)
            {
                case Orientation.Horizontal:
                    double hwidth = RulerWidth;
                    double hoffset = HorizontalTickOffset;
                    // With a non-negative offset the loop runs while x <= width: width 100 and
                    // offset 25 give ticks at 0, 25, 50, 75 and 100. With a negative offset it
                    // runs while x >= width, so width -50 and offset -25 give 0, -25 and -50,
                    // while a positive width gives no ticks at all.
                    bool hAscending = hoffset >= 0;

                    for (double x = 0; hAscending ? x <= hwidth : x >= hwidth; x += hoffset)
                    {
                        Line hLine = new Line();
                        hLine.X1 = x;
                        hLine.Y1 = 0;
                        hLine.X2 = x;
                        hLine.Y2 = 10;
                        hLine.StrokeThickness = 0.5;
                        hLine.Stroke = Brushes.Black;
                        // Each tick is 10 units long, and the top margin pushes it down by 10, so
                        // the ticks fill y 10 to 20.
                        hLine.Margin = new Thickness(0, 10, 0, 0);
                        Children.Add(hLine);
                    }
                    Background = Brushes.White;
                    // The brush paints this ruler canvas itself, ticks included.
                    m_VisualBrush.Visual = this;
                    break;

                case Orientation.Vertical:
                    double vheight = RulerHeight;
                    double voffset = VerticalTickOffset;
                    // Same sign rule as the horizontal case, applied to y and RulerHeight.
                    bool vAscending = voffset >= 0;

                    for (double y = 0; vAscending ? y <= vheight : y >= vheight; y += voffset)
                    {
                        Line vLine = new Line();
                        vLine.X1 = 0;
                        vLine.Y1 = y;
                        vLine.X2 = 10;
                        vLine.Y2 = y;
                        vLine.StrokeThickness = 0.5;
                        vLine.Stroke = Brushes.Black;
                        // The left margin moves the 10-unit ticks to x 10 to 20.
                        vLine.Margin = new Thickness(10, 0, 0, 0);
                        Children.Add(vLine);
                    }
                    Background = Brushes.White;
                    m_VisualBrush.Visual = this;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Only X1 is used for Horizontal and only Y1 for Vertical. The line spans ActualHeight or
        /// ActualWidth, which stay 0 until the canvas has been laid out.
        /// </summary>
        public void DrawRulerTracker(double X1, double Y1, Orientation Orientation)
        {
            Orientation Orient = Orientation;
            switch (Orient)
            {
                case Orientation.Horizontal:
                    m_TrackerLine.X1 = X1;
                    m_TrackerLine.Y1 = 0;
                    m_TrackerLine.X2 = X1;
                    m_TrackerLine.Y2 = this.ActualHeight;
                    break;
                case Orientation.Vertical:
                    m_TrackerLine.X1 = 0;
                    m_TrackerLine.Y1 = Y1;
                    m_TrackerLine.X2 = this.ActualWidth;
                    m_TrackerLine.Y2 = Y1;
                    break;
            }
        }
    }
}
