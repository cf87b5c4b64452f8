using System;
using System.Linq;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Mps.Interfaces.Business.Helpers
{
    /// <summary>
    ///  A Manager Class that holds the FFCodes object. Particularly used in interfaces to
    ///  hold a valid officer (or other type off) FFcodes instance. 
    /// </summary>
    public class PersonnelManager : IDisposable
    {
        /// <summary>
        /// the Environment used to access the data files
        /// </summary>
        private QuasaLin _quasaLin;
        /// <summary>
        /// ZalveroSystem being used
        /// </summary>
        private ZalveroSystem _zalveroSystem;
        /// <summary>
        /// FFCodes Database Connect.
        /// </summary>
        private FFCodesDALC _fFCodesDALC;
        /// <summary>
        /// the FFCodes object
        /// </summary>
        private FFCodes _ffCodes;
        /// <summary>
        /// RankHist Database Connect, opened on first use.
        /// </summary>
        private RankHistDALC _rankHistDALC;
        /// <summary>
        /// the RankHist object
        /// </summary>
        private RankHist _rankHist;
        /// <summary>
        /// Message of the last error.
        /// </summary>
        private string _errorMessage = string.Empty;
        /// <summary>
        /// Constructor for the PersonnelManager
        /// </summary>
        /// <param name="quasaLin"></param>
        public PersonnelManager(QuasaLin quasaLin)
        : this(quasaLin, ZalveroSystem.Rms)
        {
        }
        /// <summary>
        /// Constructor for the PersonnelManager with a spcific ZalveroSystem
        /// </summary>
        /// <param name="quasaLin"></param>
        /// <param name="zalveroSystem"></param>
        public PersonnelManager(QuasaLin quasaLin, ZalveroSystem zalveroSystem)
        {
            // Errors while opening FFCodes are not thrown. They are only recorded in
            // _errorMessage, so the object is always constructed and lookups report the failure
            // later.
            _quasaLin = quasaLin;
            _zalveroSystem = zalveroSystem;

            try
            {
                _ffCodes = new FFCodes();
                _ffCodes.AutoTrimFields = true;

                _fFCodesDALC = new FFCodesDALC();
                // The data file path is the "FFCODES" name qualified by the upper-cased system
                // name, so each ZalveroSystem reads its own personnel file.
                _fFCodesDALC = new FFCodesDALC(_quasaLin.DataFilePath("FFCODES", _zalveroSystem.ToString().ToUpper()));
            }
            catch (Exception e)
            {
                _errorMessage = "Error opening FFCodes - " + e.ToString();
            }
            return;
        }
        /// <summary>
        /// Lookup the officer name and current rank on the provided date
        /// The provided date is most often the date of the incident, hence the name.
        /// </summary>
        /// <param name="personnelID">The personnel ID to lookup</param>
        /// <param name="caseDate">the Date to find the rank for</param>
        /// <param name="AbbreviateName">Should the name be abbreviated</param>
        /// <returns></returns>
        public string LookupOfficerNameAndRankByID(string personnelID, string caseDate = "", Boolean AbbreviateName = false)
        {
            // This is reset on every call so the message describes only this lookup, not an
            // earlier one.
            _errorMessage = string.Empty;

            string PoliceOrFire = string.Empty;
            string Personnel_Name = string.Empty;

            // This one-letter code is part of the rank-history key. Any system other than Fire or
            // EMS, including the default patrol system, maps to "P".
            switch (_zalveroSystem)
            {
                case ZalveroSystem.Fms:
                    PoliceOrFire = "F";
                    break;
                case ZalveroSystem.Ems:
                    PoliceOrFire = "E";
                    break;
                default:
                    PoliceOrFire = "P";
                    break;
            }

            try
            {
                if (this._fFCodesDALC != null)
                {
                    // The shared _ffCodes record is both the search key and the result buffer.
                    // GetEqual on key 0 overwrites it, so the last lookup's data stays in it
                    // between calls.
                    _ffCodes.ID = personnelID;

                    if (_fFCodesDALC.GetEqual(ref _ffCodes, 0) == BtrStatus.OK)
                    {
                        // The rank on the personnel record is passed in as the fallback for when
                        // no rank-history entry covers the date.
                        string rank = GetCurrentRank(PoliceOrFire, personnelID, caseDate, _ffCodes.Rank);
                        string _middlename = String.Empty;
                        // Only the first character is taken, and only to test whether a middle
                        // name exists. The full MiddleName is what goes into the name.
                        if (_ffCodes.MiddleName.Length > 0) _middlename = _ffCodes.MiddleName.Substring(0, 1);

                        if (string.IsNullOrEmpty(_middlename))
                        {
                            // An empty rank or suffix leaves stray spaces here. For rank "Sgt",
                            // first "Ann", last "Lee" and no suffix, this builds "Sgt Ann Lee ".
                            Personnel_Name = rank + " " + _ffCodes.FirstName + " " + _ffCodes.LastName + " " + _ffCodes.NameSuf;
                        }
                        else
                        {
                            Personnel_Name = rank + " " + _ffCodes.FirstName + " " + _ffCodes.MiddleName + " " + _ffCodes.LastName + " " + _ffCodes.NameSuf;
                        }

                        // This removes only the outer spaces left by an empty rank or suffix.
                        // Inner double spaces from other empty fields remain.
                        Personnel_Name = Personnel_Name.Trim();

                    }
                    else
                    {
                        // If the ID is not found, the method returns an empty string and sets the
                        // error message.
                        _errorMessage = "Unable to find ID - " + personnelID;
                    }
                }
                else
                {
                    _errorMessage = "Unable to open FFCodes database file.";
                }
            }
            catch (Exception e)
            {
                // Any exception yields an empty name rather than a partly built one.
                _errorMessage = e.Message;
                Personnel_Name = string.Empty;
            }
            return Personnel_Name;
        }//end function LookupOfficerNameAndRankByID
        /// <summary>
        /// Find the rank held by the personnel on the given date.
        /// Without a date the current rank is used; if no rank history
        /// is found the provided rank is returned.
        /// </summary>
        /// <param name="pOrF">Police, Fire or EMS indicator</param>
        /// <param name="personnelID">The personnel ID to lookup</param>
        /// <param name="rankDateZALVERO">the Date to find the rank for</param>
        /// <param name="rank">the rank to fall back on</param>
        /// <returns></returns>
        private string GetCurrentRank(string pOrF, string personnelID, string rankDateZALVERO, string rank)
        {
            string currentRank = rank;

            try
            {
                // The rank-history file is opened lazily on the first lookup. The record and
                // accessor are then reused for the life of the object.
                if (_rankHistDALC == null)
                {
                    _rankHist = new RankHist();
                    _rankHist.AutoTrimFields = true;

                    _rankHistDALC = new RankHistDALC(_quasaLin.DataFilePath("RANKHIST", _zalveroSystem.ToString().ToUpper()));
                }

                if (_rankHistDALC != null)
                {
                    _rankHist.ID = personnelID;
                    _rankHist.PoliceOrFire = pOrF;

                    // With no date, key 1 is searched for the entry flagged current ("y") instead
                    // of walking the date ranges.
                    if (string.IsNullOrEmpty(rankDateZALVERO))
                    {
                        _rankHist.Current = "y";
                        if (_rankHistDALC.GetEqual(ref _rankHist, 1) == BtrStatus.OK)
                        {
                            currentRank = _rankHist.RankDesc;
                        }
                        else
                        {
                            currentRank = rank;
                        }
                    }
                    else
                    {
                        // With a date, the search positions at the first key-0 record at or after
                        // this ID and service code. The loop stops as soon as either value
                        // changes, and the first matching range wins.
                        _rankHistDALC.GetGreaterOrEqual(ref _rankHist, 0);
                        while ((_rankHistDALC.LastStatus == BtrStatus.OK) && (_rankHist.ID == personnelID) && (_rankHist.PoliceOrFire == pOrF))
                        {
                            // Dates compare ordinally as strings, so all of them must share one
                            // fixed-width, most-significant-first format. An empty StartDate or
                            // EndDate means that end is open, and both ends are inclusive: for
                            // 20180101–20181231, the date 20181231 matches.
                            bool startedBefore = string.IsNullOrEmpty(_rankHist.StartDate) || string.CompareOrdinal(_rankHist.StartDate, rankDateZALVERO) <= 0;
                            bool endedAfter = string.IsNullOrEmpty(_rankHist.EndDate) || string.CompareOrdinal(rankDateZALVERO, _rankHist.EndDate) <= 0;

                            if (startedBefore && endedAfter)
                            {
                                // If no range covers the date, currentRank keeps the fallback rank
                                // passed in.
                                currentRank = _rankHist.RankDesc;
                                break;
                            }
                            _rankHistDALC.GetNext(ref _rankHist, 0);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _errorMessage = e.Message;
                // On an exception the rank is empty, not the fallback, so the caller's name comes
                // back without a rank prefix.
                currentRank = string.Empty;
            }
            return currentRank;
        }//end function GetCurrentRank
        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// The rank-history members may still be null if no lookup ever ran. Each file is closed
        /// only when open before it is disposed, and fields are nulled so a second call does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    if (_rankHistDALC != null)
                    {
                        if (_rankHistDALC.FileIsOpen)
                        {
                            _rankHistDALC.CloseFile();
                        }
                        _rankHistDALC.Dispose();
                        _rankHistDALC = null;
                    }
                    if (_rankHist != null)
                    {
                        _rankHist.Dispose();
                        _rankHist = null;
                    }
                    if (_fFCodesDALC != null)
                    {
                        if (_fFCodesDALC.FileIsOpen)
                        {
                            _fFCodesDALC.CloseFile();
                        }
                        _fFCodesDALC.Dispose();
                        _fFCodesDALC = null;
                    }
                    if (_ffCodes != null)
                    {
                        _ffCodes.Dispose();
                        _ffCodes = null;
                    }
                }
                disposedValue = true;
            }
        }
        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }//End Class PersonnelManager

}//end namespace
