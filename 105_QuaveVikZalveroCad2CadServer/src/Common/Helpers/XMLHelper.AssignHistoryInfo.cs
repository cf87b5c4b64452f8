/*
 * Flattens the child elements of one ASSIGN or one HISTORY record, found under the document root's
 * Body element, into a string-to-string dictionary whose keys are the element names. Each method
 * walks a fixed list of names in order. Each name gets its own try/catch, so one failing lookup
 * does not stop the rest. When a lookup throws, for example because the root, Body or record
 * element is missing, that key is stored with an empty string. The methods keep no state between
 * calls; each call builds and returns a new dictionary, and the only other member they use is the
 * _traceLogSource logger.
 */
using System;
using System.Collections.Generic;

using System.Xml.Linq;



using QuaveVik.Zalvero.Cad2Cad.Server.Common;

using System.Xml.XPath;

using System.Diagnostics;



namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    public partial class XMLHelper
    {
        #region Class Methods

        #region GetFieldsFromAssignInfo

        /// <summary>
        /// Reads 23 fields from the first ASSIGN element under Body and returns them keyed by
        /// element name. For example, &lt;ASSIGN&gt;&lt;TROOP&gt;7&lt;/TROOP&gt;&lt;/ASSIGN&gt;
        /// gives dic["TROOP"] == "7". A field is added with its text only when NodeIsNull returns
        /// false for its element. When the path throws instead, the key is added with "". If doc is
        /// null, doc.Root throws inside every block, so the result holds all 23 keys, each mapped
        /// to "".
        /// </summary>
        public Dictionary<string, string> GetFieldsFromAssignInfo(XDocument doc)
        {

            // Each key is added at most once: every block uses its own key, and a block's catch
            // only runs when something before that block's Add threw.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            // Wraps all the per-field blocks; because each block catches its own exceptions, a
            // failure on one field leaves the fields before and after it in the dictionary.
            try
            {
                #region TROOP

                // The element path is walked twice, once for the check and once for the value.
                // Element returns null for an absent child, so a missing Body or ASSIGN makes the
                // next .Element call throw NullReferenceException, which lands in the catch below.
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("TROOP")))//Check wether the node is null.
                    {
                        // Value is the concatenated text of the element and all its descendants,
                        // taken as is with no trimming, so <TROOP> 7 </TROOP> stores " 7 ".
                        string TROOP = doc.Root.Element("Body").Element("ASSIGN").Element("TROOP").Value;
                        dic.Add("TROOP", TROOP);
                    }
                }
                catch (Exception)
                {
                    // Stores an empty string rather than leaving the key out, so after a thrown
                    // lookup the key is still present; a key is absent only when NodeIsNull
                    // returned true for its element.
                    dic.Add("TROOP", "");
                }
                #endregion

                #region BARRACKS

                try
                {
                    // Same pattern as TROOP: the key equals the element name, and if ASSIGN has
                    // several BARRACKS children only the first is read.
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("BARRACKS")))
                    {
                        string BARRACKS = doc.Root.Element("Body").Element("ASSIGN").Element("BARRACKS").Value;
                        dic.Add("BARRACKS", BARRACKS);
                    }
                }
                catch (Exception)
                {
                    dic.Add("BARRACKS", "");
                }
                #endregion

                #region ASSIGNDATE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("ASSIGNDATE")))
                    {
                        // The date is copied as raw text; nothing here parses it or checks its
                        // format, so any string in the element reaches the dictionary unchanged.
                        string ASSIGNDATE = doc.Root.Element("Body").Element("ASSIGN").Element("ASSIGNDATE").Value;
                        dic.Add("ASSIGNDATE", ASSIGNDATE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("ASSIGNDATE", "");
                }
                #endregion

                #region DIVISION


                try
                {
                    // DIVISION and SUBDIVISION are read independently; a missing DIVISION does not
                    // stop SUBDIVISION from being stored.
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("DIVISION")))
                    {
                        string DIVISION = doc.Root.Element("Body").Element("ASSIGN").Element("DIVISION").Value;
                        dic.Add("DIVISION", DIVISION);
                    }
                }
                catch (Exception)
                {
                    dic.Add("DIVISION", "");
                }
                #endregion

                #region SUBDIVISION


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("SUBDIVISION")))
                    {
                        string SUBDIVISION = doc.Root.Element("Body").Element("ASSIGN").Element("SUBDIVISION").Value;
                        dic.Add("SUBDIVISION", SUBDIVISION);
                    }
                }
                catch (Exception)
                {
                    dic.Add("SUBDIVISION", "");
                }
                #endregion

                #region SEQ


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("SEQ")))
                    {
                        // SEQ stays a string like every other field, so a value such as 0042 keeps
                        // its leading zeros because nothing converts it to a number.
                        string SEQ = doc.Root.Element("Body").Element("ASSIGN").Element("SEQ").Value;
                        dic.Add("SEQ", SEQ);
                    }
                }
                catch (Exception)
                {
                    dic.Add("SEQ", "");
                }
                #endregion

                #region INDICATOR


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("INDICATOR")))
                    {
                        // The value is read from the INDICATOR element and stored under the
                        // INDICATOR key; the local variable's name plays no part in the result.
                        string TROOP = doc.Root.Element("Body").Element("ASSIGN").Element("INDICATOR").Value;
                        dic.Add("INDICATOR", TROOP);
                    }
                }
                catch (Exception)
                {
                    dic.Add("INDICATOR", "");
                }
                #endregion

                #region SHIFT


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("SHIFT")))
                    {
                        // As in the INDICATOR block, the local's name does not change which
                        // element is read or which key is written; here both are SHIFT.
                        string TROOP = doc.Root.Element("Body").Element("ASSIGN").Element("SHIFT").Value;
                        dic.Add("SHIFT", TROOP);
                    }
                }
                catch (Exception)
                {
                    dic.Add("SHIFT", "");
                }
                #endregion

                #region ID

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("ID")))
                    {
                        // ID is stored as text, so an ID of "" from the catch cannot be told apart
                        // from an element that really holds empty text.
                        string ID = doc.Root.Element("Body").Element("ASSIGN").Element("ID").Value;
                        dic.Add("ID", ID);
                    }
                }
                catch (Exception)
                {
                    dic.Add("ID", "");
                }
                #endregion

                #region ASSIGNCODE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("ASSIGNCODE")))
                    {
                        // Read only from ASSIGN; the HISTORY method has no ASSIGNCODE key, so
                        // callers cannot expect it in that dictionary.
                        string ASSIGNCODE = doc.Root.Element("Body").Element("ASSIGN").Element("ASSIGNCODE").Value;
                        dic.Add("ASSIGNCODE", ASSIGNCODE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("ASSIGNCODE", "");
                }

                #endregion

                #region STARTTIME

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("STARTTIME")))
                    {
                        // STARTTIME and ENDTIME are separate keys holding raw text; nothing here
                        // compares them or checks that the end follows the start.
                        string STARTTIME = doc.Root.Element("Body").Element("ASSIGN").Element("STARTTIME").Value;
                        dic.Add("STARTTIME", STARTTIME);
                    }
                }
                catch (Exception)
                {
                    dic.Add("STARTTIME", "");
                }
                #endregion

                #region ENDTIME

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("ENDTIME")))
                    {
                        string ENDTIME = doc.Root.Element("Body").Element("ASSIGN").Element("ENDTIME").Value;
                        dic.Add("ENDTIME", ENDTIME);
                    }
                }
                catch (Exception)
                {
                    dic.Add("ENDTIME", "");
                }
                #endregion

                #region DUTYCODE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("DUTYCODE")))
                    {
                        string DUTYCODE = doc.Root.Element("Body").Element("ASSIGN").Element("DUTYCODE").Value;
                        // DUTYCODE also appears in the HISTORY dictionary under the same key name,
                        // but the two methods fill separate dictionaries.
                        dic.Add("DUTYCODE", DUTYCODE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("DUTYCODE", "");
                }
                #endregion

                #region FINALYN


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("FINALYN")))
                    {
                        // The flag is copied verbatim; it is not mapped to a boolean, so callers
                        // compare the raw string themselves.
                        string FINALYN = doc.Root.Element("Body").Element("ASSIGN").Element("FINALYN").Value;
                        dic.Add("FINALYN", FINALYN);
                    }
                }
                catch (Exception)
                {
                    dic.Add("FINALYN", "");
                }
                #endregion

                #region POST


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("POST")))
                    {
                        // ASSIGN uses POST and UNIT where HISTORY uses POSTORDISTRICT and
                        // UNITCODE, so code reading both dictionaries cannot use one key for both
                        // records.
                        string POST = doc.Root.Element("Body").Element("ASSIGN").Element("POST").Value;
                        dic.Add("POST", POST);
                    }
                }
                catch (Exception)
                {
                    dic.Add("POST", "");
                }
                #endregion

                #region UNIT


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("UNIT")))
                    {
                        string UNIT = doc.Root.Element("Body").Element("ASSIGN").Element("UNIT").Value;
                        dic.Add("UNIT", UNIT);
                    }
                }
                catch (Exception)
                {
                    dic.Add("UNIT", "");
                }
                #endregion

                #region CREATEDDATE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("CREATEDDATE")))
                    {
                        // CREATEDDATE and CREATEDTIME are separate elements and separate keys;
                        // they are never joined into one timestamp here.
                        string CREATEDDATE = doc.Root.Element("Body").Element("ASSIGN").Element("CREATEDDATE").Value;
                        dic.Add("CREATEDDATE", CREATEDDATE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("CREATEDDATE", "");
                }
                #endregion

                #region CREATEDTIME

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("CREATEDTIME")))
                    {
                        string CREATEDTIME = doc.Root.Element("Body").Element("ASSIGN").Element("CREATEDTIME").Value;
                        dic.Add("CREATEDTIME", CREATEDTIME);
                    }
                }
                catch (Exception)
                {
                    dic.Add("CREATEDTIME", "");
                }
                #endregion

                #region CREATEDID

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("CREATEDID")))
                    {
                        string CREATEDID = doc.Root.Element("Body").Element("ASSIGN").Element("CREATEDID").Value;
                        // The creator ID is taken as text with no lookup or validation.
                        dic.Add("CREATEDID", CREATEDID);
                    }
                }
                catch (Exception)
                {
                    dic.Add("CREATEDID", "");
                }
                #endregion

                #region MODIFIEDDATE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("MODIFIEDDATE")))
                    {
                        string MODIFIEDDATE = doc.Root.Element("Body").Element("ASSIGN").Element("MODIFIEDDATE").Value;
                        // The modification fields follow the same try/catch pattern; each is added
                        // or defaulted on its own, so one may be present while the others are "".
                        dic.Add("MODIFIEDDATE", MODIFIEDDATE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("MODIFIEDDATE", "");
                }
                #endregion

                #region MODIFIEDTIME

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("MODIFIEDTIME")))
                    {
                        string MODIFIEDTIME = doc.Root.Element("Body").Element("ASSIGN").Element("MODIFIEDTIME").Value;
                        dic.Add("MODIFIEDTIME", MODIFIEDTIME);
                    }
                }
                catch (Exception)
                {
                    dic.Add("MODIFIEDTIME", "");
                }
                #endregion

                #region MODIFIEDID

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("MODIFIEDID")))
                    {
                        string MODIFIEDID = doc.Root.Element("Body").Element("ASSIGN").Element("MODIFIEDID").Value;
                        dic.Add("MODIFIEDID", MODIFIEDID);
                    }
                }
                catch (Exception)
                {
                    dic.Add("MODIFIEDID", "");
                }
                #endregion

                #region MODIFIEDTYPE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("ASSIGN").Element("MODIFIEDTYPE")))
                    {
                        // MODIFIEDTYPE is the last ASSIGN field. After it the outer try ends with
                        // up to 23 keys in the dictionary.
                        string MODIFIEDTYPE = doc.Root.Element("Body").Element("ASSIGN").Element("MODIFIEDTYPE").Value;
                        dic.Add("MODIFIEDTYPE", MODIFIEDTYPE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("MODIFIEDTYPE", "");
                }

                #endregion

            }
            catch (Exception exception)
            {
                // Logged as an error under LogType.PreProcessingLog with alternating label and
                // value pairs, giving text such as "ClassName:XMLHelper
                // MethodName:GetFieldsFromAssignInfo  Exception:<message>". The exception is not
                // rethrown.
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)LogType.PreProcessingLog, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromAssignInfo", "Exception", exception.Message);

            }

            // Returned in every case with whatever keys were added. A key may be absent, so
            // callers should use TryGetValue or ContainsKey rather than the indexer.
            return dic;
        }

        #endregion GetFieldsFromAssignInfo

        #region GetFieldsFromHistoryInfo

        /// <summary>
        /// Same extraction as GetFieldsFromAssignInfo, but over 31 fields of the first HISTORY
        /// element under Body. It shares names such as TROOP, DIVISION, SHIFT and DUTYCODE with the
        /// ASSIGN list, but builds its own dictionary, so a document with both records needs one
        /// call per record. A null doc, or a missing Body or HISTORY, yields all 31 keys mapped to
        /// "".
        /// </summary>
        public Dictionary<string, string> GetFieldsFromHistoryInfo(XDocument doc)
        {
            // A new dictionary per call; nothing is shared with or carried over from the ASSIGN
            // method.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {

                #region TROOP

                // Every block reads doc.Root again, so a missing root or HISTORY element throws
                // once per field and each of the 31 keys ends up as "".
                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("TROOP")))//Check wether the node is null.
                    {
                        string TROOP = doc.Root.Element("Body").Element("HISTORY").Element("TROOP").Value;
                        dic.Add("TROOP", TROOP);
                    }
                }
                catch (Exception)
                {
                    dic.Add("TROOP", "");
                }
                #endregion

                #region BARRACKS

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("BARRACKS")))
                    {
                        string BARRACKS = doc.Root.Element("Body").Element("HISTORY").Element("BARRACKS").Value;
                        dic.Add("BARRACKS", BARRACKS);
                    }
                }
                catch (Exception)
                {
                    dic.Add("BARRACKS", "");
                }
                #endregion

                #region HISTORYDATE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("HISTORYDATE")))
                    {
                        // HISTORYDATE and HISTORYTIME come from separate elements and are stored
                        // separately; a caller needing one timestamp must join the two strings
                        // itself.
                        string HISTORYDATE = doc.Root.Element("Body").Element("HISTORY").Element("HISTORYDATE").Value;
                        dic.Add("HISTORYDATE", HISTORYDATE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("HISTORYDATE", "");
                }
                #endregion

                #region DIVISION


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("DIVISION")))
                    {
                        string DIVISION = doc.Root.Element("Body").Element("HISTORY").Element("DIVISION").Value;
                        dic.Add("DIVISION", DIVISION);
                    }
                }
                catch (Exception)
                {
                    dic.Add("DIVISION", "");
                }
                #endregion

                #region SUBDIVISION


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("SUBDIVISION")))
                    {
                        string SUBDIVISION = doc.Root.Element("Body").Element("HISTORY").Element("SUBDIVISION").Value;
                        dic.Add("SUBDIVISION", SUBDIVISION);
                    }
                }
                catch (Exception)
                {
                    dic.Add("SUBDIVISION", "");
                }
                #endregion

                #region ACTION

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("ACTION")))
                    {
                        // ACTION is copied as raw text with no check against a fixed set of
                        // values.
                        string ACTION = doc.Root.Element("Body").Element("HISTORY").Element("ACTION").Value;
                        dic.Add("ACTION", ACTION);
                    }
                }
                catch (Exception)
                {
                    dic.Add("ACTION", "");
                }
                #endregion

                #region CODETYPE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("CODETYPE")))
                    {
                        // CODETYPE is read and defaulted independently of ACTION; either can be
                        // present without the other.
                        string CODETYPE = doc.Root.Element("Body").Element("HISTORY").Element("CODETYPE").Value;
                        dic.Add("CODETYPE", CODETYPE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("CODETYPE", "");
                }
                #endregion

                #region SHIFT

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("SHIFT")))
                    {
                        // The HISTORY record's SHIFT goes under the same key name as in the ASSIGN
                        // dictionary, but only within this method's own dictionary.
                        string SHIFT = doc.Root.Element("Body").Element("HISTORY").Element("SHIFT").Value;
                        dic.Add("SHIFT", SHIFT);
                    }
                }
                catch (Exception)
                {
                    dic.Add("SHIFT", "");
                }
                #endregion

                #region OFFICER1

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("OFFICER1")))
                    {
                        // Numbered slots are independent: OFFICER2 is read even when OFFICER1 is
                        // absent, and the two values are never merged.
                        string OFFICER1 = doc.Root.Element("Body").Element("HISTORY").Element("OFFICER1").Value;
                        dic.Add("OFFICER1", OFFICER1);
                    }
                }
                catch (Exception)
                {
                    dic.Add("OFFICER1", "");
                }
                #endregion

                #region OFFICER2

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("OFFICER2")))
                    {
                        string OFFICER2 = doc.Root.Element("Body").Element("HISTORY").Element("OFFICER2").Value;
                        dic.Add("OFFICER2", OFFICER2);
                    }
                }
                catch (Exception)
                {
                    dic.Add("OFFICER2", "");
                }
                #endregion

                #region KEYCODE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("KEYCODE")))
                    {
                        // KEYCODE is stored verbatim, like the code fields before it.
                        string KEYCODE = doc.Root.Element("Body").Element("HISTORY").Element("KEYCODE").Value;
                        dic.Add("KEYCODE", KEYCODE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("KEYCODE", "");
                }
                #endregion

                #region HISTORYTIME

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("HISTORYTIME")))
                    {
                        string HISTORYTIME = doc.Root.Element("Body").Element("HISTORY").Element("HISTORYTIME").Value;
                        dic.Add("HISTORYTIME", HISTORYTIME);
                    }
                }
                catch (Exception)
                {
                    dic.Add("HISTORYTIME", "");
                }
                #endregion

                #region ODOMETER


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("ODOMETER")))
                    {
                        // Kept as text, so a reading such as 12345.6 is not parsed and no culture
                        // or decimal-separator rule applies at this point.
                        string ODOMETER = doc.Root.Element("Body").Element("HISTORY").Element("ODOMETER").Value;
                        dic.Add("ODOMETER", ODOMETER);
                    }
                }
                catch (Exception)
                {
                    dic.Add("ODOMETER", "");
                }
                #endregion

                #region GASPUMPED


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("GASPUMPED")))
                    {
                        // GASPUMPED, like ODOMETER, reaches the dictionary unconverted; an empty
                        // or non-numeric value is not rejected here.
                        string GASPUMPED = doc.Root.Element("Body").Element("HISTORY").Element("GASPUMPED").Value;
                        dic.Add("GASPUMPED", GASPUMPED);
                    }
                }
                catch (Exception)
                {
                    dic.Add("GASPUMPED", "");
                }
                #endregion

                #region CASENUM


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("CASENUM")))
                    {
                        // CASENUM is a string key; a case number with letters or leading zeros is
                        // kept exactly.
                        string CASENUM = doc.Root.Element("Body").Element("HISTORY").Element("CASENUM").Value;
                        dic.Add("CASENUM", CASENUM);
                    }
                }
                catch (Exception)
                {
                    dic.Add("CASENUM", "");
                }
                #endregion

                #region EQUIPMENT1


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("EQUIPMENT1")))
                    {
                        // EQUIPMENT1 and EQUIPMENT2 follow the same independent-slot rule as the
                        // officer fields.
                        string EQUIPMENT1 = doc.Root.Element("Body").Element("HISTORY").Element("EQUIPMENT1").Value;
                        dic.Add("EQUIPMENT1", EQUIPMENT1);
                    }
                }
                catch (Exception)
                {
                    dic.Add("EQUIPMENT1", "");
                }
                #endregion

                #region EQUIPMENT2


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("EQUIPMENT2")))
                    {
                        string EQUIPMENT2 = doc.Root.Element("Body").Element("HISTORY").Element("EQUIPMENT2").Value;
                        dic.Add("EQUIPMENT2", EQUIPMENT2);
                    }
                }
                catch (Exception)
                {
                    dic.Add("EQUIPMENT2", "");
                }
                #endregion

                #region JUR


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("JUR")))
                    {
                        // JUR is read like any other leaf; if HISTORY has several JUR children,
                        // only the first is used.
                        string JUR = doc.Root.Element("Body").Element("HISTORY").Element("JUR").Value;
                        dic.Add("JUR", JUR);
                    }
                }
                catch (Exception)
                {
                    dic.Add("JUR", "");
                }
                #endregion

                #region DUTYCODE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("DUTYCODE")))
                    {
                        string DUTYCODE = doc.Root.Element("Body").Element("HISTORY").Element("DUTYCODE").Value;
                        dic.Add("DUTYCODE", DUTYCODE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("DUTYCODE", "");
                }
                #endregion

                #region FINALYN


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("FINALYN")))
                    {
                        string FINALYN = doc.Root.Element("Body").Element("HISTORY").Element("FINALYN").Value;
                        dic.Add("FINALYN", FINALYN);
                    }
                }
                catch (Exception)
                {
                    dic.Add("FINALYN", "");
                }
                #endregion

                #region POSTORDISTRICT


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("POSTORDISTRICT")))
                    {
                        // POSTORDISTRICT here corresponds to the POST position in the ASSIGN list,
                        // but it is stored under its own name.
                        string POSTORDISTRICT = doc.Root.Element("Body").Element("HISTORY").Element("POSTORDISTRICT").Value;
                        dic.Add("POSTORDISTRICT", POSTORDISTRICT);
                    }
                }
                catch (Exception)
                {
                    dic.Add("POSTORDISTRICT", "");
                }
                #endregion

                #region UNITCODE


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("UNITCODE")))
                    {
                        // UNITCODE and UNITTYPE are separate keys; the ASSIGN dictionary has a
                        // single UNIT key instead.
                        string UNITCODE = doc.Root.Element("Body").Element("HISTORY").Element("UNITCODE").Value;
                        dic.Add("UNITCODE", UNITCODE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("UNITCODE", "");
                }
                #endregion

                #region UNITTYPE


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("UNITTYPE")))
                    {
                        string UNITTYPE = doc.Root.Element("Body").Element("HISTORY").Element("UNITTYPE").Value;
                        dic.Add("UNITTYPE", UNITTYPE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("UNITTYPE", "");
                }
                #endregion

                #region CREATEDDATE


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("CREATEDDATE")))
                    {
                        // The creation and modification fields match the ASSIGN list by name, so
                        // code that reads audit data can use the same six keys on either
                        // dictionary.
                        string CREATEDDATE = doc.Root.Element("Body").Element("HISTORY").Element("CREATEDDATE").Value;
                        dic.Add("CREATEDDATE", CREATEDDATE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("CREATEDDATE", "");
                }
                #endregion

                #region CREATEDTIME


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("CREATEDTIME")))
                    {
                        string CREATEDTIME = doc.Root.Element("Body").Element("HISTORY").Element("CREATEDTIME").Value;
                        dic.Add("CREATEDTIME", CREATEDTIME);
                    }
                }
                catch (Exception)
                {
                    dic.Add("CREATEDTIME", "");
                }
                #endregion

                #region CREATEDID


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("CREATEDID")))
                    {
                        string CREATEDID = doc.Root.Element("Body").Element("HISTORY").Element("CREATEDID").Value;
                        dic.Add("CREATEDID", CREATEDID);
                    }
                }
                catch (Exception)
                {
                    dic.Add("CREATEDID", "");
                }
                #endregion

                #region MODIFIEDDATE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("MODIFIEDDATE")))
                    {
                        string MODIFIEDDATE = doc.Root.Element("Body").Element("HISTORY").Element("MODIFIEDDATE").Value;
                        dic.Add("MODIFIEDDATE", MODIFIEDDATE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("MODIFIEDDATE", "");
                }
                #endregion

                #region MODIFIEDTIME

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("MODIFIEDTIME")))
                    {
                        string MODIFIEDTIME = doc.Root.Element("Body").Element("HISTORY").Element("MODIFIEDTIME").Value;
                        dic.Add("MODIFIEDTIME", MODIFIEDTIME);
                    }
                }
                catch (Exception)
                {
                    dic.Add("MODIFIEDTIME", "");
                }
                #endregion

                #region MODIFIEDID


                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("MODIFIEDID")))
                    {
                        // MODIFIEDID closes the audit fields; HISTORY has no MODIFIEDTYPE
                        // counterpart, so that key never appears in this dictionary.
                        string MODIFIEDID = doc.Root.Element("Body").Element("HISTORY").Element("MODIFIEDID").Value;
                        dic.Add("MODIFIEDID", MODIFIEDID);
                    }
                }
                catch (Exception)
                {
                    dic.Add("MODIFIEDID", "");
                }
                #endregion

                #region CASETYPE

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("CASETYPE")))
                    {
                        // CASETYPE is stored independently of CASENUM; either may be "" while the
                        // other holds text.
                        string CASETYPE = doc.Root.Element("Body").Element("HISTORY").Element("CASETYPE").Value;
                        dic.Add("CASETYPE", CASETYPE);
                    }
                }
                catch (Exception)
                {
                    dic.Add("CASETYPE", "");
                }
                #endregion

                #region VARPORTION

                try
                {
                    if (!NodeIsNull(doc.Root.Element("Body").Element("HISTORY").Element("VARPORTION")))
                    {
                        // VARPORTION is the last field. Its Value includes the text of any child
                        // elements, joined without separators, so nested markup is flattened into
                        // one string.
                        string VARPORTION = doc.Root.Element("Body").Element("HISTORY").Element("VARPORTION").Value;
                        dic.Add("VARPORTION", VARPORTION);
                    }
                }
                catch (Exception)
                {
                    dic.Add("VARPORTION", "");
                }
                #endregion


            }
            catch (Exception exception)
            {
                // Logged in the same format and log type as the ASSIGN method; nothing is
                // rethrown, so the caller always gets a dictionary back.
                _traceLogSource.TraceEvent(TraceEventType.Error, (int)LogType.PreProcessingLog, "{0}:{1}  {2}:{3}  {4}:{5}", "ClassName", "XMLHelper", "MethodName", "GetFieldsFromAssignInfo", "Exception", exception.Message);

            }

            // Holds up to 31 keys; as with the ASSIGN result, a key is missing only when
            // NodeIsNull returned true for its element.
            return dic;
        }

        #endregion GetFieldsFromHistoryInfo

        #endregion Class Methods
    }
}
