/*
 * A recCallveh list whose added Dispose does nothing, so using blocks release nothing.
 */
using System;
using System.Collections.Generic;
using ZalveroRecordObjectsMps;

namespace QuaveVik.Zalvero.Cad2Cad.Server.MessageSerializer
{
    public class SerMDBVehList : List<recCallveh>, System.IDisposable
    {
        public void Dispose()
        {
        }
    }
}
