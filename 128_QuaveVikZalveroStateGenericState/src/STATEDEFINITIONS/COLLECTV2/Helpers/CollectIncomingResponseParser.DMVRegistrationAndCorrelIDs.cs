using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Xml;

using QuaveVik.Zalvero.State.Generic.WeakEvents;
using TraceLevel = System.Diagnostics.TraceLevel;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.PersonVehicleBoatQueryProxy;
using QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Enums;

namespace QuaveVik.Zalvero.State.Generic.StatesLibrary.STATEDEFINITIONS.COLLECTV2.Helpers
{
    public partial class CollectIncomingResponseParser : QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces.IEventBoardSubscriber
    {
        private string GetDMVRegistrationDetails(DmvRegistrationDetailsType[] dmvRegistrationDetailsType, PersonVehicleBoatQueryResponseType queryResponseType)
        {
            string plate = string.Empty;
            string expires = string.Empty;
            string status = string.Empty;
            string vin = string.Empty;
            string stateName = string.Empty;
            string license = string.Empty;
            string regClass = string.Empty;
            string year = string.Empty;
            string vehColor = string.Empty;
            string vehColorSec = string.Empty;
            string vehType = string.Empty;
            string plateType = string.Empty;
            string stolen = string.Empty;
            string key = string.Empty;
            string make = string.Empty;
            string makeCode = string.Empty;
            string model = string.Empty;
            string modelCode = string.Empty;
            string class_ = string.Empty;
            string title = string.Empty;
            string regTown = string.Empty;
            string maxLoad = string.Empty;
            string weight = string.Empty;
            string buyName = string.Empty;
            string dob = string.Empty;
            string sex = string.Empty;
            string ownerName = string.Empty;
            string healthSafetyDMVPointsText = string.Empty;
            string streetAddr = string.Empty;
            string city = string.Empty;
            string Cnty = string.Empty;
            string strtName = string.Empty;
            string strtNum = string.Empty;
            string state = string.Empty;
            string zip = string.Empty;
            string zip4 = string.Empty;
            string temp = string.Empty;
            Int32 counter = 1;
            string DMVRegDetails = String.Empty;
            
            try
            {
                foreach (DmvRegistrationDetailsType regDetails in dmvRegistrationDetailsType)
                {
                     plate = string.Empty;
                     expires = string.Empty;
                     status = string.Empty;
                     vin = string.Empty;
                     stateName = string.Empty;
                     license = string.Empty;
                     regClass = string.Empty;
                     year = string.Empty;
                     vehColor = string.Empty;
                     vehColorSec = string.Empty;
                     vehType = string.Empty;
                     plateType = string.Empty;
                     stolen = string.Empty;
                     key = string.Empty;
                     make = string.Empty;
                     makeCode = string.Empty;
                     model = string.Empty;
                     modelCode = string.Empty;
                     class_ = string.Empty;
                     title = string.Empty;
                     regTown = string.Empty;
                     maxLoad = string.Empty;
                     weight = string.Empty;
                     buyName = string.Empty;
                     dob = string.Empty;
                     sex = string.Empty;
                     ownerName = string.Empty;
                     streetAddr = string.Empty;
                     city = string.Empty;
                     Cnty = string.Empty;
                     strtName = string.Empty;
                     strtNum = string.Empty;
                     state = string.Empty;
                     zip = string.Empty;
                     zip4 = string.Empty;
                     healthSafetyDMVPointsText = string.Empty;

                    if (!string.IsNullOrEmpty(regDetails.DmvClassCode))
                    {
                        class_ = regDetails.DmvClassCode;
                    }

                    if (!string.IsNullOrEmpty(regDetails.DmvIssuedTitleIndicator))
                    {
                        title = regDetails.DmvIssuedTitleIndicator;
                    }

                    if (!string.IsNullOrEmpty(regDetails.RegistrationStatus))
                    {
                        status = regDetails.RegistrationStatus;
                    }

                    if (!string.IsNullOrEmpty(regDetails.TaxTownCode))
                    {
                        regTown = regDetails.TaxTownCode;
                    }

                    if (!string.IsNullOrEmpty(regDetails.VehicleMaxLoad))
                    {
                        maxLoad = regDetails.VehicleMaxLoad;
                    }

                    if (!string.IsNullOrEmpty(regDetails.VehicleWeight))
                    {
                        weight = regDetails.VehicleWeight;
                    }

                    if (regDetails.PrimaryOwner != null)
                    {
                        if (regDetails.PrimaryOwner.PersonName != null)
                        {
                            if (!string.IsNullOrEmpty(regDetails.PrimaryOwner.PersonName.PersonMiddleName))
                            {
                                ownerName = regDetails.PrimaryOwner.PersonName.PersonLastName + " " + regDetails.PrimaryOwner.PersonName.PersonGivenName + " " + regDetails.PrimaryOwner.PersonName.PersonMiddleName;
                            }
                            else
                            {
                                ownerName = regDetails.PrimaryOwner.PersonName.PersonLastName + " " + regDetails.PrimaryOwner.PersonName.PersonGivenName;
                            }
                        }

                        if (!string.IsNullOrEmpty(regDetails.PrimaryOwner.PersonSexCode))
                        {
                            sex = regDetails.PrimaryOwner.PersonSexCode;
                        }

                        if (regDetails.PrimaryOwner.PersonBirthDate != null && regDetails.PrimaryOwner.PersonBirthDate.Length > 0)
                        {
                            dob = regDetails.PrimaryOwner.PersonBirthDate[0];
                        }
                    }

                    if ((regDetails.SecondaryOwner != null) && (regDetails.SecondaryOwner.PersonName != null))
                    {
                        if (!string.IsNullOrEmpty(regDetails.SecondaryOwner.PersonName.PersonMiddleName))
                        {
                            buyName = regDetails.SecondaryOwner.PersonName.PersonLastName + " " + regDetails.SecondaryOwner.PersonName.PersonGivenName + " " + regDetails.SecondaryOwner.PersonName.PersonMiddleName;
                        }
                        else
                        {
                            buyName = regDetails.SecondaryOwner.PersonName.PersonLastName + " " + regDetails.SecondaryOwner.PersonName.PersonGivenName;
                        }
                    }

                    if (regDetails.PrimaryOwner != null && (regDetails.PrimaryOwner.ContactMeans != null) && (regDetails.PrimaryOwner.ContactMeans.Count() > 0) && (regDetails.PrimaryOwner.ContactMeans[0].Address != null))
                    {
                        if (!string.IsNullOrEmpty(regDetails.PrimaryOwner.ContactMeans[0].Address.City))
                        {
                           
                            city = regDetails.PrimaryOwner.ContactMeans[0].Address.City;
                        }

                        if (!string.IsNullOrEmpty(regDetails.PrimaryOwner.ContactMeans[0].Address.County))
                        {
                          
                            Cnty = regDetails.PrimaryOwner.ContactMeans[0].Address.County;
                        }

                        if (!string.IsNullOrEmpty(regDetails.PrimaryOwner.ContactMeans[0].Address.DocumentedAddressDate))
                        {
                           
                            temp = regDetails.PrimaryOwner.ContactMeans[0].Address.DocumentedAddressDate;
                        }

                        if (!string.IsNullOrEmpty(regDetails.PrimaryOwner.ContactMeans[0].Address.StateCode))
                        {
                          
                            state = regDetails.PrimaryOwner.ContactMeans[0].Address.StateCode;
                        }

                        if (!string.IsNullOrEmpty(regDetails.PrimaryOwner.ContactMeans[0].Address.StreetName))
                        {
                            
                            strtName = regDetails.PrimaryOwner.ContactMeans[0].Address.StreetName;
                        }

                        if (!string.IsNullOrEmpty(regDetails.PrimaryOwner.ContactMeans[0].Address.StreetNumber))
                        {
                           
                            strtNum = regDetails.PrimaryOwner.ContactMeans[0].Address.StreetNumber;
                        }

                        if (!string.IsNullOrEmpty(regDetails.PrimaryOwner.ContactMeans[0].Address.ZipCode))
                        {
                            
                            zip = regDetails.PrimaryOwner.ContactMeans[0].Address.ZipCode;
                        }

                        if (!string.IsNullOrEmpty(regDetails.PrimaryOwner.ContactMeans[0].Address.ZipCodeExtension))
                        {
                            
                            zip4 = regDetails.PrimaryOwner.ContactMeans[0].Address.ZipCodeExtension;
                        }
                    }

                    if (regDetails.RegisteredVehicle != null)
                    {
                        if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.ColorPrimaryCode))
                        {
                            vehColor = regDetails.RegisteredVehicle.ColorPrimaryCode;
                        }

                        if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.ColorSecondaryCode))
                        {
                            vehColorSec = regDetails.RegisteredVehicle.ColorSecondaryCode;
                        }

                        if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.KeyInVehicleIndicator))
                        {
                            key = regDetails.RegisteredVehicle.KeyInVehicleIndicator;
                        }

                        if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.LocationStolen))
                        {
                            stolen = regDetails.RegisteredVehicle.LocationStolen;
                        }

                        if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.MakeCode))
                        {
                            makeCode = regDetails.RegisteredVehicle.MakeCode;
                        }

                        if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.MakeText))
                        {
                            make = regDetails.RegisteredVehicle.MakeText;
                        }

                        if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.ModelCode))
                        {
                            modelCode = regDetails.RegisteredVehicle.ModelCode;
                        }

                        if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.ModelYear))
                        {
                            year = regDetails.RegisteredVehicle.ModelYear;
                        }

                        if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.StyleCode))
                        {
                            model = regDetails.RegisteredVehicle.StyleCode;
                        }

                        if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.VINNumber))
                        {
                            vin = regDetails.RegisteredVehicle.VINNumber;
                        }

                        if (regDetails.RegisteredVehicle.VehicleRegistration != null)
                        {
                            if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.VehicleRegistration.RegistrationClass))
                            {
                                regClass = regDetails.RegisteredVehicle.VehicleRegistration.RegistrationClass;
                            }

                            if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.VehicleRegistration.RegistrationExpirationDate))
                            {
                                expires = regDetails.RegisteredVehicle.VehicleRegistration.RegistrationExpirationDate;
                            }

                            if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.VehicleRegistration.RegistrationPlateID))
                            {
                                plate = regDetails.RegisteredVehicle.VehicleRegistration.RegistrationPlateID;
                            }

                            if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.VehicleRegistration.RegistrationPlateStateCode))
                            {
                                stateName = regDetails.RegisteredVehicle.VehicleRegistration.RegistrationPlateStateCode;
                            }

                            if (!string.IsNullOrEmpty(regDetails.RegisteredVehicle.VehicleRegistration.RegistrationPlateTypeCode))
                            {
                                plateType = regDetails.RegisteredVehicle.VehicleRegistration.RegistrationPlateTypeCode;
                            }
                        }
                    }

                    //-----------------------------------------------------------------------
                    //--Set Registration and Vehicle Details------------
                    DMVRegDetails += string.Format("[Registration & Vehicle]\n");

                    /*###################################
                     *Sequenced Fixed Position Formatting
                     ######################################*/

                    //line 1
                    string Strregline1 = string.Empty;
                    char[] line1VehState = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line1VehState);
                    char[] line1VehLicenseNumber = new char[18];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line1VehLicenseNumber);
                    char[] line1VehRegStatus = new char[20];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line1VehRegStatus);

                    CollectFixedPositionFormatHelper.StringToArray(ref line1VehState, stateName);
                    CollectFixedPositionFormatHelper.StringToArray(ref line1VehLicenseNumber, plate);
                    CollectFixedPositionFormatHelper.StringToArray(ref line1VehRegStatus, status);

                    Strregline1 = CollectFixedPositionFormatHelper.GetRegVehLine1(line1VehState, line1VehLicenseNumber, line1VehRegStatus);

                    //line 2
                    string Strregline2 = string.Empty;
                    char[] line2RegYear = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line2RegYear);
                    char[] line2RegMake = new char[19];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line2RegMake);
                    char[] line2RegModel = new char[20];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line2RegModel);

                    CollectFixedPositionFormatHelper.StringToArray(ref line2RegYear, year);
                    CollectFixedPositionFormatHelper.StringToArray(ref line2RegMake, makeCode);
                    CollectFixedPositionFormatHelper.StringToArray(ref line2RegModel, model);

                    Strregline2 = CollectFixedPositionFormatHelper.GetRegVehLine2(line2RegYear, line2RegMake, line2RegModel);
                    //line 3
                    string Strregline3 = string.Empty;
                    char[] line3RegPrimeColor = new char[17];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line3RegPrimeColor);
                    char[] line3RegSecColor = new char[19];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line3RegSecColor);
                    char[] line3RegBodyStyle = new char[20];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line3RegBodyStyle);

                    CollectFixedPositionFormatHelper.StringToArray(ref line3RegPrimeColor, vehColor);
                    CollectFixedPositionFormatHelper.StringToArray(ref line3RegSecColor, vehColorSec);
                    CollectFixedPositionFormatHelper.StringToArray(ref line3RegBodyStyle, modelCode);

                    Strregline3 = CollectFixedPositionFormatHelper.GetRegVehLine3(line3RegPrimeColor, line3RegSecColor, line3RegBodyStyle);
                    //line 4
                    string Strregline4 = string.Empty;
                    char[] line4RegType = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line4RegType);
                    char[] line4RegClass = new char[17];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line4RegClass);
                    char[] line4RegExpireDate = new char[20];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line4RegExpireDate);

                    CollectFixedPositionFormatHelper.StringToArray(ref line4RegType, plateType);
                    CollectFixedPositionFormatHelper.StringToArray(ref line4RegClass, regClass);
                    CollectFixedPositionFormatHelper.StringToArray(ref line4RegExpireDate, expires);

                    Strregline4 = CollectFixedPositionFormatHelper.GetRegVehLine4(line4RegType, line4RegClass, line4RegExpireDate);

                    //line 5
                    string Strregline5 = string.Empty;
                    char[] line5VehVin = new char[43];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line5VehVin);
                    char[] line5VehReportingST = new char[20];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line5VehReportingST);

                    CollectFixedPositionFormatHelper.StringToArray(ref line5VehVin, vin);
                    CollectFixedPositionFormatHelper.StringToArray(ref line5VehReportingST, make);

                    Strregline5 = CollectFixedPositionFormatHelper.GetRegVehLine5(line5VehVin, line5VehReportingST);

                    //line 6
                    string Strregline6 = string.Empty;
                    char[] line6KeyInVeh = new char[53];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line6KeyInVeh);

                    CollectFixedPositionFormatHelper.StringToArray(ref line6KeyInVeh, key);

                    Strregline6 = CollectFixedPositionFormatHelper.GetRegVehLine6(line6KeyInVeh);
                    //line 7
                    string Strregline7 = string.Empty;
                    char[] line7VehStateCode = new char[69];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line7VehStateCode);

                    CollectFixedPositionFormatHelper.StringToArray(ref line7VehStateCode, stolen);

                    Strregline7 = CollectFixedPositionFormatHelper.GetRegVehLine7(line7VehStateCode);
                    //line 8
                    string Strregline8 = string.Empty;
                    char[] line8VehClass = new char[25];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line8VehClass);
                    char[] line8VehTitle = new char[14];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line8VehTitle);
                    char[] line8RegTown = new char[20];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line8RegTown);
                    char[] line8Authorized = new char[15];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line8Authorized);

                    CollectFixedPositionFormatHelper.StringToArray(ref line8VehClass, class_);
                    CollectFixedPositionFormatHelper.StringToArray(ref line8VehTitle, title);
                    CollectFixedPositionFormatHelper.StringToArray(ref line8RegTown, regTown);
                    CollectFixedPositionFormatHelper.StringToArray(ref line8Authorized, healthSafetyDMVPointsText);

                    Strregline8 = CollectFixedPositionFormatHelper.GetRegVehLine8(line8VehClass, line8VehTitle, line8RegTown);
                    //line 9
                    string Strregline9 = string.Empty;
                    char[] line9VehMaxLoad = new char[24];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line9VehMaxLoad);
                    char[] line9VehWeight = new char[9];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref line9VehWeight);

                    CollectFixedPositionFormatHelper.StringToArray(ref line9VehMaxLoad, maxLoad);
                    CollectFixedPositionFormatHelper.StringToArray(ref line9VehWeight, weight);

                    Strregline9 = CollectFixedPositionFormatHelper.GetRegVehLine9(line9VehMaxLoad, line9VehWeight, line8Authorized);

                    /*###### END Set Registration and Vehicle Details ########*/

                    DMVRegDetails += string.Format("{0}\n{1}\n{2}\n{3}\n{4}\n{5}\n{6}\n{7}\n{8}", Strregline1, Strregline2, Strregline3, Strregline4, Strregline5, Strregline6, Strregline7, Strregline8, Strregline9);
                    DMVRegDetails += "\n\n";

                    //--Set Vehicle Owner Details------------
                    DMVRegDetails += string.Format("[Vehicle Owner]\n");

                    //line 1
                    string Strownerline1 = string.Empty;
                    char[] ownerLine1VehOwnerName = new char[42];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref ownerLine1VehOwnerName);
                    char[] ownerLine1VehDOB = new char[10];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref ownerLine1VehDOB);
                    char[] ownerLine1VehSex = new char[8];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref ownerLine1VehSex);

                    CollectFixedPositionFormatHelper.StringToArray(ref ownerLine1VehOwnerName, ownerName);
                    CollectFixedPositionFormatHelper.StringToArray(ref ownerLine1VehDOB, dob);
                    CollectFixedPositionFormatHelper.StringToArray(ref ownerLine1VehSex, sex);

                    Strownerline1 = CollectFixedPositionFormatHelper.GetRegVehLine10(ownerLine1VehOwnerName, ownerLine1VehDOB, ownerLine1VehSex);

                    //line 2
                    string Strownerline2 = string.Empty;
                    char[] ownerLine2VehAddress = new char[67];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref ownerLine2VehAddress);

                    CollectFixedPositionFormatHelper.StringToArray(ref ownerLine2VehAddress, strtNum + " " + strtName);

                    Strownerline2 = CollectFixedPositionFormatHelper.GetRegVehLine11(ownerLine2VehAddress);

                    //line 3
                    string Strownerline3 = string.Empty;
                    char[] ownerLine3VehCity = new char[30];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref ownerLine3VehCity);
                    char[] ownerLine3VehCityState = new char[21];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref ownerLine3VehCityState);

                    CollectFixedPositionFormatHelper.StringToArray(ref ownerLine3VehCity, city);
                    string zipCode = string.Empty;
                    if (!string.IsNullOrEmpty(zip4))
                    {
                        zipCode = zip + "-" + zip4;
                    }
                    else
                    {
                        zipCode = zip;
                    }

                    CollectFixedPositionFormatHelper.StringToArray(ref ownerLine3VehCityState, state + " " + zipCode);

                    Strownerline3 = CollectFixedPositionFormatHelper.GetRegVehLine12(ownerLine3VehCity, ownerLine3VehCityState);

                    //line 4
                    string Strownerline4 = string.Empty;
                    char[] ownerline4VehCoOwner = new char[59];
                    CollectFixedPositionFormatHelper.SpaceFillArray(ref ownerline4VehCoOwner);

                    CollectFixedPositionFormatHelper.StringToArray(ref ownerline4VehCoOwner, buyName);

                    Strownerline4 = CollectFixedPositionFormatHelper.GetRegVehLine13(ownerline4VehCoOwner);

                    //---Set Vehicle Owner Details - END  ------------

                    DMVRegDetails += string.Format("{0}\n{1}\n{2}\n{3}", Strownerline1, Strownerline2, Strownerline3, Strownerline4);
                    //--------------------------------
                    DMVRegDetails += "\n\n";

                    counter++;

                }

                //Send formatted string as TraceWriteEvent message
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "RegDetails - FormattedString", DMVRegDetails, TraceLevel.Info));
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetDMVRegistrationDetails - Exception", e.ToString(), TraceLevel.Error));
                string dmvRegDetailsResponseContent = SerializeObjectToXML(queryResponseType);
                DMVRegDetails = dmvRegDetailsResponseContent + "\n\n";
            }

            return DMVRegDetails;
        }

        public string SerializeObjectToXML<T>(T objectToSerialize)
        {
            return SerializeObjectToXML<T>(objectToSerialize, true, true);
        }

        private string SerializeObjectToXML<T>(T objectToSerialize, bool omitXmlDeclaration, bool omitDefaultXmlNamespace)
        {
            string fileContents = string.Empty;

            try
            {
                // Serialize the payload to an XML string.
                XmlSerializer serializer = new XmlSerializer(typeof(T));

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Encoding = new UTF8Encoding(false); // Don't write out a BOM
                settings.Indent = true;
                settings.IndentChars = "\t";
                settings.NewLineChars = Environment.NewLine;
                settings.ConformanceLevel = ConformanceLevel.Document;
                settings.OmitXmlDeclaration = omitXmlDeclaration;

                using (MemoryStream fileStream = new MemoryStream())
                {
                    using (XmlWriter writer = XmlWriter.Create(fileStream, settings))
                    {
                        if (omitDefaultXmlNamespace)
                        {
                            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                            ns.Add("", "");

                            serializer.Serialize(writer, objectToSerialize, ns);
                        }
                        else
                        {
                            serializer.Serialize(writer, objectToSerialize);
                        }

                        fileContents = Encoding.UTF8.GetString(fileStream.ToArray());
                    }
                }
            }
            catch(Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs ("CollectIncomingResponseParser", "SerializeObjectToXML - Error", e.ToString(), TraceLevel.Error));
            }
            
            return fileContents;
        }

        public string GetNCICResponseCorrelID(PersonVehicleBoatQueryResponseType queryResponseType)
        {
            string correlId = string.Empty;

            if (!String.IsNullOrEmpty(queryResponseType.NCICResponseCorrelID))
            {
                //Send TraceWriteEvent message
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "NCICResponseCorrelID", queryResponseType.NCICResponseCorrelID, TraceLevel.Info));
                correlId = queryResponseType.NCICResponseCorrelID;
            }
            else
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "NCICResponseCorrelID", "empty", TraceLevel.Info));
            }
            return correlId;
        }

        public string GetNLETSResponseCorrelID(PersonVehicleBoatQueryResponseType queryResponseType)
        {
            string correlId = string.Empty;

            if (!String.IsNullOrEmpty(queryResponseType.NLETSResponseCorrelID))
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "NLETSResponseCorrelID", queryResponseType.NLETSResponseCorrelID, TraceLevel.Info));
                correlId = queryResponseType.NLETSResponseCorrelID;
            }
            else
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "NLETSResponseCorrelID", "empty", TraceLevel.Info));
            }

            return correlId;
        }

        public string GetPRAWNResponseCorrelID(PersonVehicleBoatQueryResponseType queryResponseType)
        {
            string correlId = string.Empty;

            if (!String.IsNullOrEmpty(queryResponseType.PRAWNResponseCorrelID))
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "PRAWNResponseCorrelID", queryResponseType.PRAWNResponseCorrelID, TraceLevel.Info));
                correlId = queryResponseType.PRAWNResponseCorrelID;
            }
            else
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "PRAWNResponseCorrelID", "empty", TraceLevel.Info));
            }

            return correlId;
        }

        public string GetWeaponsResponseCorrelID(PersonVehicleBoatQueryResponseType queryResponseType)
        {
            string correlId = string.Empty;

            if (!String.IsNullOrEmpty(queryResponseType.WeaponsResponseCorrelID))
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "WeaponsResponseCorrelID", queryResponseType.WeaponsResponseCorrelID, TraceLevel.Info));
                correlId = queryResponseType.WeaponsResponseCorrelID;
            }
            else
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "WeaponsResponseCorrelID", "empty", TraceLevel.Info));
            }

            return correlId;
        }

        public string GetRecentInquiriesSection(PersonVehicleBoatQueryResponseType queryResponseType, RecentInquiryType inquiriesType)
        {
            string recentInquiriesSection = string.Empty;

            try
            {
                switch (inquiriesType)
                {
                    case RecentInquiryType.RecentPersonNameInquiry:
                        if (queryResponseType.RecentInquiries != null)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "RecentInquiries", "Not null", TraceLevel.Info));
                            if (queryResponseType.RecentInquiries.RecentPersonNameInquiry != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "RecentInquiries.RecentPersonNameInquiry", "Not null", TraceLevel.Info));
                                if (queryResponseType.RecentInquiries.RecentPersonNameInquiry.Length > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "RecentInquiries.RecentPersonNameInquiry.Length", "> 0", TraceLevel.Info));
                                    recentInquiriesSection = GetRecentPersonNameInquiry(queryResponseType.RecentInquiries.RecentPersonNameInquiry);
                                }
                            }
                        }
                        break;

                    case RecentInquiryType.RecentRegInquiry:
                        if (queryResponseType.RecentInquiries != null)
                        {
                            _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "RecentInquiries", "Not null", TraceLevel.Info));
                            if (queryResponseType.RecentInquiries.RecentRegInquiry != null)
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "RecentInquiries.RecentRegInquiry", "Not null", TraceLevel.Info));
                                if (queryResponseType.RecentInquiries.RecentRegInquiry.Length > 0)
                                {
                                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "RecentInquiries.RecentRegInquiry.Length", "> 0", TraceLevel.Info));
                                    recentInquiriesSection = GetRecentRegInquiry(queryResponseType.RecentInquiries.RecentRegInquiry);
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("IncomingResponseParser", "GetRecentInquiriesSection - Exception", e.ToString(), TraceLevel.Error));
            }

            return recentInquiriesSection;
        }
    }
}
