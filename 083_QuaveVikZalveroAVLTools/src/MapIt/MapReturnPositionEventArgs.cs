/*
 * Event data carrying a MapItLocation, which is null until Location is set.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public class MapReturnPositionEventArgs : EventArgs
    {
        private MapItLocation oLocation;

        public MapItLocation Location
        {
            get { return oLocation; }
            set { oLocation = value; }
        }
    }
}
