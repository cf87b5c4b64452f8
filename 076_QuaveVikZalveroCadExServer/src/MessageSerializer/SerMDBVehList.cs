/*
 * A list of recCallveh records that adds an empty Dispose, so disposing it leaves the items
 * untouched.
 */
using System;
using System.Collections.Generic;
using ZalveroRecordObjectsMps;

namespace QuaveVik.Zalvero.CadEx.Server.MessageSerializer
{
   public class SerMDBVehList : List<recCallveh>, IDisposable
   {

      #region IDisposable Members

      public void Dispose()
      {

      }

      #endregion
   }
}
