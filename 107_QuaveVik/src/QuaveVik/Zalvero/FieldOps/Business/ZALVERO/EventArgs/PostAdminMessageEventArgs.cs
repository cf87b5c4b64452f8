/*
 * Carries one admin message string with an event; the constructor stores whatever it is given over
 * the empty default, null included, and the public setter lets handlers replace it.
 */
using System;

namespace QuaveVik.Zalvero.FieldOps.Business.ZALVERO.EventArgs
{
    public class PostAdminMessageEventArgs : System.EventArgs
    {
        #region Class Members


        private string _adminMessage = string.Empty;

        #endregion

        #region Constructors

        public PostAdminMessageEventArgs(string adminMessage)
        {
            _adminMessage = adminMessage;
        }

        #endregion

        #region Properties

        public String AdminMessage
        {
            get { return _adminMessage; }
            set { _adminMessage = value; }
        }

        #endregion
    }
}
