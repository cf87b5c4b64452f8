/*
 * Holds one agency record together with its departure string variants and connector settings, and
 * derives two flags from them. When the Depart or ZalveroAgency setter runs while the other value
 * is already present, SetDispatchAgency recomputes DispatchAgency and DispatchOnly. The two
 * constructors assign the fields directly, so the flags keep their defaults until a setter runs.
 * The remaining properties are plain storage.
 */
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Tellus.Adapter.Helpers
{
    public class ZalveroAgencyData
    {
       
        private DepartString _depart;
        private FDepartString _fDepart;
        private EDepartString _eDepart;
        private TellusConnConfigString _tellusConnectorConfigString;
        private Agency _agency;

        /// <summary>
        /// Both flags start false. SetDispatchAgency only ever sets them to true, and the public
        /// setters can overwrite them.
        /// </summary>
        private bool _dispatchOnly = false;
        private bool _dispatchAgency = false;
        private string _pForE=string.Empty;
        private string _tellusAgencyID = string.Empty;


        public ZalveroAgencyData(Agency agency, DepartString depart)
        {
            _depart = depart;
            _agency = agency;
        }
        public ZalveroAgencyData(Agency agency, FDepartString fDepart)
        {
            _fDepart = fDepart;
            _agency = agency;
        }
        public ZalveroAgencyData()
        {

        }
        /// <summary>
        /// Requires both _depart and _agency to be non-null, which the two setters check before
        /// calling. Nothing changes when the trimmed DispatchingAgency is empty. DispatchAgency is
        /// set when the agency covers all jurisdictions (AllJursYN is "Y") or its Jurisdictions
        /// contain the trimmed code. DispatchOnly is set independently when the two paths match
        /// after trimming and upper-casing; for example " C:\Data" and "c:\data" both become
        /// "C:\DATA".
        /// </summary>
        private void SetDispatchAgency()
        {
            if (!string.IsNullOrEmpty(Depart.DispatchingAgency.Trim()))
            {
                if (_agency.AllJursYN == "Y" ||
                    _agency.Jurisdictions.Contains(Depart.DispatchingAgency.Trim()))
                {
                    _dispatchAgency = true;
                }
                if (_agency.DepartFilePath.Trim().ToUpper() == _agency.RecordsDataPath.Trim().ToUpper())
                {
                    _dispatchOnly = true;
                }

            }

        }


        #region AgencyProperties

        public Agency ZalveroAgency
        {
            get => _agency;
            set
            {

                _agency = value;
                if (_depart != null)
                {
                    SetDispatchAgency();
                }
            }
        }


        #endregion

        #region HF Properties

        public DepartString Depart
        { 
            get => _depart;
            set
            {
                _depart = value;
                if(_agency!=null)
                {
                    SetDispatchAgency();
                }
            }
        }
        public FDepartString FDepart
        {
           
            get => _fDepart;
            set => _fDepart = value;
        }
        public EDepartString EDepart
        {
            get => _eDepart;
            set => _eDepart = value;
        }
        public string PForE
        {
            get => _pForE;
            set => _pForE = value;
        }
        public bool DispatchAgency
        {
            get => _dispatchAgency;
            set => _dispatchAgency = value;
        }
        public bool DispatchOnly
        {
            get => _dispatchOnly;
            set => _dispatchOnly = value;
        }

        public TellusConnConfigString TellusConnectorConfig
        {
            get => _tellusConnectorConfigString;
            set => _tellusConnectorConfigString = value;
        }

        public string TellusAgencyID
        {
            get => _tellusAgencyID;
            set => _tellusAgencyID = value;
        }
        #endregion

    }
}
