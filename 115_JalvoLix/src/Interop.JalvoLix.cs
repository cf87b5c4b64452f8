/*
 * Bridges COM connection-point events to .NET delegates and implements a column and a
 * column-collection class. Each event provider wraps an object cast to IConnectionPointContainer
 * and finds a connection point when it gets its first handler. For every handler it then creates a
 * fresh sink helper, registers it with Advise and keeps it, with its cookie, in a list. The COM
 * source calls the sink's methods, which forward to the stored delegate when one is set. Removing
 * a handler unadvises its sink, and removing the last sink releases the connection point, so the
 * next add starts over.
 */
namespace JalvoLix
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from getting a generated class interface, so the event
    /// source reaches the helper only through the interfaces it implements. FHidden hides the type
    /// in type libraries.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class __DOList_SinkHelper : __DOList
    {
        /// <summary>
        /// Handler forwarded to by DoSortProgress. __DOList_EventProvider assigns it only after
        /// Advise has returned, so it is null before that and null forever if a null delegate was
        /// added.
        /// </summary>
        public __DOList_DoSortProgressEventHandler m_DoSortProgressDelegate;

        /// <summary>
        /// Please use the method __DOList_EventProvider.add_DoSortProgress and
        /// __DOList_EventProvider.remove_DoSortProgress to manage delegates for
        /// this event.
        /// </summary>
        public void DoSortProgress()
        {
            // The source can call the sink as soon as Advise returns, before the provider has
            // assigned the delegate. Because of this check, such an early callback is ignored
            // rather than throwing a NullReferenceException.
            if (this.m_DoSortProgressDelegate != null)
                this.m_DoSortProgressDelegate();
        }

        /// <summary>
        /// Cookie that IConnectionPoint.Advise returned for this helper. remove_DoSortProgress
        /// hands it to Unadvise so that exactly this sink is detached and the others stay
        /// connected.
        /// </summary>
        public int m_dwCookie;

        internal __DOList_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DoSortProgressDelegate = null;
        }


    }

    internal sealed partial class __DOList_EventProvider : __DOList_Event, System.IDisposable
    {
        /// <summary>
        /// Container stored by the constructor. Only Init uses it, to look up the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, in the order they were added. It is null before
        /// the first add and becomes null again when the last helper is removed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Found lazily. A null value doubles as the "not initialised" flag that add_DoSortProgress
        /// checks before calling Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts an empty helper list. It is called under the
        /// lock from add_DoSortProgress whenever m_ConnectionPoint is null, so the lookup runs
        /// again after a full teardown.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // These bytes are passed to FindConnectionPoint as the interface identifier to look
            // up.
            System.Guid tmpGuid = new System.Guid(new byte[] {
            0x56, 0xBC, 0x8D, 0x0F, 0x3F, 0x14, 0x6F, 0x48, 0x80, 0xBC, 0xDF, 0x04, 0xDE, 0x82, 0x76, 0xCC });
            // A failing HRESULT surfaces as an exception before m_ConnectionPoint is assigned, so
            // the field stays null and the next add retries the lookup.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            // Creating the list here ties its life to the connection point: both are created
            // together, and both are cleared together by remove.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a separate sink, even for a delegate that is already registered.
        /// Adding the same handler twice therefore makes it run twice per event, and detaching it
        /// takes two removes.
        /// </summary>
        public void add_DoSortProgress(__DOList_DoSortProgressEventHandler NewDelegate)
        {
            // Locking the provider serialises adds and removes, so Init, the list and the
            // connection point always change together.
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                __DOList_SinkHelper tmpEventSinkHelper = new __DOList_SinkHelper();
                int tmpCookie = 0;
                // Advise runs before the cookie, delegate and list entry are set. If it throws,
                // nothing is recorded and the new helper is simply dropped.
                this.m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
                tmpEventSinkHelper.m_dwCookie = tmpCookie;
                tmpEventSinkHelper.m_DoSortProgressDelegate = NewDelegate;
                // The list entry is the only place the cookie is kept, and remove needs it to call
                // Unadvise.
                this.m_aEventSinkHelpers.Add(tmpEventSinkHelper);
            }
        }

        /// <summary>
        /// Scans the helpers in add order for the first one whose delegate equals RemoveDelegate,
        /// then drops it and unadvises it. A delegate that was never added, or a null one, matches
        /// nothing, and the call returns without a change.
        /// </summary>
        public void remove_DoSortProgress(__DOList_DoSortProgressEventHandler RemoveDelegate)
        {
            lock (this)
            {
                // The list is null when no handler was ever added or after the last one was
                // removed, so there is nothing to unadvise.
                if (this.m_aEventSinkHelpers == null)
                    return;
                // Count is taken before any removal. The loop breaks right after RemoveAt, so this
                // stale bound is never used to index the shrunken list.
                int Count = this.m_aEventSinkHelpers.Count;
                for (int Index = 0; Index < Count; ++Index)
                {
                    __DOList_SinkHelper tmpEventSinkHelper = (__DOList_SinkHelper)this.m_aEventSinkHelpers[Index];
                    // Delegate.Equals compares target and method, so a separately created delegate
                    // for the same method on the same object also matches.
                    if ((tmpEventSinkHelper.m_DoSortProgressDelegate != null) && tmpEventSinkHelper.m_DoSortProgressDelegate.Equals(RemoveDelegate))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(Index);
                        this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                        // Count is the size before removal. With one helper, Count is 1, the list
                        // is now empty, and the connection point is released and both fields are
                        // nulled. With two helpers, Count is 2 and nothing is released.
                        if (Count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only casts and stores the container, and no COM call happens until the first handler is
        /// added. An object that does not implement IConnectionPointContainer makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public __DOList_EventProvider(object ContainerObject)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ContainerObject;
        }

        /// <summary>
        /// Only suppresses finalization. It neither unadvises sinks nor releases the connection
        /// point; that happens only in remove_DoSortProgress when its last helper goes.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// Follows the same pattern as __DOList_SinkHelper, but this sink forwards the CheckedChanged
    /// callback of __DoItemEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class __DoItemEvents_SinkHelper : __DoItemEvents
    {
        /// <summary>
        /// Assigned by __DoItemEvents_EventProvider.add_CheckedChanged after Advise succeeds. It
        /// stays null until then.
        /// </summary>
        public __DoItemEvents_CheckedChangedEventHandler m_CheckedChangedDelegate;

        /// <summary>
        /// Please use the method __DoItemEvents_EventProvider.add_CheckedChanged and
        /// __DoItemEvents_EventProvider.remove_CheckedChanged to manage delegates for
        /// this event.
        /// </summary>
        public void CheckedChanged()
        {
            // Ignores callbacks that arrive before the provider has set the delegate, or that
            // arrive for a helper added with a null delegate.
            if (this.m_CheckedChangedDelegate != null)
                this.m_CheckedChangedDelegate();
        }

        /// <summary>
        /// Cookie from Advise. remove_CheckedChanged passes it to Unadvise to detach this sink
        /// alone.
        /// </summary>
        public int m_dwCookie;

        internal __DoItemEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_CheckedChangedDelegate = null;
        }

    }

    internal sealed partial class __DoItemEvents_EventProvider : __DoItemEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs lazily from add_CheckedChanged when no connection point is held, and again after a
        /// full teardown.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // Passed to FindConnectionPoint as the interface identifier for this provider's
            // events.
            System.Guid tmpGuid = new System.Guid(new byte[] {
            0xDF, 0x29, 0x11, 0x40, 0x4E, 0x51, 0x60, 0x47, 0x8A, 0xDC, 0x05, 0xC1, 0x07, 0x98, 0x54, 0xAD });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Advises one new helper per call, so duplicate adds give duplicate callbacks.
        /// </summary>
        public void add_CheckedChanged(__DoItemEvents_CheckedChangedEventHandler NewDelegate)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                __DoItemEvents_SinkHelper tmpEventSinkHelper = new __DoItemEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
                tmpEventSinkHelper.m_dwCookie = tmpCookie;
                tmpEventSinkHelper.m_CheckedChangedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpEventSinkHelper);
            }
        }

        /// <summary>
        /// Removes only the first matching helper. The connection point is released when the list
        /// held a single helper before the removal.
        /// </summary>
        public void remove_CheckedChanged(__DoItemEvents_CheckedChangedEventHandler RemoveDelegate)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int Count = this.m_aEventSinkHelpers.Count;
                for (int Index = 0; Index < Count; ++Index)
                {
                    __DoItemEvents_SinkHelper tmpEventSinkHelper = (__DoItemEvents_SinkHelper)this.m_aEventSinkHelpers[Index];
                    if ((tmpEventSinkHelper.m_CheckedChangedDelegate != null) && tmpEventSinkHelper.m_CheckedChangedDelegate.Equals(RemoveDelegate))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(Index);
                        this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                        // Count holds the pre-removal size, so the value 1 means the removed
                        // helper was the last one.
                        if (Count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Defers all COM work to the first add_CheckedChanged call.
        /// </summary>
        public __DoItemEvents_EventProvider(object ContainerObject)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ContainerObject;
        }

        /// <summary>
        /// Leaves any advised sinks connected; only remove_CheckedChanged unadvises them.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }


    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class __DOColumns_SinkHelper : __DOColumns
    {
        /// <summary>
        /// Handler forwarded to by NeedItemCount. It is set by
        /// __DOColumns_EventProvider.add_NeedItemCount.
        /// </summary>
        public __DOColumns_NeedItemCountEventHandler m_NeedItemCountDelegate;

        /// <summary>
        /// Please use the method __DOColumns_EventProvider.add_NeedItemCount and
        /// __DOColumns_EventProvider.remove_NeedItemCount to manage delegates for
        /// this event.
        /// </summary>
        public void NeedItemCount(ref int ItemCount)
        {
            // ItemCount is passed by reference, so the value the handler writes goes back to the
            // COM caller. With no handler, the caller's value comes back unchanged.
            if (this.m_NeedItemCountDelegate != null)
                this.m_NeedItemCountDelegate(ref ItemCount);
        }

        /// <summary>
        /// Cookie from Advise. remove_NeedItemCount needs it for Unadvise.
        /// </summary>
        public int m_dwCookie;

        internal __DOColumns_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_NeedItemCountDelegate = null;
        }

    }

    internal sealed partial class __DOColumns_EventProvider : __DOColumns_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The interface identifier that FindConnectionPoint looks up for this provider.
            System.Guid tmpGuid = new System.Guid(new byte[] {
            0x68, 0x32, 0x5C, 0xA9, 0xD2, 0x22, 0x5D, 0x4E, 0x91, 0x3D, 0x72, 0xB9, 0x0A, 0xDD, 0x96, 0xE9 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Lazily initialises the connection point, then advises a new helper for this delegate,
        /// even if the same delegate is already registered.
        /// </summary>
        public void add_NeedItemCount(__DOColumns_NeedItemCountEventHandler NewDelegate)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                __DOColumns_SinkHelper tmpEventSinkHelper = new __DOColumns_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
                tmpEventSinkHelper.m_dwCookie = tmpCookie;
                tmpEventSinkHelper.m_NeedItemCountDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpEventSinkHelper);
            }
        }

        /// <summary>
        /// A linear scan finds the first helper whose delegate equals RemoveDelegate. Removing the
        /// only remaining helper also releases the connection point and nulls the list.
        /// </summary>
        public void remove_NeedItemCount(__DOColumns_NeedItemCountEventHandler RemoveDelegate)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int Count = this.m_aEventSinkHelpers.Count;
                for (int Index = 0; Index < Count; ++Index)
                {
                    __DOColumns_SinkHelper tmpEventSinkHelper = (__DOColumns_SinkHelper)this.m_aEventSinkHelpers[Index];
                    if ((tmpEventSinkHelper.m_NeedItemCountDelegate != null) && tmpEventSinkHelper.m_NeedItemCountDelegate.Equals(RemoveDelegate))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(Index);
                        this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                        // With the pre-removal Count at 1, the list is now empty, so the
                        // connection point is released and the next add calls Init again.
                        if (Count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Stores the cast container only; the connection point is found on the first add.
        /// </summary>
        public __DOColumns_EventProvider(object ContainerObject)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ContainerObject;
        }

        /// <summary>
        /// Does not touch the connection point or the sinks.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }


    /// <summary>
    /// This sink carries three delegates, one per event, but __DOItems_EventProvider sets exactly
    /// one of them on each helper it creates.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class __DOItems_SinkHelper : __DOItems
    {
        /// <summary>
        /// Set only on helpers created by add_NeedColumnCount.
        /// </summary>
        public __DOItems_NeedColumnCountEventHandler m_NeedColumnCountDelegate;

        /// <summary>
        /// Please use the method __DOItems_EventProvider.add_NeedColumnCount and
        /// __DOItems_EventProvider.remove_NeedColumnCount to manage delegates for
        /// this event.
        /// </summary>
        public void NeedColumnCount(ref int ColumnCount)
        {
            // Each advised helper can receive all three callbacks, so a helper created for
            // NeedSortIndex may also be called here. This null check makes it ignore events it was
            // not created for.
            if (this.m_NeedColumnCountDelegate != null)
                this.m_NeedColumnCountDelegate(ref ColumnCount);
        }

        /// <summary>
        /// Set only on helpers created by add_NeedSortIndex.
        /// </summary>
        public __DOItems_NeedSortIndexEventHandler m_NeedSortIndexDelegate;

        /// <summary>
        /// Please use the method __DOItems_EventProvider.add_NeedSortIndex and
        /// __DOItems_EventProvider.remove_NeedSortIndex to manage delegates for
        /// this event.
        /// </summary>
        public void NeedSortIndex(ref DOItem Item1, ref int ItemIndex1, ref int ItemIndex2)
        {
            // All three arguments are passed by reference, so changes the handler makes to any of
            // them are returned to the COM caller.
            if (this.m_NeedSortIndexDelegate != null)
                this.m_NeedSortIndexDelegate(ref Item1, ref ItemIndex1, ref ItemIndex2);
        }

        /// <summary>
        /// Set only on helpers created by add_ItemCheckedChange.
        /// </summary>
        public __DOItems_ItemCheckedChangeEventHandler m_ItemCheckedChangeDelegate;

        /// <summary>
        /// Please use the method __DOItems_EventProvider.add_ItemCheckedChange and
        /// __DOItems_EventProvider.remove_ItemCheckedChange to manage delegates for
        /// this event.
        /// </summary>
        public void ItemCheckedChange()
        {
            if (this.m_ItemCheckedChangeDelegate != null)
                this.m_ItemCheckedChangeDelegate();
        }

        /// <summary>
        /// One cookie per helper, because each helper is advised separately whichever of the three
        /// events it serves.
        /// </summary>
        public int m_dwCookie;

        internal __DOItems_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_NeedColumnCountDelegate = null;
            this.m_NeedSortIndexDelegate = null;
            this.m_ItemCheckedChangeDelegate = null;
        }

    }

    internal sealed partial class __DOItems_EventProvider : __DOItems_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// A single list holds helpers for all three events, so its count mixes handlers of every
        /// kind.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The interface identifier FindConnectionPoint uses to find this provider's connection
            // point.
            System.Guid tmpGuid = new System.Guid(new byte[] {
            0xCF, 0x7F, 0x55, 0x85, 0x76, 0xE8, 0x63, 0x40, 0xA5, 0xF0, 0xE1, 0x52, 0x95, 0x56, 0x91, 0xCD });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Advises a new helper whose only non-null delegate is the NeedColumnCount one.
        /// </summary>
        public void add_NeedColumnCount(__DOItems_NeedColumnCountEventHandler NewDelegate)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                __DOItems_SinkHelper tmpEventSinkHelper = new __DOItems_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
                tmpEventSinkHelper.m_dwCookie = tmpCookie;
                tmpEventSinkHelper.m_NeedColumnCountDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpEventSinkHelper);
            }
        }

        /// <summary>
        /// Matches only helpers whose NeedColumnCount delegate is set. Helpers added for the other
        /// two events have a null field here and are skipped.
        /// </summary>
        public void remove_NeedColumnCount(__DOItems_NeedColumnCountEventHandler RemoveDelegate)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int Count = this.m_aEventSinkHelpers.Count;
                for (int Index = 0; Index < Count; ++Index)
                {
                    __DOItems_SinkHelper tmpEventSinkHelper = (__DOItems_SinkHelper)this.m_aEventSinkHelpers[Index];
                    if ((tmpEventSinkHelper.m_NeedColumnCountDelegate != null) && tmpEventSinkHelper.m_NeedColumnCountDelegate.Equals(RemoveDelegate))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(Index);
                        this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                        // Count includes helpers of all three events, so the connection point is
                        // released only when the removed helper was the last of any kind. Removing
                        // the last NeedColumnCount handler while a NeedSortIndex handler remains
                        // keeps it connected.
                        if (Count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_NeedColumnCount, but the new helper carries the NeedSortIndex
        /// delegate.
        /// </summary>
        public void add_NeedSortIndex(__DOItems_NeedSortIndexEventHandler NewDelegate)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                __DOItems_SinkHelper tmpEventSinkHelper = new __DOItems_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
                tmpEventSinkHelper.m_dwCookie = tmpCookie;
                tmpEventSinkHelper.m_NeedSortIndexDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpEventSinkHelper);
            }
        }

        /// <summary>
        /// Skips helpers for the other events, whose NeedSortIndex field is null.
        /// </summary>
        public void remove_NeedSortIndex(__DOItems_NeedSortIndexEventHandler RemoveDelegate)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int Count = this.m_aEventSinkHelpers.Count;
                for (int Index = 0; Index < Count; ++Index)
                {
                    __DOItems_SinkHelper tmpEventSinkHelper = (__DOItems_SinkHelper)this.m_aEventSinkHelpers[Index];
                    if ((tmpEventSinkHelper.m_NeedSortIndexDelegate != null) && tmpEventSinkHelper.m_NeedSortIndexDelegate.Equals(RemoveDelegate))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(Index);
                        this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                        // Releases the shared connection point only when this helper was the sole
                        // one left across all three events.
                        if (Count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as add_NeedColumnCount, but the helper carries the ItemCheckedChange
        /// delegate.
        /// </summary>
        public void add_ItemCheckedChange(__DOItems_ItemCheckedChangeEventHandler NewDelegate)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                    this.Init();
                __DOItems_SinkHelper tmpEventSinkHelper = new __DOItems_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpCookie);
                tmpEventSinkHelper.m_dwCookie = tmpCookie;
                tmpEventSinkHelper.m_ItemCheckedChangeDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpEventSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first helper whose ItemCheckedChange delegate equals the argument.
        /// </summary>
        public void remove_ItemCheckedChange(__DOItems_ItemCheckedChangeEventHandler RemoveDelegate)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                    return;
                int Count = this.m_aEventSinkHelpers.Count;
                for (int Index = 0; Index < Count; ++Index)
                {
                    __DOItems_SinkHelper tmpEventSinkHelper = (__DOItems_SinkHelper)this.m_aEventSinkHelpers[Index];
                    if ((tmpEventSinkHelper.m_ItemCheckedChangeDelegate != null) && tmpEventSinkHelper.m_ItemCheckedChangeDelegate.Equals(RemoveDelegate))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(Index);
                        this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                        // Because the count is shared with the other two events, teardown happens
                        // only when no handler of any kind remains.
                        if (Count == 1)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shares one container, and later one connection point, among all three events.
        /// </summary>
        public __DOItems_EventProvider(object ContainerObject)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)ContainerObject;
        }

        /// <summary>
        /// Only suppresses finalization; advised helpers of all three events stay connected.
        /// </summary>
        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }

    // CoClass for DOColumn Class
    [
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None),
        System.Runtime.InteropServices.GuidAttribute("53AC6B3D-B862-496C-A0B4-4935CC5D47A2"),
        System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)
    ]
    public partial class DOColumnClass : _DOColumn, DOColumn
    {
        /// <summary>
        /// Copies the caption, tag and tags of ColumnToClone into this column; DispId names the
        /// member called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030003)]
        public virtual void Clone([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref DOColumn ColumnToClone)
        {
            // The cast throws InvalidCastException when ColumnToClone is some other DOColumn
            // implementation. A null argument gives a null source, and the next line then throws
            // NullReferenceException.
            DOColumnClass source = (DOColumnClass)ColumnToClone;
            _caption = source._caption;
            Tag = source.Tag;
            // Array.Clone gives this column its own array, so a later set_ExtTags on either column
            // leaves the other unchanged. A null source array makes this line throw.
            _extTags = (string[])source._extTags.Clone();
        }

        /// <summary>
        /// get_Caption and set_Caption share DispId 0x68030002, so COM sees them as the get and put
        /// of one Caption property.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute(), System.Runtime.InteropServices.DispIdAttribute(0x68030002)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual string get_Caption()
        {
            return _caption;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute(), System.Runtime.InteropServices.DispIdAttribute(0x68030002)]
        public virtual void set_Caption([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0)
        {
            _caption = p0;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute(), System.Runtime.InteropServices.DispIdAttribute(0x68030001)]
        public virtual void set_ExtTags([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Index, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p1)
        {
            // Index is 1-based: Index 1 writes _extTags[0]. Index 0, or any value past the array
            // length, throws IndexOutOfRangeException, because a write never grows the array.
            _extTags[Index - 1] = p1;
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute(), System.Runtime.InteropServices.DispIdAttribute(0x68030001)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual string get_ExtTags([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Index)
        {
            // Uses the same 1-based mapping as set_ExtTags: with three tags, Index 3 reads
            // _extTags[2] and Index 4 throws.
            return _extTags[Index - 1];
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x60030004)]
        public virtual void SetTotalExtTags([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int Total)
        {
            // The array is passed by ref, so DOItemClass.Resize can replace this column's _extTags
            // with a different array object.
            DOItemClass.Resize(ref _extTags, Total);
        }
    }

    // CoClass for DOColumns Class
    [
        System.Runtime.InteropServices.GuidAttribute("72A2723B-21D5-4A5E-A784-27C267B022F2"),
        System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate),
        System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None),
        System.Runtime.InteropServices.ComSourceInterfacesAttribute("JalvoLix.__DOColumns\0\0")
    ]
    public partial class DOColumnsClass : _DOColumns, DOColumns, __DOColumns_Event
    {
        /// <summary>
        /// Builds a new column from the two strings, appends it to Items and returns that same
        /// object so the caller can keep configuring it. A COM caller that omits either argument
        /// gets an empty string for it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60030003)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual DOColumn Add([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValueAttribute(""), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Caption, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValueAttribute(""), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string Tag)
        {
            DOColumnClass column = new DOColumnClass();
            column._caption = Caption;
            column.Tag = Tag;
            Items.Add(column);
            return column;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x60030004)]
        public virtual void AddExistingColumn([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] ref DOColumn NewColumn)
        {
            // Unlike Add, this creates no new DOColumnClass; the caller's object is handed
            // straight to Items.Add.
            Items.Add(NewColumn);
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x60030005)]
        public virtual void Clear()
        {
            // SetColumns and QuickColumns also clear Items first, so they replace the columns
            // rather than append to them.
            Items.Clear();
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x60030006)]
        public virtual void SetColumns([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref object[] Captions)
        {
            // Clearing first leaves exactly one column per array element, in array order. A null
            // Captions array throws at the foreach after the columns have already been cleared.
            Items.Clear();
            foreach (object caption in Captions)
            {
                // Convert.ToString turns non-string elements into text and a null element into an
                // empty caption. For example, {"Name", 5, null} gives the captions "Name", "5" and
                // "", each with an empty tag. Locals are needed because Add takes ref strings.
                string text = System.Convert.ToString(caption), tag = string.Empty;
                Add(ref text, ref tag);
            }
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x60030007)]
        public virtual void QuickColumns([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref int NumberOfColumns)
        {
            // Replaces the columns with NumberOfColumns blank ones: 3 gives three columns, each
            // with an empty caption and tag. Zero or a negative count skips the loop and leaves
            // the collection empty.
            Items.Clear();
            for (int i = 0; i < NumberOfColumns; i++)
            {
                // New locals on each pass, since Add takes its strings by ref.
                string text = string.Empty, tag = string.Empty;
                Add(ref text, ref tag);
            }
        }
    }

} // JalvoLix
