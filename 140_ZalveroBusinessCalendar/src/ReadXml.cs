/*
 * Loads CalendarDefinition.xml from the application base directory and returns it as text, with
 * groups and subgroups disabled per a user-access map. Each CalendarEntryGroup under a root
 * CalendarEntrySystem is checked first. A denied group gets Enabled="false" and its subgroups are
 * left untouched. Only groups that pass have their CalendarEntrySubGroup children checked the same
 * way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Zalvero.Business.Calendar
{
    public class ReadXml
    {
        public string GetCalendarDefinition(Dictionary<string, bool> UserAccess)
        {
            XDocument doc = XDocument.Load(AppDomain.CurrentDomain.BaseDirectory.ToString() + "CalendarDefinition.xml");
            bool b = true;
            foreach (var calGroup in (from calendarGroups in doc.Root.Elements("CalendarEntrySystem").Elements("CalendarEntryGroup")
                                          select calendarGroups).ToList())
            {
                // Reset per group, so one group's denial does not skip another group's subgroups.
                b = true;
                foreach (var d in UserAccess)
                {
                   
                    // Keys are trimmed but IDs are not. Only an entry whose value is false
                    // disables anything, and a missing key leaves the element as loaded. The
                    // target is found again by the parent system's Name and the group ID. The
                    // first match is changed, and it must already carry an Enabled attribute.
                    if (d.Key.Trim() == calGroup.Attribute("ID").Value && d.Value == false)
                    {
                        (from x in doc.Root.Elements("CalendarEntrySystem").Where(x => (string)x.Attribute("Name") == (string)calGroup.Parent.Attribute("Name")).Elements("CalendarEntryGroup").Where(x => (string)x.Attribute("ID") == (string)calGroup.Attribute("ID"))
                         select x).First().Attribute("Enabled").Value = "false";
                        b= false;
                        break;
                    }

                }
                // Skipped for a disabled group, whose subgroups keep their own Enabled values.
                if (b)
                { 
                    foreach (var calSubGroup in (from calendarSubGroups in calGroup.Elements("CalendarEntrySubGroup")
                                                 select calendarSubGroups).ToList())
                        {


                            foreach (var a in UserAccess)
                            {
                                // Same rule as for groups, matched by subgroup ID within this
                                // group.
                                if (a.Key.Trim() == calSubGroup.Attribute("ID").Value && a.Value == false)
                                {
                                    (from x in doc.Root.Elements("CalendarEntrySystem").Where(x => x.Attribute("Name").Value == calGroup.Parent.Attribute("Name").Value).Elements("CalendarEntryGroup").Where(x => x.Attribute("ID").Value == calGroup.Attribute("ID").Value).Elements("CalendarEntrySubGroup").Where(x => x.Attribute("ID").Value == calSubGroup.Attribute("ID").Value)
                                     select x).First().Attribute("Enabled").Value = "false";
                                    break;
                                }
                            }
                        }
                }
            }
            return doc.ToString();
        }
    }
}
