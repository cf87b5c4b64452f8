/*
 * Holds a unit's id and description with a list of Personnel that the constructor creates empty;
 * the list also accepts Attendee objects, since Attendee derives from Personnel.
 */
using System.Collections.Generic;

namespace Zalvero.DataAccess.Calendar.BaseClasses
{
    public class Unit
    {
        private string unitId;
        private string unitDesc;
        private List<Personnel> personnel;

        public Unit()
        {
            personnel = new List<Personnel>();
        }

        public string UnitId
        {
            get { return unitId; }
            set { unitId = value; }
        }

        public string UnitDesc
        {
            get { return unitDesc; }
            set { unitDesc = value; }
        }

        public List<Personnel> Personnel
        {
            get { return personnel; }
            set { personnel = value; }
        }
    }
}
