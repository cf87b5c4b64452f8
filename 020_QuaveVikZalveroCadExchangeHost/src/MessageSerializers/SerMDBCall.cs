using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.CadExchange.Host.MessageSerializers
{
    /// <summary>
    /// A class that makes it possible to pass an entire call across the external transporter in one message.
    /// </summary>
    public class SerMDBCall : IDisposable
    {
        #region Member variables

        private bool _isDisposed;                   // Did I already clean up after myself?
        private bool _requiresControlRecord;        // Must I add a new call tracking record?
        private bool _modifiedSinceViewed;          // Did the call change while we were processing it?
        private bool _callExists;                   // Does the call exist in the database?
        private string _callNum;                    // The call number for this MDBCall.
        private Dispatch _dispatchRec;              // The Dispatch record for this call.
        private OpenCall _openCallRec;              // The OpenCall record for this call.
        private CallEMD _callEMDrec;                // The CallEMD record for this call.
        private SerMDBDispList _callDispList;       // The Poudisp (responder) records for this call.
        private SerMDBLinkList _callLinkList;       // The Calllink (incident links) records for this call.
        private SerMDBPrtyList _callPrtyList;       // The Callprty (people) records for this call.
        private SerMDBContList _callContList;       // The MPSCont (contacts) records for this call.
        private SerMDBLocList _callLocList;         // The Callloc (location) records for this call.
        private SerMDBNarrList _callNarrList;       // The Callnarr (narrative) records for this call.
        private SerMDBVehList _callVehList;         // The Callveh (vehicle) records for this call.
        private SerMDBProtList _callProtList;       // The Callprot (protocol) records for this call.

        #endregion Member variables

        #region Constructors

        /// <summary>
        /// The constructor.
        /// </summary>
        public SerMDBCall()
        {
            // All eight lists are created here so the list getters and the Count properties work
            // on a fresh instance. The three single records are left null and are made on first
            // read.
            _callDispList = new SerMDBDispList();
            _callLinkList = new SerMDBLinkList();
            _callPrtyList = new SerMDBPrtyList();
            _callContList = new SerMDBContList();
            _callLocList  = new SerMDBLocList();
            _callNarrList = new SerMDBNarrList();
            _callVehList  = new SerMDBVehList();
            _callProtList = new SerMDBProtList();
        }

        #endregion Constructors

        #region Public Properties
        /// <summary>
        /// This property specifies whether this instance requests a control record.
        /// </summary>
        public bool RequiresControlRecord
        {
            get { return _requiresControlRecord; }
            set { _requiresControlRecord = value; }
        }

        /// <summary>
        /// This property specifies whether this instance has been modified since it was last viewed.
        /// </summary>
        public bool ModifiedSinceViewed
        {
            get { return _modifiedSinceViewed; }
            set { _modifiedSinceViewed = value; }
        }

        /// <summary>
        /// This property specifies whether the call already exists in the ZALVERO database.
        /// </summary>
        public bool CallExists
        {
            get { return _callExists; }
            set { _callExists = value; }
        }

        /// <summary>
        /// This property specifies the call number for this SerMDBCall instance.
        /// </summary>
        public string CallNum
        {
            get { return _callNum; }
            set { _callNum = value; }
        }

        /// <summary>
        /// This property holds a new or existing Dispatch record.
        /// </summary>
        public Dispatch DispatchRec
        {
            get
            {
                // Reading DispatchRec on a fresh instance stores and returns an empty Dispatch, so
                // the getter never returns null, even after null was assigned. A read therefore
                // can't tell a missing record from an empty one.
                if (_dispatchRec == null)
                    _dispatchRec = new Dispatch();

                return _dispatchRec;
            }
            set { _dispatchRec = value; }
        }

        /// <summary>
        /// This property holds a new or existing OpenCall record.
        /// </summary>
        public OpenCall OpenCallRec
        {
            get
            {
                // Same lazy rule as DispatchRec: the first read after construction, or after null
                // was assigned, creates an empty OpenCall.
                if (_openCallRec == null)
                    _openCallRec = new OpenCall();

                return _openCallRec;
            }
            set { _openCallRec = value; }
        }

        /// <summary>
        /// This property holds a new or existing CallEMD record.
        /// </summary>
        public CallEMD CallEMDrec
        {
            get
            {
                // Same lazy rule: reading CallEMDrec never yields null.
                if (_callEMDrec == null)
                    _callEMDrec = new CallEMD();

                return _callEMDrec;
            }
            set { _callEMDrec = value; }
        }

        /// <summary>
        /// This property gets a count of the Poudisp (responder) records for this call.
        /// </summary>
        public long PouDispCount
        {
            get
            {
                // List<T>.Count is an int, widened to long here. This throws a
                // NullReferenceException if CallDispList was set to null or the instance was
                // disposed; every other Count property follows the same rule.
                return _callDispList.Count;
            }
        }
        
        /// <summary>
        /// This property holds the Poudisp (responder) records for this call.
        /// </summary>
        public SerMDBDispList CallDispList
        {
            get { return _callDispList; }
            // Unlike the record properties, the list setters have no null check. A null is
            // accepted here and only fails later, at PouDispCount or wherever the list is used.
            set { _callDispList = value; }
        }

        /// <summary>
        /// This property gets a count of the Calllink (incident links) records for this call.
        /// </summary>
        public long CallLinkCount
        {
            get
            {
                return _callLinkList.Count;
            }
        }

        /// <summary>
        /// This property holds the Calllink (incident links) records for this call.
        /// </summary>
        public SerMDBLinkList CallLinkList
        {
            get { return _callLinkList; }
            set { _callLinkList = value; }
        }

        /// <summary>
        /// This property gets a count of the Callprty (people) records for this call.
        /// </summary>
        public long CallPrtyCount
        {
            get
            {
                return _callPrtyList.Count;
            }
        }
        
        /// <summary>
        /// This property holds the Callprty (people) records for this call.
        /// </summary>
        public SerMDBPrtyList CallPrtyList
        {
            get { return _callPrtyList; }
            set { _callPrtyList = value; }
        }

        /// <summary>
        /// This property gets a count of the MPSCont (contacts) records for this call.
        /// </summary>
        public long MPSContCount
        {
            get
            {
                return _callContList.Count;
            }
        }
        
        /// <summary>
        /// This property holds the MPSCont (contacts) records for this call.
        /// </summary>
        public SerMDBContList CallContList
        {
            get { return _callContList; }
            set { _callContList = value; }
        }

        /// <summary>
        /// This property gets a count of the Callloc (location) records for this call.
        /// </summary>
        public long CallLocCount
        {
            get
            {
                return _callLocList.Count;
            }
        }

        /// <summary>
        /// This property holds the Callloc (location) records for this call.
        /// </summary>
        public SerMDBLocList CallLocList
        {
            get { return _callLocList; }
            set { _callLocList = value; }
        }

        /// <summary>
        /// This property gets a count of the Callnarr (narrative) records for this call.
        /// </summary>
        public long CallNarrCount
        {
            get
            {
                return _callNarrList.Count;
            }
        }

        /// <summary>
        /// This property holds the Callnarr (narrative) records for this call.
        /// </summary>
        public SerMDBNarrList CallNarrList
        {
            get { return _callNarrList; }
            set { _callNarrList = value; }
        }

        /// <summary>
        /// This property gets a count of the Callveh (vehicle) records for this call.
        /// </summary>
        public long CallVehCount
        {
            get
            {
                return _callVehList.Count;
            }
        }

        /// <summary>
        /// This property holds the Callveh (vehicle) records for this call.
        /// </summary>
        public SerMDBVehList CallVehList
        {
            get { return _callVehList; }
            set { _callVehList = value; }
        }

        /// <summary>
        /// This property gets a count of the CallProt (Protocol) records for this call.
        /// </summary>
        public long CallProtCount
        {
            get
            {
                return _callProtList.Count;
            }
        }

        /// <summary>
        /// This property holds the CallProt (Protocol) records for this call.
        /// </summary>
        public SerMDBProtList CallProtList
        {
            get { return _callProtList; }
            set { _callProtList = value; }
        }

        #endregion Public Properties

        #region Public Methods
        /// <summary>
        /// This method cleans up after this instance when it is no longer needed.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) drops the list references. SuppressFinalize keeps the pattern intact
            // for a derived class that adds a finalizer.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// This method cleans up after this instance when it is no longer needed.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing.
            if (!_isDisposed)
            {
                if (disposing)
                {
                    // Only the references are dropped; the lists are neither cleared nor disposed,
                    // so anyone still holding one keeps its items. The Dispatch, OpenCall and
                    // CallEMD records are not released here, and the Count properties throw from
                    // this point on.
                    _callDispList = null;
                    _callLinkList = null;
                    _callPrtyList = null;
                    _callContList = null;
                    _callLocList  = null;
                    _callNarrList = null;
                    _callVehList  = null;
                    _callProtList = null;
                }
                // Set on both paths, so a Dispose(false) call also marks the instance as done.
                _isDisposed = true;
            }
        }
        #endregion Private Methods
    }
}
