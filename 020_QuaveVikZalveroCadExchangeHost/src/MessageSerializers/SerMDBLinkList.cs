using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.CadExchange.Host.MessageSerializers
{
    /// <summary>
    /// A class to assist with marshalling lots of Calllink instances.
    /// </summary>
    public class SerMDBLinkList : List<Calllink>, IDisposable
    {
        #region Constructors
        #endregion Constructors

        #region Public Properties
        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// This method cleans up after this instance when it is no longer needed.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion Public Methods
    }
}
