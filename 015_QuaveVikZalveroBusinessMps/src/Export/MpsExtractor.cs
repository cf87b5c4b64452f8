using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Business.Mps.Export
{
    /// <summary>
    /// MpsExtractor reads the call records for the call number that is passed to
    /// it and returns them to the caller.
    /// </summary>
    internal class MpsExtractor : IDisposable
    {

        /// <summary>
        /// Find out if the Dispose method has been called yet.
        /// </summary>
        private bool _disposed;

        private bool _ignoreImages;

        /// <summary>
        /// QuasaLin object, used to provide access to file paths.
        /// </summary>
        private QuasaLin _quasaLin;

        /// <summary>
        /// The db helper
        /// </summary>
        private DBHelper _dbHelper;

        /// <summary>
        /// ignoreImages defaults to false.
        /// </summary>
        public MpsExtractor(QuasaLin quasaLin)
            : this(quasaLin, false){}

        /// <summary>
        /// Initializes a new instance of the <see cref="MpsExtractor" /> class.
        /// </summary>
        /// <param name="quasaLin">The _QuasaLin.</param>
        public MpsExtractor(QuasaLin quasaLin, bool ignoreImages){
            _quasaLin = quasaLin;
            _dbHelper = new DBHelper(_quasaLin);
            _ignoreImages = ignoreImages;
        }

        /// <summary>
        /// Dispose method that conforms to the IDisposable interface.
        /// </summary>
        public void Dispose(){
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method that disposes of all managed and unmanaged resources and objects.
        /// </summary>
        /// <param name="disposing">True to set managed objects to null, false to leave alone.</param>
        protected internal void Dispose(bool disposing){
            if (!_disposed){
                if (disposing){
                    // dispose managed resources
                    if (_dbHelper != null){
                        _dbHelper.Dispose();
                        _dbHelper = null;
                    }
                    // The environment belongs to the caller, so only the reference is dropped,
                    // while the DB helper is disposed.
                    if (_quasaLin != null){
                        _quasaLin = null;
                    }
                }
            }
            // This is set even when disposing is false, so a later Dispose(true) skips the DB
            // helper.
            _disposed = true;
        }

        /// <summary>
        /// Gets the poudisp list.
        /// </summary>
        /// <param name="callNumber">The call number.</param>
        /// <returns>Returns a list of <see cref="Poudisp"/>.</returns>
        public List<Poudisp> GetPoudispList(string callNumber){
            var poudispList = new List<Poudisp>();
  
            // The same buffer is reused for every read, so AutoTrimFields only needs to be set
            // once here.
            var poudisp = new Poudisp(){
                                           AutoTrimFields = true
                                       };
  
            // The file is opened read-only for this call and closed when the using block exits,
            // including through the return inside it.
            using (var poudispManager = new PoudispDALC(_quasaLin.DataFilePath("POUDISP"), " ", true, BtrFileMode.FileIsReadOnly)) {
                poudisp.CallNum = callNumber;
  
                // This positions on the first record whose key is greater than or equal to
                // callNumber, so all records of one call must be contiguous in key order. If the
                // call has no records, the status or call-number check fails at once and an empty
                // list is returned.
                poudispManager.GetGreaterOrEqual(ref poudisp);
                
                while (
                    (poudispManager.LastStatus == BtrStatus.Success) && 
                    (poudisp.CallNum.Trim() == callNumber.Trim())) {
                    var poudispClone = new Poudisp();
                    // GetNext overwrites the buffer, so each record is cloned. Adding the buffer
                    // itself would fill the list with one object holding whatever was read last.
                    poudispClone.tClone(poudisp);
                    poudispList.Add(poudispClone);
  
                    // Any non-success status, whether end of file or an error, ends the loop and
                    // keeps the records already read.
                    poudispManager.GetNext(ref poudisp);
                }
  
                return poudispList;
            }
        }

        /// <summary>
        /// Method that builds and returns a valid <see cref="Callprty"/>.
        /// </summary>
        /// <param name="callNumber">The call number.</param>
        /// <returns>Returns a valid object.</returns>
        public List<Callprty> GetCallPartyList(string callNumber){
            var callPartyList = new List<Callprty>();
  
            var callParty = new Callprty() {
                AutoTrimFields = true
            };
  
            using (var callPartyManager = new CallprtyDALC(_quasaLin.DataFilePath("CALLPRTY"), " ", true, BtrFileMode.FileIsReadOnly)) {
                // Uses the same contiguous scan by call number as GetPoudispList.
                callParty.CallNum = callNumber;
									
                callPartyManager.GetGreaterOrEqual(ref callParty);

                while ((callPartyManager.LastStatus == BtrStatus.Success) && 
                    (callParty.CallNum.Trim() == callNumber.Trim())) {
                    var callPartyClone = new Callprty();
                    callPartyClone.tClone(callParty);
                    callPartyList.Add(callPartyClone);

                    callPartyManager.GetNext(ref callParty);
                }

                return callPartyList;
            }
        }

        /// <summary>
        /// Method that builds and returns a valid <see cref="Callnarr"/>.
        /// </summary>
        /// <param name="callNumber">The call number.</param>
        /// <returns>Returns a valid object.</returns>
        public List<Callnarr> GetCallNarrList(string callNumber)
        {
            var callNarrativeList = new List<Callnarr>();

            var callNarrative = new Callnarr() {
                AutoTrimFields = true
            };

            using (var callNarrativeManager = new CallnarrDALC(_quasaLin.DataFilePath("CALLNARR"), " ", true, BtrFileMode.FileIsReadOnly)) {
                // Uses the same contiguous scan by call number as GetPoudispList.
                callNarrative.CallNum = callNumber;

                callNarrativeManager.GetGreaterOrEqual(ref callNarrative);

                while ((callNarrativeManager.LastStatus == BtrStatus.Success) && 
                    (callNarrative.CallNum.Trim() == callNumber.Trim())) {
                    var callNarrativeClone = new Callnarr();
                    callNarrativeClone.tClone(callNarrative);
                    callNarrativeList.Add(callNarrativeClone);

                    callNarrativeManager.GetNext(ref callNarrative);
                }

                return callNarrativeList;
            }
        }

        /// <summary>
        /// Method that builds and returns a valid <see cref="Callloc"/>.
        /// </summary>
        /// <param name="callNumber">The call number.</param>
        /// <returns>Returns a valid object.</returns>
        public List<Callloc> GetCallLocList(string callNumber)
        {
            var callLocationList = new List<Callloc>();

            var callLocation = new Callloc() {
                AutoTrimFields = true
            };

            using (var callLocationManager = new CalllocDALC(_quasaLin.DataFilePath("CALLLOC"), " ", true, BtrFileMode.FileIsReadOnly)) {
                // Uses the same contiguous scan by call number as GetPoudispList.
                callLocation.CallNum = callNumber;

                callLocationManager.GetGreaterOrEqual(ref callLocation);

                while ((callLocationManager.LastStatus == BtrStatus.Success) && 
                    (callLocation.CallNum.Trim() == callNumber.Trim())) {
                    var callLocationClone = new Callloc();
                    callLocationClone.tClone(callLocation);
                    callLocationList.Add(callLocationClone);

                    callLocationManager.GetNext(ref callLocation);
                }
            }
            return callLocationList;
        }

        /// <summary>
        /// Method that builds and returns a valid <see cref="Callveh"/>.
        /// </summary>
        /// <param name="callNumber">The call number.</param>
        /// <returns>Returns a valid object.</returns>
        public List<Callveh> GetCallVehList(string callNumber){
            var callVehicleList = new List<Callveh>();
  
            var callVehicle = new Callveh() {
                AutoTrimFields = true
            };
  
            using (var callVehicleManager = new CallvehDALC(_quasaLin.DataFilePath("CALLVEH"), " ", true, BtrFileMode.FileIsReadOnly)) {
                // Uses the same contiguous scan by call number as GetPoudispList.
                callVehicle.CallNum = callNumber;
  
                callVehicleManager.GetGreaterOrEqual(ref callVehicle);
  
                while ((callVehicleManager.LastStatus == BtrStatus.Success) &&
                    (callVehicle.CallNum.Trim() == callNumber.Trim())) {
                    var callVehicleClone = new Callveh();
                    callVehicleClone.tClone(callVehicle);
                    callVehicleList.Add(callVehicleClone);
  
                    callVehicleManager.GetNext(ref callVehicle);
                }
  
                return callVehicleList;
            }
        }

        /// <summary>
        /// Method that builds and returns a valid <see cref="CallEMD"/>.
        /// </summary>
        /// <param name="callNumber">The call number.</param>
        /// <returns>Returns a valid object.</returns>
        public List<CallEMD> GetCallEMDList(string callNumber)
        {
            var callEMDList = new List<CallEMD>();

            var callEMD = new CallEMD()
            {
                AutoTrimFields = true
            };

            using (var callEMDManager = new CallEMDDALC(_quasaLin.DataFilePath("CALLEMD"), " ", true, BtrFileMode.FileIsReadOnly))
            {
                // CALLEMD records match on CallNumber rather than CallNum; otherwise the scan is
                // the same as GetPoudispList.
                callEMD.CallNumber = callNumber;

                callEMDManager.GetGreaterOrEqual(ref callEMD);

                while ((callEMDManager.LastStatus == BtrStatus.Success) &&
                    (callEMD.CallNumber.Trim() == callNumber.Trim()))
                {
                    var callEMDClone = new CallEMD();
                    callEMDClone.tClone(callEMD);
                    callEMDList.Add(callEMDClone);

                    callEMDManager.GetNext(ref callEMD);
                }

                return callEMDList;
            }
        }

        /// <summary>
        /// Method that builds and returns a valid list of <see cref="CallProt"/>.
        /// </summary>
        /// <param name="callNumber">The call number.</param>
        /// <returns>Returns a valid object.</returns>
        public List<CallProt> GetCallProtList(string callNumber)
        {
            var callProtList = new List<CallProt>();

            var callProt = new CallProt()
            {
                AutoTrimFields = true
            };
            using (var protManager = new CallProtDALC(_quasaLin.DataFilePath("CALLPROT"), " ", true, BtrFileMode.FileIsReadOnly))
            {
                // CALLPROT records match on CallNumber rather than CallNum; otherwise the scan is
                // the same as GetPoudispList.
                callProt.CallNumber = callNumber;

                protManager.GetGreaterOrEqual(ref callProt);

                while ((protManager.LastStatus == BtrStatus.Success) &&
                    (callProt.CallNumber.Trim() == callNumber.Trim()))
                {
                    var callProtClone = new CallProt();
                    callProtClone.tClone(callProt);
                    callProtList.Add(callProtClone);

                    protManager.GetNext(ref callProt);
                }

                return callProtList;
            }
        }
    }
}
