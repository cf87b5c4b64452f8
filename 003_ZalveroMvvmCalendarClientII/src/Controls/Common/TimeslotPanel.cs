/*
 * Lays out appointment items vertically on a 24-hour scale and splits overlapping ones into
 * side-by-side columns. The attached date and time properties are registered here and adopted by
 * CalendarAppointmentItem through AddOwner, so the arrange pass reads each child's StartTime and
 * EndTime straight from the item. ArrangeOverride maps each child's clock time to a full-width
 * rectangle, walks the rectangles by top edge, and keeps a running group of overlapping items.
 * Each newcomer that intersects the group causes the whole group to be laid out again in equal
 * columns. Children are expected to be CalendarAppointmentItem instances, since their Width and
 * Height are set through that cast.
 */
namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Common
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Collections.Generic;

    public class TimeslotPanel : Panel
    {
        /// <summary>
        /// The DateTime.Now default is evaluated once when this type's static fields initialize, so
        /// every element without a set value shares that one instant.
        /// </summary>
        public static readonly DependencyProperty StartTimeProperty =
            DependencyProperty.RegisterAttached(
                "StartTime",
                typeof(DateTime),
                typeof(TimeslotPanel),
                new FrameworkPropertyMetadata(
                    DateTime.Now));
        public static DateTime GetStartTime(DependencyObject d)
        {
            return (DateTime)d.GetValue(TimeslotPanel.StartTimeProperty);
        }
        public static void SetStartTime(DependencyObject d, DateTime value)
        {
            d.SetValue(TimeslotPanel.StartTimeProperty, value);
        }

        public static readonly DependencyProperty EndTimeProperty =
            DependencyProperty.RegisterAttached(
                "EndTime",
                typeof(DateTime),
                typeof(TimeslotPanel),
                new FrameworkPropertyMetadata(
                    DateTime.Now));
        public static DateTime GetEndTime(DependencyObject d)
        {
            return (DateTime)d.GetValue(TimeslotPanel.EndTimeProperty);
        }
        public static void SetEndTime(DependencyObject d, DateTime value)
        {
            d.SetValue(TimeslotPanel.EndTimeProperty, value);
        }

        /// <summary>
        /// Date defaults drop the time of day with .Date and are likewise fixed when the type
        /// initializes.
        /// </summary>
        public static readonly DependencyProperty StartDateProperty =
            DependencyProperty.RegisterAttached(
                "StartDate",
                typeof(DateTime),
                typeof(TimeslotPanel),
                new FrameworkPropertyMetadata(
                    DateTime.Now.Date));
        public static DateTime GetStartDate(DependencyObject d)
        {
            return (DateTime)d.GetValue(TimeslotPanel.StartDateProperty);
        }
        public static void SetStartDate(DependencyObject d, DateTime value)
        {
            d.SetValue(TimeslotPanel.StartDateProperty, value);
        }

        public static readonly DependencyProperty EndDateProperty =
            DependencyProperty.RegisterAttached(
                "EndDate",
                typeof(DateTime),
                typeof(TimeslotPanel),
                new FrameworkPropertyMetadata(
                    DateTime.Now.Date));
        public static DateTime GetEndDate(DependencyObject d)
        {
            return (DateTime)d.GetValue(TimeslotPanel.EndDateProperty);
        }
        public static void SetEndDate(DependencyObject d, DateTime value)
        {
            d.SetValue(TimeslotPanel.EndDateProperty, value);
        }

        public static readonly DependencyProperty DisplayStartTimeProperty =
            DependencyProperty.RegisterAttached(
                "DisplayStartTime",
                typeof(DateTime),
                typeof(TimeslotPanel),
                new FrameworkPropertyMetadata(
                    DateTime.Now));
        public static DateTime GetDisplayStartTime(DependencyObject d)
        {
            return (DateTime)d.GetValue(TimeslotPanel.DisplayStartTimeProperty);
        }
        public static void SetDisplayStartTime(DependencyObject d, DateTime value)
        {
            d.SetValue(TimeslotPanel.DisplayStartTimeProperty, value);
        }

        public static readonly DependencyProperty DisplayEndTimeProperty =
            DependencyProperty.RegisterAttached(
                "DisplayEndTime",
                typeof(DateTime),
                typeof(TimeslotPanel),
                new FrameworkPropertyMetadata(
                    DateTime.Now));
        public static DateTime GetDisplayEndTime(DependencyObject d)
        {
            return (DateTime)d.GetValue(TimeslotPanel.DisplayEndTimeProperty);
        }
        public static void SetDisplayEndTime(DependencyObject d, DateTime value)
        {
            d.SetValue(TimeslotPanel.DisplayEndTimeProperty, value);
        }

        public static readonly DependencyProperty DisplayStartDateProperty =
            DependencyProperty.RegisterAttached(
                "DisplayStartDate",
                typeof(DateTime),
                typeof(TimeslotPanel),
                new FrameworkPropertyMetadata(
                    DateTime.Now.Date));
        public static DateTime GetDisplayStartDate(DependencyObject d)
        {
            return (DateTime)d.GetValue(TimeslotPanel.DisplayStartDateProperty);
        }
        public static void SetDisplayStartDate(DependencyObject d, DateTime value)
        {
            d.SetValue(TimeslotPanel.DisplayStartDateProperty, value);
        }

        public static readonly DependencyProperty DisplayEndDateProperty =
            DependencyProperty.RegisterAttached(
                "DisplayEndDate",
                typeof(DateTime),
                typeof(TimeslotPanel),
                new FrameworkPropertyMetadata(
                    DateTime.Now.Date));
        public static DateTime GetDisplayEndDate(DependencyObject d)
        {
            return (DateTime)d.GetValue(TimeslotPanel.DisplayEndDateProperty);
        }
        public static void SetDisplayEndDate(DependencyObject d, DateTime value)
        {
            d.SetValue(TimeslotPanel.DisplayEndDateProperty, value);
        }

        /// <summary>
        /// Each child is measured against the full available size, but the panel reports a desired
        /// size of zero, so its own size comes from whatever space its parent gives it in arrange.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in this.Children)
            {
                child.Measure(availableSize);
            }

            return new Size(0, 0);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Holds each child's full-width rectangle before overlaps are resolved.
            Dictionary<UIElement, Rect> rects = new Dictionary<UIElement, Rect>();

            foreach (UIElement uiChild in this.Children)
            {
                // The property is registered as DateTime with a non-null default, so GetValue
                // yields a DateTime here and .Value below has a value.
                DateTime? startTime = uiChild.GetValue(TimeslotPanel.StartTimeProperty) as DateTime?;
                DateTime? endTime = uiChild.GetValue(TimeslotPanel.EndTimeProperty) as DateTime?;

                // Only hour and minute count; seconds and the date are ignored, so 09:30:45 on any
                // day maps to 570 minutes.
                double nStartMinutes = ((startTime.Value.Hour * 60) + startTime.Value.Minute);
                double nEndMinutes = (endTime.Value.Hour * 60) + endTime.Value.Minute;

                // Maps the 1440 minutes of a day onto the height: at 720 px, 570 minutes gives a
                // top of 285 and 10:00 (600 minutes) a bottom of 300.
                double nTop = (finalSize.Height / 1440) * nStartMinutes;
                double nBottom = (finalSize.Height / 1440) * nEndMinutes;

                double nY = nTop;
                // The 0.1 trim keeps back-to-back items apart: at 720 px, 09:00–10:00 ends at
                // 299.9 and 10:00–11:00 starts at 300, so Rect.IntersectsWith, which counts
                // touching edges, does not see an overlap.
                double nHeight = (nBottom - nTop) - 0.1;
                // An end at or before the start in clock time, such as 23:00–01:00 or equal times,
                // stretches the item to the bottom: at 720 px, a 23:00 start gives top 690 and
                // height 29.9.
                if (nHeight < 0)
                {
                    nHeight = (finalSize.Height - nTop) - 0.1;
                }

                Rect r = new Rect(0, nY, finalSize.Width, nHeight);

                rects.Add(uiChild, r);
            }

            // Orders rectangles by top edge so the grouping below sees items in start order.
            IOrderedEnumerable<KeyValuePair<UIElement, Rect>> overlaps =
                from r in rects
                orderby r.Value.Top
                select r;

            // sortedOverlaps is filled in ascending Top order for the loop below to walk; snapSet
            // is the current group of chained overlapping items, each with its full-width
            // rectangle.
            Dictionary<UIElement, Rect> sortedOverlaps = new Dictionary<UIElement, Rect>();
            Dictionary<CalendarAppointmentItem, Rect> snapSet = new Dictionary<CalendarAppointmentItem, Rect>();

            foreach (KeyValuePair<UIElement, Rect> kp in overlaps)
            {
                sortedOverlaps.Add(kp.Key, kp.Value);
            }

            rects.Clear();

            foreach (KeyValuePair<UIElement, Rect> kp in sortedOverlaps)
            {
                // The first item starts a group and takes the full width, shortened by 0.2 on each
                // axis to leave a gap.
                if (snapSet.Count == 0)
                {
                    (kp.Key as CalendarAppointmentItem).Width = kp.Value.Width - 0.2;
                    (kp.Key as CalendarAppointmentItem).Height = kp.Value.Height - 0.2;
                    kp.Key.Arrange(kp.Value);
                    snapSet.Add(kp.Key as CalendarAppointmentItem, kp.Value);
                }
                else if (snapSet.Values.Any(v => kp.Value.IntersectsWith(v)))
                {
                    // The newcomer overlaps at least one grouped item, so the n grouped items plus
                    // the newcomer are laid out in n+1 equal columns: at width 300 with two items
                    // grouped, columns are 100 wide, the existing items go to left 0 and 100 in
                    // group order, and the newcomer goes to 200.
                    var isFirstIteration = true;
                    double left = 0;
                    double right = 0;
                    double slotWidth = 0;
                    double originalSlotWidth = finalSize.Width / (snapSet.Count() + 1);
                    int adjustedRectangleCounter = 0;
                    
                    // ToList copies the group before the loop; each existing item is arranged
                    // again with its original top and height but a narrower column.
                    foreach (var k in snapSet.ToList())
                    {
                        if (isFirstIteration)
                        {
                            left = 0;
                            isFirstIteration = false;
                            adjustedRectangleCounter++;
                        }
                        else
                        {
                            // Column k starts at k times the column width, since the counter
                            // advances once per item: lefts run 0, w, 2w and so on.
                            left = originalSlotWidth * adjustedRectangleCounter;
                            adjustedRectangleCounter++;
                        }

                        Rect rect = new Rect(left, k.Value.Top, finalSize.Width / (snapSet.Count() + 1), k.Value.Height);
                        k.Key.Width = rect.Width - 0.2;
                        k.Key.Height = rect.Height - 0.2;
                        k.Key.Arrange(rect);
                    }
                    slotWidth = finalSize.Width / (snapSet.Count() + 1);
                    // The newcomer always takes the rightmost column, one column width in from the
                    // right edge.
                    right = finalSize.Width - slotWidth;

                    Rect newRect = new Rect(right, kp.Value.Top, finalSize.Width / (snapSet.Count() + 1), kp.Value.Height);
                    (kp.Key as CalendarAppointmentItem).Width = newRect.Width - 0.2;
                    (kp.Key as CalendarAppointmentItem).Height = kp.Value.Height - 0.2;
                    // The group keeps the newcomer's full-width rectangle, not newRect, so later
                    // intersection tests compare vertical ranges across the whole width.
                    snapSet.Add(kp.Key as CalendarAppointmentItem, kp.Value);
                    kp.Key.Arrange(newRect);
                }
                else
                {
                    (kp.Key as CalendarAppointmentItem).Width = kp.Value.Width - 0.2;
                    (kp.Key as CalendarAppointmentItem).Height = kp.Value.Height - 0.2;
                    // With no overlap, the item takes the full width and the group restarts
                    // holding only this item, so later items are tested against it alone.
                    kp.Key.Arrange(kp.Value);

                    if (snapSet.Count > 0)
                        snapSet.Clear();

                    snapSet.Add(kp.Key as CalendarAppointmentItem, kp.Value);
                }
            }

            // The panel claims all of finalSize whatever the children's layout.
            return finalSize;
        }
    }
}
