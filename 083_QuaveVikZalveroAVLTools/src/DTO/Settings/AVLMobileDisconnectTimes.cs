/*
 * Serializable pair of mobile disconnect and remove times, exposed as properties over string
 * fields that start empty.
 */
using System;

namespace QuaveVik.Zalvero.AVL.Tools.DTO.Settings
{
    [Serializable]
    public class AVLMobileDisconnectTimes
    {
        /// <summary>
        /// Initialized to string.Empty, so a new object returns "" until a value is set.
        /// </summary>
        private string _mobileDisconnectTime = string.Empty;

        public string MobileDisconnectTime
        {
            get { return _mobileDisconnectTime; }
            set { _mobileDisconnectTime = value; }
        }

        private string _mobileRemoveTime = string.Empty;

        public string MobileRemoveTime
        {
            get { return _mobileRemoveTime; }
            set { _mobileRemoveTime = value; }
        }
    }
}
