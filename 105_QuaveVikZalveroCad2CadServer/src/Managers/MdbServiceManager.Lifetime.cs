using System;
using System.Diagnostics;
using System.Threading;
using QuaveVik.Zalvero.Business.Mps;
using QuaveVik.Zalvero.Cad2Cad.Server.Models.Cad2Cad;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Managers
{
    public partial class MdbServiceManager
    {
        /// <summary>
        /// Starts the queue workers and the CAD bus under the API's login ID, and takes the call and
        /// assign submissions (resyncs) the transaction managers raise (on the pattern of the MelmeDor
        /// server's MdbServiceManager).
        /// </summary>
        public MdbServiceManager(CadPacketManagerOutbound cadPacketManagerOutbound, Api modelApi,
            TransactionManager transactionManager, AssignTransactionManager assignTransactionManager)
        {
            _cadPacketManagerOutbound = cadPacketManagerOutbound;
            _modelApi = modelApi;
            _isDebug = !string.IsNullOrEmpty(_modelApi.SystemSettings.IsDebugMdb.Value)
                && Convert.ToBoolean(_modelApi.SystemSettings.IsDebugMdb.Value);

            _transactionManager = transactionManager;
            _transactionManager.TransactionUpdate += OnTransactionManagerTransactionUpdate;
            _assignTransactionManager = assignTransactionManager;
            _assignTransactionManager.AssignTransactionUpdate += OnAssignTransactionManagerAssignUpdate;
            _assignTransactionManager.HistoryTransactionUpdate += OnHistoryTransactionManagerAssignUpdate;

            _cadExQueueThread = StartThread(ThreadProc, "CadExQueue");
            _callResyncQueueThread = StartThread(ThreadProcCallResync, "CallResyncQueue");
            _assignUpdateQueueThread = StartThread(ThreadProcAssignUpdate, "AssignUpdateQueue");

            _cadXBus = new ZalvaLia.CadXBus();
            _cadXBus.Initializing += OnCadXBusInitializing;
            _cadXBus.CallUpdated += OnCadXBusCallUpdated;
            _cadXBus.ResponderUpdated += OnCadXBusResponderUpdated;
            _cadXBus.CallUpdatedInitializing += OnCadXBusCallUpdatedInitializing;
            _cadXBus.ResponderUpdatedInitializing += OnCadXBusResponderUpdatedInitializing;
            _cadXBus.Initialize(5000, _modelApi.SystemSettings.LoginID.Value, string.Empty, 20);
            _cadXBus.StartProcessing();
        }

        static Thread StartThread(ThreadStart proc, string name)
        {
            Thread thread = new Thread(proc) { IsBackground = true, Name = name };
            thread.Start();
            return thread;
        }

        /// <summary>
        /// Ends the worker loops and lets go of the bus and the queues (on the pattern of the MelmeDor
        /// server's MdbServiceManager).
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _done = true;
                    _callResyncQueueDone = true;
                    _assignUpdateQueueDone = true;
                    foreach (System.Threading.Thread thread in new[] { _cadExQueueThread, _callResyncQueueThread, _assignUpdateQueueThread })
                    {
                        if (thread != null)
                        {
                            thread.Abort();
                        }
                    }
                    if (_cadXBus != null)
                    {
                        _cadXBus.ShutDown();
                        _cadXBus = null;
                    }
                    _cadPacketManagerOutbound = null;
                }
                _disposed = true;
            }
        }
    }
}
