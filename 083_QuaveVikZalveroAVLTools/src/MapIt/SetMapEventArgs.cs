/*
 * Event data holding one string, MapOrEarth, which is null until set.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public class SetMapEventArgs : EventArgs
    {
        private string maporearth;

        public string MapOrEarth
        {
            get { return maporearth; }
            set { maporearth = value; }
        }
    }
}
