/*
 * Turns unit reports into XML text, reads them back from XML files, and builds the report's info
 * sections from unit records. The serializer exists only after InitializeUnitReportHelper runs, so
 * that call must come first; before it, serializing returns "" and reading a file returns a
 * default report. Both directions catch every exception, write it to the console and return these
 * fallbacks. UnitReportMapper fills the top-level responder fields directly and copies record
 * fields by reflection, matching them to XML element names without regard to letter case.
 */
namespace QuaveVik.Zalvero.Mps.MDBPoller.Serializer
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;
    using QuaveVik.Zalvero.Common.Objects;
    using QuaveVik.Zalvero.Mps.MDBPoller.Serializer.UnitObjects;
    using QuaveVik.Zalvero.Mps.ReportObjects;

    #region UnitReportHelper
    public static class UnitReportHelper
    {
        /// <summary>
        /// Null until InitializeUnitReportHelper assigns it. Any use before then throws
        /// NullReferenceException inside a try and is only logged.
        /// </summary>
        private static XmlSerializer _serializer = null;
        private static XmlWriterSettings _xws = new XmlWriterSettings();


        /// <summary>
        /// Initializes the XML writer settings and the serializer for UnitReportDTO.
        /// </summary>
        public static void InitializeUnitReportHelper()
        {
            _xws.Encoding = new UTF8Encoding(false);
            _xws.Indent = true;
            _xws.IndentChars = "\t";
            _xws.NewLineChars = Environment.NewLine;
            _xws.ConformanceLevel = ConformanceLevel.Auto;
            _xws.OmitXmlDeclaration = true;

            // Running the initializer more than once replaces the serializer with a new one and
            // sets the same writer values again.
            _serializer = new XmlSerializer(typeof(UnitReportDTO));
        }

        /// <summary>
        /// Failures are caught inside SerializeObject, so a failed serialization returns "" instead
        /// of throwing, unlike the call report helper.
        /// </summary>
        public static string CreateXMLFromUnitReport(UnitReportDTO  unitReport)
        {
            return SerializeObject(unitReport);
        }

        /// <summary>
        /// The argument is a file path. A null or empty path returns a default UnitReportDTO
        /// without touching the serializer.
        /// </summary>
        public static UnitReportDTO CreateUnitReportFromXML( string unitReport )
        {
            return DeSerializeObject( unitReport );
        }

        /// <summary>
        /// Serialize the object to Xml.
        /// </summary>
        /// <param name="objectToSerialize">The object to serialize.</param>
        private static string SerializeObject(UnitReportDTO objectToSerialize)
        {
            string commsPkt = string.Empty;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    using (XmlWriter wrt = XmlWriter.Create(ms, _xws))
                    {
                        _serializer.Serialize(wrt, objectToSerialize);
                        // Decoded as UTF-8 while the writer is still open, so only output already
                        // flushed into the MemoryStream is included.
                        commsPkt = Encoding.UTF8.GetString(ms.ToArray());
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return commsPkt;
        }

        /// <summary>
        /// Deserialize the object.
        /// </summary>
        /// <param name="xmlFileName">File name of the XML.</param>
        private static UnitReportDTO DeSerializeObject(string xmlFileName)
        {
            // Returned unchanged when the path is empty, the file can't be opened, the serializer
            // isn't initialized or the content doesn't deserialize.
            UnitReportDTO unitReport = new UnitReportDTO();
            try
            {
                if (!String.IsNullOrEmpty(xmlFileName))
                {
                    // This open asks for read access and shares only reading, so a file held
                    // open for writing fails into the catch.
                    using (var stream = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read))
                    {
                        unitReport = (UnitReportDTO) _serializer.Deserialize(stream);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return unitReport;
        }
    }
    #endregion


    #region UnitReportMapper
    public static class UnitReportMapper
    {
        /// <summary>
        /// Arguments are stored as given, without trimming, and a null argument leaves that Value
        /// null. ResponderExists is set to "true", overriding the "False" its constructor writes.
        /// DoUnitToStatKeyCode and ResponderService get fresh objects with empty Values, while
        /// CurInfoRecord and FireInfoRecord stay as the UnitReportDTO constructor made them.
        /// </summary>
        public static UnitReportDTO MapSubmissionResponder(string responderID, string callNumber, string responderTable, string responderCodeType, string responderCode, string responderShift)
        {
            UnitReportDTO ret = new UnitReportDTO();
            ret.ResponderID = new ResponderID();
            ret.ResponderID.Value = responderID;

            ret.LastCallNumber = new LastCallNumber();
            ret.LastCallNumber.Value = callNumber;

            ret.ResponderTable = new ResponderTable();
            ret.ResponderTable.Value = responderTable;

            ret.ResponderCodeType = new ResponderCodeType();
            ret.ResponderCodeType.Value = responderCodeType;

            ret.ResponderCode = new ResponderCode();
            ret.ResponderCode.Value = responderCode;

            ret.ResponderShift = new ResponderShift();
            ret.ResponderShift.Value = responderShift;


            ret.ResponderExists = new ResponderExists();
            ret.ResponderExists.Value = "true";

            ret.DoUnitToStatKeyCode = new DoUnitToStatKeyCode();
            ret.ResponderService = new ResponderService();
            return ret;
        }

        /// <summary>
        /// Copies each field of the unit record to the property whose element name (the record's
        /// field name, ONCALLNUM, SINCEORCHECKEDDATE...) it bears, letter case aside. Matched values
        /// are trimmed, null becomes "", and a non-string source property throws
        /// InvalidCastException.
        /// </summary>
        public static CurInfoRecord MapSubmissionCurInfoRecord(Curinfo responderCurInfoRecord)
        {
            CurInfoRecord ret = new CurInfoRecord();
            foreach (var prop in responderCurInfoRecord.GetType().GetProperties())//prop = responderCurInfoRecord
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = CurInfoRecord 
                {
                    // Matching uses the XmlElement name when the property has one, otherwise the
                    // property name. For example, a field named oncallnum matches a property
                    // marked XmlElement("ONCALLNUM"). String-typed target properties are skipped.
                    if (IsElementOf(prop.Name, serialProp) && serialProp.PropertyType != typeof(string))
                    {
                        // Each wrapper type needs a public parameterless constructor; otherwise
                        // Invoke is called on null and throws.
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    if (prop.GetValue(responderCurInfoRecord, null) == null)
                                    {
                                        opBaseProp.SetValue(serialPropSubClass, "", null);
                                    }
                                    else
                                    {
                                        var test = prop.GetValue(responderCurInfoRecord, null);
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
        /// Whether the record's field is the one written as the property's element.
        /// </summary>
        private static bool IsElementOf(string fieldName, System.Reflection.PropertyInfo serialProp)
        {
            var element = (XmlElementAttribute) Attribute.GetCustomAttribute(serialProp, typeof(XmlElementAttribute));
            return string.Equals(fieldName, element == null ? serialProp.Name : element.ElementName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Same matching and cleaning as MapSubmissionCurInfoRecord, applied to a fire info record:
        /// element names compared ignoring case, values trimmed, null stored as "".
        /// </summary>
        public static FireInfoRecord MapSubmissionFireInfoRecord(Fireinfo responderFireInfoRecord)
        {
            FireInfoRecord ret = new FireInfoRecord();
            foreach (var prop in responderFireInfoRecord.GetType().GetProperties())//prop = responderFireInfoRecord
            {
                foreach (var serialProp in ret.GetType().GetProperties())//serialProp = FireInfoRecord 
                {
                    if (IsElementOf(prop.Name, serialProp) && serialProp.PropertyType != typeof(string))
                    {
                        var serialPropSubClass = serialProp.PropertyType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                        foreach (var opBaseProp in serialProp.PropertyType.GetProperties())
                        {
                            if (opBaseProp.CanWrite)
                            {
                                if (opBaseProp.Name == "Value")
                                {
                                    if (prop.GetValue(responderFireInfoRecord, null) == null)
                                    {
                                        opBaseProp.SetValue(serialPropSubClass, "", null);
                                    }
                                    else
                                    {
                                        var test = prop.GetValue(responderFireInfoRecord, null);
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
    }
    #endregion
}
