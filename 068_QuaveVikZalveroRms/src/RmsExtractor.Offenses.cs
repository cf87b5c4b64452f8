/*
 * Builds the offense list for one case. It checks that the case number is 16 characters long,
 * resolves the agency code that every later lookup uses, and reads the case's OFFENSE records,
 * skipping any whose expunged flag is "Y". For each remaining record it turns coded fields into
 * code, description and federal-code entries through the lookup manager. It then reads the
 * OFFENSEX, OFFENQST and RELATOFF tables for that record, and last it pulls docket and property
 * data through other extractor methods. The OFFENSEX read has to come before the RELATOFF read,
 * because the offense GUID it yields is the RELATOFF search value. Output offenses are appended in
 * the order the OFFENSE list call returns the records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms
{
    /// <summary>
    /// This class is used to retrieve a produce a list of data objects that represent the RMS ZALVERO Objects
    /// </summary>
    public partial class RmsExtractor : IDisposable
    {
        /// <summary>
        /// Retrieves all of the offense inforamtion matching criteria provided to the method
        /// </summary>
        /// <param name="caseNumber">case number to query</param>
        /// <param name="excludeOfficerInformation">flag to exclude officer information</param>
        /// <param name="ignoreExclusions">flag to indicate exclusion of records where the rules would not permit the infromation to be imported</param>        
        /// <returns>Returns a list of offense records with the document information.</returns>
        public List<DataObjects.Offense> GetOffenses(string caseNumber, bool excludeOfficerInformation, bool ignoreExclusions)
        {
            // The result starts empty and is returned as it is when the case has no OFFENSE rows
            // or when every row is expunged, so a normal return is never null.
            List<DataObjects.Offense> offenses = new List<DataObjects.Offense>();
            // Filled once from the case number and then passed to every description and
            // federal-code lookup below, so all lookups for the case use the same agency code.
            string agencyCode = string.Empty;

            //Check to insure that caseNumber is the correct length
            if (caseNumber.Length != 16)
            {
                // Only the length is checked here. A 15- or 17-character value throws before any
                // table is opened, while any 16-character value goes on to the agency lookup
                // whatever its content. A null case number fails on the Length access with a
                // NullReferenceException instead of this FormatException.
                throw new FormatException(String.Format("({0}) is not a correct 16 Character Case Number Format",
                    caseNumber));
            }

            //Get the Agency Code
            using (CaseNumberManager caseNumberManager = new CaseNumberManager(_quasaLin))
            {
                // The manager is disposed right after this call, and only the returned agency
                // string is kept for the rest of the method.
                agencyCode = caseNumberManager.GetAgencyCodeFromCaseNumber(caseNumber);
            }

            //Create the Offense Local Resource Under the Manager that has the
            //connectivity to the database
            using (OffenseDALC offenseTable =
                new OffenseDALC(_quasaLin.DataFilePath("OFFENSE"), " ",
                    true, BtrFileMode.Normal, -1, " "))
            {
                // Search template for the OFFENSE list call, with only the case number filled in;
                // it is kept alive until after the loop and disposed at the end of the table's
                // using block.
                QuaveVik.Zalvero.Common.Objects.Offense offense = new QuaveVik.Zalvero.Common.Objects.Offense();
                offense.AutoTrimFields = true;
                offense.Casenum = caseNumber;

                //Get the list of RMS Offenses for the Case Number provided
                List<QuaveVik.Zalvero.Common.Objects.Offense> offensRecords = offenseTable.GetList(offense, 0);
                // Each returned record yields at most one output offense. Expunged records are
                // dropped before any child table is opened for them, so they add no docket or
                // property calls.
                foreach (QuaveVik.Zalvero.Common.Objects.Offense localOffenseRecord in offensRecords)
                {
                    //Look to see if this has been expunged.
                    if (localOffenseRecord.ExpungedYN != "Y")
                    {
                        // Seq is parsed with int.Parse just below, so an empty or non-numeric
                        // sequence throws a FormatException and ends the whole call; offenses
                        // already built are not returned.
                        localOffenseRecord.AutoTrimFields = true;

                        //Create a string object that will store the off
                        String offenseGUID = string.Empty;

                        //Create the CAPTOR DataObjects Offense Object        
                        DataObjects.Offense offenseDataObject = new DataObjects.Offense();

                        //Assign the sequence number to Sequence Number
                        offenseDataObject.SequenceNumber = int.Parse(localOffenseRecord.Seq);

                        //Set Outside Origination based upon the RMS records definition of Created in Arrest
                        //created in arrest starts with a true if the value is 2
                        //else it falls through with a false
                        offenseDataObject.OutsideOrigination =
                            !StringHelper.GetBooleanValue(localOffenseRecord.CreatedInArrest);

                        //Set the Method of Entry from the RMS Record
                        offenseDataObject.MethodOfEntry.Code = localOffenseRecord.MethodOfEntry;
                        // This is the three-step pattern used for nearly every coded field below.
                        // The raw code is copied, the description is looked up even when the code
                        // is blank, and the federal code is fetched only for a non-blank code
                        // through GetLookupData with the same table and the "FedCode" argument.
                        offenseDataObject.MethodOfEntry.Description =
                            this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "27",
                                localOffenseRecord.MethodOfEntry, agencyCode);
                        // The whitespace test means a blank or space-only code leaves FederalCode
                        // unset, while Description still holds whatever the description lookup
                        // returned for that blank code.
                        if (!String.IsNullOrWhiteSpace(localOffenseRecord.MethodOfEntry))
                        {
                            offenseDataObject.MethodOfEntry.FederalCode =
                                this._lookupDataManager.GetLookupData(LookupTableType.UCR, "27",
                                    localOffenseRecord.MethodOfEntry, "FedCode", agencyCode);
                        }

                        //Set the cargo theft indicator from the RMS Object
                        offenseDataObject.CargoTheft = StringHelper.GetBooleanValue(localOffenseRecord.CargoTheftYN);

                        //Set the expunged charge Indicator to the value found in RMS
                        offenseDataObject.ChargeExpunged = StringHelper.GetBooleanValue(localOffenseRecord.ExpungedYN);


                        //set the reference case number and reference sequence number to that contained 
                        //on the record
                        offenseDataObject.ReferencedCaseNumber = localOffenseRecord.ReferToCase;
                        // The reference fields are copied as stored strings, with no lookup and no
                        // check that the referenced case or sequence exists.
                        offenseDataObject.ReferencedCaseSequenceNumber = localOffenseRecord.ReferToSeq;

                        //set the existing citation fields collected 
                        offenseDataObject.CitationReferenceNumber = localOffenseRecord.CitationRefNum;
                        // The citation fields are passed through unchanged, as are the reference
                        // fields above.
                        offenseDataObject.CitationReferenceViolationSeqNumber = localOffenseRecord.CitationRefOffSeqNum;

                        //Set the Entry Types for Gangs, Domestic and Mental Health
                        offenseDataObject.GamblingIndicator = StringHelper.GetBooleanValue(localOffenseRecord.Gambling);
                        // Each indicator goes through StringHelper.GetBooleanValue, so the set of
                        // stored values that count as true is decided there and not here.
                        offenseDataObject.GangIndicator = StringHelper.GetBooleanValue(localOffenseRecord.Gang);
                        offenseDataObject.DomesticViolenceIndicator =
                            StringHelper.GetBooleanValue(localOffenseRecord.Domestic);
                        // Mental health follows the same conversion as the gang and domestic
                        // violence indicators above.
                        offenseDataObject.MentalHealthIndicator =
                            StringHelper.GetBooleanValue(localOffenseRecord.MentalHealth);

                        //Set the include on complaint indicator from the RMS record
                        offenseDataObject.IncludeOnComplaint =
                            StringHelper.GetBooleanValue(localOffenseRecord.IncludeOnComplaint);


                        // Load the data for any of the UCR Fields as to be populated from the offense extension table too

                        //Set the Offense Justifiable Homicide
                        offenseDataObject.JustifiableHomicide.Code = localOffenseRecord.JustifiableHomicide;
                        // Justifiable homicide is a single value, not a list, and it is filled for
                        // every non-expunged record whatever the department's state, unlike the
                        // fields in the "OH" block further down.
                        offenseDataObject.JustifiableHomicide.Description =
                            this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "11",
                                localOffenseRecord.JustifiableHomicide, agencyCode);

                        if (!String.IsNullOrWhiteSpace(localOffenseRecord.JustifiableHomicide))
                        {
                            offenseDataObject.JustifiableHomicide.FederalCode =
                                this._lookupDataManager.GetLookupData(LookupTableType.UCR, "11",
                                    localOffenseRecord.JustifiableHomicide, "FedCode", agencyCode);
                        }

                        //Check to see if AggrAssaultHomicide1 is populated - dropdown 1 - 
                        if (!String.IsNullOrEmpty(localOffenseRecord.AggrAssaultHomicide1))
                        {
                            // Up to two aggravated assault or homicide values are kept. Each one
                            // is added only when its field is non-empty, so an empty first field
                            // with a filled second field gives a one-element list that holds the
                            // second value.
                            GenericCodeDescription aggravatedAssaultHomicide = new GenericCodeDescription();
                            aggravatedAssaultHomicide.Code = localOffenseRecord.AggrAssaultHomicide1;
                            aggravatedAssaultHomicide.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "10",
                                    localOffenseRecord.AggrAssaultHomicide1, agencyCode);
                            // The outer test uses IsNullOrEmpty and this one uses
                            // IsNullOrWhiteSpace. A value made only of spaces therefore passes the
                            // first test and is added to the list with a description but without a
                            // federal code.
                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.AggrAssaultHomicide1))
                            {
                                aggravatedAssaultHomicide.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "10",
                                        localOffenseRecord.AggrAssaultHomicide1, "FedCode", agencyCode);
                            }

                            //Add the enhancer to the list
                            offenseDataObject.AggravatedAssaultHomicideList.Add(aggravatedAssaultHomicide);
                        }

                        //Check to see if AggrAssaultHomicide2 is populated - dropdown 2
                        if (!String.IsNullOrEmpty(localOffenseRecord.AggrAssaultHomicide2))
                        {
                            // Both slots use the same lookup table and go into the same list,
                            // which does not record which slot a value came from.
                            GenericCodeDescription aggravatedAssaultHomicide2 = new GenericCodeDescription();
                            aggravatedAssaultHomicide2.Code = localOffenseRecord.AggrAssaultHomicide2;
                            aggravatedAssaultHomicide2.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "10",
                                    localOffenseRecord.AggrAssaultHomicide2, agencyCode);
                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.AggrAssaultHomicide2))
                            {
                                aggravatedAssaultHomicide2.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "10",
                                        localOffenseRecord.AggrAssaultHomicide2, "FedCode", agencyCode);
                            }

                            //Add the enhancer to the list
                            offenseDataObject.AggravatedAssaultHomicideList.Add(aggravatedAssaultHomicide2);
                        }

                        //Only handle this block of UCR data for Ohio departments
                        if (this._quasaLin.Depart.State == "OH")
                        {
                            //Check to see if MethodOfOperation1 is populated - dropdown1
                            if (!String.IsNullOrEmpty(localOffenseRecord.MethodOfOperation1))
                            {
                                // This whole block runs only when the department's state is
                                // exactly "OH" (an ordinal, case-sensitive comparison). For other
                                // departments MethodOfOperation, DirectionUsed and the three entry
                                // fields below stay as the data object was constructed. Up to five
                                // method-of-operation slots share one lookup table.
                                GenericCodeDescription localMethodOfOperation = new GenericCodeDescription();
                                localMethodOfOperation.Code = localOffenseRecord.MethodOfOperation1;
                                localMethodOfOperation.Description =
                                    this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "96",
                                        localOffenseRecord.MethodOfOperation1, agencyCode);
                                // As in the other list slots, a space-only value is added with a
                                // description but no federal code.
                                if (!String.IsNullOrWhiteSpace(localOffenseRecord.MethodOfOperation1))
                                {
                                    localMethodOfOperation.FederalCode =
                                        this._lookupDataManager.GetLookupData(LookupTableType.UCR, "96",
                                            localOffenseRecord.MethodOfOperation1, "FedCode", agencyCode);
                                }

                                //Add the enhancer to the list
                                offenseDataObject.MethodOfOperation.Add(localMethodOfOperation);
                            }

                            //Check to see if MethodOfOperation2 is populated - dropdown2
                            if (!String.IsNullOrEmpty(localOffenseRecord.MethodOfOperation2))
                            {
                                // Slots are compacted as they are added. With MethodOfOperation1 =
                                // "A", MethodOfOperation2 empty and MethodOfOperation3 = "B", the
                                // list ends up as [A, B], so list index 1 holds slot 3, not slot
                                // 2.
                                GenericCodeDescription localMethodOfOperation2 = new GenericCodeDescription();
                                localMethodOfOperation2.Code = localOffenseRecord.MethodOfOperation2;
                                localMethodOfOperation2.Description =
                                    this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "96",
                                        localOffenseRecord.MethodOfOperation2, agencyCode);
                                if (!String.IsNullOrWhiteSpace(localOffenseRecord.MethodOfOperation2))
                                {
                                    localMethodOfOperation2.FederalCode =
                                        this._lookupDataManager.GetLookupData(LookupTableType.UCR, "96",
                                            localOffenseRecord.MethodOfOperation2, "FedCode", agencyCode);
                                }

                                //Add the enhancer to the list
                                offenseDataObject.MethodOfOperation.Add(localMethodOfOperation2);
                            }

                            //Check to see if MethodOfOperation3 is populated - dropdown3
                            if (!String.IsNullOrEmpty(localOffenseRecord.MethodOfOperation3))
                            {
                                // The third slot is handled the same way, so its position in the
                                // list depends on how many earlier slots were filled.
                                GenericCodeDescription localMethodOfOperation3 = new GenericCodeDescription();
                                localMethodOfOperation3.Code = localOffenseRecord.MethodOfOperation3;
                                localMethodOfOperation3.Description =
                                    this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "96",
                                        localOffenseRecord.MethodOfOperation3, agencyCode);
                                if (!String.IsNullOrWhiteSpace(localOffenseRecord.MethodOfOperation3))
                                {
                                    localMethodOfOperation3.FederalCode =
                                        this._lookupDataManager.GetLookupData(LookupTableType.UCR, "96",
                                            localOffenseRecord.MethodOfOperation3, "FedCode", agencyCode);
                                }

                                //Add the enhancer to the list
                                offenseDataObject.MethodOfOperation.Add(localMethodOfOperation3);
                            }

                            //Check to see if MethodOfOperation4 is populated - dropdown4
                            if (!String.IsNullOrEmpty(localOffenseRecord.MethodOfOperation4))
                            {
                                // The fourth slot uses the same table, and its entry is appended
                                // after any filled earlier slots.
                                GenericCodeDescription localMethodOfOperation4 = new GenericCodeDescription();
                                localMethodOfOperation4.Code = localOffenseRecord.MethodOfOperation4;
                                localMethodOfOperation4.Description =
                                    this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "96",
                                        localOffenseRecord.MethodOfOperation4, agencyCode);
                                if (!String.IsNullOrWhiteSpace(localOffenseRecord.MethodOfOperation4))
                                {
                                    localMethodOfOperation4.FederalCode =
                                        this._lookupDataManager.GetLookupData(LookupTableType.UCR, "96",
                                            localOffenseRecord.MethodOfOperation4, "FedCode", agencyCode);
                                }

                                //Add the enhancer to the list
                                offenseDataObject.MethodOfOperation.Add(localMethodOfOperation4);
                            }

                            //Check to see if MethodOfOperation5 is populated - dropdown5
                            if (!String.IsNullOrEmpty(localOffenseRecord.MethodOfOperation5))
                            {
                                // The fifth and last method-of-operation slot is the same; a
                                // record with all five filled gives a five-element list in slot
                                // order.
                                GenericCodeDescription localMethodOfOperation5 = new GenericCodeDescription();
                                localMethodOfOperation5.Code = localOffenseRecord.MethodOfOperation5;
                                localMethodOfOperation5.Description =
                                    this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "96",
                                        localOffenseRecord.MethodOfOperation5, agencyCode);
                                if (!String.IsNullOrWhiteSpace(localOffenseRecord.MethodOfOperation5))
                                {
                                    localMethodOfOperation5.FederalCode =
                                        this._lookupDataManager.GetLookupData(LookupTableType.UCR, "96",
                                            localOffenseRecord.MethodOfOperation5, "FedCode", agencyCode);
                                }

                                //Add the enhancer to the list
                                offenseDataObject.MethodOfOperation.Add(localMethodOfOperation5);
                            }

                            //Check to see if DirectionUsed1 is populated - dropdown1
                            if (!String.IsNullOrEmpty(localOffenseRecord.DirectionUsed1))
                            {
                                // Direction used has two slots with a lookup table of its own, and
                                // they are compacted into DirectionUsed in the same way as the
                                // lists above.
                                GenericCodeDescription localDirectionUsed1 = new GenericCodeDescription();
                                localDirectionUsed1.Code = localOffenseRecord.DirectionUsed1;
                                localDirectionUsed1.Description =
                                    this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "94",
                                        localOffenseRecord.DirectionUsed1, agencyCode);
                                if (!String.IsNullOrWhiteSpace(localOffenseRecord.DirectionUsed1))
                                {
                                    localDirectionUsed1.FederalCode =
                                        this._lookupDataManager.GetLookupData(LookupTableType.UCR, "94",
                                            localOffenseRecord.DirectionUsed1, "FedCode", agencyCode);
                                }

                                //Add the enhancer to the list
                                offenseDataObject.DirectionUsed.Add(localDirectionUsed1);
                            }

                            //Check to see if DirectionUsed2 is populated - dropdown2
                            if (!String.IsNullOrEmpty(localOffenseRecord.DirectionUsed2))
                            {
                                // The second direction slot is added after the first only when it
                                // is non-empty, so a list with one entry may hold either slot.
                                GenericCodeDescription localDirectionUsed2 = new GenericCodeDescription();
                                localDirectionUsed2.Code = localOffenseRecord.DirectionUsed2;
                                localDirectionUsed2.Description =
                                    this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "94",
                                        localOffenseRecord.DirectionUsed2, agencyCode);
                                if (!String.IsNullOrWhiteSpace(localOffenseRecord.DirectionUsed2))
                                {
                                    localDirectionUsed2.FederalCode =
                                        this._lookupDataManager.GetLookupData(LookupTableType.UCR, "94",
                                            localOffenseRecord.DirectionUsed2, "FedCode", agencyCode);
                                }

                                //Add the enhancer to the list
                                offenseDataObject.DirectionUsed.Add(localDirectionUsed2);
                            }

                            // The motor vehicle entry method is a single value. Like the other
                            // single fields it always gets a description lookup and gets a federal
                            // code only when it is non-blank.
                            offenseDataObject.MotorVehicleEntryMethod.Code = localOffenseRecord.EntryForMV;
                            offenseDataObject.MotorVehicleEntryMethod.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "98",
                                    localOffenseRecord.EntryForMV, agencyCode);
                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.EntryForMV))
                            {
                                offenseDataObject.MotorVehicleEntryMethod.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "98",
                                        localOffenseRecord.EntryForMV, "FedCode", agencyCode);
                            }

                            // EntryForBE1 fills BurglaryFloorEntered and EntryForBE2 fills
                            // BurglaryEntrywayUsed, each from a different lookup table. Swapping
                            // these two fields would pair each code with the wrong table.
                            offenseDataObject.BurglaryFloorEntered.Code = localOffenseRecord.EntryForBE1;
                            offenseDataObject.BurglaryFloorEntered.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "97",
                                    localOffenseRecord.EntryForBE1, agencyCode);
                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.EntryForBE1))
                            {
                                offenseDataObject.BurglaryFloorEntered.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "97",
                                        localOffenseRecord.EntryForBE1, "FedCode", agencyCode);
                            }

                            // This is the second burglary entry field. The mapping from the
                            // numbered record field to the named property is set here.
                            offenseDataObject.BurglaryEntrywayUsed.Code = localOffenseRecord.EntryForBE2;
                            offenseDataObject.BurglaryEntrywayUsed.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "95",
                                    localOffenseRecord.EntryForBE2, agencyCode);

                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.EntryForBE2))
                            {
                                offenseDataObject.BurglaryEntrywayUsed.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "95",
                                        localOffenseRecord.EntryForBE2, "FedCode", agencyCode);
                            }
                        }

                        //Read the Offense extension table to load the data from the extension table
                        using (OffensExDALC table =
                            new OffensExDALC(_quasaLin.DataFilePath("OFFENSEX"), " ",
                                true, BtrFileMode.Normal, -1, " "))
                        {
                            // OFFENSEX, OFFENQST and RELATOFF are each opened and closed once per
                            // non-expunged record. The extension search uses the record's own
                            // Casenum and Seq rather than the caseNumber parameter.
                            var searchObject = new QuaveVik.Zalvero.Common.Objects.OffensEx();
                            searchObject.AutoTrimFields = true;
                            searchObject.CaseNum = localOffenseRecord.Casenum;
                            searchObject.Seq = localOffenseRecord.Seq;

                            //Retrieve the value to 
                            if (table.Get(ref searchObject))
                            {
                                // offenseGUID is set only when the extension row is found. Without
                                // one, the GUID stays an empty string, OffenseID, SIN, SmartCode
                                // and ServedInHand keep their data-object defaults, and the
                                // RELATOFF search below runs with an empty GUID.
                                offenseGUID = searchObject.OffenseGUID;
                                offenseDataObject.OffenseID = searchObject.OffenseGUID;

                                //Add the SIN value to the object for the criminal arrest data conversion
                                offenseDataObject.SIN = searchObject.SIN;

                                //Retrieve the SmartCode from the extension table
                                offenseDataObject.SmartCode = searchObject.SmartCode;

                                //Set Server in Hand indicator from the extension table since it us in the extension table from the workflow item.
                                offenseDataObject.ServedInHand = searchObject.ServedInHand;
                            }

                            // Disposal comes after the extension values have been read into the
                            // data object and into offenseGUID, and it stays inside the table's
                            // using block.
                            if (searchObject != null)
                            {
                                searchObject.Dispose();
                                searchObject = null;
                            }
                        }


                        //Read the OffenQst table to supply the needed offense descriptors
                        using (OffenQstDALC table =
                            new OffenQstDALC(_quasaLin.DataFilePath("OFFENQST"), " ",
                                true, BtrFileMode.Normal, -1, " "))
                        {
                            // The descriptor search is filled from the record's Casenum and Seq,
                            // and every returned row becomes one OffenseDescriptor, in the order
                            // the list call returns them.
                            QuaveVik.Zalvero.Common.Objects.OffenQst offenQstParameters =
                                new QuaveVik.Zalvero.Common.Objects.OffenQst();
                            offenQstParameters.AutoTrimFields = true;
                            offenQstParameters.Casenumber = localOffenseRecord.Casenum;
                            offenQstParameters.OffenseSeq = localOffenseRecord.Seq;
                            // The second argument is 0 here and for the OFFENSE list, but 1 for
                            // the RELATOFF list below.
                            var results = table.GetList(offenQstParameters, 0);

                            //Create the list for offense descriptors
                            List<OffenseDescriptor> offenseDescriptorList = new List<OffenseDescriptor>();

                            //Loop through the results of the information found in the GetList Build object
                            foreach (var row in results)
                            {
                                // Trimming is switched on for each returned row before its fields
                                // are copied out.
                                row.AutoTrimFields = true;


                                //Process the NIBRS Field Offense Descriptors for the row provided

                                //Populate the detailed object properties
                                OffenseDescriptor localOffenseDescriptor = new OffenseDescriptor();
                                // The created and modified audit values of each descriptor row are
                                // carried over unchanged.
                                localOffenseDescriptor.CreatedDate = row.CreatedDate;
                                localOffenseDescriptor.CreatedID = row.CreatedID;
                                localOffenseDescriptor.CreatedTime = row.CreatedTime;
                                localOffenseDescriptor.ModifiedDate = row.ModifiedDate;
                                localOffenseDescriptor.ModifiedID = row.ModifiedID;
                                localOffenseDescriptor.ModifiedTime = row.ModifiedTime;
                                // The stored column names differ from the data-object names:
                                // Question becomes Prompt, VarPortion becomes TokenResponse and
                                // PromptType becomes TokenType, while Token keeps its name.
                                localOffenseDescriptor.Prompt = row.Question;
                                localOffenseDescriptor.Token = row.Token;
                                localOffenseDescriptor.TokenResponse = row.VarPortion;
                                localOffenseDescriptor.TokenType = row.PromptType;


                                //Add the offense descriptor to the list
                                offenseDescriptorList.Add(localOffenseDescriptor);
                            }

                            // The search template is disposed only after the rows have been turned
                            // into descriptors. The list is still assigned when it is empty, so
                            // OffenseDescriptors is set for every output offense.
                            if (offenQstParameters != null)
                            {
                                offenQstParameters.Dispose();
                                offenQstParameters = null;
                            }

                            //Assign the Offense Descriptor Object values to the local offenseDataObject
                            offenseDataObject.OffenseDescriptors = offenseDescriptorList;
                        }

                        //Retrieve the data on the "Related Offenses" (they are known as enhancers in CAPTOR)
                        using (RelatOffDALC relatedOffensesTable =
                            new RelatOffDALC(_quasaLin.DataFilePath("RELATOFF"), " ",
                                true, BtrFileMode.Normal, -1, " "))
                        {
                            //Create the list used to pass back the information in the DataObject
                            List<OffenseEnhancer> localOffenseEnhancerList = new List<OffenseEnhancer>();

                            // The related-offense search carries only the offense GUID found in
                            // OFFENSEX, so a record without an extension row searches with an
                            // empty GUID.
                            QuaveVik.Zalvero.Common.Objects.RelatOff searchParameters =
                                new QuaveVik.Zalvero.Common.Objects.RelatOff();
                            searchParameters.AutoTrimFields = true;
                            searchParameters.OffenseGUID = offenseGUID;

                            //Use the list function since the ZALVERO Framework cannot supply us with a key composed of partials at the moment.
                            List<QuaveVik.Zalvero.Common.Objects.RelatOff> relatedOffenseList =
                                relatedOffensesTable.GetList(searchParameters, 1);

                            //Iterate throug the found list elements in the data store
                            foreach (QuaveVik.Zalvero.Common.Objects.RelatOff localRelatedOffenseRecord in relatedOffenseList)
                            {
                                // Each related row becomes one OffenseEnhancer, and
                                // OffenseEnhancers is replaced with this new list even when no
                                // rows were found.
                                localRelatedOffenseRecord.AutoTrimFields = true;

                                OffenseEnhancer localOffenseEnhancer = new OffenseEnhancer();

                                //Associate the data from the record to the DataObject
                                localOffenseEnhancer.RelatedLawType = localRelatedOffenseRecord.RelatedLawType;
                                // The court complaint code and the related law type are copied
                                // without any lookup.
                                localOffenseEnhancer.CourtComplaintCode = localRelatedOffenseRecord.CourtComplaintCode;
                                // The stored Desc column fills the enhancer's Description
                                // property.
                                localOffenseEnhancer.Description = localRelatedOffenseRecord.Desc;

                                //Add all of the found items to the list of offense enhancers ....
                                localOffenseEnhancerList.Add(localOffenseEnhancer);
                            }

                            //Add the list of offense Enhancer Objects to the local Data Object they need to be associated with
                            offenseDataObject.OffenseEnhancers = localOffenseEnhancerList;
                        }

                        //Mark that the occurrence data is not empty
                        if (!String.IsNullOrEmpty(localOffenseRecord.OffenseOccurDate))
                        {
                            //Set the occurance information
                            offenseDataObject.OccurrenceDate = localOffenseRecord.OffenseOccurDate;
                            // The time is copied only together with a non-empty date, so a record
                            // that has an occurrence time but no date leaves both properties
                            // unset.
                            offenseDataObject.OccurrenceTime = localOffenseRecord.OffenseOccurTime;
                        }

                        //Set the Suspected of Using Fields
                        offenseDataObject.SuspectedOfUsing = new List<SuspectedOfUsingType>();

                        //Set the value based upon the enumeration provided
                        //SuspectedUsing1
                        if (!String.IsNullOrEmpty(localOffenseRecord.SuspectedUsing1))
                        {
                            // Each stored value is matched to a SuspectedOfUsingType member by its
                            // Value attribute. Up to three slots are read, empty ones are skipped,
                            // and the new list assigned just above replaces whatever the data
                            // object held before.
                            offenseDataObject.SuspectedOfUsing.Add(QuaveVik.Zalvero.Common.Enumerations.EnumExtensions
                                .GetValue<SuspectedOfUsingType>(
                                    QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.Value,
                                    localOffenseRecord.SuspectedUsing1));
                        }

                        //SuspectedUsing2
                        if (!String.IsNullOrEmpty(localOffenseRecord.SuspectedUsing2))
                        {
                            // The second slot is appended only when it is non-empty, so its list
                            // position shifts when the first slot is empty.
                            offenseDataObject.SuspectedOfUsing.Add(QuaveVik.Zalvero.Common.Enumerations.EnumExtensions
                                .GetValue<SuspectedOfUsingType>(
                                    QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.Value,
                                    localOffenseRecord.SuspectedUsing2));
                        }

                        //SuspectedUsing3
                        if (!String.IsNullOrEmpty(localOffenseRecord.SuspectedUsing3))
                        {
                            // The third slot is handled the same way; at most three entries reach
                            // SuspectedOfUsing.
                            offenseDataObject.SuspectedOfUsing.Add(QuaveVik.Zalvero.Common.Enumerations.EnumExtensions
                                .GetValue<SuspectedOfUsingType>(
                                    QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.Value,
                                    localOffenseRecord.SuspectedUsing3));
                        }

                        //Set the offense Bias Motivation Fields
                        if (!String.IsNullOrEmpty(localOffenseRecord.Bias1))
                        {
                            // Bias motivation has two slots sharing one table. As with the other
                            // lists, a space-only value is added with a description but no federal
                            // code.
                            GenericCodeDescription localBiasMotivation1 = new GenericCodeDescription();
                            localBiasMotivation1.Code = localOffenseRecord.Bias1;
                            localBiasMotivation1.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "16",
                                    localOffenseRecord.Bias1, agencyCode);

                            // The federal code for the first bias slot is fetched only for a
                            // non-blank code.
                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.Bias1))
                            {
                                localBiasMotivation1.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "16",
                                        localOffenseRecord.Bias1, "FedCode", agencyCode);
                            }

                            // The first bias entry is appended only after its description and any
                            // federal code have been filled in.
                            offenseDataObject.BiasMotivation.Add(localBiasMotivation1);
                        }

                        if (!String.IsNullOrEmpty(localOffenseRecord.Bias2))
                        {
                            // The second bias slot goes into the same list, so a record with only
                            // Bias2 filled gives a one-element BiasMotivation list.
                            GenericCodeDescription localBiasMotivation2 = new GenericCodeDescription();
                            localBiasMotivation2.Code = localOffenseRecord.Bias2;
                            localBiasMotivation2.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "16",
                                    localOffenseRecord.Bias2, agencyCode);

                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.Bias2))
                            {
                                localBiasMotivation2.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "16",
                                        localOffenseRecord.Bias2, "FedCode", agencyCode);
                            }

                            // Entries are appended in slot order, first bias then second bias.
                            offenseDataObject.BiasMotivation.Add(localBiasMotivation2);
                        }

                        //Add the criminal Activity Fields (Use up to 3)
                        if (!String.IsNullOrEmpty(localOffenseRecord.Activity1))
                        {
                            // Criminal activity has up to three slots sharing one lookup table,
                            // compacted into CriminalActivity in slot order.
                            GenericCodeDescription criminalActivity1 = new GenericCodeDescription();
                            criminalActivity1.Code = localOffenseRecord.Activity1;
                            criminalActivity1.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "3",
                                    localOffenseRecord.Activity1, agencyCode);
                            // The federal code lookup uses the same table as the description just
                            // above.
                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.Activity1))
                            {
                                criminalActivity1.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "3",
                                        localOffenseRecord.Activity1, "FedCode", agencyCode);
                            }

                            offenseDataObject.CriminalActivity.Add(criminalActivity1);
                        }

                        if (!String.IsNullOrEmpty(localOffenseRecord.Activity2))
                        {
                            // The second activity slot follows the same empty and whitespace rules
                            // as the first.
                            GenericCodeDescription criminalActivity2 = new GenericCodeDescription();
                            criminalActivity2.Code = localOffenseRecord.Activity2;
                            criminalActivity2.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "3",
                                    localOffenseRecord.Activity2, agencyCode);
                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.Activity2))
                            {
                                criminalActivity2.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "3",
                                        localOffenseRecord.Activity2, "FedCode", agencyCode);
                            }

                            // With Activity1 empty and Activity2 = "X", this entry becomes the
                            // first element of CriminalActivity.
                            offenseDataObject.CriminalActivity.Add(criminalActivity2);
                        }

                        if (!String.IsNullOrEmpty(localOffenseRecord.Activity3))
                        {
                            // The third and last activity slot; any further activity values on the
                            // record are not read.
                            GenericCodeDescription criminalActivity3 = new GenericCodeDescription();
                            criminalActivity3.Code = localOffenseRecord.Activity3;
                            criminalActivity3.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "3",
                                    localOffenseRecord.Activity3, agencyCode);

                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.Activity3))
                            {
                                criminalActivity3.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "3",
                                        localOffenseRecord.Activity3, "FedCode", agencyCode);
                            }

                            offenseDataObject.CriminalActivity.Add(criminalActivity3);
                        }

                        //Add the MO of Offense Codes
                        if (!String.IsNullOrEmpty(localOffenseRecord.MO1))
                        {
                            // The MO codes use the Agency lookup table "4100" instead of a UCR
                            // table, and they get only a description. No federal code is fetched,
                            // even for a non-blank code. Up to four slots are compacted into
                            // ModusOperandi.
                            GenericCodeDescription criminalMOUsed1 = new GenericCodeDescription();
                            criminalMOUsed1.Code = localOffenseRecord.MO1;
                            criminalMOUsed1.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.Agency, "4100",
                                    localOffenseRecord.MO1, agencyCode);
                            offenseDataObject.ModusOperandi.Add(criminalMOUsed1);
                        }

                        if (!String.IsNullOrEmpty(localOffenseRecord.MO2))
                        {
                            // The second MO slot is added only when it is non-empty, with the same
                            // agency table and no federal code.
                            GenericCodeDescription criminalMOUsed2 = new GenericCodeDescription();
                            criminalMOUsed2.Code = localOffenseRecord.MO2;
                            criminalMOUsed2.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.Agency, "4100",
                                    localOffenseRecord.MO2, agencyCode);
                            offenseDataObject.ModusOperandi.Add(criminalMOUsed2);
                        }

                        if (!String.IsNullOrEmpty(localOffenseRecord.MO3))
                        {
                            // The third MO slot follows the same rule.
                            GenericCodeDescription criminalMOUsed3 = new GenericCodeDescription();
                            criminalMOUsed3.Code = localOffenseRecord.MO3;
                            criminalMOUsed3.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.Agency, "4100",
                                    localOffenseRecord.MO3, agencyCode);
                            offenseDataObject.ModusOperandi.Add(criminalMOUsed3);
                        }

                        if (!String.IsNullOrEmpty(localOffenseRecord.MO4))
                        {
                            // The fourth and last MO slot; a record with all four filled gives
                            // four ModusOperandi entries in slot order.
                            GenericCodeDescription criminalMOUsed4 = new GenericCodeDescription();
                            criminalMOUsed4.Code = localOffenseRecord.MO4;
                            criminalMOUsed4.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.Agency, "4100",
                                    localOffenseRecord.MO4, agencyCode);
                            offenseDataObject.ModusOperandi.Add(criminalMOUsed4);
                        }

                        //Add the force type used for the object
                        if (!String.IsNullOrEmpty(localOffenseRecord.WeaponForce1))
                        {
                            // Weapon or force has up to three slots sharing one UCR table and is
                            // compacted into ForceType like the other lists.
                            GenericCodeDescription forceType1 = new GenericCodeDescription();
                            forceType1.Code = localOffenseRecord.WeaponForce1;
                            forceType1.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "4",
                                    localOffenseRecord.WeaponForce1, agencyCode);

                            // A space-only first slot passes the outer empty test but gets no
                            // federal code.
                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.WeaponForce1))
                            {
                                forceType1.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "4",
                                        localOffenseRecord.WeaponForce1, "FedCode", agencyCode);
                            }

                            offenseDataObject.ForceType.Add(forceType1);
                        }

                        if (!String.IsNullOrEmpty(localOffenseRecord.WeaponForce2))
                        {
                            // The second force slot is appended after the first only when it is
                            // non-empty.
                            GenericCodeDescription forceType2 = new GenericCodeDescription();
                            forceType2.Code = localOffenseRecord.WeaponForce2;
                            forceType2.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "4",
                                    localOffenseRecord.WeaponForce2, agencyCode);

                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.WeaponForce2))
                            {
                                forceType2.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "4",
                                        localOffenseRecord.WeaponForce2, "FedCode", agencyCode);
                            }

                            // The second force entry is appended only after both of its lookups.
                            offenseDataObject.ForceType.Add(forceType2);
                        }

                        if (!String.IsNullOrEmpty(localOffenseRecord.WeaponForce3))
                        {
                            // The third and last force slot, handled the same way as the first
                            // two.
                            GenericCodeDescription forceType3 = new GenericCodeDescription();
                            forceType3.Code = localOffenseRecord.WeaponForce3;
                            forceType3.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "4",
                                    localOffenseRecord.WeaponForce3, agencyCode);

                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.WeaponForce3))
                            {
                                forceType3.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "4",
                                        localOffenseRecord.WeaponForce3, "FedCode", agencyCode);
                            }

                            offenseDataObject.ForceType.Add(forceType3);
                        }

                        //Set the basic offense location properties
                        using (Location localOffenseLocation = new Location())
                        {
                            //Set the Location Type
                            localOffenseLocation.LocationType.Code = localOffenseRecord.LocationType;
                            // The location type is a single value. Its description is looked up
                            // even for a blank code, and its federal code only for a non-blank
                            // one.
                            localOffenseLocation.LocationType.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.UCR, "2",
                                    localOffenseRecord.LocationType, agencyCode);

                            if (!String.IsNullOrWhiteSpace(localOffenseRecord.LocationType))
                            {
                                // The federal code for the location type comes from the same UCR
                                // table as its description.
                                localOffenseLocation.LocationType.FederalCode =
                                    this._lookupDataManager.GetLookupData(LookupTableType.UCR, "2",
                                        localOffenseRecord.LocationType, "FedCode", agencyCode);
                            }

                            //Set the Jurisdiction Fields
                            localOffenseLocation.Jurisdiction.Code = localOffenseRecord.Jur;
                            // Jurisdiction and zone descriptions come from the QuaveVik tables
                            // "JR" and "ZO" and never carry a federal code.
                            localOffenseLocation.Jurisdiction.Description =
                                this._lookupDataManager.GetDescriptionFromCode(LookupTableType.QuaveVik, "JR",
                                    localOffenseRecord.Jur, agencyCode);
                            // The site code is always copied, but its description is fetched only
                            // when both site and jurisdiction codes are non-empty, because
                            // GetSiteDescription takes the jurisdiction together with the site.
                            // For example, site "12" with a blank jurisdiction leaves
                            // Site.Description unset.
                            localOffenseLocation.Site.Code = localOffenseRecord.SiteNum;
                            if (!String.IsNullOrEmpty(localOffenseLocation.Site.Code) &&
                                !String.IsNullOrEmpty(localOffenseLocation.Jurisdiction.Code))
                            {
                                localOffenseLocation.Site.Description =
                                    this._lookupDataManager.GetSiteDescription(localOffenseLocation.Jurisdiction.Code,
                                        localOffenseLocation.Site.Code);
                            }

                            //Set the Location Name and the address
                            localOffenseLocation.LocationName = localOffenseRecord.Location;
                            // The street fields are copied one for one with no lookup or
                            // formatting; the intersecting-street fields below mirror the main
                            // street fields.
                            localOffenseLocation.StreetNum = localOffenseRecord.StreetNum;
                            localOffenseLocation.StreetPreDir = localOffenseRecord.StreetPreDir;
                            localOffenseLocation.StreetName = localOffenseRecord.StreetName;
                            localOffenseLocation.StreetSuf = localOffenseRecord.StreetSuf;
                            localOffenseLocation.StreetPostDir = localOffenseRecord.StreetPostDir;
                            localOffenseLocation.StreetApt = localOffenseRecord.StreetApt;
                            // The intersecting street is stored in its own set of properties,
                            // separate from the main address.
                            localOffenseLocation.StreetNumIntersecting = localOffenseRecord.IntersectStreetNum;
                            localOffenseLocation.StreetPreDirIntersecting = localOffenseRecord.IntersectStreetPreDir;
                            localOffenseLocation.StreetNameIntersecting = localOffenseRecord.IntersectStreetName;
                            localOffenseLocation.StreetSufIntersecting = localOffenseRecord.IntersectStreetSuf;
                            localOffenseLocation.StreetPostDirIntersecting = localOffenseRecord.IntersectStreetPostDir;
                            localOffenseLocation.StreetAptIntersecting = localOffenseRecord.IntersectStreetApt;

                            //Set the city, state and  zip
                            localOffenseLocation.City = localOffenseRecord.City;
                            // City, state and zip are taken from the offense record itself, not
                            // from the department's state used for the "OH" test.
                            localOffenseLocation.State = localOffenseRecord.State;
                            localOffenseLocation.Zip = localOffenseRecord.Zip;
                            // The zone description lookup runs even when the zone code is blank,
                            // as the jurisdiction lookup does.
                            localOffenseLocation.Zone.Code = localOffenseRecord.Zone;
                            localOffenseLocation.Zone.Description = this._lookupDataManager.GetDescriptionFromCode(
                                QuaveVik.Zalvero.Common.Enumerations.LookupTableType.QuaveVik, "ZO",
                                localOffenseRecord.Zone, agencyCode);

                            //Set the Latitude and the Longitude
                            localOffenseLocation.Latitude = localOffenseRecord.Latitude;
                            // Latitude and longitude are copied as stored, with no range check or
                            // conversion.
                            localOffenseLocation.Longitude = localOffenseRecord.Longitude;

                            //Set the Clery Information
                            localOffenseLocation.Clery.Code = localOffenseRecord.Cleary;
                            // The Clery description takes two steps: the stored code is matched to
                            // a CleryType member by its Value attribute, and that member's
                            // Description attribute text becomes the description. The code itself
                            // keeps the raw stored value.
                            localOffenseLocation.Clery.Description = QuaveVik.Zalvero.Common.Enumerations.EnumExtensions
                                .GetAttribute<CleryType>(
                                    QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.Description,
                                    QuaveVik.Zalvero.Common.Enumerations.EnumExtensions.GetValue<CleryType>(
                                        QuaveVik.Zalvero.Common.Enumerations.PerformEnumerationAttributeField.Value,
                                        localOffenseRecord.Cleary));

                            //Assign the location information to the Object in local memory.
                            offenseDataObject.OffenseLocation = localOffenseLocation;
                        }

                        //Start setting the properties for the charge source from the captor criminal record
                        using (Charge localChargeObject = new Charge())
                        {
                            // Unlike most fields above, the charge values are not run through the
                            // lookup manager. Codes such as the IBR code, offense class and
                            // offense degree reach the data object unexpanded.
                            localChargeObject.CourtComplainCode = localOffenseRecord.CourtComplaintCode;
                            localChargeObject.Chapter = localOffenseRecord.Chapter;
                            localChargeObject.Section = localOffenseRecord.Section;
                            localChargeObject.ChapSecSeq = localOffenseRecord.ChapSecSeq;
                            // The charge description comes from the record's own Desc field, not
                            // from a lookup table.
                            localChargeObject.Description = localOffenseRecord.Desc;
                            localChargeObject.IbrClassificationCode = localOffenseRecord.IBRcode;
                            // The fine and the felony or misdemeanor value are copied as stored,
                            // with no parsing or validation.
                            localChargeObject.Fine = localOffenseRecord.OffenseFine;
                            localChargeObject.FelonyMisdemeanor = localOffenseRecord.FelonyMisdomenor;
                            localChargeObject.AttemptedCompleted = localOffenseRecord.AttemptedCompleted;
                            localChargeObject.OffenseClassCode = localOffenseRecord.OffenseClass;
                            // The offense class and degree codes are left as codes, without any
                            // description lookup.
                            localChargeObject.OffenseDegreeCode = localOffenseRecord.OffenseDegree;

                            //Add the charge Object to the local Offense Object
                            offenseDataObject.OffenseCharge = localChargeObject;
                        }

                        //Load up the offness associated docket information
                        offenseDataObject.Docket = this.GetDocketInformation(caseNumber, offenseDataObject.SequenceNumber,
                            excludeOfficerInformation);

                        //Load up the property associated with this offense
                        offenseDataObject.VehiclePropertyList = this.GetPropertyVehicle(caseNumber, ignoreExclusions,
                            localOffenseRecord.Seq);

                        // The property calls get the raw Seq string and ignoreExclusions, while
                        // the docket call above gets the parsed integer SequenceNumber and
                        // excludeOfficerInformation. If Seq were stored as "07", the docket call
                        // would receive 7 and the property calls "07".
                        offenseDataObject.DrugPropertyList = this.GetPropertyDrug(caseNumber, ignoreExclusions,
                            localOffenseRecord.Seq);

                        // The other-property list is loaded with the same case number, flag and
                        // sequence string as the vehicle and drug lists.
                        offenseDataObject.OtherPropertyList = this.GetPropertyOther(caseNumber, ignoreExclusions,
                            localOffenseRecord.Seq);

                        //Add the data object to the offense
                        offenses.Add(offenseDataObject);
                    }
                }

                // The OFFENSE search template is disposed once, after every record has been
                // processed, and still inside the table's using block.
                if (offense != null)
                {
                    offense.Dispose();
                    offense = null;
                }
            }

            // The list holds one offense per non-expunged record, in the order the OFFENSE list
            // call returned them. Any exception thrown while building a record ends the call, and
            // none of the partly built list is returned.
            return offenses;
        }
    }
}
