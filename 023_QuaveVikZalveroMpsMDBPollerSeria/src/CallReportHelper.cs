/*
 * Turns call reports into XML text, reads them back from XML files, and builds the report's record
 * sections from submission objects. CallReportHelper keeps one shared XmlSerializer and one shared
 * XmlWriterSettings. InitializeCallReportHelper must run before serializing for the tuned settings
 * to apply. CallReportMapper copies submission objects into record objects by reflection: it pairs
 * properties by name and puts each value into a freshly built object whose Value property receives
 * the string. Reading takes a file path, and any failure while reading is written to the console
 * and yields a default-constructed report instead of an exception.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Mps.MDBPoller.Serializer.CallObjects;
    using QuaveVik.Zalvero.Mps.ReportObjects.CallObjects;

    #region CallReportHelper
    /// <summary>
    /// Static, so the serializer and writer settings are shared by every caller in the process, and
    /// InitializeCallReportHelper changes them for all callers at once.
    /// </summary>
    public static class CallReportHelper
    {
        /// <summary>
        /// Created once when the type is initialized and reused by both SerializeObject and
        /// DeSerializeObject, so neither direction depends on the initializer having run to have a
        /// serializer.
        /// </summary>
        private static XmlSerializer _serializer = new XmlSerializer(typeof(CallReportDTO));
        /// <summary>
        /// Starts with default settings: until InitializeCallReportHelper runs, output has no
        /// indentation and keeps the XML declaration.
        /// </summary>
        private static XmlWriterSettings _xws = new XmlWriterSettings();


        /// <summary>
        /// Initializes the XML writer settings used for CallReportDTO serialization.
        /// </summary>
        public static void InitializeCallReportHelper()
        {
            // UTF8Encoding(false) writes no byte-order mark, so the bytes decoded in
            // SerializeObject begin directly with markup and no U+FEFF character leads the
            // returned string.
            _xws.Encoding = new UTF8Encoding(false);
            _xws.Indent = true;
            _xws.IndentChars = "\t";
            _xws.NewLineChars = Environment.NewLine;
            // Auto lets the writer accept either a whole document or a fragment, depending on what
            // it is given.
            _xws.ConformanceLevel = ConformanceLevel.Auto;
            // The returned text starts with the MDBCall root element, with no <?xml ...?> line
            // before it.
            _xws.OmitXmlDeclaration = true;
        }

        /// <summary>
        /// Returns XML text for the whole report; exceptions from serialization are not caught on
        /// this path and reach the caller.
        /// </summary>
        public static string CreateXMLFromCallReport(CallReportDTO callReport)
        {
            return SerializeObject(callReport);
        }

        /// <summary>
        /// The argument is used as a path to an XML file, not as XML text, because
        /// DeSerializeObject opens it with a FileStream. A null or empty path, a missing file or
        /// content that does not deserialize all return a default-constructed CallReportDTO.
        /// </summary>
        public static CallReportDTO CreateCallReportFromXML(string callReport)
        {
            return DeSerializeObject(callReport);
        }

        /// <summary>
        /// Serialize the object to Xml.
        /// </summary>
        /// <param name="objectToSerialize">The object to serialize.</param>
        private static string SerializeObject(CallReportDTO objectToSerialize)
        {
            string commsPkt = string.Empty;
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter wrt = XmlWriter.Create(ms, _xws))
                {
                    // There is no try/catch here, unlike UnitReportHelper.SerializeObject, so a
                    // serializer failure propagates out of CreateXMLFromCallReport.
                    _serializer.Serialize(wrt, objectToSerialize);
                    // This is read inside the writer's using block, so the text holds only output
                    // already flushed into the MemoryStream. ToArray copies the whole buffer
                    // whatever the stream position, and UTF8 decoding matches the writer's
                    // encoding.
                    commsPkt = Encoding.UTF8.GetString(ms.ToArray());
                }
            }
            return commsPkt;
        }

        /// <summary>
        /// Deserialize the object.
        /// </summary>
        /// <param name="xmlFileName">File name of the XML.</param>
        private static CallReportDTO DeSerializeObject(string xmlFileName)
        {
            // This is the result whenever nothing is read. The constructor fills every record, so
            // the caller gets a complete but empty report.
            CallReportDTO callReport = new CallReportDTO();
            try
            {
                // A null or empty path skips the file entirely and returns the default report
                // without any console output.
                if (!String.IsNullOrEmpty(xmlFileName))
                {
                    // Opened for reading, sharing only reading: a file another process holds
                    // open for writing fails here and lands in the catch below.
                    using (var stream = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read))
                    {
                        // XmlSerializer calls the CallReportDTO constructor before filling it in,
                        // so a record element missing from the file keeps its constructor default
                        // instead of being null.
                        callReport = (CallReportDTO) _serializer.Deserialize(stream);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are only written to the console. The caller receives the default report
                // and cannot tell a failed read from an empty one.
                Console.WriteLine(e.ToString());
            }
            return callReport;
        }
    }
    #endregion


    #region CallReportMapper
    /// <summary>
    /// Builds report sections from submission objects. Each record method follows the same
    /// reflection scheme and differs in how a source value is cleaned before it is stored; the EMD
    /// record also gets a final check on AbortedReason.
    /// </summary>
    public static class CallReportMapper
    {
        /// <summary>
        /// Only the call number is set, and every other record in the returned report stays as the
        /// CallReportDTO constructor made it. Surrounding whitespace is trimmed, so " 42 " becomes
        /// "42", and a null argument throws NullReferenceException.
        /// </summary>
        public static CallReportDTO MapSubmissionCallRecord(string callNumber)
        {
            CallReportDTO ret = new CallReportDTO();
            ret.CallNumber = new CallNumber();
            ret.CallNumber.Value = callNumber.Trim();
            return ret;
        }

        /// <summary>
        /// Properties are matched by exact, case-sensitive name. For a source property X holding "
        /// A1 ", a non-string property X on the result gets a newly constructed object whose Value
        /// is "A1"; a null source gives "". Properties of the result with no same-named source
        /// property keep what the DispatchRecord constructor gave them.
        /// </summary>
        public static DispatchRecord MapSubmissionDispatchRecord(Dispatch callDispatchRecordSubmission)
        {
            DispatchRecord ret = new DispatchRecord();
            // Every source property is compared with every target property, so each call costs the
            // product of the two property counts in reflection lookups.
            foreach (var prop in callDispatchRecordSubmission.GetType().GetProperties())//prop = callDispatchRecordSubmission
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = DispatchRecord 
                {
                    // Target properties of type string are skipped even when the names match,
                    // because the value is always written into a wrapper object's Value and never
                    // into the property itself.
                    if (prop.Name == serialProp.Name && serialProp.PropertyType != typeof(string))
                    {
                        // The wrapper type needs a public parameterless constructor. Otherwise
                        // GetConstructor returns null and Invoke throws NullReferenceException.
                        // The fresh instance replaces whatever the target held, so the wrapper's
                        // other members keep their constructor values.
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            // Only a writable property named exactly Value receives data. A
                            // wrapper without one is still stored, carrying just its constructor
                            // defaults.
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    // Null is turned into "" so the wrapper's Value attribute is
                                    // written as empty rather than left out of the XML.
                                    if (prop.GetValue(callDispatchRecordSubmission, null) == null)
                                    {
                                        opBaseProp.SetValue(serialPropSubClass, "", null);
                                    }
                                    else
                                    {
                                        object test = prop.GetValue(callDispatchRecordSubmission, null);
                                        // The hard cast means a source property that is not a
                                        // string throws InvalidCastException, which nothing here
                                        // catches, so the whole mapping stops.
                                        test = ((string) test).Trim();
                                        opBaseProp.SetValue(serialPropSubClass, test, null);
                                    }
                                }
                            }
                        }
                        // This is assigned even when no Value property was set, so a matched
                        // target never keeps its earlier object.
                        serialProp.SetValue(ret, serialPropSubClass, null);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Matching works as in MapSubmissionDispatchRecord, but values go in untouched: nothing is
        /// trimmed, and a null source stays null instead of becoming "".
        /// </summary>
        public static OpenCallRecord MapSubmissionOpenCallRecord(OpenCall callOpenCallRecordSubmission)
        {
            OpenCallRecord ret = new OpenCallRecord();
            foreach (var prop in callOpenCallRecordSubmission.GetType().GetProperties())//prop = callOpenCallRecordSubmission
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = OpenCallRecord 
                {
                    if (prop.Name == serialProp.Name && serialProp.PropertyType != typeof(string))
                    {
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    // SetValue needs a value assignable to Value's type. A source
                                    // of another type throws ArgumentException here, and nothing
                                    // catches it.
                                    opBaseProp.SetValue(serialPropSubClass, prop.GetValue(callOpenCallRecordSubmission, null), null);
                                }
                            }
                        }
                        serialProp.SetValue(ret, serialPropSubClass, null);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Same scheme and cleaning as MapSubmissionDispatchRecord: exact name match, null becomes
        /// "", strings are trimmed, and non-strings throw on the cast.
        /// </summary>
        public static PouDispatchRecord MapSubmissionPouDispatchRecord(Poudisp callPouDispatchRecordSubmission)
        {
            PouDispatchRecord ret = new PouDispatchRecord();
            foreach (var prop in callPouDispatchRecordSubmission.GetType().GetProperties())//prop = callPouDispatchRecordSubmission
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = PouDispatchRecord 
                {
                    if (prop.Name == serialProp.Name && serialProp.PropertyType != typeof(string))
                    {
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    if (prop.GetValue(callPouDispatchRecordSubmission, null) == null)
                                    {
                                        opBaseProp.SetValue(serialPropSubClass, "", null);
                                    }
                                    else
                                    {
                                        var test = prop.GetValue(callPouDispatchRecordSubmission, null);
                                        test = ((string) test).Trim();
                                        opBaseProp.SetValue(serialPropSubClass, test, null);
                                    }
                                }
                            }
                        }
                        serialProp.SetValue(ret, serialPropSubClass, null);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Vehicle record mapping, with the same matching, trimming and null handling as
        /// MapSubmissionDispatchRecord.
        /// </summary>
        public static CallVehicleRecord MapSubmissionVehicleRecord(Callveh callVehicleRecordSubmission)
        {
            CallVehicleRecord ret = new CallVehicleRecord();
            foreach (var prop in callVehicleRecordSubmission.GetType().GetProperties())//prop = callVehicleRecordSubmission
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = CallVehicleRecord 
                {
                    if (prop.Name == serialProp.Name && serialProp.PropertyType != typeof(string))
                    {
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    if (prop.GetValue(callVehicleRecordSubmission, null) == null)
                                    {
                                        opBaseProp.SetValue(serialPropSubClass, "", null);
                                    }
                                    else
                                    {
                                        var test = prop.GetValue(callVehicleRecordSubmission, null);
                                        test = ((string) test).Trim();
                                        opBaseProp.SetValue(serialPropSubClass, test, null);
                                    }
                                }
                            }
                        }
                        serialProp.SetValue(ret, serialPropSubClass, null);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Party record mapping, with the same matching, trimming and null handling as
        /// MapSubmissionDispatchRecord.
        /// </summary>
        public static CallPartyRecord MapSubmissionCallPartyRecord(Callprty callPartyRecordSubmission)
        {
            CallPartyRecord ret = new CallPartyRecord();
            foreach (var prop in callPartyRecordSubmission.GetType().GetProperties())//prop = callPartyRecordSubmission
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = CallPartyRecord 
                {
                    if (prop.Name == serialProp.Name && serialProp.PropertyType != typeof(string))
                    {
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    if (prop.GetValue(callPartyRecordSubmission, null) == null)
                                    {
                                        opBaseProp.SetValue(serialPropSubClass, "", null);
                                    }
                                    else
                                    {
                                        var test = prop.GetValue(callPartyRecordSubmission, null);
                                        test = ((string) test).Trim();
                                        opBaseProp.SetValue(serialPropSubClass, test, null);
                                    }
                                }
                            }
                        }
                        serialProp.SetValue(ret, serialPropSubClass, null);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Narrative text is trimmed at both ends like every other field, so leading indentation
        /// and trailing line breaks in a narrative value are removed.
        /// </summary>
        public static CallNarrativeRecord MapSubmissionCallNarrativeRecord(Callnarr callNarrativeRecordSubmission)
        {
            CallNarrativeRecord ret = new CallNarrativeRecord();
            foreach (var prop in callNarrativeRecordSubmission.GetType().GetProperties())//prop = CallNarrativeRecordSubmission
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = CallNarrativeRecord 
                {
                    if (prop.Name == serialProp.Name && serialProp.PropertyType != typeof(string))
                    {
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    if (prop.GetValue(callNarrativeRecordSubmission, null) == null)
                                    {
                                        opBaseProp.SetValue(serialPropSubClass, "", null);
                                    }
                                    else
                                    {
                                        var test = prop.GetValue(callNarrativeRecordSubmission, null);
                                        test = ((string) test).Trim();
                                        opBaseProp.SetValue(serialPropSubClass, test, null);
                                    }
                                }
                            }
                        }
                        serialProp.SetValue(ret, serialPropSubClass, null);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Link record mapping, with the same matching, trimming and null handling as
        /// MapSubmissionDispatchRecord.
        /// </summary>
        public static CallLinkRecord MapSubmissionCallLinkRecord(Calllink callLinkRecordSubmission)
        {
            CallLinkRecord ret = new CallLinkRecord();
            foreach (var prop in callLinkRecordSubmission.GetType().GetProperties())//prop = callLinkRecordSubmission
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = CallLinkRecord 
                {
                    if (prop.Name == serialProp.Name && serialProp.PropertyType != typeof(string))
                    {
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    if (prop.GetValue(callLinkRecordSubmission, null) == null)
                                    {
                                        opBaseProp.SetValue(serialPropSubClass, "", null);
                                    }
                                    else
                                    {
                                        var test = prop.GetValue(callLinkRecordSubmission, null);
                                        test = ((string) test).Trim();
                                        opBaseProp.SetValue(serialPropSubClass, test, null);
                                    }
                                }
                            }
                        }
                        serialProp.SetValue(ret, serialPropSubClass, null);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Location record mapping, with the same matching, trimming and null handling as
        /// MapSubmissionDispatchRecord.
        /// </summary>
        public static CallLocationRecord MapSubmissionCallLocationRecord(Callloc callLocationRecordSubmission)
        {
            CallLocationRecord ret = new CallLocationRecord();
            foreach (var prop in callLocationRecordSubmission.GetType().GetProperties())//prop = callLocationRecordSubmission
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = CallLocationRecord 
                {
                    if (prop.Name == serialProp.Name && serialProp.PropertyType != typeof(string))
                    {
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    if (prop.GetValue(callLocationRecordSubmission, null) == null)
                                    {
                                        opBaseProp.SetValue(serialPropSubClass, "", null);
                                    }
                                    else
                                    {
                                        var test = prop.GetValue(callLocationRecordSubmission, null);
                                        test = ((string) test).Trim();
                                        opBaseProp.SetValue(serialPropSubClass, test, null);
                                    }
                                }
                            }
                        }
                        serialProp.SetValue(ret, serialPropSubClass, null);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The result is written under the element name CallProtocoltRecord that CallReportDTO
        /// declares for it, not under the property name.
        /// </summary>
        public static CallProtocolRecord MapSubmissionProtocolRecord(CallProt callProtocolRecordSubmission)
        {
            CallProtocolRecord ret = new CallProtocolRecord();
            foreach (var prop in callProtocolRecordSubmission.GetType().GetProperties())//prop = callProtocolRecordSubmission
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = CallProtocolRecord
                {
                    if (prop.Name == serialProp.Name && serialProp.PropertyType != typeof(string))
                    {
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    if (prop.GetValue(callProtocolRecordSubmission, null) == null)
                                    {
                                        opBaseProp.SetValue(serialPropSubClass, "", null);
                                    }
                                    else
                                    {
                                        var test = prop.GetValue(callProtocolRecordSubmission, null);
                                        test = ((string) test).Trim();
                                        opBaseProp.SetValue(serialPropSubClass, test, null);
                                    }
                                }
                            }
                        }
                        serialProp.SetValue(ret, serialPropSubClass, null);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// This works like the other mappers with two extra guards: NUL characters are removed from
        /// each value, and a failure while cleaning or storing one value stores "" instead of
        /// stopping the mapping. After the copy, AbortedReason is made non-null.
        /// </summary>
        public static CallEMDRecord MapSubmissionCallEMDRecord(CallEMD callEMDRecordSubmission)
        {
            CallEMDRecord ret = new CallEMDRecord();
            foreach (var prop in callEMDRecordSubmission.GetType().GetProperties())//prop = callEMDRecordSubmission
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = CallEMDRecord
                {
                    if (prop.Name == serialProp.Name && serialProp.PropertyType != typeof(string))
                    {
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    if (prop.GetValue(callEMDRecordSubmission, null) == null)
                                    {
                                        opBaseProp.SetValue(serialPropSubClass, "", null);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // The cast sits inside the try, so a non-string source
                                            // value lands in the catch below and gives an empty
                                            // Value.
                                            string test = (string) prop.GetValue(callEMDRecordSubmission, null);
                                            test = test.Trim();
                                            // Convert.ToChar(0) is the NUL character. Because the
                                            // trim runs first, whitespace before a NUL survives: "
                                            // AB\0 " becomes "AB", but "AB \0" becomes "AB ".
                                            test = test.Replace(Convert.ToChar(0).ToString(), "");
                                            opBaseProp.SetValue(serialPropSubClass, test, null);
                                        }
                                        catch
                                        {
                                            // Any exception from the cast, trim, replace or first
                                            // SetValue leads here, and the field's Value becomes
                                            // "".
                                            opBaseProp.SetValue(serialPropSubClass, "", null);
                                        }
                                    }
                                }
                            }
                        }
                        serialProp.SetValue(ret, serialPropSubClass, null);
                    }
                }
            }
            // The loop replaces AbortedReason only when the source has a same-named property, so
            // this check makes sure the section is an object either way.
            if (ret.AbortedReason == null)
            {
                ret.AbortedReason = new CallEMDRecordAbortedReason();
            }
            else if (ret.AbortedReason.Value == null)
            {
                // Only an existing AbortedReason whose Value is null is changed; one created just
                // above keeps its constructor's Value.
                ret.AbortedReason.Value = string.Empty;
            }


            return ret;
        }

        private static string GetCallNumber(Dispatch callDispatchRecordSubmission)
        {
            return callDispatchRecordSubmission.CallNum;
        }
    }
    #endregion
}
