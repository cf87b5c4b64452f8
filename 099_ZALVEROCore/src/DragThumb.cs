/*
 * Drags a ContentControl across a Canvas: the thumb finds the control through its DataContext,
 * rotates each drag step by the control's RotateTransform when it has one, and adds the result to
 * the control's Canvas.Left and Canvas.Top. It also draws itself as a white box with a blue
 * border.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ZALVERO.Core
{
    public class DragThumb : Thumb
    {
        public DragThumb()
        {
            DragDelta += new DragDeltaEventHandler(DragThumb_DragDelta);
            DragCompleted += new DragCompletedEventHandler(DragThumb_DragCompleted);
        }

        protected override Visual GetVisualChild(int Index)
        {
            return null;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // The box fills DesiredSize from the local origin, and both corner radii are 0, so the
            // corners are square.
            drawingContext.DrawRoundedRectangle(Brushes.White, new Pen(Brushes.MediumBlue, 1), new Rect(DesiredSize), 0d, 0d);
        }

        void DragThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // The moved element is the DataContext, not a visual ancestor; a DataContext that is
            // null or not a ContentControl makes the drag do nothing.
            ContentControl designerItem = this.DataContext as ContentControl;
            if (designerItem != null)
            {
                //Rotation
                Point TransformPoint = new Point(e.HorizontalChange, e.VerticalChange);
                // Only a RenderTransform that is itself a RotateTransform is used; a
                // TransformGroup that contains a rotation fails the cast, and the raw mouse delta
                // is applied.
                RotateTransform rotateTransform = designerItem.RenderTransform as RotateTransform;
                if ((rotateTransform != null))
                {
                    // The drag delta is turned into the control's rotated frame. For example, with
                    // Angle 90 and the centre at (0, 0), a drag of (10, 0) becomes (0, 10).
                    TransformPoint = rotateTransform.Transform(TransformPoint);
                }
                //End rotation
                double left = Canvas.GetLeft(designerItem);
                double top = Canvas.GetTop(designerItem);
                left = Conversions.ToDouble(Interaction.IIf(double.IsNaN(left), 0, left));
                top = Conversions.ToDouble(Interaction.IIf(double.IsNaN(top), 0, top));

                Canvas.SetLeft(designerItem, left + TransformPoint.X);
                Canvas.SetTop(designerItem, top + TransformPoint.Y);
            }
        }

        void DragThumb_DragCompleted(object sender, DragCompletedEventArgs e)
        {
        }
    }
}
