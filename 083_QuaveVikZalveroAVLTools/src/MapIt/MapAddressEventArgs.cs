/*
 * Event data carrying an address, a city and a state as strings; none has a default, so any value
 * left unset is null.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.MapIt
{
    public class MapAddressEventArgs : EventArgs
    {
        private string gaddress;
        private string gcity;
        private string gstate;

        public string gAddress
        {
            get { return gaddress; }
            set { gaddress = value; }
        }

        public string gCity
        {
            get { return gcity; }
            set { gcity = value; }
        }

        public string gState
        {
            get { return gstate; }
            set { gstate = value; }
        }
    }
}
