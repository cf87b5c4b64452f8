namespace JalvoLix {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The coclass interfaces: each carries its default interface's GUID and names its class, so
    /// "new DOList()" creates a DOListClass.
    /// </summary>
    [ComImport()]
    [Guid("47507A8D-134C-45B7-BAE5-C5CEBDC5670C")]
    [CoClass(typeof(DOListClass))]
    public interface DOList : _DOList, __DOList_Event {
    }
    
    [ComImport()]
    [Guid("2807CF51-BC16-44E1-90FD-E5E81220CDA2")]
    [CoClass(typeof(DOItemsClass))]
    public interface DOItems : _DOItems, __DOItems_Event {
    }
    
    [ComImport()]
    [Guid("0F394EB3-2016-4DD2-8759-69EFA2B92081")]
    [CoClass(typeof(DOItemClass))]
    public interface DOItem : _DOItem {
    }
    
    [ComImport()]
    [Guid("C76A9E0F-3E30-440B-B87A-3F2EA228E1BC")]
    [CoClass(typeof(DOColumnClass))]
    public interface DOColumn : _DOColumn {
    }
    
    [ComImport()]
    [Guid("A024BE2A-43FB-4D1E-8AEE-08F7FF089D23")]
    [CoClass(typeof(DOColumnsClass))]
    public interface DOColumns : _DOColumns, __DOColumns_Event {
    }
    
    [ComImport()]
    [Guid("D7A75D05-639F-47BD-84B0-6C37BDF9650D")]
    [CoClass(typeof(DoItemEventsClass))]
    public interface DoItemEvents : _DoItemEvents, __DoItemEvents_Event {
    }
    
    /// <summary>
    /// The events of each source interface as .NET events; the event providers reach a COM
    /// object's connection points, the managed classes raise them themselves.
    /// </summary>
    [ComEventInterface(typeof(__DOList), typeof(__DOList_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __DOList_Event {
        event __DOList_DoSortProgressEventHandler DoSortProgress;
    }
    
    [ComEventInterface(typeof(__DOItems), typeof(__DOItems_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __DOItems_Event {
        event __DOItems_NeedColumnCountEventHandler NeedColumnCount;
        event __DOItems_NeedSortIndexEventHandler NeedSortIndex;
        event __DOItems_ItemCheckedChangeEventHandler ItemCheckedChange;
    }
    
    [ComEventInterface(typeof(__DOColumns), typeof(__DOColumns_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __DOColumns_Event {
        event __DOColumns_NeedItemCountEventHandler NeedItemCount;
    }
    
    [ComEventInterface(typeof(__DoItemEvents), typeof(__DoItemEvents_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __DoItemEvents_Event {
        event __DoItemEvents_CheckedChangedEventHandler CheckedChanged;
    }
    
    // The providers' add_/remove_ methods as the events of their interface.
    internal sealed partial class __DOList_EventProvider {
        event __DOList_DoSortProgressEventHandler __DOList_Event.DoSortProgress { add { add_DoSortProgress(value); } remove { remove_DoSortProgress(value); } }
    }
    
    internal sealed partial class __DOItems_EventProvider {
        event __DOItems_NeedColumnCountEventHandler __DOItems_Event.NeedColumnCount { add { add_NeedColumnCount(value); } remove { remove_NeedColumnCount(value); } }
        event __DOItems_NeedSortIndexEventHandler __DOItems_Event.NeedSortIndex { add { add_NeedSortIndex(value); } remove { remove_NeedSortIndex(value); } }
        event __DOItems_ItemCheckedChangeEventHandler __DOItems_Event.ItemCheckedChange { add { add_ItemCheckedChange(value); } remove { remove_ItemCheckedChange(value); } }
    }
    
    internal sealed partial class __DOColumns_EventProvider {
        event __DOColumns_NeedItemCountEventHandler __DOColumns_Event.NeedItemCount { add { add_NeedItemCount(value); } remove { remove_NeedItemCount(value); } }
    }
    
    internal sealed partial class __DoItemEvents_EventProvider {
        event __DoItemEvents_CheckedChangedEventHandler __DoItemEvents_Event.CheckedChanged { add { add_CheckedChanged(value); } remove { remove_CheckedChanged(value); } }
    }
}
