/*
 * Turns the hit lists in a person, vehicle and boat query response into readable text blocks.
 * GetQueryHitList checks that the response's QueryHitList and the chosen list are not null and
 * have at least one entry. It then passes the whole QueryHitList to the formatter for that kind of
 * list; the address, boat hull ID and boat make formatters are below. Each formatter writes a
 * bracketed header, then one fixed-width line per hit. A line is built by space-filling char
 * arrays of set widths, writing the hit's values into them and joining them with
 * CollectFixedPositionFormatHelper. Each step posts trace events on _eventBoard, and exceptions
 * inside the methods are caught and traced, not thrown.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy;
using QueryHitListType = QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums.QueryHitListType;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;

#endregion

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    public partial class CollectIncomingResponseParser : IEventBoardSubscriber
    {
        #region Methods

        /// <summary>
        /// Returns the formatted text for one kind of hit list. It returns an empty string when the
        /// response has no QueryHitList, when the chosen list is null or empty, or when the enum
        /// value matches no case. The parameter's type is the Enums.QueryHitListType alias from the
        /// using block and only picks the case. The formatters receive the proxy's own QueryHitList
        /// object, which shares that short name.
        /// </summary>
        public string GetQueryHitList(PersonVehicleBoatQueryResponseType queryResponseType, QueryHitListType queryHitListType)
        {
            // Only a formatter's return value is ever assigned here, so every early exit and the
            // catch path return an empty string, not null.
            var returnString = string.Empty;
            try
            {
                // If queryResponseType itself is null, this line throws a NullReferenceException.
                // The catch below traces it and the method still returns an empty string.
                if (queryResponseType.QueryHitList != null)
                {
                    // Each check that passes posts an Info trace. The log then shows how far a
                    // response got before producing nothing, for example "Not null" for the list
                    // followed by no "> 0" entry.
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "QueryHitList", "Not null", TraceLevel.Info));

                    // Every case follows the same three steps: a null check on its list, a Count()
                    // > 0 check, then a call to the matching formatter. The formatter gets the
                    // whole QueryHitList, not the single list, and reads its own list again from
                    // that object.
                    switch (queryHitListType)
                    {
                        case QueryHitListType.MultipleAddrHitList:
                            if (queryResponseType.QueryHitList.MultipleAddrHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleAddrHitList", "Not null", TraceLevel.Info));
                                // This is the LINQ Count() extension. An empty list skips the
                                // formatter, so no header-only block such as "[Multiple Address
                                // Hit List]\n\n" is produced for a list with no entries.
                                if (queryResponseType.QueryHitList.MultipleAddrHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleAddrHitList.Count()", "> 0", TraceLevel.Info));
                                    // GetMultipleAddressHitList catches its own exceptions. If an
                                    // entry fails, this assigns the block built so far and does
                                    // not reach the catch at the end of this method.
                                    returnString = GetMultipleAddressHitList(queryResponseType.QueryHitList);
                                }
                            }
                            break;

                        case QueryHitListType.MultipleBoatHullIDHitList:
                            if (queryResponseType.QueryHitList.MultipleBoatHullIDHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleBoatHullIDHitList", "Not null", TraceLevel.Info));
                                if (queryResponseType.QueryHitList.MultipleBoatHullIDHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleBoatHullIDHitList.Count()", "> 0", TraceLevel.Info));
                                    // The boat hull ID formatter below uses the same column widths
                                    // as the address formatter.
                                    returnString = GetMultipleBoatHullIDHitList(queryResponseType.QueryHitList);
                                }
                            }
                            break;

                        case QueryHitListType.MultipleBoatMakeHitList:
                            if (queryResponseType.QueryHitList.MultipleBoatMakeHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleBoatMakeHitList", "Not null", TraceLevel.Info));
                                if (queryResponseType.QueryHitList.MultipleBoatMakeHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleBoatMakeHitList.Count()", "> 0", TraceLevel.Info));
                                    // The boat make formatter below has its own nine-column
                                    // layout.
                                    returnString = GetMultipleBoatMakeHitList(queryResponseType.QueryHitList);
                                }
                            }
                            break;

                        case QueryHitListType.MultipleBoatRegHitList:
                            if (queryResponseType.QueryHitList.MultipleBoatRegHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleBoatRegHitList", "Not null", TraceLevel.Info));
                                if (queryResponseType.QueryHitList.MultipleBoatRegHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleBoatRegHitList.Count()", "> 0", TraceLevel.Info));
                                    // The remaining cases use the same guard and call. Each
                                    // formatter sets its own header text and column widths.
                                    returnString = GetMultipleBoatRegHitList(queryResponseType.QueryHitList);
                                }
                            }
                            break;

                        case QueryHitListType.MultipleFBIIDHitList:
                            if (queryResponseType.QueryHitList.MultipleFBIIDHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleFBIIDHitList", "Not null", TraceLevel.Info));
                                if (queryResponseType.QueryHitList.MultipleFBIIDHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleFBIIDHitList.Count()", "> 0", TraceLevel.Info));
                                    returnString = GetMultipleFBIIDHitList(queryResponseType.QueryHitList);
                                }
                            }
                            break;

                        case QueryHitListType.MultipleLicenseHitList:
                            if (queryResponseType.QueryHitList.MultipleLicenseHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleLicenseHitList", "Not null", TraceLevel.Info));
                                if (queryResponseType.QueryHitList.MultipleLicenseHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleLicenseHitList.Count()", "> 0", TraceLevel.Info));
                                    returnString = GetMultipleLicenseHitList(queryResponseType.QueryHitList);
                                }
                            }
                            break;

                        case QueryHitListType.MultipleMiscNumberHitList:
                            if (queryResponseType.QueryHitList.MultipleMiscNumberHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleMiscNumberHitList", "Not null", TraceLevel.Info));
                                if (queryResponseType.QueryHitList.MultipleMiscNumberHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleMiscNumberHitList.Count()", "> 0", TraceLevel.Info));
                                    returnString = GetMultipleMiscNumberHitList(queryResponseType.QueryHitList);
                                }
                            }
                            break;

                        case QueryHitListType.MultiplePersonHitList:
                            if (queryResponseType.QueryHitList.MultiplePersonHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultiplePersonHitList", "Not null", TraceLevel.Info));
                                if (queryResponseType.QueryHitList.MultiplePersonHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultiplePersonHitList.Count()", "> 0", TraceLevel.Info));
                                    returnString = GetMultiplePersonHitList(queryResponseType.QueryHitList);
                                }
                            }
                            break;

                        case QueryHitListType.MultipleSSNHitList:
                            if (queryResponseType.QueryHitList.MultipleSSNHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleSSNHitList", "Not null", TraceLevel.Info));
                                if (queryResponseType.QueryHitList.MultipleSSNHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleSSNHitList.Count()", "> 0", TraceLevel.Info));
                                    returnString = GetMultipleSSNHitList(queryResponseType.QueryHitList);
                                }
                            }
                            break;

                        case QueryHitListType.MultipleVehicleMakeHitList:
                            if (queryResponseType.QueryHitList.MultipleVehicleMakeHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleMakeHitList", "Not null", TraceLevel.Info));
                                if (queryResponseType.QueryHitList.MultipleVehicleMakeHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleMakeHitList.Count()", "> 0", TraceLevel.Info));
                                    returnString = GetMultipleVehicleMakeHitList(queryResponseType.QueryHitList);
                                }
                            }
                            break;

                        case QueryHitListType.MultipleVehicleRegHitList:
                            if (queryResponseType.QueryHitList.MultipleVehicleRegHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleRegHitList", "Not null", TraceLevel.Info));
                                if (queryResponseType.QueryHitList.MultipleVehicleRegHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleRegHitList.Count()", "> 0", TraceLevel.Info));
                                    returnString = GetMultipleVehicleRegHitList(queryResponseType.QueryHitList);
                                }
                            }
                            break;

                        case QueryHitListType.MultipleVehicleVINHitList:
                            if (queryResponseType.QueryHitList.MultipleVehicleVINHitList != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleVINHitList", "Not null", TraceLevel.Info));
                                if (queryResponseType.QueryHitList.MultipleVehicleVINHitList.Count() > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleVehicleVINHitList.Count()", "> 0", TraceLevel.Info));
                                    returnString = GetMultipleVehicleVINHitList(queryResponseType.QueryHitList);
                                }
                            }
                            // This is the last case and the switch has no default branch, so an
                            // enum value not listed above leaves returnString empty.
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is traced at Error level and not rethrown. Callers see
                // only the empty or partial string, so the trace is the only place where an
                // exception shows.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetQueryHitList - Exception", ex.ToString(), TraceLevel.Error));
            }

            return returnString;
        }

        /// <summary>
        /// Formats every entry of MultipleAddrHitList as one fixed-width line: address, message
        /// number, file number, file sub and ORIID. The parameter is the proxy's QueryHitListType,
        /// not the enum with the same name, which is why its type is fully qualified. With two hits
        /// the result is "[Multiple Address Hit List]\n" + line1 + "\n\n" + line2 + "\n\n" + "\n".
        /// </summary>
        private string GetMultipleAddressHitList(PersonVehicleBoatQueryProxy.QueryHitListType queryHitListType)
        {
            // Every field starts as string.Empty, so a value missing from the response becomes an
            // empty string, never null, before it is joined or written into an array.
            var fileNumber = string.Empty;
            var fileSub = string.Empty;
            var messageNumber = string.Empty;
            var organizationORIID = string.Empty;
            var addressCategoryCode = string.Empty;
            var addressCategoryText = string.Empty;
            var city = string.Empty;
            var county = string.Empty;
            var documentedAddressDate = string.Empty;
            var stateCode = string.Empty;
            var streetName = string.Empty;
            var streetNumber = string.Empty;
            var zipCode = string.Empty;
            var zipCodeExtension = string.Empty;
            // Holds the whole block. If an exception occurs, what was appended so far stays here
            // and is returned, so the result can hold the header and only the earlier hits.
            var formattedString = string.Empty;

            try
            {
                // The header is written before the loop, so it appears even if the first hit
                // fails.
                formattedString += "[Multiple Address Hit List]\n";
                // Iterating a null list would throw into the catch below. GetQueryHitList checks
                // the list for null and for entries before it calls this method.
                foreach (var multipleAddrHitList in queryHitListType.MultipleAddrHitList)
                {
                    // clear variables
                    fileNumber = string.Empty;
                    // The locals are declared outside the loop and reused for each hit. Without
                    // these resets, a hit with an empty FileSub would show the previous hit's
                    // FileSub, because the copies below skip null and empty values.
                    fileSub = string.Empty;
                    messageNumber = string.Empty;
                    organizationORIID = string.Empty;
                    addressCategoryCode = string.Empty;
                    addressCategoryText = string.Empty;
                    city = string.Empty;
                    county = string.Empty;
                    documentedAddressDate = string.Empty;
                    stateCode = string.Empty;
                    streetName = string.Empty;
                    streetNumber = string.Empty;
                    zipCode = string.Empty;
                    zipCodeExtension = string.Empty;

                    // Pull out the needed parts for processing
                    if (!string.IsNullOrEmpty(multipleAddrHitList.FileNumber))
                    {
                        // A null or empty value in the response leaves the field as string.Empty.
                        fileNumber = multipleAddrHitList.FileNumber;
                    }
                    if (!string.IsNullOrEmpty(multipleAddrHitList.FileSub))
                    {
                        fileSub = multipleAddrHitList.FileSub;
                    }
                    if (!string.IsNullOrEmpty(multipleAddrHitList.MessageNumber))
                    {
                        messageNumber = multipleAddrHitList.MessageNumber;
                    }
                    if (!string.IsNullOrEmpty(multipleAddrHitList.OrganizationORIID))
                    {
                        organizationORIID = multipleAddrHitList.OrganizationORIID;
                    }

                    // A hit with no SubjectAddress keeps every address part empty. Its address
                    // column then holds only the separators from the join below.
                    if (multipleAddrHitList.SubjectAddress != null)
                    {
                        if (!string.IsNullOrEmpty(multipleAddrHitList.SubjectAddress.AddressCategoryCode))
                        {
                            addressCategoryCode = multipleAddrHitList.SubjectAddress.AddressCategoryCode;
                        }
                        if (!string.IsNullOrEmpty(multipleAddrHitList.SubjectAddress.AddressCategoryText))
                        {
                            addressCategoryText = multipleAddrHitList.SubjectAddress.AddressCategoryText;
                        }
                        if (!string.IsNullOrEmpty(multipleAddrHitList.SubjectAddress.City))
                        {
                            city = multipleAddrHitList.SubjectAddress.City;
                        }
                        if (!string.IsNullOrEmpty(multipleAddrHitList.SubjectAddress.County))
                        {
                            county = multipleAddrHitList.SubjectAddress.County;
                        }
                        if (!string.IsNullOrEmpty(multipleAddrHitList.SubjectAddress.DocumentedAddressDate))
                        {
                            documentedAddressDate = multipleAddrHitList.SubjectAddress.DocumentedAddressDate;
                        }
                        if (!string.IsNullOrEmpty(multipleAddrHitList.SubjectAddress.StateCode))
                        {
                            stateCode = multipleAddrHitList.SubjectAddress.StateCode;
                        }
                        if (!string.IsNullOrEmpty(multipleAddrHitList.SubjectAddress.StreetName))
                        {
                            streetName = multipleAddrHitList.SubjectAddress.StreetName;
                        }
                        if (!string.IsNullOrEmpty(multipleAddrHitList.SubjectAddress.StreetNumber))
                        {
                            streetNumber = multipleAddrHitList.SubjectAddress.StreetNumber;
                        }
                        if (!string.IsNullOrEmpty(multipleAddrHitList.SubjectAddress.ZipCode))
                        {
                            zipCode = multipleAddrHitList.SubjectAddress.ZipCode;
                        }
                        if (!string.IsNullOrEmpty(multipleAddrHitList.SubjectAddress.ZipCodeExtension))
                        {
                            zipCodeExtension = multipleAddrHitList.SubjectAddress.ZipCodeExtension;
                        }
                    }

                    var formattedStringMain = string.Empty;

                    // SetSizes
                    var addressArray = new char[72];
                    // Each column is a fixed-length char array that goes through SpaceFillArray
                    // before StringToArray writes its value. The widths are 72, 16, 15, 13 and 14,
                    // which is 130 characters per line. The arrays are passed to the helper in
                    // this order.
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref addressArray);
                    var msgNumArray = new char[16];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref msgNumArray);
                    var mnpFileArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref mnpFileArray);
                    var mnpFileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref mnpFileSubArray);
                    var oriArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref oriArray);

                    // Fill each of the arrays enough so they will maintain their position
                    CollectFixedPositionFormatHelper.StringToArray(ref addressArray, streetNumber + " " + streetName + ", " + city + ", " + stateCode + " " + zipCode);
                    // The address value written just above joins street number, space, street
                    // name, comma and space, city, comma and space, state, space and zip. With
                    // every part empty the column starts with " , ,  ", six characters, and the
                    // rest of the width comes from SpaceFillArray.
                    CollectFixedPositionFormatHelper.StringToArray(ref msgNumArray, messageNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref mnpFileArray, fileNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref mnpFileSubArray, fileSub);
                    CollectFixedPositionFormatHelper.StringToArray(ref oriArray, organizationORIID);

                    // Format the single line
                    formattedStringMain = CollectFixedPositionFormatHelper.GetMultipleAddressHitList(addressArray, msgNumArray, mnpFileArray, mnpFileSubArray,
                                                               oriArray);

                    // string.Format with "{0}" gives the line text unchanged, or an empty string
                    // if it is null. Each line is followed by a blank line.
                    formattedString += string.Format("{0}", formattedStringMain) + "\n\n";
                }
                // The block ends with one more newline after the last hit's blank line.
                formattedString += "\n";
                // The whole block is traced at Info level, so every formatted hit appears in the
                // trace log.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleAddressHitList - FormattedString", formattedString, TraceLevel.Info));
            }
            catch (Exception ex)
            {
                // The error is traced and the method continues to the return with whatever text
                // was built.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetMultipleAddressHitList - Exception", ex.ToString(), TraceLevel.Error));
            }

            // The return value is never null: it starts empty and only has strings appended to it.
            return formattedString;
        }

        /// <summary>
        /// Uses the same steps as the address formatter for MultipleBoatHullIDHitList. The hull ID
        /// is the only value taken from each hit besides the four shared identifiers. It goes into
        /// the 72-wide first column, whose array is named regNumArray. The line is built by the
        /// helper's GetMultipleBoatHullHitList, whose name differs from this method's.
        /// </summary>
        private string GetMultipleBoatHullIDHitList(PersonVehicleBoatQueryProxy.QueryHitListType queryHitListType)
        {
            var fileNumber = string.Empty;
            var fileSub = string.Empty;
            var messageNumber = string.Empty;
            var organizationORIID = string.Empty;
            var hullID = string.Empty;
            // Holds the header and each finished line. An exception keeps what was appended so
            // far.
            var formattedString = string.Empty;

            try
            {
                // The header goes out before the loop, so a failure on the first hit still returns
                // this one line.
                formattedString += "[Multiple Boat Hull ID Hit List]\n";
                foreach (var multipleBoatHullIDHitList in queryHitListType.MultipleBoatHullIDHitList)
                {
                    // clear variables
                    fileNumber = string.Empty;
                    // Resetting each pass keeps a value from the previous hit from carrying over,
                    // because the copies below assign only non-empty values.
                    fileSub = string.Empty;
                    messageNumber = string.Empty;
                    organizationORIID = string.Empty;
                    hullID = string.Empty;

                    // Pull out the needed parts for processing
                    if (!string.IsNullOrEmpty(multipleBoatHullIDHitList.FileNumber))
                    {
                        fileNumber = multipleBoatHullIDHitList.FileNumber;
                    }
                    if (!string.IsNullOrEmpty(multipleBoatHullIDHitList.FileSub))
                    {
                        fileSub = multipleBoatHullIDHitList.FileSub;
                    }
                    if (!string.IsNullOrEmpty(multipleBoatHullIDHitList.MessageNumber))
                    {
                        messageNumber = multipleBoatHullIDHitList.MessageNumber;
                    }
                    if (!string.IsNullOrEmpty(multipleBoatHullIDHitList.OrganizationORIID))
                    {
                        organizationORIID = multipleBoatHullIDHitList.OrganizationORIID;
                    }
                    // A missing hull ID leaves the first column filled only by SpaceFillArray.
                    if (!string.IsNullOrEmpty(multipleBoatHullIDHitList.HullID))
                    {
                        hullID = multipleBoatHullIDHitList.HullID;
                    }

                    var formattedStringMain = string.Empty;

                    // SetSizes
                    var regNumArray = new char[72];
                    // The widths match the address layout: 72, 16, 15, 13 and 14, 130 characters
                    // per line.
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref regNumArray);
                    var msgNumArray = new char[16];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref msgNumArray);
                    var mnpFileArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref mnpFileArray);
                    var mnpFileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref mnpFileSubArray);
                    var oriArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref oriArray);

                    // Fill each of the arrays enough so they will maintain their position
                    CollectFixedPositionFormatHelper.StringToArray(ref regNumArray, hullID);
                    // The four shared identifier columns are filled the same way as in the address
                    // formatter.
                    CollectFixedPositionFormatHelper.StringToArray(ref msgNumArray, messageNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref mnpFileArray, fileNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref mnpFileSubArray, fileSub);
                    CollectFixedPositionFormatHelper.StringToArray(ref oriArray, organizationORIID);

                    // Format the single line
                    formattedStringMain = CollectFixedPositionFormatHelper.GetMultipleBoatHullHitList(regNumArray, msgNumArray, mnpFileArray, mnpFileSubArray,
                                                               oriArray);

                    // Each hit line is followed by a blank line, as in the address block.
                    formattedString += string.Format("{0}", formattedStringMain) + "\n\n";
                }
                // The block ends with one more newline after the last hit.
                formattedString += "\n";
                // The full block is traced at Info level.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleBoatHullIDHitList - FormattedString", formattedString, TraceLevel.Info));
            }
            catch (Exception ex)
            {
                // The exception is traced and not rethrown, and the partial block is returned.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetMultipleBoatHullIDHitList - Exception", ex.ToString(), TraceLevel.Error));
            }

            return formattedString;
        }

        /// <summary>
        /// Formats MultipleBoatMakeHitList entries into nine columns: make, model, year, boat type,
        /// colors, message number, file number, file sub and ORIID. Unlike the address formatter,
        /// it reads every value directly from the hit, with no nested object to check for null.
        /// </summary>
        private string GetMultipleBoatMakeHitList(PersonVehicleBoatQueryProxy.QueryHitListType queryHitListType)
        {
            var fileNumber = string.Empty;
            var fileSub = string.Empty;
            var messageNumber = string.Empty;
            var organizationORIID = string.Empty;
            var boatTypeCode = string.Empty;
            var colorPrimaryCode = string.Empty;
            var colorSecondaryCode = string.Empty;
            var makeCode = string.Empty;
            var modelCode = string.Empty;
            var modelYear = string.Empty;
            // Collects the header and one line per hit. Lines already appended survive an
            // exception in a later hit.
            var formattedString = string.Empty;

            try
            {
                // The header is appended before any hit is read.
                formattedString += "[Multiple Boat Make Hit List]\n";
                foreach (var multipleBoatMakeHitList in queryHitListType.MultipleBoatMakeHitList)
                {
                    // clear variables
                    fileNumber = string.Empty;
                    // The reset matters for the same reason as in the other formatters: each copy
                    // below runs only when the source value is non-empty.
                    fileSub = string.Empty;
                    messageNumber = string.Empty;
                    organizationORIID = string.Empty;
                    boatTypeCode = string.Empty;
                    colorPrimaryCode = string.Empty;
                    colorSecondaryCode = string.Empty;
                    makeCode = string.Empty;
                    modelCode = string.Empty;
                    modelYear = string.Empty;

                    // Pull out the needed parts for processing
                    if (!string.IsNullOrEmpty(multipleBoatMakeHitList.FileNumber))
                    {
                        fileNumber = multipleBoatMakeHitList.FileNumber;
                    }
                    if (!string.IsNullOrEmpty(multipleBoatMakeHitList.FileSub))
                    {
                        fileSub = multipleBoatMakeHitList.FileSub;
                    }
                    if (!string.IsNullOrEmpty(multipleBoatMakeHitList.MessageNumber))
                    {
                        messageNumber = multipleBoatMakeHitList.MessageNumber;
                    }
                    if (!string.IsNullOrEmpty(multipleBoatMakeHitList.OrganizationORIID))
                    {
                        organizationORIID = multipleBoatMakeHitList.OrganizationORIID;
                    }

                    // Each boat attribute stays empty when the response leaves it null or empty.
                    if (!string.IsNullOrEmpty(multipleBoatMakeHitList.BoatTypeCode))
                    {
                        boatTypeCode = multipleBoatMakeHitList.BoatTypeCode;
                    }
                    if (!string.IsNullOrEmpty(multipleBoatMakeHitList.ColorPrimaryCode))
                    {
                        colorPrimaryCode = multipleBoatMakeHitList.ColorPrimaryCode;
                    }
                    if (!string.IsNullOrEmpty(multipleBoatMakeHitList.ColorSecondaryCode))
                    {
                        colorSecondaryCode = multipleBoatMakeHitList.ColorSecondaryCode;
                    }
                    if (!string.IsNullOrEmpty(multipleBoatMakeHitList.MakeCode))
                    {
                        makeCode = multipleBoatMakeHitList.MakeCode;
                    }
                    if (!string.IsNullOrEmpty(multipleBoatMakeHitList.ModelCode))
                    {
                        modelCode = multipleBoatMakeHitList.ModelCode;
                    }
                    if (!string.IsNullOrEmpty(multipleBoatMakeHitList.ModelYear))
                    {
                        modelYear = multipleBoatMakeHitList.ModelYear;
                    }

                    var formattedStringMain = string.Empty;

                    // SetSizes
                    var makeArray = new char[21];
                    // The widths are 21, 20, 8, 17, 38, 15, 15, 13 and 14, which is 161 characters
                    // per line. The message number column is 15 wide here, against 16 in the
                    // address and hull ID layouts.
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref makeArray);
                    var modelArray = new char[20];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref modelArray);
                    var yearArray = new char[8];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref yearArray);
                    var typeArray = new char[17];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref typeArray);
                    var colorsArray = new char[38];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref colorsArray);
                    var msgNumArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref msgNumArray);
                    var mnpFileArray = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref mnpFileArray);
                    var mnpFileSubArray = new char[13];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref mnpFileSubArray);
                    var oriArray = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref oriArray);

                    // Fill each of the arrays enough so they will maintain their position
                    CollectFixedPositionFormatHelper.StringToArray(ref makeArray, makeCode);
                    // Make, model, year and type each go into their own column, in the order the
                    // helper takes them.
                    CollectFixedPositionFormatHelper.StringToArray(ref modelArray, modelCode);
                    CollectFixedPositionFormatHelper.StringToArray(ref yearArray, modelYear);
                    CollectFixedPositionFormatHelper.StringToArray(ref typeArray, boatTypeCode);
                    // The two color codes are joined with one space. A primary "RED" and secondary
                    // "WHI" give "RED WHI"; when both are empty, the column gets a single space
                    // before the fill.
                    CollectFixedPositionFormatHelper.StringToArray(ref colorsArray, colorPrimaryCode + " " + colorSecondaryCode);
                    CollectFixedPositionFormatHelper.StringToArray(ref msgNumArray, messageNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref mnpFileArray, fileNumber);
                    CollectFixedPositionFormatHelper.StringToArray(ref mnpFileSubArray, fileSub);
                    CollectFixedPositionFormatHelper.StringToArray(ref oriArray, organizationORIID);

                    // Format the single line
                    formattedStringMain = CollectFixedPositionFormatHelper.GetMultipleBoatMakeHitList(makeArray, modelArray, yearArray, typeArray, colorsArray,
                                                                 msgNumArray, mnpFileArray, mnpFileSubArray,
                                                                 oriArray);

                    // Each hit line is followed by a blank line, like the other two blocks.
                    formattedString += string.Format("{0}", formattedStringMain) + "\n\n";
                }
                // The block ends with one more newline.
                formattedString += "\n";
                // The finished block is traced at Info level.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleBoatMakeHitList - FormattedString", formattedString, TraceLevel.Info));
            }
            catch (Exception ex)
            {
                // The exception is traced and not rethrown. The returned text keeps the header and
                // any hit lines finished before the failure.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "MultipleBoatMakeHitList - Exception", ex.ToString(), TraceLevel.Error));
            }

            // The result is never null, because it only grows by appending strings to an empty
            // start.
            return formattedString;
        }

        #endregion
    }
}
