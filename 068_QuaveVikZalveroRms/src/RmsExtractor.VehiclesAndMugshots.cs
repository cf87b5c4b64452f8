/*
 * Builds RMS transfer objects from the source data files: vehicle and vessel property records for
 * a case, mugshot images for a person number, and NCIC birthplace and citizenship codes taken from
 * free-form text. Each method opens the data-access class it needs with a path from
 * _quasaLin.DataFilePath, fills a search object, reads matching rows and copies them field by
 * field into the outgoing objects. Stored codes are turned into descriptions and federal codes
 * through _lookupDataManager, scoped to the agency found from the case number. Owner details for a
 * vehicle come from person getters defined elsewhere in this partial class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Objects.Adapters;
using QuaveVik.Zalvero.DataObjects;

namespace QuaveVik.Zalvero.Rms
{
    #region RmsExtractor Class

    /// <summary>
    /// Provides a class object for extracting RMS data from the source system into a form that can be transmitted to RMS.
    /// </summary>
    public partial class RmsExtractor : IDisposable
    {
     
        #region Public Methods      
        /// <summary>
        /// Gets a list vehicles properties and persons for the case number and any associated data.
        /// </summary>
        /// <returns>An array of VehicleObjects, one for each record found or an array of null objects if no matches found</returns>
        public List<Vehicle> GetPropertyVehicle(String caseNumber, Boolean ignoreExclusions, String offenseSequence)
        {
            // Starts empty and is returned empty when no vehicle rows match, so callers never get
            // null from this method.
            List<Vehicle> results = new List<Vehicle>();
            // Every lookup below is scoped to this agency, so codes resolve against the agency
            // that owns the case number rather than a fixed one.
            String AgencyCodeToUse;
            using (CaseNumberManager caseNumberMgr = new CaseNumberManager(_quasaLin))
            {
                AgencyCodeToUse = caseNumberMgr.GetAgencyCodeFromCaseNumber(caseNumber);          
            }

            // The VEH data file is opened once for the whole method, and all vehicle rows for the
            // case are read through this one handle.
            using (VehDALC dalcVeh = new VehDALC(_quasaLin.DataFilePath("VEH"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                List<QuaveVik.Zalvero.Common.Objects.Veh> vehicleList = null;
                using (QuaveVik.Zalvero.Common.Objects.Veh searchVeh = new QuaveVik.Zalvero.Common.Objects.Veh())
                {
                    searchVeh.AutoTrimFields = true;
                    searchVeh.Casenum = caseNumber;
                    // With no offense sequence the search uses the case-number key and returns
                    // every vehicle on the case. Otherwise the key that also matches
                    // LinkedToOffense is used, so only vehicles tied to that offense come back.
                    if (String.IsNullOrEmpty(offenseSequence))
                    {
                        vehicleList = dalcVeh.GetList(searchVeh, (Int16)VehKeyNameEnum.kCaseNum);
                    }
                    else
                    {
                        searchVeh.LinkedToOffense = offenseSequence;
                        vehicleList = dalcVeh.GetList(searchVeh, (Int16)VehKeyNameEnum.kCaseNumLinkedOFF);
                    }
                }

                // Each stored vehicle row becomes one Vehicle in the results, in the order the
                // data layer returned them.
                foreach (QuaveVik.Zalvero.Common.Objects.Veh vehicleDto in vehicleList)
                {
                    // Makes the row's string fields come back trimmed, so the empty checks and
                    // TryParse calls below do not trip over fixed-width padding.
                    vehicleDto.AutoTrimFields = true;
                    using (Vehicle vehicleObject = new Vehicle())
                    {
                        vehicleObject.CreatedDate = vehicleDto.CreatedDate;
                        vehicleObject.CreatedTime = vehicleDto.CreatedTime;
                        vehicleObject.CreatedID = vehicleDto.CreatedID;
                        vehicleObject.ModifiedDate = vehicleDto.ModifiedDate;
                        vehicleObject.ModifiedTime = vehicleDto.ModifiedTime;
                        vehicleObject.ModifiedID = vehicleDto.ModifiedID;
                        if (!String.IsNullOrEmpty(vehicleDto.VehID)) { vehicleObject.PropertyGUID = new Guid(vehicleDto.VehID);  }
                        int intTempCheck;
                        // The numeric fields are stored as text. When TryParse fails (blank or
                        // non-numeric), the target property is left unset rather than set to zero,
                        // and intTempCheck is reused for each parse.
                        if (int.TryParse(vehicleDto.Seq, out intTempCheck)) { vehicleObject.Sequence = intTempCheck; }
                        if (int.TryParse(vehicleDto.LinkedToOffense, out intTempCheck)) { vehicleObject.LinkedToOffenseNumber = intTempCheck; } 
                        vehicleObject.LinkedToPersonType = vehicleDto.LinkedToPersonType;
                        if (int.TryParse(vehicleDto.LinkedToPerson, out intTempCheck)) { vehicleObject.LinkedToPersonNumber = intTempCheck; }

                        // A linked-person type and number together pick the owner source. S, V, I,
                        // E and A each call a different getter with the person number, and any
                        // other letter leaves the owner unset. The S branch fills only
                        // Owner.PersonInformation, while the others replace the whole Owner.
                        if(!String.IsNullOrEmpty(vehicleDto.LinkedToPersonType) && !String.IsNullOrEmpty(vehicleDto.LinkedToPerson))
                        {
                            switch (vehicleDto.LinkedToPersonType)
                            {
                                case "S":
                                    vehicleObject.Owner.PersonInformation = GetOffender(caseNumber, vehicleDto.LinkedToPerson, ignoreExclusions);
                                    break;
                                case "V":
                                    vehicleObject.Owner = GetVictim(caseNumber, vehicleDto.LinkedToPerson, ignoreExclusions);
                                    break;
                                case "I":
                                    vehicleObject.Owner = GetInvolvedEntity(caseNumber, vehicleDto.LinkedToPerson, ignoreExclusions);
                                    break;
                                case "E":
                                    vehicleObject.Owner = GetAcEntity(caseNumber, vehicleDto.LinkedToPerson);
                                    break;
                                case "A":
                                    vehicleObject.Owner = GetAccInvld(caseNumber, vehicleDto.LinkedToPerson);
                                    break;
                                default:
                                    // do nothing.
                                    break;
                            }
                        }
                        else if(vehicleDto.LinkedToPersonType == "C" && !String.IsNullOrEmpty(vehicleDto.OwnerGUID))       
                        {
                            vehicleObject.Owner = GetCrashEntity(caseNumber, vehicleDto.OwnerGUID);
                        }
                        
                        // Code and description are always copied. The federal code lookup runs
                        // only for a non-blank code, so a blank loss type leaves FederalCode
                        // unset.
                        vehicleObject.TypeOfLoss.Code           = vehicleDto.TypeOfLoss;
                        vehicleObject.TypeOfLoss.Description    = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleLoss, "5", vehicleDto.TypeOfLoss, AgencyCodeToUse);
                        if (!String.IsNullOrWhiteSpace(vehicleDto.TypeOfLoss))
                        {
                            vehicleObject.TypeOfLoss.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.VehicleLoss, "5", vehicleDto.TypeOfLoss, "FedCode", AgencyCodeToUse);
                        }
                       
                        vehicleObject.NibrsProperty.Code = vehicleDto.NIBRSPropertyCode;
                        vehicleObject.NibrsProperty.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleLoss, "14", vehicleDto.NIBRSPropertyCode, AgencyCodeToUse);
                        if (!String.IsNullOrWhiteSpace(vehicleDto.NIBRSPropertyCode))
                        {
                            vehicleObject.NibrsProperty.FederalCode = _lookupDataManager.GetLookupData(LookupTableType.VehicleLoss, "14", vehicleDto.NIBRSPropertyCode, "FedCode", AgencyCodeToUse);
                        }
                        
                        vehicleObject.PropertyNumber    = vehicleDto.PropertyNumberIfUsed;
                        // A vehicle row always counts as a quantity of one. Recovered quantity
                        // becomes one only when a recovered date is present.
                        vehicleObject.Quantity          = 1;
                        decimal tempDecimal;
                        // ESTValue and RecoveredValue are text. A value that does not parse as
                        // decimal leaves Value or RecoveredValue unset.
                        if (decimal.TryParse(vehicleDto.ESTValue, out tempDecimal)) { vehicleObject.Value = tempDecimal; }                        
                        vehicleObject.RecoveredDate     = vehicleDto.RecoveredDate;
                        if (!String.IsNullOrEmpty(vehicleDto.RecoveredDate)) { vehicleObject.RecoveredQuantity = 1; }
                        if (decimal.TryParse(vehicleDto.RecoveredValue, out tempDecimal)) { vehicleObject.RecoveredValue = tempDecimal; }
                      
                        using (Location recoveredLocation = new Location())
                        {
                            recoveredLocation.Jurisdiction.Code = vehicleDto.RecoveredJur;
                            recoveredLocation.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, "JR", vehicleDto.RecoveredJur, AgencyCodeToUse);
                            recoveredLocation.City                      = vehicleDto.RecoveredCity;
                            recoveredLocation.State                     = vehicleDto.RecoveredState;
                            // The recovered zip is not stored on the vehicle row. It is read from
                            // the jurisdiction lookup's A10 column for the recovered jurisdiction,
                            // whereas the towed-to location copies TowedToZip straight from the
                            // row.
                            recoveredLocation.Zip = _lookupDataManager.GetLookupData(LookupTableType.Jurisdiction, "JR", vehicleDto.RecoveredJur, "A10", AgencyCodeToUse);    
                            recoveredLocation.StreetNum                 = vehicleDto.RecoveredStreetNum;
                            recoveredLocation.StreetPreDir              = vehicleDto.RecoveredStreetPreDir;
                            recoveredLocation.StreetName                = vehicleDto.RecoveredStreetName;
                            recoveredLocation.StreetSuf                 = vehicleDto.RecoveredStreetSuf;
                            recoveredLocation.StreetPostDir             = vehicleDto.RecoveredStreetPostDir;
                            recoveredLocation.Zone.Code                 = vehicleDto.RecoveredZone; 
                            recoveredLocation.Zone.Description          = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Zone, "ZO", vehicleDto.RecoveredZone, AgencyCodeToUse);

                            vehicleObject.RecoveredLocation             = recoveredLocation;
                        }

                        // Towed-to fills the same Location shape as the recovered location but
                        // also carries an apartment and has no zone.
                        using (Location towedToLocation = new Location())
                        {
                            towedToLocation.Jurisdiction.Code = vehicleDto.TowedToJur;
                            towedToLocation.Jurisdiction.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.Jurisdiction, "JR", vehicleDto.TowedToJur, AgencyCodeToUse);
                            towedToLocation.City                    = vehicleDto.TowedToCity;
                            towedToLocation.State                   = vehicleDto.TowedToState;
                            towedToLocation.Zip = vehicleDto.TowedToZip;                        
                            towedToLocation.StreetNum               = vehicleDto.TowedToStreetNum;
                            towedToLocation.StreetPreDir            = vehicleDto.TowedToStreetPreDir;
                            towedToLocation.StreetName              = vehicleDto.TowedToStreetName;
                            towedToLocation.StreetSuf               = vehicleDto.TowedToStreetSuf;
                            towedToLocation.StreetPostDir           = vehicleDto.TowedToStreetPostDir;
                            towedToLocation.StreetApt               = vehicleDto.TowedToStreetApt;
                            vehicleObject.TowedToLocation = towedToLocation;
                        }             
                        
                        vehicleObject.OriginalCaseNumber        = vehicleDto.OriginalCaseNum;
                        if (int.TryParse(vehicleDto.OriginalCaseSeq, out intTempCheck)) { vehicleObject.OriginalCaseSequence = intTempCheck; }
                        // Yes/no text flags are turned into Boolean values through
                        // StringHelper.GetBooleanValue.
                        vehicleObject.CreatedInArrest = StringHelper.GetBooleanValue(vehicleDto.CreatedInArrest);
                        vehicleObject.EnteredDate               = vehicleDto.EnteredDate;                                             
                        vehicleObject.StateReferenceStatus      = vehicleDto.StateRefStat;
                        vehicleObject.StateReferenceDate        = vehicleDto.StateRefDate;
                        vehicleObject.StateReferenceNumber      = vehicleDto.StateRefNum;                      
                        vehicleObject.NcicReferenceStatus       = vehicleDto.NCICRefStat;
                        vehicleObject.NcicReferenceDate         = vehicleDto.NCICRefDate;
                        vehicleObject.NcicReferenceNumber       = vehicleDto.NCICRefNum;                        
                        vehicleObject.ReleasedTo.LastName       = vehicleDto.ReleasedToLast;
                        vehicleObject.ReleasedTo.FirstName      = vehicleDto.ReleasedToFirst;
                        vehicleObject.ReleasedTo.MiddleName     = vehicleDto.ReleasedToMiddle;
                        vehicleObject.ReleasedTo.NameSuffix     = vehicleDto.ReleasedToQual;
                        vehicleObject.PlateType.Code            = vehicleDto.PlateType;
                        vehicleObject.PlateType.Description     = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "4400", vehicleDto.PlateType, AgencyCodeToUse);
                        vehicleObject.RegState                  = vehicleDto.RegState;
                        vehicleObject.RegNum                    = vehicleDto.RegNum;
                        // A stored registration expiry is converted from the source date format
                        // and rewritten as yyyyMMdd text. A blank value leaves RegExpDate unset.
                        if (!String.IsNullOrEmpty(vehicleDto.RegExpDate))
                        {
                            vehicleObject.RegExpDate = DateTimeHelper.ConvertZalveroDate(vehicleDto.RegExpDate).ToString("yyyyMMdd");
                        }
                        vehicleObject.Year = vehicleDto.VehYr;
                        vehicleObject.Make.Code                 = vehicleDto.Make;
                        vehicleObject.Make.Description          = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "1800", vehicleDto.Make, AgencyCodeToUse);
                        vehicleObject.Model                     = vehicleDto.Model;
                        vehicleObject.Style.Code                = vehicleDto.Style;
                        vehicleObject.Style.Description         = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "1350", vehicleDto.Style, AgencyCodeToUse);
                        vehicleObject.VIN                       = vehicleDto.VIN;
                        vehicleObject.Color1.Code               = vehicleDto.Color1;
                        vehicleObject.Color1.Description        = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "850", vehicleDto.Color1, AgencyCodeToUse);
                        vehicleObject.Color2.Code               = vehicleDto.Color2;
                        vehicleObject.Color2.Description        = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "850", vehicleDto.Color2, AgencyCodeToUse);
                        vehicleObject.VesselHullIdentification  = vehicleDto.HullSN;
                        vehicleObject.VesselOfficialCoastGuardNumber = vehicleDto.CoastGuardDocNum;
                        vehicleObject.OwnerAppliedID            = vehicleDto.OwnerAppliedNum;
                        vehicleObject.VesselBrand.Code          = vehicleDto.BoatBrand;
                        vehicleObject.VesselBrand.Description   = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "4700", vehicleDto.BoatBrand, AgencyCodeToUse);
                        vehicleObject.VesselType.Code           = vehicleDto.BoatType;
                        vehicleObject.VesselType.Description    = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "4650", vehicleDto.BoatType, AgencyCodeToUse);
                        vehicleObject.VesselHullMaterial.Code   = vehicleDto.HullMaterial;
                        vehicleObject.VesselHullMaterial.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "4550", vehicleDto.HullMaterial, AgencyCodeToUse);
                        vehicleObject.VesselHullShape.Code      = vehicleDto.HullShape;
                        vehicleObject.VesselHullShape.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "4600", vehicleDto.HullShape, AgencyCodeToUse);
                        vehicleObject.EPD.Code                  = vehicleDto.EPD;
                        vehicleObject.EPD.Description           = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "4850", vehicleDto.EPD, AgencyCodeToUse);
                        vehicleObject.EPDAmount                 = vehicleDto.EPDAmount;
                        vehicleObject.Propulsion.Code           = vehicleDto.Propulsion;
                        vehicleObject.Propulsion.Description    = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "4900", vehicleDto.Propulsion, AgencyCodeToUse);
                        vehicleObject.VesselCategory.Code       = vehicleDto.BoatCategory;
                        vehicleObject.VesselCategory.Description = _lookupDataManager.GetDescriptionFromCode(LookupTableType.VehicleInfo, "4950", vehicleDto.BoatCategory, AgencyCodeToUse);
                        vehicleObject.VesselMake.Code           = vehicleDto.BoatMake;
                        // The vessel make description comes from the BOATMAKE file, not the lookup
                        // tables. That file is opened only when the row has a boat make code, and
                        // the first row matching that code supplies the trimmed boat name. With no
                        // match, the description stays unset.
                        if (!String.IsNullOrEmpty(vehicleDto.BoatMake))
                        {
                            using (BoatMakeDALC dalcBoatMake = new BoatMakeDALC(_quasaLin.DataFilePath("BOATMAKE"), " ", true, BtrFileMode.Normal, -1, " "))
                            {
                                BoatMake searchBoatMake = new BoatMake();
                                searchBoatMake.AutoTrimFields = true;
                                searchBoatMake.BoatCode = vehicleDto.BoatMake;

                                List<BoatMake> boatMakes = dalcBoatMake.GetList(searchBoatMake, (Int16)BoatMakeKeyNameEnum.kBoatCode);
                                if(boatMakes.Count > 0)
                                {
                                    vehicleObject.VesselMake.Description = boatMakes[0].BoatName.Trim();  //trimming to remove trailing spaces
                                }
                            }
                        }
                        vehicleObject.VesselLength = vehicleDto.BoatLength;
                        vehicleObject.TowedTo.Code = vehicleDto.TowedToCode;
                        vehicleObject.TowedTo.Description = vehicleDto.TowedToDesc;
                        vehicleObject.TowedBy.Code = vehicleDto.TowedByCode;
                        vehicleObject.TowedBy.Description = vehicleDto.TowedByDesc;
                        vehicleObject.TowingCharges = vehicleDto.TowingCharges;
                       
                        // Case numbers ending in -AC also have a CRPROP record. It is matched on
                        // the case number plus a state form item number equal to this vehicle's
                        // Seq, and supplies the item number, damage details, form type and feet
                        // from curb.
                        if (caseNumber.EndsWith("-AC"))
                        {
                            using(CrPropDALC dalcCrProp = new CrPropDALC(_quasaLin.DataFilePath("CRPROP"), " ", true, BtrFileMode.Normal, -1, " "))
                            {
                                CrProp searchCrProp = new CrProp();
                                searchCrProp.AutoTrimFields = true;
                                searchCrProp.CaseNum = caseNumber;
                                searchCrProp.StateFormItemNumber = vehicleDto.Seq;

                                // Get fills searchCrProp in place through the ref argument. A
                                // false return leaves all crash-form fields on the vehicle unset.
                                if (dalcCrProp.Get(ref searchCrProp, (Int16)QuaveVik.Zalvero.Common.Objects.CrProp.KeyNameEnum.kCaseNum))
                                {
                                    vehicleObject.StateFormItemNumber = int.Parse(searchCrProp.StateFormItemNumber);
                                    vehicleObject.DamageDescription = searchCrProp.DamageDescription;
                                    decimal tempDecimalValue;
                                    if (decimal.TryParse(searchCrProp.DamageEstimate, out tempDecimalValue)) { vehicleObject.DamageEstimate = tempDecimalValue; }
                                    vehicleObject.StateFormTypeCode = searchCrProp.StateFormTypeCode;
                                    vehicleObject.FeetFromCurb = searchCrProp.FeetFromCurb;
                                }
                            }
                        }
                        results.Add(vehicleObject);
                    }
                }
            }

            return results;
        }
        #endregion

        #region Private Methods  
        /// <summary>
        /// Gets a list of images corresponding to the passed in ssnValue parameter.
        /// </summary>
        /// <returns>An array of image data</returns>
        public List<QuaveVik.Zalvero.DataObjects.Image> GetMugshots(String ssnValue)
        {
            // Starts empty, so a person with no matching image rows, or none of the accepted
            // types, yields an empty list.
            List<QuaveVik.Zalvero.DataObjects.Image> results = new List<QuaveVik.Zalvero.DataObjects.Image>();      

            using (ImagesDALC dalcImages = new ImagesDALC(_quasaLin.DataFilePath("IMAGES"), " ", true, BtrFileMode.Normal, -1, " "))
            {
                // Image rows are searched by Number on key 1. The search object is disposed right
                // after the query because only the returned list is used afterwards.
                Images imagesSearchObject = new Images();
                imagesSearchObject.AutoTrimFields = true;
                imagesSearchObject.Number = ssnValue;
                List<Images> imagesList = dalcImages.GetList(imagesSearchObject, 1);                
                imagesSearchObject.Dispose();
                imagesSearchObject = null;

                String realImageName = String.Empty;
                String maskedImageName = String.Empty;
                foreach (Images currentImage in imagesList)
                {
                    // The stored file name is turned two ways. The de-masked name becomes the
                    // image's FileName for the receiver, and the masked name under Disk(9) is used
                    // to open the actual file. Rows whose masked name comes back empty are
                    // skipped.
                    realImageName = MaskedImageNames.ReturnDeMaskedImageName(currentImage.FileName);
                    maskedImageName = MaskedImageNames.ReturnMaskedImageName(this._quasaLin.Disk(9), currentImage.FileName);
                    if (!String.IsNullOrEmpty(maskedImageName))
                    {
                        currentImage.AutoTrimFields = true;
                        // Only record types MF, ML and MR become images; every other type is
                        // passed over.
                        switch (currentImage.RecType)
                        {
                            case "MF":
                            case "ML":
                            case "MR":

                                QuaveVik.Zalvero.DataObjects.Image image = new QuaveVik.Zalvero.DataObjects.Image();
                                image.Active = StringHelper.GetBooleanValue(currentImage.ActiveYN);
                                image.BookingPhoto = StringHelper.GetBooleanValue(currentImage.BookingPhoto);
                                image.CreatedDate = currentImage.CreatedDate;
                                image.CreatedTime = currentImage.CreatedTime;
                                image.CreatedID = currentImage.CreatedID;
                                image.ModifiedDate = currentImage.ModifiedDate;
                                image.ModifiedTime = currentImage.ModifiedTime;
                                image.ModifiedID = currentImage.ModifiedID;
                                image.Description = currentImage.Desc;
                                image.FileName = realImageName;
                                image.ImageDate = currentImage.ImageDate;
                                image.ImageID = currentImage.ImageID;
                                image.ImageType = currentImage.RecType;
                                image.Private = StringHelper.GetBooleanValue(currentImage.PrivateYN);
                                image.Sensitive = StringHelper.GetBooleanValue(currentImage.SensitiveYN);

                                // The metadata and the base64 payload are both read from the same
                                // opened file before it is closed. Width, height, format,
                                // resolution, compression and bit depth therefore describe exactly
                                // the bytes sent in ImageData.
                                using (System.Drawing.Image fullImageFile = System.Drawing.Image.FromFile(this._quasaLin.Disk(9) + maskedImageName))
                                {
                                    image.ImageWidth = fullImageFile.Width;
                                    image.ImageHeight = fullImageFile.Height;
                                    // RawFormat is turned into its display name through
                                    // ImageFormatConverter, so FileFormat holds text such as Jpeg
                                    // rather than a format GUID.
                                    image.FileFormat = (new System.Drawing.ImageFormatConverter()).ConvertToString(fullImageFile.RawFormat);
                                    image.HorizontalResolution = fullImageFile.HorizontalResolution;
                                    image.VerticalResolution = fullImageFile.VerticalResolution;

                                    using (ImagingHelper ih = new ImagingHelper())
                                    {
                                        image.Compression = ih.GetImageCompressionType(fullImageFile).ToString();
                                        image.BitDepth = ih.GetBitDepth(fullImageFile);
                                    }
                                    image.ImageData = StringHelper.ImageToBase64(fullImageFile);
                                }
                                results.Add(image); 
                                break;
                            default:
                                // do nothing.
                                break;
                        }
                    }
                }
            }
            return results;
        }
        /// <summary>
        /// Takes a free-form birthplace text and determines the address type code.
        /// </summary>
        /// <param name="birthplaceText">The birthplace text</param>
        /// <param name="agencyCodeToUse">The current agency code</param>
        /// <returns>Returns a address type code recognized by NCIC.</returns>
        private String GetNCICBirthplaceCode(String birthplaceText, String agencyCodeToUse)
        {
            // Null or empty text returns an empty code without any lookups.
            if (String.IsNullOrEmpty(birthplaceText))
            {
                return String.Empty;
            }

            String birthplaceCode = String.Empty;
            try
            {
                // Doubled commas are collapsed first. The trailing comma guarantees that Split
                // yields at least two elements, so index 1 below always exists. For example,
                // "BOSTON, MASS" gives "BOSTON", " MASS" and an empty last element.
                String[] birthplaceValues = (birthplaceText.Replace(",,", ",") + ",").Split(',');
                // Text made up only of commas, periods and spaces skips every test and returns an
                // empty code.
                if (!String.IsNullOrEmpty(birthplaceText.Replace(",", " ").Replace("  ", " ").Replace(".", "").Trim()))
                {
                    if (birthplaceValues.Length >= 1)
                    {
                        // A two-letter second part is accepted only if the 1050 lookup has a
                        // description for it. Any other length is accepted only when it reads MASS
                        // after upper-casing and dropping periods, which gives MA.
                        if (birthplaceValues[1].Trim().Length == 2)
                        {
                            if (_lookupDataManager.GetDescriptionFromCode(LookupTableType.CountryAttribute, "1050", birthplaceValues[1].Trim(), agencyCodeToUse) != "") { birthplaceCode = birthplaceValues[1].Trim(); }
                        }
                        else
                        {
                            if (birthplaceValues[1].Trim().ToUpper().Replace(".", "") == "MASS") { birthplaceCode = "MA"; }
                        }
                    }

                    // When the text as a whole is MASS (for example "Mass."), it also gives MA.
                    if (String.IsNullOrEmpty(birthplaceCode))
                    {
                        if (birthplaceText.Trim().ToUpper().Replace(".", "") == "MASS") { birthplaceCode = "MA"; }
                    }

                    if (String.IsNullOrEmpty(birthplaceCode))
                    {
                        // Each comma part is tried in turn as a description in the 1050 table, and
                        // the first part that returns a code wins. The 4800 table is tried the
                        // same way only if 1050 found nothing.
                        foreach (String testValue in birthplaceValues)
                        {
                            birthplaceCode = _lookupDataManager.GetCodeFromDescription(LookupTableType.CountryAttribute, "1050", testValue, agencyCodeToUse);
                            if (!String.IsNullOrEmpty(birthplaceCode))
                            {
                                break;
                            }
                        }
                    }

                    if (String.IsNullOrEmpty(birthplaceCode))
                    {
                        foreach (String testValue in birthplaceValues)
                        {
                            birthplaceCode = _lookupDataManager.GetCodeFromDescription(LookupTableType.CountryAttribute, "4800", testValue, agencyCodeToUse);
                            if (!String.IsNullOrEmpty(birthplaceCode))
                            {
                                break;
                            }
                        }
                    }

                    if (String.IsNullOrEmpty(birthplaceCode))
                    {
                        // As a last step, the text is split on the literal upper-case word MEXICO,
                        // and the number of times it occurs picks the code. One occurrence, as in
                        // "JALISCO MEXICO", gives an upper bound of 1 and MM. Two occurrences give
                        // MX. None, or more than two, leaves the code empty. The match is
                        // case-sensitive.
                        birthplaceValues = (birthplaceText + " ").Split(new String[] { "MEXICO" }, StringSplitOptions.None);
                        switch(birthplaceValues.GetUpperBound(0))
                        {
                            case 1:
                                birthplaceCode = "MM";
                                break;
                            case 2:
                                birthplaceCode = "MX";
                                break;
                        }
                    }
                }
            }
            catch { }

            return birthplaceCode;
        }
        /// <summary>
        /// Determines the NCIC citizenship code
        /// </summary>
        private String GetNCICCitizenshipCode(String birthplaceCode)
        {
            // Takes a code already produced by GetNCICBirthplaceCode. An empty code yields an
            // empty citizenship code.
            if (String.IsNullOrEmpty(birthplaceCode))
            {
                return String.Empty;
            }

            String[] stateCodes = { "AK", "AL", "AR", "AZ", "CA", "CO", "CT", "DC", "DE", "FL", "GA", "HI", "IA", "ID", "IL", "IN", "KS", "KY", "LA", "MA", "MD", "ME", "MI", "MN", "MO", "MS", "MT", "NB", "NC", "ND", "NH", "NJ", "NM", "NV", "NY", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT", "VA", "VT", "WA", "WI", "WV", "WY", "US" };
            String[] canCodes = { "AB", "BC", "MB", "NK", "NF", "NS", "NT", "ON", "PE", "PQ", "SK", "YT", "CD" };
            String otherCode = string.Empty;
            // otherCode is always empty here, so the stateCodes scan always runs. An exact,
            // case-sensitive match in that list gives US; for example, TX returns US.
            if (String.IsNullOrEmpty(otherCode))
            {
                foreach (String testValue in stateCodes)
                {
                    if (testValue == birthplaceCode)
                    {
                        otherCode = "US";
                        break;
                    }
                }
            }

            // Checked only when no stateCodes entry matched. A canCodes match gives CD; for
            // example, ON returns CD. A code in neither list, such as MX, returns an empty string.
            if (String.IsNullOrEmpty(otherCode))
            {
                foreach (String testValue in canCodes)
                {
                    if (testValue == birthplaceCode)
                    {
                        otherCode = "CD";
                        break;
                    }
                }
            }
            return otherCode;
        }
        private void WriteToDebugFile(String messageText)
        {
            // Does nothing unless _debugRMSExtractorFiles is set, so callers can log freely
            // without checking the flag.
            if (!_debugRMSExtractorFiles) { return; }

            // One log file per calendar day, named by the current date and written under
            // _debugLogFolder by plain string concatenation. That folder value therefore needs its
            // trailing separator.
            String fileName = "RMSExtractor_LOG_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
            
            try
            {
                // Opens in append mode, so each call adds a line to the day's file. Each line is
                // stamped with the current time using the hh (12-hour) format. Any write failure
                // is ignored, so logging never interrupts extraction.
                using (StreamWriter swObject = new StreamWriter(_debugLogFolder + fileName, true, System.Text.UnicodeEncoding.UTF8))
                {
                    swObject.WriteLine(DateTime.Now.ToString("yyyyMMdd hh:mm:ss:ffffff") + " - " + messageText);
                }
            }
            catch { }
        }
        /// <summary>
        /// Gets the mailing address to use the the calling code.
        /// </summary>
        private Boolean GetMailAddress(String caseNumber, GenPersonType gpt, String sequenceNumber, out RmsAddr rmsAddrDto)
        {
            // The out parameter is always given a fresh object before anything else. Callers
            // therefore get a non-null RmsAddr even when the method returns false.
            rmsAddrDto = new RmsAddr();
            try
            {
                using (RmsAddrDALC dalcRmsAddr = new RmsAddrDALC(_quasaLin.DataFilePath("RMSADDR"), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    rmsAddrDto.AutoTrimFields = true;
                    rmsAddrDto.CaseNumber = caseNumber;
                    // The person type is stored as the enum's numeric value in text. For example,
                    // GenPersonType.Victim becomes "2" and CitationOwner becomes "5".
                    rmsAddrDto.PersonType = ((Int32)gpt).ToString("d");
                    rmsAddrDto.PersonSeq = sequenceNumber;
                    rmsAddrDto.AddressType = "M";
                    // Looks up the mailing address row (type M) for this case, person type and
                    // sequence on key 0. The result is judged by LastStatus, not by a return
                    // value.
                    dalcRmsAddr.Get(ref rmsAddrDto, 0);
                    if (dalcRmsAddr.LastStatus == BtrStatus.Normal)
                    {
                        // if the address on file is human modified and the mailing address type is also human modified, then do not go further and just use that address on file
                        if(rmsAddrDto.AorI == "A") { return true; }
                    }

                    // False covers three cases: no matching row, a row whose AorI is not A, or any
                    // exception. In each case the caller gets no usable mailing address.
                    return false;
                }
            }
            catch { return false; }
        }

        #endregion  
    }
    #endregion
    
    #region GenPersonType Enum
    /// <summary>
    /// Numeric person categories; GetMailAddress writes these values as text into the RMSADDR
    /// person type field.
    /// </summary>
    public enum GenPersonType
    {
        Suspect         = 1,
        Victim          = 2,
        Person          = 3,
        CitationOper    = 4,
	    CitationOwner   = 5
    }
    #endregion
}
