using System.Collections.Generic;

namespace Zalvero.Mvvm.Calendar.ClientII.UIModels
{
    /// <summary>
    /// The filter tree of the calendar definition: a system (CalendarEntrySystem) holds its
    /// groups (CalendarEntryGroup), a group its sub-groups (CalendarEntrySubGroup), each named by
    /// the definition's Name/ID attribute.
    /// </summary>
    public class EntrySystem
    {
        public EntrySystem(string name)
        {
            Name = name;
            EntryGroups = new List<EntryGroup>();
        }

        public string Name { get; private set; }
        public List<EntryGroup> EntryGroups { get; private set; }
    }

    public class EntryGroup
    {
        public EntryGroup(string name)
        {
            Name = name;
            EntrySubGroups = new List<EntrySubGroup>();
        }

        public string Name { get; private set; }
        public List<EntrySubGroup> EntrySubGroups { get; private set; }
    }

    public class EntrySubGroup
    {
        public EntrySubGroup(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
