/*
 * Copies call data from source record objects into report record objects by reflection. For each
 * source property whose name matches a non-string property on the report type, a new instance of
 * that property's type is built and its writable Value property is filled from the source value.
 * All mappers except the OpenCall one trim string values and turn nulls into empty strings, and
 * the CallProt and CallEMD mappers also strip null characters. The methods share no state and
 * build a fresh result on every call, so they can be called in any order. MapSubmissionCallRecord
 * only wraps a trimmed call number in a new CallReportDTO.
 */
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Mps.ReportObjects;
using QuaveVik.Zalvero.Mps.ReportObjects.CallObjects;
using QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects;

namespace QuaveVik.Zalvero.Business.Mps.Export {
    public static class CallReportMapper {
        /// <summary>
        /// Wraps the call number in a CallNumber with surrounding whitespace removed, e.g. "  1234
        /// " becomes "1234"; a null callNumber throws NullReferenceException from Trim before any
        /// DTO is built.
        /// </summary>
        public static CallReportDTO MapSubmissionCallRecord(string callNumber) {
            return new CallReportDTO() {CallNumber = new CallNumber() {Value = callNumber.Trim()}};
        }
  
        /// <summary>
        /// Fills a DispatchRecord from a Dispatch by property name; destination properties with no
        /// same-named source property, and any string-typed ones, keep whatever the DispatchRecord
        /// constructor gave them.
        /// </summary>
        public static DispatchRecord MapSubmissionDispatchRecord(Dispatch callDispatchRecordSubmission) {
            var dispatchRecord = new DispatchRecord();
  
            // The outer loop walks source properties and the inner loop rescans every destination
            // property for each one, matching names by exact, case-sensitive comparison.
            foreach (var objProperty in callDispatchRecordSubmission.GetType().GetProperties()) {
                foreach (var resultProperty in dispatchRecord.GetType().GetProperties()) {
                    if (objProperty.Name == resultProperty.Name && resultProperty.PropertyType != typeof(string)) {
                        // Each matched destination property type needs a public parameterless
                        // constructor; if it has none, GetConstructor returns null and the Invoke
                        // call throws NullReferenceException.
                        object value = resultProperty.PropertyType.GetConstructor(new System.Type[0]).Invoke(new object[0]);
  
                        // Only a writable property named exactly Value receives data; if the
                        // wrapper type has none, the wrapper is still assigned below as a freshly
                        // constructed, unfilled instance.
                        foreach (var recordItem in resultProperty.PropertyType.GetProperties()) {
                            if (recordItem.CanWrite && recordItem.Name == "Value") {
                                // A null source value is stored as an empty string, so readers of
                                // the record get "" rather than null for absent fields.
                                if (objProperty.GetValue(callDispatchRecordSubmission, null) == null) {
                                    recordItem.SetValue(value, "", null);
                                }
                                else {
                                    var propValue = objProperty.GetValue(callDispatchRecordSubmission, null);
                                    // The cast expects the source property to hold a string, and
                                    // any other type throws InvalidCastException. Trim removes
                                    // whitespace only at the ends, e.g. " A12 " becomes "A12".
                                    propValue = ((string) propValue).Trim();
                                    recordItem.SetValue(value, propValue, null);
                                }
     
                            }
                        }
                        // The wrapper is assigned after its Value is set, and this replacement
                        // happens for every matched property, even when the source value was null.
                        resultProperty.SetValue(dispatchRecord, value, null);
                    }
                }
            }
            return dispatchRecord;
        }

        /// <summary>
        /// Unlike the other mappers, copies each source value as it stands: no trimming, no cast to
        /// string, and a null stays null instead of becoming an empty string.
        /// </summary>
        public static OpenCallRecord MapSubmissionOpenCallRecord(OpenCall callOpenCallRecordSubmission) {
            var openCallRecord = new OpenCallRecord();
            foreach (var objProperty in callOpenCallRecordSubmission.GetType().GetProperties())
            {
                foreach (var resultProperty in openCallRecord.GetType().GetProperties())
                {
                    if (objProperty.Name == resultProperty.Name && resultProperty.PropertyType != typeof(string))
                    {
                        object value = resultProperty.PropertyType.GetConstructor(new System.Type[0]).Invoke(new object[0]);

                        foreach (var recordItem in resultProperty.PropertyType.GetProperties())
                        {
                            // No conversion is done here, so SetValue throws ArgumentException if
                            // the source value's type cannot be assigned to the Value property's
                            // type.
                            if (recordItem.CanWrite && recordItem.Name == "Value")
                                recordItem.SetValue(value, objProperty.GetValue(callOpenCallRecordSubmission, null), null);
                        }
                        resultProperty.SetValue(openCallRecord, value, null);
                    }
                }
            }
            return openCallRecord;
        }
        /// <summary>
        /// Same name-matching copy as MapSubmissionDispatchRecord, applied from a Poudisp to a
        /// PouDispatchRecord, with nulls turned into "" and strings trimmed.
        /// </summary>
        public static PouDispatchRecord MapSubmissionPouDispatchRecord(Poudisp callPouDispatchRecordSubmission) {
            var pouDispatchRecord = new PouDispatchRecord();
  
            foreach (var objProperty in callPouDispatchRecordSubmission.GetType().GetProperties()) {
                foreach (var resultProperty in pouDispatchRecord.GetType().GetProperties()) {
                    if (objProperty.Name == resultProperty.Name && resultProperty.PropertyType != typeof(string)) {
                        object value = resultProperty.PropertyType.GetConstructor(new System.Type[0]).Invoke(new object[0]);
  
                        foreach (var recordItem in resultProperty.PropertyType.GetProperties()) {
                            if (recordItem.CanWrite && recordItem.Name == "Value") {
                                if (objProperty.GetValue(callPouDispatchRecordSubmission, null) == null) {
                                    recordItem.SetValue(value, "", null);
                                }
                                else {
                                    var propValue = objProperty.GetValue(callPouDispatchRecordSubmission, null);
                                    propValue = ((string)propValue).Trim();
                                    recordItem.SetValue(value, propValue, null);
                                }
  
                            }
                        }
                        resultProperty.SetValue(pouDispatchRecord, value, null);
                    }
                }
            }
            return pouDispatchRecord;
        }
        /// <summary>
        /// Maps a Callveh into a CallVehicleRecord with the same trim and null-to-empty rules as
        /// the dispatch mapper.
        /// </summary>
        public static CallVehicleRecord MapSubmissionVehicleRecord(Callveh callVehileRecordSubmission) {
            var callVehicleRecord = new CallVehicleRecord();
  
            foreach (var objProperty in callVehileRecordSubmission.GetType().GetProperties()) {
                foreach (var resultProperty in callVehicleRecord.GetType().GetProperties()) {
                    if (objProperty.Name == resultProperty.Name && resultProperty.PropertyType != typeof(string)) {
                        object value = resultProperty.PropertyType.GetConstructor(new System.Type[0]).Invoke(new object[0]);
  
                        foreach (var recordItem in resultProperty.PropertyType.GetProperties()) {
                            if (recordItem.CanWrite && recordItem.Name == "Value")
                            {
                                if (objProperty.GetValue(callVehileRecordSubmission, null) == null)
                                {
                                    recordItem.SetValue(value, "", null);
                                }
                                else
                                {
                                    var propValue = objProperty.GetValue(callVehileRecordSubmission, null);
                                    propValue = ((string)propValue).Trim();
                                    recordItem.SetValue(value, propValue, null);
                                }
                            }
                        }
                        resultProperty.SetValue(callVehicleRecord, value, null);
                    }
                }
            }
            return callVehicleRecord;
        }
  
        /// <summary>
        /// Maps a Callprty into a CallPartyRecord with the same trim and null-to-empty rules as the
        /// dispatch mapper.
        /// </summary>
        public static CallPartyRecord MapSubmissionCallPartyRecord(Callprty callPartyRecordSubmission) {
            var callPartyRecord = new CallPartyRecord();
  
            foreach (var objProperty in callPartyRecordSubmission.GetType().GetProperties()) {
                foreach (var resultProperty in callPartyRecord.GetType().GetProperties()) {
                    if (objProperty.Name == resultProperty.Name && resultProperty.PropertyType != typeof(string)) {
                        object value = resultProperty.PropertyType.GetConstructor(new System.Type[0]).Invoke(new object[0]);
  
                        foreach (var recordItem in resultProperty.PropertyType.GetProperties()) {
                            if (recordItem.CanWrite && recordItem.Name == "Value") {
                                if (objProperty.GetValue(callPartyRecordSubmission, null) == null) {
                                    recordItem.SetValue(value, "", null);
                                }
                                else {
                                    var propValue = objProperty.GetValue(callPartyRecordSubmission, null);
                                    propValue = ((string)propValue).Trim();
                                    recordItem.SetValue(value, propValue, null);
                                }
                            }
                        }
                        resultProperty.SetValue(callPartyRecord, value, null);
                    }
                }
            }
            return callPartyRecord;
        }
  
        /// <summary>
        /// Maps a Callnarr into a CallNarrativeRecord; narrative text keeps all of its inner
        /// characters, because Trim only removes whitespace at the two ends.
        /// </summary>
        public static CallNarrativeRecord MapSubmissionCallNarrativeRecord(Callnarr callNarrativeRecordSubmission) {
            var callNarrativeRecord = new CallNarrativeRecord();
  
            foreach (var objProperty in callNarrativeRecordSubmission.GetType().GetProperties()) {
                foreach (var resultProperty in callNarrativeRecord.GetType().GetProperties()) {
                    if (objProperty.Name == resultProperty.Name && resultProperty.PropertyType != typeof(string)) {
                        object value = resultProperty.PropertyType.GetConstructor(new System.Type[0]).Invoke(new object[0]);
  
                        foreach (var recordItem in resultProperty.PropertyType.GetProperties()) {
                            if (recordItem.CanWrite && recordItem.Name == "Value") {
                                if (objProperty.GetValue(callNarrativeRecordSubmission, null) == null) {
                                    recordItem.SetValue(value, "", null);
                                }
                                else {
                                    var propValue = objProperty.GetValue(callNarrativeRecordSubmission, null);
                                    propValue = ((string)propValue).Trim();
                                    recordItem.SetValue(value, propValue, null);
                                }
                            }
                        }
                        resultProperty.SetValue(callNarrativeRecord, value, null);
                    }
                }
            }
            return callNarrativeRecord;
        }
  
        /// <summary>
        /// Maps a Callloc into a CallLocationRecord with the same trim and null-to-empty rules as
        /// the dispatch mapper.
        /// </summary>
        public static CallLocationRecord MapSubmissionCallLocationRecord(Callloc callLocationRecordSubmission) {
            var callLocationRecord = new CallLocationRecord();
  
            foreach (var objProperty in callLocationRecordSubmission.GetType().GetProperties()) {
                foreach (var resultProperty in callLocationRecord.GetType().GetProperties()) {
                    if (objProperty.Name == resultProperty.Name && resultProperty.PropertyType != typeof(string)) {
                        object value = resultProperty.PropertyType.GetConstructor(new System.Type[0]).Invoke(new object[0]);
  
                        foreach (var recordItem in resultProperty.PropertyType.GetProperties()) {
                            if (recordItem.CanWrite && recordItem.Name == "Value") {
                                if (objProperty.GetValue(callLocationRecordSubmission, null) == null) {
                                    recordItem.SetValue(value, "", null);
                                }
                                else {
                                    var propValue = objProperty.GetValue(callLocationRecordSubmission, null);
                                    propValue = ((string)propValue).Trim();
                                    recordItem.SetValue(value, propValue, null);
                                }
                            }
                        }
                        resultProperty.SetValue(callLocationRecord, value, null);
                    }
                }
            }
            return callLocationRecord;
        }
  
        /// <summary>
        /// Maps a CallProt into a CallProtocolRecord; besides trimming and turning nulls into "",
        /// it removes every null character from the text.
        /// </summary>
        public static CallProtocolRecord MapSubmissionProtocolRecord(CallProt callProtocolRecordSubmission) {
            var callProtocolRecord = new CallProtocolRecord();
  
            foreach (var objProperty in callProtocolRecordSubmission.GetType().GetProperties()) {
                foreach (var resultProperty in callProtocolRecord.GetType().GetProperties()) {
                    if (objProperty.Name == resultProperty.Name && resultProperty.PropertyType != typeof(string)) {
                        object value = resultProperty.PropertyType.GetConstructor(new System.Type[0]).Invoke(new object[0]);
  
                        foreach (var recordItem in resultProperty.PropertyType.GetProperties()) {
                            if (recordItem.CanWrite && recordItem.Name == "Value") {
                                if (objProperty.GetValue(callProtocolRecordSubmission, null) == null)
                                {
                                    recordItem.SetValue(value, "", null);
                                }
                                else
                                {
                                    var propValue = objProperty.GetValue(callProtocolRecordSubmission, null);
                                    propValue = ((string)propValue).Trim();
                                    // Replace runs after Trim, and Trim does not treat '\0' as
                                    // whitespace: "  12\0\0" trims to "12\0\0" and then becomes
                                    // "12", while "12 \0" is left as is by Trim and becomes "12 ",
                                    // keeping the trailing space.
                                    propValue = ((string)propValue).Replace("\0", "");
                                    recordItem.SetValue(value, propValue, null);
                                }
                            }
                        }
                        resultProperty.SetValue(callProtocolRecord, value, null);
                    }
                }
            }
            return callProtocolRecord;
        }

        /// <summary>
        /// Maps a CallEMD into a CallEMDRecord with the same trimming and null-character removal as
        /// the protocol mapper.
        /// </summary>
        public static CallEMDRecord MapSubmissionCallEMDRecord(CallEMD callEMDRecordSubmission)
        {
            var callEMDRecord = new CallEMDRecord();

            foreach (var objProperty in callEMDRecordSubmission.GetType().GetProperties())
            {
                foreach (var resultProperty in callEMDRecord.GetType().GetProperties())
                {
                    if (objProperty.Name == resultProperty.Name && resultProperty.PropertyType != typeof(string))
                    {
                        object value = resultProperty.PropertyType.GetConstructor(new System.Type[0]).Invoke(new object[0]);

                        foreach (var recordItem in resultProperty.PropertyType.GetProperties())
                        {
                            if (recordItem.CanWrite && recordItem.Name == "Value")
                            {
                                if (objProperty.GetValue(callEMDRecordSubmission, null) == null)
                                {
                                    recordItem.SetValue(value, "", null);
                                }
                                else
                                {
                                    var propValue = objProperty.GetValue(callEMDRecordSubmission, null);
                                    propValue = ((string)propValue).Trim();
                                    // Every '\0' is removed wherever it sits, not only at the
                                    // ends, e.g. "A\0B" becomes "AB".
                                    propValue = ((string)propValue).Replace("\0", "");
                                    recordItem.SetValue(value, propValue, null);
                                }
                            }
                        }
                        resultProperty.SetValue(callEMDRecord, value, null);
                    }
                }
            }
            return callEMDRecord;
        }

        /// <summary>
        /// Returns the Dispatch record's CallNum exactly as stored, without the trimming the public
        /// mappers apply; a null record throws NullReferenceException.
        /// </summary>
        private static string GetCallNumber(Dispatch callDispatchRecordSubmission) {
            return callDispatchRecordSubmission.CallNum;
        }
    }
}
