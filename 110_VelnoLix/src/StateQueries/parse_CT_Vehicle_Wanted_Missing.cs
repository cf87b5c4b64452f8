/*
 * Implements the screen parser for a combined person, vehicle and boat query: it lays out the
 * screen's fields, fills them from a request string, reads each returned screen to set the parser
 * state and decides whether a screen belongs to it. The constructor builds the fields once through
 * initClass, and then resetClass empties their data and sets the state to LOGIN.
 * parseRequestFields accepts several alternative keys for the same field, and some fields it never
 * fills. Unlike the registration parser, setRequestState treats the more-data prompt as the end of
 * parsing, and ownsCurrentScreen also recognises the text "F2QW".
 */
using System;
using System.Linq;
using VelnoLix.TN3270_Terminal;
using VelnoLix.Classes;


namespace VelnoLix.StateQueries
{
    class parse_CT_Vehicle_Wanted_Missing: IParse
    {
        /// <summary>
        /// Current position in the screen dialog; reset to LOGIN by resetClass and recomputed by
        /// setRequestState.
        /// </summary>
        private Terminal_Constants.ParserState m_parserState;
        public Terminal_Constants.ParserState parserState
        {
            get { return m_parserState; }
            set { m_parserState = value; }
        }

        /// <summary>
        /// Holds the field definitions and data; initClass reaches it through the queryFieldList
        /// property and the other methods through this field, which are the same object unless the
        /// public setter has replaced it.
        /// </summary>
        private QueryFieldList m_queryFieldList = new QueryFieldList();

        public QueryFieldList queryFieldList
        {
            get { return m_queryFieldList; }
            set { m_queryFieldList = value; }
        }


        public byte AID_KEY
        {
            get { return 0xF4; }
        }

        public string ScreenName
        {
            get { return "CONNECTICUT VEHICLE/WANTED/MISSING QUERY"; }
        }

        public string ScreenKey
        {
            get { return "FLQW"; }
        }

        public string ScreenDataKey
        {
            get { return "F1QW"; }
        }
        /// <summary>
        /// Paging prompt text; setRequestState treats it as end of data, and ownsCurrentScreen
        /// treats it as proof of ownership.
        /// </summary>
        public string MoreDataAvailable
        {
            get { return "ENTER COMMAND N/P/F/L/##"; }
        }
        public string EndofData
        {
            get { return "END OF INQUIRY"; }
        }
        private int intDataError =
            Terminal_Constants.findBufferAddressFromRowAndColumn(24, 2);
        private string strDataError = "HIGHLIGHTED FIELDS IN ERROR - PLEASE CORRECT AND RE-ENTER";

        /// <summary>
        /// Buffer address of row 23, column 1, the only place where setRequestState accepts the
        /// unrecognized-transaction message.
        /// </summary>
        private int intBadTransaction =
            Terminal_Constants.findBufferAddressFromRowAndColumn(23, 1);
        private string strBadTransaction = "' is not recognized.";


        /// <summary>
        /// Order matters: initClass defines the fields and must run once, then resetClass clears
        /// their data and sets LOGIN.
        /// </summary>
        public parse_CT_Vehicle_Wanted_Missing()
        {
            initClass();
            resetClass();
        }

        private void initClass()
        {
            // The first field, at row 1, column 1 and four characters wide, is named by the
            // ScreenDataKey text; every addQueryField call gives name, row, column and width.
            queryFieldList.addQueryField(this.ScreenDataKey, 1, 1, 4);

            // Person Demographics
            queryFieldList.addQueryField("Name", 9, 6, 30);
            // Every person field in this block has a request key in parseRequestFields, including
            // the split MNU value.
            queryFieldList.addQueryField("DOB", 9, 45, 8);
            queryFieldList.addQueryField("Sex", 9, 61, 1);
            queryFieldList.addQueryField("Race", 9, 71, 1);
            queryFieldList.addQueryField("SSN", 10, 5, 9);
            queryFieldList.addQueryField("OLN", 11, 14, 20);
            queryFieldList.addQueryField("Misc_Num_Prefix", 12, 9, 2);
            queryFieldList.addQueryField("Misc_Number", 12, 12, 12);
            queryFieldList.addQueryField("FBI_Num", 13, 5, 9);

            // Residence
            queryFieldList.addQueryField("Zip_Code", 14, 5, 5);
            // The zip code, street number and street name fields are laid out here, but
            // parseRequestFields sets none of them.
            queryFieldList.addQueryField("Street_Number", 14, 23, 7);
            queryFieldList.addQueryField("Street_Name", 14, 41, 25);
            
            // Registration
            queryFieldList.addQueryField("Reg_Plate", 15, 10, 10);
            // All four registration fields are filled by parseRequestFields, from LIC/TXTLIC,
            // LIS/TXTState, LIT and LIY.
            queryFieldList.addQueryField("Reg_State", 15, 28, 2);
            queryFieldList.addQueryField("Reg_Type", 15, 47, 2);
            queryFieldList.addQueryField("Reg_Year", 15, 64, 4);
            
            // Vehicle Data
            queryFieldList.addQueryField("Veh_Year", 16, 11, 4);
            // Of the vehicle fields, only Veh_Make and Veh_VIN are filled by parseRequestFields;
            // year, model, style and both colours stay empty.
            queryFieldList.addQueryField("Veh_Make", 16, 26, 4);
            queryFieldList.addQueryField("Veh_Model", 16, 47, 3);
            queryFieldList.addQueryField("Veh_Style", 16, 62, 2);
            queryFieldList.addQueryField("Veh_Color_1", 16, 71, 3);
            queryFieldList.addQueryField("Veh_Color_2", 16, 75, 3);
            queryFieldList.addQueryField("Veh_VIN", 17, 5, 20);
            
            // Boat Data
            queryFieldList.addQueryField("Boat_Reg_Number", 18, 10, 8);
            // Only Boat_Reg_Number and Boat_Hull_Number are filled by parseRequestFields; the
            // other boat fields keep empty data.
            queryFieldList.addQueryField("Boat_Reg_State", 18, 28, 2);
            queryFieldList.addQueryField("Boat_Reg_Year", 18, 64, 4);
            queryFieldList.addQueryField("Boat_Year", 19, 11, 4);
            queryFieldList.addQueryField("Boat_Make", 19, 26, 4);
            queryFieldList.addQueryField("Boat_Type", 19, 47, 3);
            queryFieldList.addQueryField("Boat_Length", 19, 62, 2);
            queryFieldList.addQueryField("Boat_Color_1", 19, 71, 3);
            queryFieldList.addQueryField("Boat_Color_2", 19, 75, 3);
            queryFieldList.addQueryField("Boat_Hull_Number", 20, 5, 20);
            
            // Case Data
            queryFieldList.addQueryField("Case_ORI", 21, 5, 7);
            // parseRequestFields fills Case_Number and Message_Number; Case_ORI and Case_Date stay
            // empty.
            queryFieldList.addQueryField("Case_Number", 21, 28, 20);
            queryFieldList.addQueryField("Case_Date", 21, 68, 8);
            queryFieldList.addQueryField("Message_Number", 22, 11, 7);

            // Local Data
            queryFieldList.addQueryField("Related_Search_Hit", 23, 20, 1);
            // Local_Header, 8 characters at row 23, column 29, receives the CorrelationID value
            // from the request.
            queryFieldList.addQueryField("Local_Header", 23, 29, 8);
        }

        /// <summary>
        /// Empties every field's data and returns the state to LOGIN; the field definitions are
        /// kept.
        /// </summary>
        public void resetClass()
        {
            this.m_queryFieldList.clearQueryFieldsData();
            m_parserState = Terminal_Constants.ParserState.LOGIN;
        }

        ~parse_CT_Vehicle_Wanted_Missing()
        {
            this.m_queryFieldList = null;
        }


        /// <summary>
        /// Accepts Boat, BoatStolen and Wanted requests and rejects all others, matching the three
        /// keys getMessageKey returns.
        /// </summary>
        public bool willHandleRequest(enmRequestType requestType)
        {
            bool handled = false;

            switch (requestType)
            {
                case enmRequestType.Boat:
                case enmRequestType.BoatStolen:
                case enmRequestType.Wanted:
                    handled = true;
                    break;
                default: handled = false;
                    break;
            }

            return handled;
        }

        /// <summary>
        /// Any type that willHandleRequest rejects gets "??".
        /// </summary>
        public string getMessageKey(enmRequestType requestType)
        {
            string messageKey = "??";

            switch (requestType)
            {
                case enmRequestType.Boat:
                    messageKey = "BR";
                    break;
                case enmRequestType.BoatStolen:
                    messageKey = "QB";
                    break;
                case enmRequestType.Wanted:
                    messageKey = "QW";
                    break;
                default: messageKey = "??";
                    break;
            }

            return messageKey;
        }

        /// <summary>
        /// Reads dot-separated KEY/VALUE pairs such as "LIC/ABC123.LIS/CT.LIT/PC" and writes each
        /// known value into its field. Unknown keys are skipped, and existing data is only
        /// overwritten, never cleared, so resetClass is needed between requests.
        /// </summary>
        public void parseRequestFields(string requestData)
        {
            // An empty request leaves all fields unchanged.
            if (requestData.Length > 0)
            {
                string[] attributes = requestData.Split(new char[] { '.' });
                string[] attributeValue;

                // we need to split out fields foreach over the rows of record data
                foreach (string attribute in attributes)
                {
                    attributeValue = attribute.Split(new char[] { '/' });

                    // Only the text between the first and second '/' becomes the value.
                    switch (attributeValue[0])
                    {
                        case "NAM":                                                 // Person Name
                            this.m_queryFieldList.addData("Name", attributeValue[1]);
                            break;
                        case "DOB":                                                 // Person's Date of Birth
                            // Dashes are stripped so 1980-01-02 becomes 19800102, fitting the
                            // 8-character DOB field.
                            this.m_queryFieldList.addData("DOB", attributeValue[1].Replace("-", ""));
                            break;
                        case "SEX":                                                 // Person's Sex
                            this.m_queryFieldList.addData("Sex", attributeValue[1]);
                            break;
                        case "RAC":                                                 // Person's Race
                            this.m_queryFieldList.addData("Race", attributeValue[1]);
                            break;
                        case "SOC":                                                 // Person's SSN
                            this.m_queryFieldList.addData("SSN", attributeValue[1]);
                            break;
                        // Paired keys here and below write the same field, so if both appear, the
                        // later one in the request wins.
                        case "OLN":                                                 // Person's OLN
                        case "TXTOLN":                                              // Person's OLN
                            this.m_queryFieldList.addData("OLN", attributeValue[1]);
                            break;
                        case "MNU":                                                 // Person's Misc Number
                            // MNU/AB-123456 fills Misc_Num_Prefix with AB and Misc_Number with
                            // 123456; a value without a dash or with an empty side, such as AB- or
                            // -123, is ignored, and text after a second dash is dropped.
                            string[] parts = attributeValue[1].Split(new char[] { '-' });
                            if (parts.Length > 1 && parts[0].Length > 0 && parts[1].Length > 0)
                            {
                                this.m_queryFieldList.addData("Misc_Num_Prefix", parts[0]);
                                this.m_queryFieldList.addData("Misc_Number", parts[1]);
                            }
                            break;
                        case "FBI":                                                 // Person's FBI Number
                            this.m_queryFieldList.addData("FBI_Num", attributeValue[1]);
                            break;
                        
                        case "LIC":                                                 // Registration Plate
                        case "TXTLIC":                                              // Registration Plate
                            this.m_queryFieldList.addData("Reg_Plate", attributeValue[1]);
                            break;
                        case "LIS":                                                 // Registration State
                        // Unlike the registration parser, LIS and TXTState always go to Reg_State,
                        // whatever keys come before them.
                        case "TXTState":                                            // Registration State
                            this.m_queryFieldList.addData("Reg_State", attributeValue[1]);
                            break;
                        case "LIT":                                                 // Registration Type
                            this.m_queryFieldList.addData("Reg_Type", attributeValue[1]);
                            break;
                        case "LIY":                                                 // Registration Year
                            this.m_queryFieldList.addData("Reg_Year", attributeValue[1]);
                            break;

                        case "VMA":                                                 // Vehicle Make
                            this.m_queryFieldList.addData("Veh_Make", attributeValue[1]);
                            break;
                        case "VIN":                                                 // Vehicle Identification
                            this.m_queryFieldList.addData("Veh_VIN", attributeValue[1]);
                            break;

                        case "REG":                                                 // Boat Registration Number
                        case "TXTREG":                                              // Boat Registration Number
                            this.m_queryFieldList.addData("Boat_Reg_Number", attributeValue[1]);
                            break;
                        case "BHN":                                                 // Boat Hull Number
                        case "TXTBHN":                                              // Boat Hull Number
                            this.m_queryFieldList.addData("Boat_Hull_Number", attributeValue[1]);
                            break;
                        
                        case "OCA":                                                 // Originating Agency Case Number
                            this.m_queryFieldList.addData("Case_Number", attributeValue[1]);
                            break;
                        case "MSG":                                                 // Message Switch Key
                            this.m_queryFieldList.addData("Message_Number", attributeValue[1]);
                            break;

                        // RSH fills the one-character Related_Search_Hit field; a longer value is
                        // stored as given, since addData does not check Length.
                        case "RSH":                                                 // Related Search Hit Data
                            this.m_queryFieldList.addData("Related_Search_Hit", attributeValue[1]);
                            break;
                        case "CorrelationID":                                        // Local Header Data
                            this.m_queryFieldList.addData("Local_Header", attributeValue[1]);
                            break;

                        default:
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Starts at WAIT_FOR_MORE_DATA and lets each matching screen field overwrite the state, so
        /// the last match in field order decides; with no match, the parser keeps waiting.
        /// </summary>
        public void setRequestState(RW3270FieldList Fields)
        {
            m_parserState = Terminal_Constants.ParserState.WAIT_FOR_MORE_DATA;

            foreach (RW3270Field field in Fields)
            {
                int begin = field.getBegin();
                // The unrecognized-transaction text is honoured only in the field starting at row
                // 23, column 1, and a later match in the chain below can still replace the problem
                // state.
                if (begin == this.intBadTransaction)
                {
                    if (new String(field.DisplayChars).Trim().Contains(this.strBadTransaction) == true)
                    {
                        m_parserState = Terminal_Constants.ParserState.PROBLEM_ENTERING_DATA;
                    }
                }
                if (field.checkFieldForString(this.ScreenName) != -1)
                {
                    m_parserState = Terminal_Constants.ParserState.READY_TO_ENTER_DATA;
                }
                else if (field.checkFieldForString(this.MoreDataAvailable) != -1)
                {
                    // The command prompt also ends parsing here, so this method never sets
                    // MORE_DATA_AVAILABLE.
                    m_parserState = Terminal_Constants.ParserState.PARSING_COMPLETE;
                }
                else if (field.checkFieldForString(this.EndofData) != -1)
                {
                    m_parserState = Terminal_Constants.ParserState.PARSING_COMPLETE;
                }
                else if (field.checkFieldForString(this.strDataError) != -1)
                {
                    // The data-error message is matched in any field, whatever its position.
                    m_parserState = Terminal_Constants.ParserState.PROBLEM_ENTERING_DATA;
                }
            }
        }

        /// <summary>
        /// Claims the screen as soon as any field contains one of the texts; unlike the
        /// registration parser there is no position check, and "F2QW" is accepted alongside
        /// ScreenDataKey.
        /// </summary>
        public bool ownsCurrentScreen(RW3270FieldList Fields)
        {
            bool ownsScreen = false;

            foreach (RW3270Field field in Fields)
            {
                if (field.fieldContainsString(this.ScreenDataKey))
                {
                    ownsScreen = true;
                }
                else if (field.fieldContainsString(this.ScreenName))
                {
                    ownsScreen = true;
                }
                else if (field.fieldContainsString(this.MoreDataAvailable))
                {
                    ownsScreen = true;
                }
                else if (field.fieldContainsString(this.EndofData))
                {
                    ownsScreen = true;
                }
                else if (field.fieldContainsString("F2QW"))
                {
                    ownsScreen = true;
                }
            }

            return ownsScreen;
        }

        public void getNextScreen(VelnoLix.TN3270_Terminal.RW3270 rw3270Terminal)
        {
            // nothing at this time
        }
    }
}
