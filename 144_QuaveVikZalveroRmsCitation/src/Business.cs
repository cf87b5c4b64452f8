/*
 * Builds the lists of citation type and speed measurement type descriptions that a department may
 * use, and marks an ETRACK record as exported. Each list is filtered by settings read from the
 * Depart of the QuasaLin object passed to the constructor, which is the state every method reads.
 * Dispose drops that reference, so the list and update methods must be called before disposal.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Rms.Citation
{
    public class Business : IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call, so any later call does nothing.
        /// </summary>
        private bool _disposed;
        private QuasaLin _quasaLin = null;

        public Business(QuasaLin quasalin)
        {
            this._quasaLin = quasalin;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The QuasaLin reference is cleared only when disposing is true, and _disposed is set
        /// either way.
        /// </summary>
        protected internal void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    this._quasaLin = null;
                }
                this._disposed = true;
            }
        }

        /// <summary>
        /// Walks CitationType in the order Enum.GetValues returns, which is by underlying value,
        /// and adds each member's Description text unless the department's settings exclude it.
        /// Members not named in the switch are always included.
        /// </summary>
        public List<string> GetCitationTypes()
        {
            List<string> arrayList = new List<string>();
            Array enumTypes = Enum.GetValues(typeof(CitationType));

            foreach (CitationType citationType in enumTypes)
            {
                switch (citationType)
                {
                    //  Municipal citations

                    case CitationType.MunicipalCitation:
                        // This is an exact, case-sensitive match, so a value of "y" or null leaves
                        // municipal citations out.
                        if (this._quasaLin.Depart.MunicipalCitations == "Y")
                        {
                            arrayList.Add(EnumExtensions.GetAttribute<CitationType>(PerformEnumerationAttributeField.Description, citationType));
                        }
                        break;

                    //  Rhode Island only
                    case CitationType.RIDuiCrash:
                        // For example, State "RI" includes RIDuiCrash, while "ri" or "MA" does
                        // not.
                        if (this._quasaLin.Depart.State == "RI")
                        {
                            arrayList.Add(EnumExtensions.GetAttribute<CitationType>(PerformEnumerationAttributeField.Description, citationType));
                        }
                        break;

                    default:
                        arrayList.Add(EnumExtensions.GetAttribute<CitationType>(PerformEnumerationAttributeField.Description, citationType));
                        break;
                }
            }
            return arrayList;
        }

        /// <summary>
        /// Retrieve a list of the different SpeedMeasurement types, and based on
        /// rules specific to each state, remove the ones that are not specific to that
        /// state.
        /// </summary>
        public List<string> GetSpeedMeasurementTypes()
        {
            List<string> arrayList = new List<string>();
            Array enumTypes = Enum.GetValues(typeof(SpeedMeasurementType));

            foreach (SpeedMeasurementType speedMeasurementType in enumTypes)
            {
                switch (speedMeasurementType)
                {
                    //  Not offered to NH
                    case SpeedMeasurementType.NHLidar:
                    case SpeedMeasurementType.NHSRType2:
                        // Both members are added for every state except "NH", which is the reverse
                        // of the Legacy rule below.
                        if (this._quasaLin.Depart.State != "NH")
                        {
                            arrayList.Add(EnumExtensions.GetAttribute<SpeedMeasurementType>(PerformEnumerationAttributeField.Description, speedMeasurementType));
                        }
                        break;

                    //  Legacy, NH only
                    case SpeedMeasurementType.Legacy:
                        if (this._quasaLin.Depart.State == "NH")
                        {
                            arrayList.Add(EnumExtensions.GetAttribute<SpeedMeasurementType>(PerformEnumerationAttributeField.Description, speedMeasurementType));
                        }
                        break;

                    default:
                        arrayList.Add(EnumExtensions.GetAttribute<SpeedMeasurementType>(PerformEnumerationAttributeField.Description, speedMeasurementType));
                        break;
                }
            }
            return arrayList;
        }

        /// <summary>
        /// Update the ExportedDate and ExportedTime fields in the ETRACK table
        /// only if there are no errors and citationType is a RegularCitation
        /// </summary>
        public void UpdateETrackExportedFields(string caseNumber, CaseType caseType, int errorCount = 0)
        {
            // If either condition fails, the method returns without opening the data file. Leaving
            // out errorCount counts as zero errors.
            if (errorCount == 0
                && caseType == CaseType.RegularCitation)
            {
                //  Validate that there are no errors before setting export date
                using (ETRACKDALC dalc = new ETRACKDALC(this._quasaLin.DataFilePath("ETRACK")))
                {
                    // The record is looked up by the case number together with the current
                    // department's agency code.
                    ETRACK objEtrack = new ETRACK();
                    objEtrack.CitationNum = caseNumber;
                    objEtrack.AgencyCode = this._quasaLin.GetDepartmentAgency();

                    // When Get returns false, nothing is written.
                    if (dalc.Get(ref objEtrack, 0))
                    {
                        // The clock is read once so that ExportedDate and ExportedTime come from
                        // the same instant. Two separate reads could fall on either side of
                        // midnight and pair a date with the wrong time.
                        DateTime now = DateTime.Now;
                        objEtrack.ExportedYN = "Y";
                        objEtrack.ExportedDate = DateTimeHelper.ConvertToZalveroDate(now);
                        objEtrack.ExportedTime = DateTimeHelper.ConvertToZalveroTime(now);
                        dalc.InsertOrUpdate(objEtrack);
                    }
                }
            }
        }
    }
}
