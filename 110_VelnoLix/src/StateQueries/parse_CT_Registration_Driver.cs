/*
 * Implements the screen parser for a registration and driver inquiry: it describes the screen's
 * fields, fills them from a request string and reads the terminal screen to decide the parser's
 * state. The constructor builds the field list once and then calls resetClass, which empties the
 * data and sets the state to LOGIN; resetClass can be called again between requests.
 * parseRequestFields copies request values into named fields, setRequestState inspects each screen
 * field to pick the next state, and ownsCurrentScreen tells whether the current screen belongs to
 * this parser. ScreenName, ScreenDataKey, MoreDataAvailable and EndofData are the texts searched
 * for on the screen.
 */
using System;
using System.Linq;
using VelnoLix.TN3270_Terminal;
using VelnoLix.Classes;


namespace VelnoLix.StateQueries
{
    class parse_CT_Registration_Driver: IParse
    {
        /// <summary>
        /// Current position in the screen dialog; set by resetClass and setRequestState and
        /// readable or writable through parserState.
        /// </summary>
        private Terminal_Constants.ParserState m_parserState;
        public Terminal_Constants.ParserState parserState
        {
            get { return m_parserState; }
            set { m_parserState = value; }
        }

        /// <summary>
        /// Created with the instance and filled with field definitions by initClass; the public
        /// setter can swap it for another list, which resetClass would then clear.
        /// </summary>
        private QueryFieldList m_queryFieldList = new QueryFieldList();

        public QueryFieldList queryFieldList
        {
            get { return m_queryFieldList; }
            set { m_queryFieldList = value; }
        }


        public byte AID_KEY
        {
            get { return 0xF2; }
        }

        public string ScreenName
        {
            get { return "COLLECT REGISTRATION & DRIVER INFORMATION QUERY"; }
        }

        public string ScreenKey
        {
            get { return "FL02"; }
        }

        public string ScreenDataKey
        {
            get { return "F302"; }
        }
        public string MoreDataAvailable
        {
            get { return "PRESS ENTER FOR NEXT PAGE"; }
        }
        public string EndofData
        {
            get { return "END OF INQUIRY"; }
        }
        private int intDataError =
            Terminal_Constants.findBufferAddressFromRowAndColumn(24, 2);
        private string strDataError = "CORRECT ERRORS IN HIGH";

        /// <summary>
        /// Buffer address of row 23, column 1, where setRequestState looks for the
        /// unrecognized-transaction message.
        /// </summary>
        private int intBadTransaction =
            Terminal_Constants.findBufferAddressFromRowAndColumn(23, 1);
        private string strBadTransaction = "' is not recognized.";


        /// <summary>
        /// initClass must run once before resetClass, since calling initClass again would append a
        /// second copy of every field and lookups would only ever reach the first.
        /// </summary>
        public parse_CT_Registration_Driver()
        {
            initClass();
            resetClass();
        }

        private void initClass()
        {
            // Each call gives name, 1-based row, column and width; this first field sits at row 1,
            // column 1, four characters wide, and is named by the ScreenDataKey text.
            m_queryFieldList.addQueryField(ScreenDataKey, 1, 1, 4);

            // Registration
            m_queryFieldList.addQueryField("Reg_Plate", 6, 5, 10);
            m_queryFieldList.addQueryField("Reg_State", 6, 24, 2);
            m_queryFieldList.addQueryField("Reg_Type", 6, 34, 2);
            m_queryFieldList.addQueryField("Reg_Year", 6, 44, 4);

            // Vehicle Data
            m_queryFieldList.addQueryField("Reg_Veh_VIN", 8, 5, 20);
            // parseRequestFields sets none of the vehicle or owner fields, so they keep empty
            // data.
            m_queryFieldList.addQueryField("Reg_Veh_Make", 8, 33, 4);
            m_queryFieldList.addQueryField("Reg_Veh_Year", 8, 45, 4);
            m_queryFieldList.addQueryField("Reg_Veh_State", 8, 58, 2);

            // Owner Data
            m_queryFieldList.addQueryField("Reg_Own_Name", 10, 6, 30);
            m_queryFieldList.addQueryField("Reg_Own_DOB", 10, 43, 8);
            m_queryFieldList.addQueryField("Reg_Own_Sex", 10, 58, 1);
            m_queryFieldList.addQueryField("Reg_Own_State", 10, 68, 2);

            // Driver License
            m_queryFieldList.addQueryField("Drvr_OLN", 14, 5, 20);
            m_queryFieldList.addQueryField("Drvr_OLN_State", 14, 34, 2);

            // Driver's Data
            m_queryFieldList.addQueryField("Drvr_Name", 16, 6, 30);
            m_queryFieldList.addQueryField("Drvr_DOB", 16, 43, 8);
            m_queryFieldList.addQueryField("Drvr_Sex", 16, 58, 1);
            m_queryFieldList.addQueryField("Drvr_State", 16, 68, 2);

            // Local Data
            m_queryFieldList.addQueryField("Local_Header", 18, 1, 8);
        }

        /// <summary>
        /// Clears every field's data and returns the state to LOGIN, without rebuilding the field
        /// definitions.
        /// </summary>
        public void resetClass()
        {
            this.m_queryFieldList.clearQueryFieldsData();
            m_parserState = Terminal_Constants.ParserState.LOGIN;
        }

        ~parse_CT_Registration_Driver()
        {
            this.m_queryFieldList = null;
        }


        /// <summary>
        /// Only Plate and Person requests use this screen. getMessageKey returns "??" for every
        /// other type.
        /// </summary>
        public bool willHandleRequest(enmRequestType requestType)
        {
            bool handled = false;

            switch (requestType)
            {
                case enmRequestType.Plate:
                case enmRequestType.Person:
                    handled = true;
                    break;
                default: handled = false;
                    break;
            }

            return handled;
        }

        public string getMessageKey(enmRequestType requestType)
        {
            string messageKey = "??";

            switch (requestType)
            {
                case enmRequestType.Plate:
                    messageKey = "RR";
                    break;
                case enmRequestType.Person:
                    messageKey = "DR";
                    break;
                default: messageKey = "??";
                    break;
            }

            return messageKey;
        }

        /// <summary>
        /// Expects dot-separated KEY/VALUE pairs, for example
        /// "TXTLIC/ABC123.LIS/CT.CorrelationID/42"; each known key writes its value into one field,
        /// and unknown keys are skipped. Data already in fields is not cleared here, so resetClass
        /// is needed between requests.
        /// </summary>
        public void parseRequestFields(string requestData)
        {
            if (requestData.Length > 0)
            {
                string[] attributes = requestData.Split(new char[] { '.' });
                string[] attributeValue;
                // Remembers which state field the next TXTState or LIS value belongs to; it is set
                // by the most recent registration, driver or licence key.
                string stateName=string.Empty;

                // we need to split out fields foreach over the rows of record data
                foreach (string attribute in attributes)
                {
                    attributeValue = attribute.Split(new char[] { '/' });

                    // Only the text between the first and second '/' is used as the value.
                    switch (attributeValue[0])
                    {
                        case "TXTLIC":                                              // NLETS Registration Plate
                            m_queryFieldList.addData("Reg_Plate", attributeValue[1]);
                            stateName = "Reg_State";
                            break;
                        case "LIY":                                                 // NLETS Registration Year
                            m_queryFieldList.addData("Reg_Year", attributeValue[1]);
                            stateName = "Reg_State";
                            break;
                        case "LIT":                                                 // NLETS Registration Type
                            m_queryFieldList.addData("Reg_Type", attributeValue[1]);
                            stateName = "Reg_State";
                            break;

                        case "TXTNAM":                                              // NLETS NCIC Drivers Name
                            m_queryFieldList.addData("Drvr_Name", attributeValue[1]);
                            stateName = "Drvr_State";
                            break;
                        case "DOB":                                                 // NLETS NCIC Drivers Date of Birth
                            // Dashes are removed so a date such as 1980-01-02 becomes 19800102,
                            // matching the 8-character DOB field.
                            m_queryFieldList.addData("Drvr_DOB", attributeValue[1].Replace("-", ""));
                            stateName = "Drvr_State";
                            break;
                        case "SEX":                                                 // NLETS NCIC Drivers Sex
                            m_queryFieldList.addData("Drvr_Sex", attributeValue[1]);
                            stateName = "Drvr_State";
                            break;
                        case "TXTOLN":                                              // NLETS Driver License
                            m_queryFieldList.addData("Drvr_OLN", attributeValue[1]);
                            stateName = "Drvr_OLN_State";
                            break;

                        // A state value goes to whichever group was seen last: in
                        // "TXTLIC/ABC123.LIS/CT" it fills Reg_State, while after
                        // "TXTOLN/X1.LIS/NY" it fills Drvr_OLN_State; a state that appears before
                        // any of those keys is dropped.
                        case "TXTState":
                        case "LIS":
                            if (stateName != string.Empty)
                            {
                                m_queryFieldList.addData(stateName, attributeValue[1]);
                            }
                            break;
        
                        case "CorrelationID":                                        // Local Header Data
                            m_queryFieldList.addData("Local_Header", attributeValue[1]);
                            break;

                        default:
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Starts from WAIT_FOR_MORE_DATA and lets every screen field that matches a check
        /// overwrite the state, so the last matching field in list order decides the result; if
        /// nothing matches, the parser keeps waiting.
        /// </summary>
        public void setRequestState(RW3270FieldList Fields)
        {
            m_parserState = Terminal_Constants.ParserState.WAIT_FOR_MORE_DATA;

            foreach (RW3270Field field in Fields)
            {
                int begin = field.getBegin();
                // The unrecognized-transaction text counts only in the field that begins at row
                // 23, column 1; the same text elsewhere is ignored.
                if (begin == this.intBadTransaction)
                {
                    if (new String(field.DisplayChars).Trim().Contains(this.strBadTransaction) == true)
                    {
                        m_parserState = Terminal_Constants.ParserState.PROBLEM_ENTERING_DATA;
                    }
                }
                // This chain also runs for the row-23 field, so if that field contains one of
                // these texts it replaces the PROBLEM_ENTERING_DATA set just above.
                if (field.checkFieldForString(this.ScreenName) != -1)
                {
                    m_parserState = Terminal_Constants.ParserState.READY_TO_ENTER_DATA;
                }
                else if (field.checkFieldForString(this.MoreDataAvailable) != -1)
                {
                    m_parserState = Terminal_Constants.ParserState.MORE_DATA_AVAILABLE;
                }
                else if (field.checkFieldForString(this.EndofData) != -1)
                {
                    m_parserState = Terminal_Constants.ParserState.PARSING_COMPLETE;
                }
                else if (field.checkFieldForString(this.strDataError) != -1)
                {
                    // The data-error text is matched in any field, not only at a fixed position.
                    m_parserState = Terminal_Constants.ParserState.PROBLEM_ENTERING_DATA;
                }
            }
        }

        /// <summary>
        /// Claims the screen if any one field matches any of the checks; the fields are not
        /// required to agree.
        /// </summary>
        public bool ownsCurrentScreen(RW3270FieldList Fields)
        {
            bool ownsScreen = false;

            foreach (RW3270Field field in Fields)
            {
                int begin = field.getBegin();
                // The "TERMINAL" text counts only in a field beginning at row 1, column 10, while
                // the other texts count anywhere on the screen.
                if (begin == Terminal_Constants.findBufferAddressFromRowAndColumn(1, 10) &&
                    field.fieldContainsString("TERMINAL") == true)
                {
                    ownsScreen = true;
                }
                else if (field.fieldContainsString(this.ScreenDataKey))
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
            }

            return ownsScreen;
        }

        public void getNextScreen(VelnoLix.TN3270_Terminal.RW3270 rw3270Terminal)
        {
            // nothing at this time
        }
    }
}
