/*
 * Formats query responses into plain-text report sections. For the vehicle and case-file hit
 * lists, each hit's optional string fields are copied with empty-string defaults. They are then
 * written into fixed-size char buffers through CollectFixedPositionFormatHelper, joined into one
 * labelled line and appended under a bracketed heading. Correlated-message responses are returned
 * as raw text or parsed as XML and flattened into an indented listing, and error sections list
 * each error's field, message and fix tip. Every instance method catches its own exceptions, posts
 * them as Error trace events on _eventBoard and returns whatever text it had built.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy;
using MultipleVehicleRegHitListType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.MultipleVehicleRegHitListType;
using MultipleVehicleVINHitListType = QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy.MultipleVehicleVINHitListType;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CaseFileQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.CorrelatedMessageQueryProxy;
using System.Linq;
using System.Xml.Linq;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    public partial class CollectIncomingResponseParser : IEventBoardSubscriber
    {
        #region GetIncomingResponseParser

        #region Query Hit Lists

        //Multiple Vehicle Reg Hit List
        private string GetMultipleVehicleRegHitList(PersonVehicleBoatQueryProxy.QueryHitListType queryHitListType)
        {
            // Per-hit field values. Each starts empty so that the fixed-width buffers below are
            // never given a null, even when the source hit or its registration record lacks a
            // value.
            string _fileNumber = string.Empty;
            string _fileSub = string.Empty;
            string _messageNumber = string.Empty;
            string _orgId = string.Empty;
            string _regClass = string.Empty;
            string _expDate = string.Empty;
            string _plateId = string.Empty;
            string _plateState = string.Empty;
            string _plateType = string.Empty;
            string _recordClass = string.Empty;

            // Return value. It is set to the heading inside the try, so if the loop throws, the
            // caller still receives the heading plus every hit appended before the failure.
            string inCompleteMultipleVehicleRegHitList = string.Empty;

            try
            {
                inCompleteMultipleVehicleRegHitList = "[Mutiple Vehicle Registration Hit List]\n";

                // Iterates the hit array directly. If queryHitListType or its
                // MultipleVehicleRegHitList is null, the resulting exception is caught below and
                // only the heading is returned.
                foreach (MultipleVehicleRegHitListType multipleVehicleRegHitList in queryHitListType.MultipleVehicleRegHitList)
                {
                    // Every field is reset at the top of each hit, so a value from the previous
                    // hit cannot carry over into a hit that leaves that field null or empty.
                    _fileNumber = string.Empty;
                    _fileSub = string.Empty;
                    _messageNumber = string.Empty;
                    _orgId = string.Empty;
                    _regClass = string.Empty;
                    _expDate = string.Empty;
                    _plateId = string.Empty;
                    _plateState = string.Empty;
                    _plateType = string.Empty;
                    _recordClass = string.Empty;

                    // Only non-empty source strings replace the defaults; null and "" both leave
                    // the field as string.Empty.
                    if (!string.IsNullOrEmpty(multipleVehicleRegHitList.FileNumber))
                    {
                        _fileNumber = multipleVehicleRegHitList.FileNumber;
                    }
                    if (!string.IsNullOrEmpty(multipleVehicleRegHitList.FileSub))
                    {
                        _fileSub = multipleVehicleRegHitList.FileSub;
                    }
                    if (!string.IsNullOrEmpty(multipleVehicleRegHitList.MessageNumber))
                    {
                        _messageNumber = multipleVehicleRegHitList.MessageNumber;
                    }
                    if (!string.IsNullOrEmpty(multipleVehicleRegHitList.OrganizationORIID))
                    {
                        _orgId = multipleVehicleRegHitList.OrganizationORIID;
                    }
                    if (!string.IsNullOrEmpty(multipleVehicleRegHitList.RecordClass))
                    {
                        _recordClass = multipleVehicleRegHitList.RecordClass;
                    }

                    // The registration sub-record is optional. When it is null, registration
                    // class, expiration date, plate ID, plate state and plate type all stay empty,
                    // while the top-level file, message, orgId and record-class values are still
                    // printed.
                    if (multipleVehicleRegHitList.RegistrationRecord != null)
                    {
                        if (!string.IsNullOrEmpty(multipleVehicleRegHitList.RegistrationRecord.RegistrationClass))
                        {
                            _regClass = multipleVehicleRegHitList.RegistrationRecord.RegistrationClass;
                        }

                        if (!string.IsNullOrEmpty(multipleVehicleRegHitList.RegistrationRecord.RegistrationExpirationDate))
                        {
                            _expDate = multipleVehicleRegHitList.RegistrationRecord.RegistrationExpirationDate;
                        }

                        if (!string.IsNullOrEmpty(multipleVehicleRegHitList.RegistrationRecord.RegistrationPlateID))
                        {
                            _plateId = multipleVehicleRegHitList.RegistrationRecord.RegistrationPlateID;
                        }

                        if (!string.IsNullOrEmpty(multipleVehicleRegHitList.RegistrationRecord.RegistrationPlateStateCode))
                        {
                            _plateState = multipleVehicleRegHitList.RegistrationRecord.RegistrationPlateStateCode;
                        }

                        if (!string.IsNullOrEmpty(multipleVehicleRegHitList.RegistrationRecord.RegistrationPlateTypeCode))
                        {
                            _plateType = multipleVehicleRegHitList.RegistrationRecord.RegistrationPlateTypeCode;
                        }
                    }

                    string formattedString = string.Empty;
                    // One buffer per output column, allocated fresh for each hit. Widths are
                    // written as sums: plate column 11 + 8 + 8 = 27, expiration 25 + 6 = 31, plate
                    // type 8, class 15 + 6 = 21, record class 16 + 2 = 18, message number 15, file
                    // number 15, file sub 13 and orgId 14.
                    char[] plateNumberPlateStateArray = new char[11 + 8 + 8];
                    // SpaceFillArray is called on each buffer before any text is written into it.
                    // The StringToArray calls further down then place the field text into these
                    // prepared buffers.
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref plateNumberPlateStateArray);

                    char[] expirationDateArray = new char[25 + 6];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref expirationDateArray);

                    char[] plateTypeArray = new char[8];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref plateTypeArray);

                    char[] classArray = new char[15 + 6];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref classArray);

                    char[] recordClassArray = new char[16 + 2];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref recordClassArray);

                    char[] messageNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref messageNumberArray);

                    char[] fileNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileNumberArray);

                    char[] fileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileSubArray);

                    char[] orgIdArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref orgIdArray);


                    // State and plate share one column, joined by a single space, so with both
                    // empty the column receives a lone space. For example, state "NY" and plate
                    // "ABC123" give "NY ABC123", which is 9 of the 27 characters.
                    CollectFixedPositionFormatHelper.StringToArray(ref plateNumberPlateStateArray, _plateState + " " + _plateId);
                    // Each remaining field goes into its own buffer in the same order the buffers
                    // were declared; an empty field leaves its buffer as prepared above.
                    CollectFixedPositionFormatHelper.StringToArray(ref expirationDateArray, _expDate);
                    CollectFixedPositionFormatHelper.StringToArray(ref plateTypeArray, _plateType);
                    CollectFixedPositionFormatHelper.StringToArray(ref classArray, _regClass);
                    CollectFixedPositionFormatHelper.StringToArray(ref recordClassArray, _recordClass);
                    CollectFixedPositionFormatHelper.StringToArray(ref messageNumberArray, _messageNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileNumberArray, _fileNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileSubArray, _fileSub);
                    CollectFixedPositionFormatHelper.StringToArray(ref orgIdArray, _orgId);


                    // The helper receives the nine buffers in column order and returns the one-hit
                    // line. Changing a column's order or width here means matching the helper's
                    // parameter order, since every parameter is a char[] and a swap would still
                    // compile.
                    formattedString = CollectFixedPositionFormatHelper.GetMultipleVehicleRegHitList(plateNumberPlateStateArray, expirationDateArray,
                                                                plateTypeArray, classArray, recordClassArray, messageNumberArray, fileNumberArray, fileSubArray, orgIdArray);

                    //Append the string to inCompleteMultipleVehicleRegHitList                                            
                    inCompleteMultipleVehicleRegHitList = inCompleteMultipleVehicleRegHitList + string.Format("{0}", formattedString) + "\n\n";
                }
                // Each hit already ends with "\n\n", so this extra newline closes the section. Two
                // hits give heading, hit, blank line, hit, blank line, newline.
                inCompleteMultipleVehicleRegHitList += "\n";

                // The finished section is posted as an Info trace event before it is returned.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleRegHitList - FormattedString", inCompleteMultipleVehicleRegHitList, TraceLevel.Info));
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. Apart from this Error trace event, a failed build
                // looks to the caller like a shorter list.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleRegHitList - Exception", ex.ToString(), TraceLevel.Error));
            }
            return inCompleteMultipleVehicleRegHitList;
        }

        //Multiple Vehicle VIN Hit List
        private string GetMultipleVehicleVINHitList(PersonVehicleBoatQueryProxy.QueryHitListType queryHitListType)
        {
            // Same per-hit pattern as the registration list, but with five fields: file number,
            // sub, message number, orgId and VIN.
            string _fileNumber = string.Empty;
            string _fileSub = string.Empty;
            string _messageNumber = string.Empty;
            string _orgId = string.Empty;
            string _vinNumber = string.Empty;
            

            // Set to the heading inside the try; on an exception the heading and any hits already
            // appended are returned.
            string inCompleteMultipleVehicleVINHitList = string.Empty;

            try
            {
                inCompleteMultipleVehicleVINHitList = "[Multiple Vehicle VIN Hit List]\n";

                // A null queryHitListType or null MultipleVehicleVINHitList throws here and is
                // caught below, leaving only the heading.
                foreach (MultipleVehicleVINHitListType multipleVehicleVINHitList in queryHitListType.MultipleVehicleVINHitList)
                {
                    // Reset per hit so that an empty field in this hit does not show the previous
                    // hit's value.
                    _fileNumber = string.Empty;
                    _fileSub = string.Empty;
                    _messageNumber = string.Empty;
                    _orgId = string.Empty;
                    _vinNumber = string.Empty;
                    

                    // Only non-empty values overwrite the empty defaults.
                    if (!string.IsNullOrEmpty(multipleVehicleVINHitList.FileNumber))
                    {
                        _fileNumber = multipleVehicleVINHitList.FileNumber;
                    }
                    if (!string.IsNullOrEmpty(multipleVehicleVINHitList.FileSub))
                    {
                        _fileSub = multipleVehicleVINHitList.FileSub;
                    }
                    if (!string.IsNullOrEmpty(multipleVehicleVINHitList.MessageNumber))
                    {
                        _messageNumber = multipleVehicleVINHitList.MessageNumber;
                    }
                    if (!string.IsNullOrEmpty(multipleVehicleVINHitList.OrganizationORIID))
                    {
                        _orgId = multipleVehicleVINHitList.OrganizationORIID;
                    }
                    

                    //vehicle info
                    if (!string.IsNullOrEmpty(multipleVehicleVINHitList.VINNumber))
                    {
                        _vinNumber = multipleVehicleVINHitList.VINNumber;
                    }
                    
                    string formattedString = string.Empty;

                    // The VIN column is 20 + 28 + 28 = 76 characters wide. The other four columns
                    // are 15, 15, 13 and 14, the same widths as in the registration list.
                    char[] vinNumberArray = new char[20 + 28 + 28];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref vinNumberArray);
                    char[] messageNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref messageNumberArray);
                    char[] fileNumberArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileNumberArray);
                    char[] fileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref fileSubArray);
                    char[] orgIdArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref orgIdArray);

                    // Buffers are filled in declaration order: VIN first, then message number,
                    // file number, file sub and orgId.
                    CollectFixedPositionFormatHelper.StringToArray(ref vinNumberArray, _vinNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref messageNumberArray, _messageNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileNumberArray, _fileNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref fileSubArray, _fileSub);
                    CollectFixedPositionFormatHelper.StringToArray(ref orgIdArray, _orgId);

                    // The helper called here is GetMultipleVINHitList. Its five char[] parameters
                    // must receive the buffers in this exact order, because a swap would still
                    // compile.
                    formattedString = CollectFixedPositionFormatHelper.GetMultipleVINHitList(vinNumberArray, messageNumberArray, fileNumberArray,
                                                                fileSubArray, orgIdArray);
                                                           

                    //Append the string to inCompleteMultipleVehicleVINHitList                                            
                    inCompleteMultipleVehicleVINHitList = inCompleteMultipleVehicleVINHitList + string.Format("{0}", formattedString) + "\n\n";
                }
                // Each hit ends with a blank line, and one more newline closes the section, as in
                // the registration list.
                inCompleteMultipleVehicleVINHitList += "\n";

                // Traces the whole section at Info level before returning it.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleVINHitList - FormattedString", inCompleteMultipleVehicleVINHitList, TraceLevel.Info));
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; the caller gets whatever text was built
                // before it.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleVINHitList - Exception", ex.ToString(), TraceLevel.Error));
            }
            return inCompleteMultipleVehicleVINHitList;
        }

        #endregion

        #endregion

        #region Correlated ID
        /// <summary>
        /// Returns null, not string.Empty, when the response has no error section, when its Errors
        /// array is null or empty, or when an exception occurs before the heading is set. Callers
        /// must handle null before treating the result as text.
        /// </summary>
        public string GetCorrelatedIDErrorInfoSection(CorrelatedMessageResponseType correlatedMessageResponseType)
        {
            string errorInfoSection = null;

            try
            {
                // Each nested null check posts an Info trace as it passes, so the trace shows how
                // far into the error structure the response went.
                if (correlatedMessageResponseType.ErrorInfoSection != null)
                {
                    this._eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection", "Not null", TraceLevel.Info));

                    if (correlatedMessageResponseType.ErrorInfoSection.Errors != null)
                    {
                        this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection.Errors", "Not null", TraceLevel.Info));

                        // An empty Errors array produces no heading, and the method returns null
                        // just as if the section were missing.
                        if (correlatedMessageResponseType.ErrorInfoSection.Errors.Length > 0)
                        {
                            this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection.Errors.Length", "> 0", TraceLevel.Info));

                            // Error lines are collected separately and appended to the heading
                            // only after the loop. An exception inside the loop therefore returns
                            // the heading alone.
                            errorInfoSection = "[ERROR INFORMATION]\n";
                            string errorMessageString = string.Empty;

                            foreach (CorrelatedMessageQueryProxy.ErrorType err in correlatedMessageResponseType.ErrorInfoSection.Errors)
                            {
                                // Each of the three parts is written only when non-empty, on its
                                // own labelled line. One error with field "Name" and message
                                // "Required" yields "[ERROR INFORMATION]\nError on
                                // field:Name\nError message:Required\n\n\n".
                                if (!string.IsNullOrEmpty(err.ErrorOnField))
                                {
                                    errorMessageString += "Error on field:" + err.ErrorOnField + "\n";
                                }
                                if (!string.IsNullOrEmpty(err.ErrorMessage))
                                {
                                    errorMessageString += "Error message:" + err.ErrorMessage + "\n";
                                }
                                if (!string.IsNullOrEmpty(err.ErrorFixTip))
                                {
                                    errorMessageString += "Error fix tip:" + err.ErrorFixTip + "\n";
                                }
                                // Blank line closing this error's block. An error whose three
                                // parts are all empty still adds this line.
                                errorMessageString += "\n";
                            }

                            errorInfoSection += errorMessageString;

                            // Final newline closing the whole error section.
                            errorInfoSection += "\n";

                            this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection - FormattedString", errorInfoSection, TraceLevel.Info));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A null correlatedMessageResponseType lands here and leaves the result null.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetCorrelatedIDErrorInfoSection - Exception", ex.ToString(), TraceLevel.Error));
            }

            return errorInfoSection;
        }
        /// <summary>
        /// Returns MessageResponse unchanged. It returns string.Empty when that property is null,
        /// or when correlatedMessageResponseType itself is null, which throws inside the try and is
        /// caught.
        /// </summary>
        public string GetCorrelatedIDResponseAsTEXT(CorrelatedMessageResponseType correlatedMessageResponseType)
        {            
            string responseText = string.Empty;

            try
            {
                // Only a non-null response is traced and copied; an empty string is passed through
                // as is.
                if (correlatedMessageResponseType.MessageResponse != null)
                {
                    this._eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "CorrelatedMessageResponseType..MessageResponse", "Not null", TraceLevel.Info));

                    responseText = correlatedMessageResponseType.MessageResponse;
                }
            }
            catch (Exception ex)
            {
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetCorrelatedIDResponseAsTEXT - Exception", ex.ToString(), TraceLevel.Error));
            }

            return responseText;
        }
        /// <summary>
        /// Parses MessageResponse as XML and flattens every element below the root into indented
        /// lines. Elements with child elements become uppercase headings, leaf elements with text
        /// become name : value lines, and leaves with empty text are skipped.
        /// </summary>
        public string GetCOLLECTCorrelatedIDResponseAsXML(CorrelatedMessageResponseType correlatedMessageResponseType)
        {

            // Built with "\r\n" line endings, unlike the "\n" used by the hit-list and error
            // sections.
            string formattedResultSet = string.Empty;
            XDocument xDoc = null;
            IEnumerable<XElement> xEle = null;

            try
            {
                if (correlatedMessageResponseType.MessageResponse != null)
                {
                    this._eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "CorrelatedMessageResponseType.MessageResponse", "Not null", TraceLevel.Info));

                    // The outer null test only gates the trace event. This test also rejects an
                    // empty string, which XDocument.Parse would throw on.
                    if (!string.IsNullOrEmpty(correlatedMessageResponseType.MessageResponse))
                    {
                        string message = correlatedMessageResponseType.MessageResponse;

                        // XDocument.Parse throws XmlException for text that is not well-formed
                        // XML. The catch then returns string.Empty, because nothing has been
                        // appended yet.
                        xDoc = XDocument.Parse(message);
                        if (xDoc != null)
                        {
                            // Descendants() yields every element below the root in document order,
                            // depth first. It excludes the root itself, so the root's name never
                            // appears, and attributes are not visited.
                            xEle = xDoc.Root.Descendants();

                               if (xEle != null)
                                {
                                    foreach (XElement ele in xEle)
                                    {
                                            // A parent prints only its name, never its combined
                                            // Value, so child text is not repeated; its children
                                            // follow as later items of the same walk. For
                                            // <R><Owner><Plate>ABC</Plate></Owner></R>, the output
                                            // is 7 spaces and the uppercased SplitCamelCase form
                                            // of "Owner", then 14 spaces, the SplitCamelCase form
                                            // of "Plate", " : ABC" and "\r\n".
                                            if (ele.HasElements)
                                            {
                                                string elementName_WITHELEMENTS = string.Empty; 
                                                string nameSpace = ele.Name.LocalName;
                                                elementName_WITHELEMENTS = ele.Name.LocalName;
                                                // Underscores are removed before SplitCamelCase only
                                                // for parent elements; leaf names keep theirs.
                                                elementName_WITHELEMENTS = SplitCamelCase(ele.Name.LocalName.Replace("_", ""));
                                                // Heading line: 7 spaces, the uppercased name and
                                                // "\r\n". Every parent gets the same indent,
                                                // whatever its depth.
                                                formattedResultSet += string.Format(@"       {0}{1}", elementName_WITHELEMENTS.ToUpper(), "\r\n");
                                            }
                                            else if (!string.IsNullOrEmpty(ele.Value))
                                            {
                                                string elementName = string.Empty;
                                                string nameSpace = ele.Name.LocalName;
                                                // The leaf name goes through SplitCamelCase without
                                                // the underscore removal used for parents.
                                                elementName = SplitCamelCase(ele.Name.LocalName);
                                                // Leaf line: 14 spaces, name, " : ", the element's
                                                // text and "\r\n". Nesting depth is not reflected,
                                                // so a leaf three levels down is indented the same
                                                // as one directly under the root.
                                                formattedResultSet += string.Format(@"              {0} : {1}{2}", elementName, ele.Value, "\r\n");
                                            }
                                    }
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A parse failure or a null argument ends here, returning the lines appended so
                // far.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetCOLLECTCorrelatedIDResponseAsXML - Exception", ex.ToString(), TraceLevel.Error));
            }
            return formattedResultSet;
        }
        /// <summary>
        /// Same flattening as the COLLECT variant. The four XML methods differ only in the name in
        /// their exception trace, so any layout change must be repeated in each of them.
        /// </summary>
        public string GetPRAWNCorrelatedIDResponseAsXML(CorrelatedMessageResponseType correlatedMessageResponseType)
        {
            string formattedResultSet = string.Empty;
            XDocument xDoc = null;
            IEnumerable<XElement> xEle = null;

            try
            {
                if (correlatedMessageResponseType.MessageResponse != null)
                {
                    this._eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "CorrelatedMessageResponseType.MessageResponse", "Not null", TraceLevel.Info));
                    
                    // An empty response is skipped rather than parsed, which avoids a parse
                    // exception and returns string.Empty.
                    if (!string.IsNullOrEmpty(correlatedMessageResponseType.MessageResponse))
                    {
                        string message = correlatedMessageResponseType.MessageResponse;
                        xDoc = XDocument.Parse(message);
                        if (xDoc != null)
                        {
                            // The walk covers elements only, in document order, excluding the root
                            // element.
                            xEle = xDoc.Root.Descendants();

                                if (xEle != null)
                                {
                                    foreach (XElement ele in xEle)
                                    {
                                            // Parents print their uppercased, underscore-free name
                                            // as a heading with a 7-space indent; leaves with text
                                            // print as name : value with a 14-space indent.
                                            if (ele.HasElements)
                                            {
                                                string elementName_WITHELEMENTS = string.Empty;
                                                string nameSpace = ele.Name.LocalName;
                                                elementName_WITHELEMENTS = ele.Name.LocalName;
                                                elementName_WITHELEMENTS = SplitCamelCase(ele.Name.LocalName.Replace("_", ""));
                                                formattedResultSet += string.Format(@"       {0}{1}", elementName_WITHELEMENTS.ToUpper(), "\r\n");
                                            }
                                            else if (!string.IsNullOrEmpty(ele.Value))
                                            {
                                                string elementName = string.Empty;
                                                string nameSpace = ele.Name.LocalName;
                                                elementName = SplitCamelCase(ele.Name.LocalName);
                                                formattedResultSet += string.Format(@"              {0} : {1}{2}", elementName , ele.Value, "\r\n");
                                            }
                                    }
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the partially built listing is returned.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetPRAWNCorrelatedIDResponseAsXML - Exception", ex.ToString(), TraceLevel.Error));
            }
            return formattedResultSet;
        }
        /// <summary>
        /// Same XML flattening again; only the method name in the exception trace differs from the
        /// other three.
        /// </summary>
        public string GetNCICCorrelatedIDResponseAsXML(CorrelatedMessageResponseType correlatedMessageResponseType)
        {
            string formattedResultSet = string.Empty;
            XDocument xDoc = null;
            IEnumerable<XElement> xEle = null;

            try
            {
                if (correlatedMessageResponseType.MessageResponse != null)
                {
                    this._eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "CorrelatedMessageResponseType.MessageResponse", "Not null", TraceLevel.Info));
                    
                    if (!string.IsNullOrEmpty(correlatedMessageResponseType.MessageResponse))
                    {
                        string message = correlatedMessageResponseType.MessageResponse;

                        // Malformed XML throws here and is caught below, giving string.Empty.
                        xDoc = XDocument.Parse(message);
                        if (xDoc != null)
                        {
                            // Element order in the output follows the order of elements in the XML
                            // text.
                            xEle = xDoc.Root.Descendants();

                                if (xEle != null)
                                {
                                    foreach (XElement ele in xEle)
                                    {
                                            // Parent elements become headings, and their combined
                                            // text is not printed.
                                            if (ele.HasElements)
                                            {
                                                string elementName_WITHELEMENTS = string.Empty;
                                                string nameSpace = ele.Name.LocalName;
                                                elementName_WITHELEMENTS = ele.Name.LocalName;
                                                elementName_WITHELEMENTS = SplitCamelCase(ele.Name.LocalName.Replace("_", ""));
                                                formattedResultSet += string.Format(@"       {0}{1}", elementName_WITHELEMENTS.ToUpper(), "\r\n");
                                            }
                                            else if (!string.IsNullOrEmpty(ele.Value))
                                            {
                                                string elementName = string.Empty;
                                                string nameSpace = ele.Name.LocalName;
                                                elementName = SplitCamelCase(ele.Name.LocalName);
                                                formattedResultSet += string.Format(@"              {0} : {1}{2}", elementName, ele.Value, "\r\n");
                                            }
                                    }
                                }
                            
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the partially built listing is returned.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetNCICCorrelatedIDResponseAsXML - Exception", ex.ToString(), TraceLevel.Error));
            }
            return formattedResultSet;
        }
        /// <summary>
        /// Fourth copy of the XML flattening, with the same layout, indents and "\r\n" endings.
        /// </summary>
        public string GetNLETSCorrelatedIDResponseAsXML(CorrelatedMessageResponseType correlatedMessageResponseType)
        {
            string formattedResultSet = string.Empty;
            XDocument xDoc = null;
            IEnumerable<XElement> xEle = null;

            try
            {
                if (correlatedMessageResponseType.MessageResponse != null)
                {
                    this._eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "CorrelatedMessageResponseType.MessageResponse", "Not null", TraceLevel.Info));

                    if (!string.IsNullOrEmpty(correlatedMessageResponseType.MessageResponse))
                    {
                        string message = correlatedMessageResponseType.MessageResponse;

                        // Malformed XML throws here, so the method returns an empty listing.
                        xDoc = XDocument.Parse(message);
                        if (xDoc != null)
                        {
                            xEle = xDoc.Root.Descendants();

                                if (xEle != null)
                                {
                                    foreach (XElement ele in xEle)
                                    {
                                            // The same heading and leaf rules as the other three
                                            // variants.
                                            if (ele.HasElements)
                                            {
                                                string elementName_WITHELEMENTS = string.Empty;
                                                string nameSpace = ele.Name.LocalName;
                                                elementName_WITHELEMENTS = ele.Name.LocalName;
                                                elementName_WITHELEMENTS = SplitCamelCase(ele.Name.LocalName.Replace("_", ""));
                                                formattedResultSet += string.Format(@"       {0}{1}", elementName_WITHELEMENTS.ToUpper(), "\r\n");
                                            }
                                            else if (!string.IsNullOrEmpty(ele.Value))
                                            {
                                                string elementName = string.Empty;
                                                string nameSpace = ele.Name.LocalName;
                                                elementName = SplitCamelCase(ele.Name.LocalName);
                                                formattedResultSet += string.Format(@"              {0} : {1}{2}", elementName, ele.Value, "\r\n");
                                            }
                                    }
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; whatever was appended before the failure is returned.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetNLETSCorrelatedIDResponseAsXML - Exception", ex.ToString(), TraceLevel.Error));
            }
            return formattedResultSet;
        }
        #endregion



        #region GetCollectCaseFileQueryResponseAsTEXT

        /// <summary>
        /// Case-file counterpart of GetCorrelatedIDErrorInfoSection, using
        /// CaseFileQueryProxy.ErrorType. It likewise returns null when there is no error section or
        /// the Errors array is null or empty.
        /// </summary>
        public string GetCaseFileErrorInfoSection(CaseFileQueryResponseType caseFileQueryResponseType)
        {
            string errorInfoSection = null;

            try
            {
                if (caseFileQueryResponseType.ErrorInfoSection != null)
                {
                    this._eventBoard.PostEvent(this, new QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs.TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection", "Not null", TraceLevel.Info));

                    if (caseFileQueryResponseType.ErrorInfoSection.Errors != null)
                    {
                        this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection.Errors", "Not null", TraceLevel.Info));

                        // Zero errors yield no heading and a null result, the same as a missing
                        // section.
                        if (caseFileQueryResponseType.ErrorInfoSection.Errors.Length > 0)
                        {
                            this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection.Errors.Length", "> 0", TraceLevel.Info));

                            // The heading is set before the loop and the error lines are appended
                            // after it, so an exception mid-loop returns only the heading.
                            errorInfoSection = "[ERROR INFORMATION]\n";
                            string errorMessageString = string.Empty;

                            foreach (CaseFileQueryProxy.ErrorType err in caseFileQueryResponseType.ErrorInfoSection.Errors)
                            {
                                // Each non-empty part becomes its own labelled line, and every
                                // error ends with a blank line even when all three parts are
                                // empty.
                                if (!string.IsNullOrEmpty(err.ErrorOnField))
                                {
                                    errorMessageString += "Error on field:" + err.ErrorOnField + "\n";
                                }
                                if (!string.IsNullOrEmpty(err.ErrorMessage))
                                {
                                    errorMessageString += "Error message:" + err.ErrorMessage + "\n";
                                }
                                if (!string.IsNullOrEmpty(err.ErrorFixTip))
                                {
                                    errorMessageString += "Error fix tip:" + err.ErrorFixTip + "\n";
                                }
                                errorMessageString += "\n";
                            }

                            errorInfoSection += errorMessageString;

                            // Trailing newline closing the section, after the last error's blank
                            // line.
                            errorInfoSection += "\n";

                            this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "ErrorInfoSection - FormattedString", errorInfoSection, TraceLevel.Info));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A null caseFileQueryResponseType is caught here and leaves the result null.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetCaseFileErrorInfoSection - Exception", ex.ToString(), TraceLevel.Error));
            }

            return errorInfoSection;
        }
        /// <summary>
        /// Builds up to two sections, case docket hits and then case PV hits, and returns them
        /// joined in that order. It returns string.Empty when both lists are null or empty.
        /// </summary>
        public string GetCaseFileResponseAsTEXT(CaseFileQueryResponseType caseFileQueryResponseType)
        {
            string resultSet = string.Empty;


            try
            {
                // Count() is the LINQ extension. The null test comes first because Count() on a
                // null sequence throws.
                if ((caseFileQueryResponseType.CaseDocketFileHitList != null) &&
                                (caseFileQueryResponseType.CaseDocketFileHitList.Count() > 0))
                {
                    resultSet = string.Empty;

                    string _fileNumber = string.Empty;
                    string _fileSub = string.Empty;
                    string _messageNumber = string.Empty;
                    string _orgId = string.Empty;
                    string _trackingId = string.Empty;

                    // The docket section heading is written only when the docket list has at least
                    // one hit.
                    resultSet += "[Multiple Case Docket File Hit List]\n";

                    foreach (MultipleCaseDocketFileHitListType caseDocketFileHitList in caseFileQueryResponseType.CaseDocketFileHitList)
                    {
                        // Field values are reset for each hit so that an empty field never shows a
                        // previous hit's value.
                        _fileNumber = string.Empty;
                        _fileSub = string.Empty;
                        _messageNumber = string.Empty;
                        _orgId = string.Empty;
                        _trackingId = string.Empty;

                        // Only non-empty values replace the empty defaults.
                        if (!string.IsNullOrEmpty(caseDocketFileHitList.FileNumber))
                        {
                            _fileNumber = caseDocketFileHitList.FileNumber;
                        }
                        if (!string.IsNullOrEmpty(caseDocketFileHitList.FileSub))
                        {
                            _fileSub = caseDocketFileHitList.FileSub;
                        }
                        if (!string.IsNullOrEmpty(caseDocketFileHitList.MessageNumber))
                        {
                            _messageNumber = caseDocketFileHitList.MessageNumber;
                        }
                        if (!string.IsNullOrEmpty(caseDocketFileHitList.OrganizationORIID))
                        {
                            _orgId = caseDocketFileHitList.OrganizationORIID;
                        }
                        if (!string.IsNullOrEmpty(caseDocketFileHitList.CaseTrackingID))
                        {
                            _trackingId = caseDocketFileHitList.CaseTrackingID;
                        }

                        string formattedString = string.Empty;
                        // Each width is written as a sum with + 1: message number 16, file number
                        // 15, sub 13, orgId 14 and tracking ID 30.
                        char[] messageNumberArray = new char[15 + 1];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref messageNumberArray);

                        char[] fileNumberArray = new char[14 + 1];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref fileNumberArray);

                        char[] subNumberArray = new char[12 + 1];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref subNumberArray);

                        char[] oriArray = new char[13 + 1];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref oriArray);

                        char[] trackingIDArray = new char[29 + 1];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref trackingIDArray);

                        CollectFixedPositionFormatHelper.StringToArray(ref messageNumberArray, _messageNumber);
                        CollectFixedPositionFormatHelper.StringToArray(ref fileNumberArray, _fileNumber);
                        CollectFixedPositionFormatHelper.StringToArray(ref subNumberArray, _fileSub);
                        CollectFixedPositionFormatHelper.StringToArray(ref oriArray, _orgId);
                        CollectFixedPositionFormatHelper.StringToArray(ref trackingIDArray, _trackingId);


                        // Calls the static formatter in this file. Its format string puts each
                        // label straight after the previous buffer, so the buffers' own trailing
                        // characters are the only space between columns.
                        formattedString = GetCaseDocketFileHitList(messageNumberArray, fileNumberArray, subNumberArray, oriArray, trackingIDArray);

                        // Each hit line is followed by "\n" and then another "\n", leaving a blank
                        // line between hits.
                        resultSet = resultSet + string.Format("{0}", formattedString) + "\n";

                        resultSet += "\n";
                    }

                    // This trace shows the docket section alone, before any PV section is added.
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetCaseFileResponseAsTEXT - FormattedString", resultSet, TraceLevel.Info));
                }   



                if ((caseFileQueryResponseType.CasePVFileHitList != null) &&
                                (caseFileQueryResponseType.CasePVFileHitList.Count() > 0))
                {
                    // The docket text is set aside so that resultSet holds only the PV section
                    // while it is built and traced. The join after the loop puts the docket text
                    // back in front.
                    string docketSection = resultSet;
                    resultSet = string.Empty;

                    string _fileNumber = string.Empty;
                    string _fileSub = string.Empty;
                    string _messageNumber = string.Empty;
                    string _orgId = string.Empty;
                    string _entryDate = string.Empty;
                    string _expirationDate = string.Empty;


                    // The PV section heading is written only when the PV list has at least one
                    // hit.
                    resultSet += "[Multiple Case PV File Hit List]\n";

                    foreach (MultipleCasePVFileHitListType casePVFileHitList in caseFileQueryResponseType.CasePVFileHitList)
                    {
                        // Six fields are reset for each hit, including the entry and expiration
                        // dates.
                        _fileNumber = string.Empty;
                        _fileSub = string.Empty;
                        _messageNumber = string.Empty;
                        _orgId = string.Empty;
                        _entryDate = string.Empty;
                        _expirationDate = string.Empty;

                        if (!string.IsNullOrEmpty(casePVFileHitList.FileNumber))
                        {
                            _fileNumber = casePVFileHitList.FileNumber;
                        }
                        if (!string.IsNullOrEmpty(casePVFileHitList.FileSub))
                        {
                            _fileSub = casePVFileHitList.FileSub;
                        }
                        if (!string.IsNullOrEmpty(casePVFileHitList.MessageNumber))
                        {
                            _messageNumber = casePVFileHitList.MessageNumber;
                        }
                        if (!string.IsNullOrEmpty(casePVFileHitList.OrganizationORIID))
                        {
                            _orgId = casePVFileHitList.OrganizationORIID;
                        }
                        if (!string.IsNullOrEmpty(casePVFileHitList.DateOfEntry))
                        {
                            _entryDate = casePVFileHitList.DateOfEntry;
                        }
                        if (!string.IsNullOrEmpty(casePVFileHitList.DateOfExpiration))
                        {
                            _expirationDate = casePVFileHitList.DateOfExpiration;
                        }

                        string formattedString = string.Empty;
                        char[] messageNumberArray = new char[15 + 1];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref messageNumberArray);

                        char[] fileNumberArray = new char[14 + 1];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref fileNumberArray);

                        char[] subNumberArray = new char[12 + 1];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref subNumberArray);

                        char[] oriArray = new char[13 + 1];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref oriArray);

                        // The entry and expiration date columns are each 11 + 1 = 12 characters;
                        // the other four columns keep the docket widths.
                        char[] entryDateArray = new char[11 + 1];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref entryDateArray);

                        char[] expirationDateArray = new char[11 + 1];
                        CollectFixedPositionFormatHelper.SpaceFillArray(ref expirationDateArray);

                        CollectFixedPositionFormatHelper.StringToArray(ref messageNumberArray, _messageNumber);
                        CollectFixedPositionFormatHelper.StringToArray(ref fileNumberArray, _fileNumber);
                        CollectFixedPositionFormatHelper.StringToArray(ref subNumberArray, _fileSub);
                        CollectFixedPositionFormatHelper.StringToArray(ref oriArray, _orgId);
                        CollectFixedPositionFormatHelper.StringToArray(ref entryDateArray, _entryDate);
                        CollectFixedPositionFormatHelper.StringToArray(ref expirationDateArray, _expirationDate);


                        // Buffer order must match GetCasePVFileHitList's six char[] parameters,
                        // because a swap would compile without error.
                        formattedString = GetCasePVFileHitList(messageNumberArray, fileNumberArray, subNumberArray, oriArray, entryDateArray, expirationDateArray);

                        resultSet = resultSet + string.Format("{0}", formattedString) + "\n";

                        resultSet += "\n";
                    }

                    // This trace logs only the PV section, since the docket text is still held in
                    // docketSection.
                    this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetCaseFileResponseAsTEXT - FormattedString", resultSet, TraceLevel.Info));

                    // The docket text comes first, then the PV text. When the docket list was
                    // empty, docketSection is string.Empty and the result is the PV section alone.
                    resultSet = docketSection + resultSet;
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the method returns whatever resultSet held at the moment
                // of failure.
                this._eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetCaseFileResponseAsTEXT - Exception", ex.ToString(), TraceLevel.Error));
            }
            
            return resultSet;
        }
        

        //case file query response with tracking ID.
        public static string GetCaseDocketFileHitList(char[] msgNumber, char[] fileNumber, char[] subNumber,
                                                        char[] ori, char[] trackingID)
        {
            // Each buffer becomes a string through new string(char[]), keeping its full length,
            // including any trailing characters. For a 16-character message buffer holding "77"
            // and 14 spaces, the line starts "Msg#77", then those 14 spaces, then "File#".
            string formattedString = string.Empty;
            string msg = new string(msgNumber);
            string file = new string(fileNumber);
            string sub = new string(subNumber);
            string orgid = new string(ori);
            string caseid = new string(trackingID);
            // The labels are fixed text with no separators, so column alignment depends entirely
            // on the buffer widths chosen by the caller. This method posts no trace events.
            formattedString = string.Format("Msg#{0}File#{1}File Sub:{2}ORI:{3}Case Tracking ID:{4}", msg, file, sub, orgid, caseid);

            return formattedString;
        }

        //case file query response with entry, exp date.
        public static string GetCasePVFileHitList(char[] msgNumber, char[] fileNumber, char[] subNumber,char[] ori, 
                                                    char[] entryDate, char[] expirationDate)
        {
            // Same conversion as the docket formatter, with entry and expiration date columns in
            // place of the tracking ID; every value is printed at its buffer's full length.
            string formattedString = string.Empty;
            string msg = new string(msgNumber);
            string file = new string(fileNumber);
            string sub = new string(subNumber);
            string orgid = new string(ori);
            string entrydate = new string(entryDate);
            string expdate = new string(expirationDate);

            // Output order is message number, file number, sub, orgId, entry date and expiration
            // date, matching the parameter order.
            formattedString = string.Format("Msg#{0}File#{1}File Sub:{2}ORI:{3}Emtry Date:{4}Expiration Date:{5}", 
                                            msg, file, sub, orgid, entrydate, expdate);

            return formattedString;
        }


        #endregion
    }
}
