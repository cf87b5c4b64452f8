/*
 * Reorders the children of one WPF Canvas by their Canvas.ZIndex values. BringToFront and
 * SendToBack both go through UpdateZOrder, which puts the chosen element at the top or at 0 and
 * shifts the elements it passes by one step. It raises ZOrderUpdated for each element whose index
 * it sets. ResetZOrder renumbers the visible children from 1 in collection order. The canvas is
 * fixed at construction; if null is passed, the field stays null and these methods fail when they
 * dereference it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace ZALVERO.Core
{
    public class ZOrder
    {
        public delegate void ZOrderUpdatedEventHandler(FrameworkElement element, short zIndex);

        private ZOrderUpdatedEventHandler ZOrderUpdatedEvent;

        public event ZOrderUpdatedEventHandler ZOrderUpdated
        {
            // Adds the handler without a lock: it builds the combined delegate from the current
            // value and swaps it in only if the field still holds that value. If another thread
            // changed the field meanwhile, it retries with the newer value.
            add
            {
                ZOrderUpdatedEventHandler handler = this.ZOrderUpdatedEvent;
                ZOrderUpdatedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = handler;
                    ZOrderUpdatedEventHandler value2 = (ZOrderUpdatedEventHandler)Delegate.Combine(eventHandler2, value);
                    handler = Interlocked.CompareExchange<ZOrderUpdatedEventHandler>(ref ZOrderUpdatedEvent, value2, eventHandler2);
                }
                while (!ReferenceEquals(handler, eventHandler2));
            }
            remove
            {
                // Same compare-and-swap retry as add, using Delegate.Remove.
                ZOrderUpdatedEventHandler handler = this.ZOrderUpdatedEvent;
                ZOrderUpdatedEventHandler eventHandler2;
                do
                {
                    eventHandler2 = handler;
                    ZOrderUpdatedEventHandler value2 = (ZOrderUpdatedEventHandler)Delegate.Remove(eventHandler2, value);
                    handler = Interlocked.CompareExchange<ZOrderUpdatedEventHandler>(ref ZOrderUpdatedEvent, value2, eventHandler2);
                }
                while (!ReferenceEquals(handler, eventHandler2));
            }
        }

        private Canvas TempDrawingCanvas;

        private int CurrentIndex;

        public ZOrder(Canvas DrawingCanvas)
        {
            TempDrawingCanvas = null;
            CurrentIndex = 0;

            if (DrawingCanvas != null)
            {
                TempDrawingCanvas = DrawingCanvas;
            }
        }

        public void BringToFront(FrameworkElement Element)
        {
            UpdateZOrder(Element, true);
        }

        public void SendToBack(FrameworkElement Element)
        {
            UpdateZOrder(Element, false);
        }
        /// <summary>
        /// Increment returns the new value, so numbering starts at 1. Visible children get 1, 2, 3
        /// in Children order, while hidden or collapsed ones keep their index: A visible, B
        /// collapsed, C visible gives A=1, C=2.
        /// </summary>
        public void ResetZOrder()
        {
            int zOrder = 0;

            int num = TempDrawingCanvas.Children.Count - 1;

            for (int i = 0; i <= num; i++)
            {
                if (TempDrawingCanvas.Children[i].Visibility == Visibility.Visible)
                {
                    Canvas.SetZIndex(TempDrawingCanvas.Children[i], Interlocked.Increment(ref zOrder));
                }
            }
        }

        /// <summary>
        /// Throws for a null element or one that is not in the canvas's Children. The update loop
        /// casts each child to FrameworkElement, so a UIElement child of another type raises
        /// InvalidCastException.
        /// </summary>
        private void UpdateZOrder(FrameworkElement element, bool bringToFront)
        {
            if (!(element != null))
            {
                throw new ArgumentNullException("element");
            }

            if (!(TempDrawingCanvas.Children.Contains(element)))
            {
                throw new ArgumentException("Must be a child element of the Canvas.", "element");
            }

            // Determine the z-index that we're moving towards.
            // If we're bringing to the front then that is the count of elements in the Canvas
            // less 1 since the index is 0 based, if we're sending to the back then we go to 0

            int newZIndex = -1;

            // The target is the count of non-collapsed children minus one, counted up from -1.
            // Hidden children count here, although ResetZOrder skips them.
            if (bringToFront)
            {
                foreach (UIElement o in TempDrawingCanvas.Children)
                {
                    if (o.Visibility != Visibility.Collapsed)
                    {
                        newZIndex = newZIndex + 1;
                    }
                }
            }
            else
            {
                newZIndex = 0;
            }

            // Determine whether we should be increasing or decreasing the rest of the
            // Z-Index.

            int NewZIndex = newZIndex == 0 ? 1 : -1;

            // The other elements shift by +1 when the target is 0 and by -1 otherwise. Because
            // this rests on the target value, bringing an element forward with a single
            // non-collapsed child also yields 0 and a +1 shift.
            int currZIndex = Canvas.GetZIndex(element);

            // An unset index of 0 is treated as 1, the lowest number ResetZOrder assigns.
            if (currZIndex == 0)
            {
                currZIndex = 1;
            }

            // Update the child elements' z-index

            foreach (FrameworkElement o in TempDrawingCanvas.Children)
            {
                if (o == element)
                {
                    Canvas.SetZIndex(element, newZIndex);

                    // The local copy keeps a concurrent unsubscribe from nulling the handler
                    // between the check and the call. The checked cast throws OverflowException
                    // for an index outside the short range instead of wrapping.
                    ZOrderUpdatedEventHandler handler = ZOrderUpdatedEvent;
                    if (handler != null)
                    {
                        handler(element, checked((short)newZIndex));
                    }
                }
                else
                {
                    int elementZIndex = Canvas.GetZIndex(o);

                    // Bringing forward moves the elements above the old index down one; sending
                    // back moves the elements below it up one. Example: with A=1, B=2, C=3,
                    // sending C back gives target 0 and a +1 shift, so A becomes 2, B becomes 3
                    // and C becomes 0.
                    if (bringToFront && currZIndex < elementZIndex || !bringToFront && elementZIndex < currZIndex)
                    {
                        Canvas.SetZIndex(o, checked(elementZIndex + NewZIndex));

                        ZOrderUpdatedEventHandler handler = ZOrderUpdatedEvent;
                        if (handler != null)
                        {
                            handler(o, checked((short)(elementZIndex + NewZIndex)));
                        }
                    }
                }
            }
        }
    }
}
