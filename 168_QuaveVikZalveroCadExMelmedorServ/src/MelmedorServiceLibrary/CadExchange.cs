using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;

namespace QuaveVik.Zalvero.CadEx.MelmedorServiceLibrary
{
    /// <summary>
    /// Melmedor exchange service, on the pattern of Cad2CadExchange: one instance serves every call;
    /// each operation queues its packet and returns, and one worker thread hands the packets on, in
    /// arrival order, as ReceivedPacket.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class CadExchange : ICadExchange, INotifyPropertyChanged, IDisposable
    {
        private BlockingCollection<String> _inboundQueue = new BlockingCollection<String>();
        private Thread _inboundQueueThread = null;
        private Boolean _disposed = false;

        public CadExchange()
        {
            _inboundQueueThread = new Thread(new ThreadStart(InboundThreadProc));
            _inboundQueueThread.IsBackground = true;
            _inboundQueueThread.Name = "InboundQueue";
            _inboundQueueThread.Start();
        }

        private void InboundThreadProc()
        {
            foreach (String data in _inboundQueue.GetConsumingEnumerable())
            {
                try
                {
                    ReceivedPacket = data;
                }
                catch (Exception ex)
                {
                    Error = ex.Message;
                }
            }
        }

 #region Service Contract Implementation

        private void Receive(String packet)
        {
            try
            {
                _inboundQueue.Add(packet);
            }
            catch (Exception ex)
            {
                Error = "CadExchange Service - Exception : " + ex.ToString();
            }
        }

        public void RMSQuery(String rmsQuery)
        {
            Receive(rmsQuery);
        }

        public void RMSResponse(String rmsResponse)
        {
            Error = "CadExchange Service - RMSResponse is not implemented";
        }

        public void SendMessage(String cadMessage)
        {
            Receive(cadMessage);
        }

        public void CFSClose(String incident)
        {
            Receive(incident);
        }

        public void UnitStatusUpdate(String unitStatus)
        {
            Receive(unitStatus);
        }

        public void CFSQueryRequest(String cfsQuery)
        {
            Receive(cfsQuery);
        }

        public void CFSQueryResponse(String cfsResponse)
        {
            Error = "CadExchange Service - CFSQueryResponse is not implemented";
        }
 #endregion
 #region Public Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private String _receivedPacket;
        public String ReceivedPacket
        {
            get { return _receivedPacket; }
            set
            {
                _receivedPacket = value;
                if (value != null)
                    OnPropertyChanged("ReceivedPacket");
            }
        }

        private String _infoForTrace;
        public String InfoForTrace
        {
            get { return _infoForTrace; }
            set
            {
                _infoForTrace = value;
                if (value != null)
                    OnPropertyChanged("InfoForTrace");
            }
        }

        private String _error;
        public String Error
        {
            get { return _error; }
            set
            {
                _error = value;
                if (value != null)
                    OnPropertyChanged("Error");
            }
        }
 #endregion

        public void Dispose()
        {
            if (!this._disposed)
            {
                // Ends the worker once it has handed on what is already queued.
                _inboundQueue.CompleteAdding();
                this._disposed = true;
            }
            GC.SuppressFinalize(this);
        }
    }
}
