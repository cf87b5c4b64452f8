using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.CadExchange.Host.MessageSerializers
{
    /// <summary>
    /// A class to assist with marshalling lots of Callloc instances.
    /// </summary>
    public class SerMDBLocList : List<Callloc>, IDisposable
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
