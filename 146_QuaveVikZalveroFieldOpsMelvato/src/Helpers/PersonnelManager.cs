/*
 * Looks up a person by ID in the FFCODES file and builds a display string of rank and full name.
 * The rank comes from a RANKHIST entry when one matches, and falls back to the rank stored on the
 * person's record. The system passed at construction picks which set of data files is used and the
 * one-letter service code (F, E or P) that filters rank history. FFCODES is opened in the
 * constructor and RANKHIST on the first rank lookup. Both stay open, with their record buffers
 * reused across calls, until Dispose closes them. Failures are not thrown but written to
 * _errorMessage, which each name lookup clears first.
 */
using System;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers {

    public class PersonnelManager : IDisposable {

        private QuasaLin _quasaLin;

        private string _errorMessage = string.Empty;

        /// <summary>
        /// Fixed at construction; it names the data file set and decides the service code used for
        /// rank history.
        /// </summary>
        ZalveroSystem _zalveroSystem;

        private FFCodesDALC _fFCodesDALC;
        /// <summary>
        /// Reused record buffer: its ID field is set as the search key, and a successful read fills
        /// the name and rank fields.
        /// </summary>
        private FFCodes _ffCodes;

        /// <summary>
        /// Both stay null until the first GetCurrentRank call creates them, which is why Dispose
        /// checks each one for null.
        /// </summary>
        private RankHistDALC _rankHistDALC;
        private RankHist _rankHist;

        /// <summary>
        /// With no system given, Cmn (common) is used. It also maps to the police code "P" in lookups.
        /// </summary>
        public PersonnelManager (QuasaLin quasaLin) : this (quasaLin, ZalveroSystem.Cmn) {
        }

        public PersonnelManager (QuasaLin quasaLin, ZalveroSystem zalveroSystem) {
            _quasaLin = quasaLin;
            _zalveroSystem = zalveroSystem;
            try {
                _ffCodes = new FFCodes ();
                _ffCodes.AutoTrimFields = true;

                _fFCodesDALC = new FFCodesDALC();
                // The file path is built from the system name in upper case, for example "CMN".
                // Open errors are kept in _errorMessage rather than thrown, so construction itself
                // does not fail.
                _fFCodesDALC = new FFCodesDALC (_quasaLin.DataFilePath ("FFCODES", _zalveroSystem.ToString ().ToUpper ()), string.Empty, true, BtrFileMode.READ_WRITE, -1, " ");
            } catch (Exception ex) {
                _errorMessage = "Error opening FFCodes - " + ex.ToString ();
            }
        }
        /// <summary>
        /// Returns "rank first [middle] last suffix" with outer spaces trimmed. It returns an empty
        /// string when the ID is not found, the file is not open, or an exception occurs, and
        /// _errorMessage then says why. An empty caseDate asks for the current rank; any other
        /// value is matched against rank history dates.
        /// </summary>
        public string LookupOfficerNameAndRankByID (string personnelID, string caseDate = "", bool AbbreviateName = false) {
            _errorMessage = string.Empty;
            string pOrF = string.Empty;
            string officerName = string.Empty;
            try {
                // Fms maps to "F" and EMS to "E". Every other system, including Cmn, falls to "P".
                switch (_zalveroSystem) {
                    case ZalveroSystem.Fms:
                        pOrF = "F";
                        break;
                    case ZalveroSystem.EMS:
                        pOrF = "E";
                        break;
                    default:
                        pOrF = "P";
                        break;
                }

                if (_fFCodesDALC != null) {
                    _ffCodes.ID = personnelID;
                    // Exact match on key 0 using the ID just set. Any status other than Success is
                    // reported as the ID not being found.
                    if (_fFCodesDALC.GetEqual(ref _ffCodes, 0) == BtrStatus.Success) {
                        // The rank stored on the FFCODES record is passed in as the fallback when
                        // no history entry matches.
                        var currentRank = GetCurrentRank (pOrF, personnelID, caseDate, _ffCodes.Rank);

                        string middle = string.Empty;
                        if (_ffCodes.MiddleName.Length > 0) {
                            middle = _ffCodes.MiddleName.Substring (0, 1);
                        }
                        // The full middle name is included whenever it has at least one character.
                        // The first-letter substring only serves as the emptiness test.
                        if (string.IsNullOrEmpty (middle)) {
                            officerName = currentRank + " " + _ffCodes.FirstName + " " + _ffCodes.LastName + " " + _ffCodes.NameSuf;
                        } else {
                            officerName = currentRank + " " + _ffCodes.FirstName + " " + _ffCodes.MiddleName + " " + _ffCodes.LastName + " " + _ffCodes.NameSuf;
                        }
                        // Trim only removes outer spaces. For example, rank "Sgt", first "Ann", no
                        // middle, last "Ray", empty suffix gives "Sgt Ann Ray " and then "Sgt Ann
                        // Ray". An empty part in the middle, such as an empty first name, leaves a
                        // double space inside ("Sgt  Ray").
                        officerName = officerName.Trim ();
                    } else {
                        _errorMessage = "Unable to find ID - " + personnelID;
                    }
                } else {
                    _errorMessage = "Unable to open FFCodes database file.";
                }
            } catch (Exception exception) {
                _errorMessage = exception.Message;
                officerName = string.Empty;
            }
            return officerName;
        }
        /// <summary>
        /// Dates are compared with CompareOrdinal, so rankDateZALVERO and the stored dates must
        /// share a format whose text order matches date order. An exception yields an empty rank,
        /// not the fallback.
        /// </summary>
        private string GetCurrentRank (string pOrF, string personnelID, string rankDateZALVERO, string rank) {
            string currentRank = rank;
            try {
                // RANKHIST is opened lazily on the first rank lookup and then kept open for later
                // calls.
                if (_rankHistDALC == null) {
                    _rankHist = new RankHist ();
                    _rankHist.AutoTrimFields = true;
                    _rankHistDALC = new RankHistDALC (_quasaLin.DataFilePath ("RANKHIST", _zalveroSystem.ToString ().ToUpper ()), string.Empty, true, BtrFileMode.READ_WRITE);
                }
                if (_rankHistDALC != null) {
                    _rankHist.ID = personnelID;
                    _rankHist.PoliceOrFire = pOrF;

                    // With no date, key 1 is searched for the entry flagged Current = "y" for this
                    // ID and service code. If none is found, the rank passed in is returned.
                    if (string.IsNullOrEmpty (rankDateZALVERO)) {
                        _rankHist.Current = "y";
                        if (_rankHistDALC.GetEqual (ref _rankHist, 1) == BtrStatus.Success) {
                            currentRank = _rankHist.RankDesc;
                        } else {
                            currentRank = rank;
                        }
                    } else {
                        // Positions at the first key-0 record at or after this ID and service
                        // code. The loop then walks forward only while both still match, so it
                        // ends on the first record for another person or service.
                        _rankHistDALC.GetGreaterOrEqual (ref _rankHist, 0);
                        while ((_rankHistDALC.LastStatus == BtrStatus.Success) && (_rankHist.ID == personnelID && _rankHist.PoliceOrFire == pOrF)) {
                            // An entry matches when the date lies in [StartDate, EndDate], with an
                            // empty bound treated as open. For example, StartDate "20190101",
                            // empty EndDate and date "20200315" match through the third clause.
                            // The first match in key order wins, and if none matches, the
                            // passed-in rank is kept.
                            if ((string.IsNullOrEmpty (_rankHist.StartDate) && (String.CompareOrdinal (rankDateZALVERO, _rankHist.EndDate) <= 0)) ||
                                (string.CompareOrdinal (_rankHist.StartDate, rankDateZALVERO) <= 0 && String.CompareOrdinal (rankDateZALVERO, _rankHist.EndDate) <= 0) ||
                                (string.CompareOrdinal (_rankHist.StartDate, rankDateZALVERO) <= 0 && string.IsNullOrEmpty (_rankHist.EndDate)) ||
                                (string.IsNullOrEmpty (_rankHist.StartDate) && string.IsNullOrEmpty (_rankHist.EndDate))) {
                                currentRank = _rankHist.RankDesc;
                                break;
                            }
                            _rankHistDALC.GetNext (ref _rankHist, 0);
                        }
                    }
                }
            } catch (Exception exception) {
                _errorMessage = exception.Message;
                currentRank = string.Empty;
            }
            return currentRank;
        }

        #region IDisposable Support
        private bool disposedValue = false;

        /// <summary>
        /// Each open file is closed before its access object is disposed. Fields are set to null so
        /// the lookups see closed state, and disposedValue makes a second call do nothing.
        /// </summary>
        protected virtual void Dispose (bool disposing) {
            if (!disposedValue) {
                if (disposing) {
                    if (_rankHistDALC != null) {
                        if (_rankHistDALC.FileIsOpen) {
                            _rankHistDALC.CloseFile ();
                        }
                        _rankHistDALC.Dispose ();
                        _rankHistDALC = null;
                    }
                    if (_rankHist != null) {
                        _rankHist.Dispose ();
                        _rankHist = null;
                    }

                    if (_fFCodesDALC != null) {
                        if (_fFCodesDALC.FileIsOpen) {
                            _fFCodesDALC.CloseFile ();
                        }
                        _fFCodesDALC.Dispose ();
                        _fFCodesDALC = null;
                    }
                    if (_ffCodes != null) {
                        _ffCodes.Dispose ();
                        _ffCodes = null;
                    }
                }

                disposedValue = true;
            }
        }
        public void Dispose () {
            Dispose (true);
        }
        #endregion
    }
}
