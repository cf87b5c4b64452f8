using System;
using System.Collections.Generic;
using System.Linq;

using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace BtrieveConnection
{
    /// <summary>
    /// Defines the Jurisdiction Class
    /// </summary>
    internal class Jurisdiction : IDisposable
    {
        /// <summary>
        /// This is the QuasaLin
        /// </summary>
        private QuaveVik.Zalvero.Common.QuasaLin _quasaLin;

        /// <summary>
        /// Boolean that denotes if the Jurisdiction has been disposed
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Record of _mpsExePath
        /// </summary>
        private string mpsExePath = string.Empty;

        /// <summary>
        /// Record of _towns
        /// </summary>
        private string towns = string.Empty;

        /// <summary>
        /// Creates a new instance of the Jurisdiction Class
        /// </summary>
        public Jurisdiction()
        {
        }

        /// <summary>
        /// Destroys the Jurisdiction Class
        /// </summary>
        ~Jurisdiction()
        {
            // Dispose of Unmanaged objects.
            Dispose(false);
        }

        /// <summary>
        /// Dispose the Object
        /// </summary>
        public void Dispose()
        {
            // Call the privated Dispose method and indicate that this is being called from the Dispose.
            Dispose(true);

            // Take yourself off the Garbage Collector's finalize queue.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of the Class
        /// </summary>
        /// <param name="disposing">Denotes if the Dispose is being called from the destructor, or from the Destructor</param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag turns later Dispose calls and the finalizer into no-ops; RemoveObjects only
            // drops the environment reference.
            if (!_isDisposed)
            {
                RemoveObjects(disposing);

                _isDisposed = true;
            }
        }

        /// <summary>
        /// Creates the Child objects
        /// </summary>
        private void CreateObjects()
        {
        }

        /// <summary>
        /// Removes the Child objects
        /// </summary>
        public void RemoveObjects()
        {
        }

        /// <summary>
        /// Removes the Child objects
        /// </summary>
        /// <param name="disposing">Disposing of the Object</param>
        private void RemoveObjects(bool disposing)
        {
            if (this._quasaLin != null)
            {
                this._quasaLin = null;
            }
        }

        /// <summary>
        /// Get or Set the Path to the MPS-Exe directory
        /// </summary>
        public string MpsExePath
        {
            get
            {
                return this.mpsExePath;
            }
            set
            {
                // The stored path is trimmed (not upper-cased: a path is case-sensitive off Windows);
                // a null value throws before anything is logged.
                mpsExePath = value.Trim();

                // Logging is opt-in. Lines are appended only when PathLog.txt already exists in
                // the application base directory, and this code never creates the file.
                if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                {
                    using (System.IO.StreamWriter fileWriter = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                    {
                        fileWriter.WriteLine(DateTime.Now.ToString() + " - INFO [BtrieveConnection][MpsExePath] : Set QuasaLin - MpsExePath = " + mpsExePath);
                    }
                }

                // Each assignment replaces the environment that LoadTowns reads.
                this._quasaLin = new QuaveVik.Zalvero.Common.QuasaLin(mpsExePath, true);
            }
        }

        /// <summary>
        /// Get or Set the ColonDelimitedString of the Towns
        /// </summary>
        public string Towns
        {
            get
            {
                return this.towns;
            }
            set
            {
                this.towns = value;
            }
        }

        /// <summary>
        /// Load the Towns
        /// </summary>
        public void LoadTowns()
        {
            // Whether the environment is set is recorded only when the log file exists.
            if (this._quasaLin == null)
            {
                if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                {
                    using (System.IO.StreamWriter fileWriter = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                    {
                        fileWriter.WriteLine(DateTime.Now.ToString() + " - ERROR [BtrieveConnection][LoadTowns] : __quasaLin is null");
                    }
                }
            }
            else
            {
                if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                {
                    using (System.IO.StreamWriter fileWriter = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                    {
                        fileWriter.WriteLine(DateTime.Now.ToString() + " - INFO [BtrieveConnection][LoadTowns] : cmnDataPath = " + _quasaLin.CmnFilesPath);
                    }
                }
            }
            

            string tmpColonDelimitedString = string.Empty;

            QuaveVik.Zalvero.Business.Common.LookupDataManager lookupDataManager = new QuaveVik.Zalvero.Business.Common.LookupDataManager(_quasaLin);

            Dictionary<string, string> lookupTable = null;
            Mpscodes mpsCodes = null;

            try
            {
                lookupTable = lookupDataManager.GetLookupTable(LookupTableType.MPSCodes, "JR", _quasaLin.GetDepartmentAgency());

                // Towns is replaced only when the table has entries, so an empty or missing table
                // leaves the previous value. If no entry is active, Towns becomes an empty string.
                if (lookupTable != null && lookupTable.Count > 0)
                {
                    foreach (KeyValuePair<string, string> kvp in lookupTable)
                    {
                        mpsCodes = (Mpscodes)lookupDataManager.GetLookupRecord(LookupTableType.MPSCodes, "JR", kvp.Key, _quasaLin.GetDepartmentAgency());

                        if (mpsCodes != null)
                        {
                            if (mpsCodes.AorI != "I") //Only load active Jurisdiction
                            {
                                // Each active entry adds "|DESC|KEY,", with only trailing spaces
                                // cut from the description: the description "NORTH TOWN  " and key
                                // "nt" give "|NORTH TOWN|NT,". The whole string starts with | and
                                // ends with a comma.
                                tmpColonDelimitedString = tmpColonDelimitedString + "|" + mpsCodes.Desc.ToUpper().TrimEnd() + "|" + mpsCodes.KeyCode.ToUpper() + ",";
                            }
                        }
                    }

                    // Set the variable Towns
                    this.Towns = tmpColonDelimitedString;

                    if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                    {
                        using (System.IO.StreamWriter fileWriter = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                        {
                            fileWriter.WriteLine(DateTime.Now.ToString() + " - INFO [BtrieveConnection][LoadTowns] : Towns = " + Towns);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown, so the caller only sees Towns unchanged.
                if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt"))
                {
                    using (System.IO.StreamWriter fileWriter = new System.IO.StreamWriter(AppDomain.CurrentDomain.BaseDirectory + @"PathLog.txt", true))
                    {
                        fileWriter.WriteLine(DateTime.Now.ToString() + " - ERROR [BtrieveConnection][LoadTowns] : " + ex.ToString());
                    }
                }
            }
            finally
            {
                if (lookupDataManager != null) lookupDataManager.Dispose();
                if (lookupTable != null) lookupTable = null;
                if (mpsCodes != null) mpsCodes.Dispose();
            }
        }
    }
}
