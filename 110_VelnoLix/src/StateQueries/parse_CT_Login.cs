/*
 * Recognises the host login screen for a logon request and records the user name and password to
 * enter there. Construction registers the screen's query fields and puts the parser in the LOGIN
 * state. parseRequestFields fills the user name and password from the dotted request text.
 * setRequestState reads the current screen's fields and moves the state to LOGINBAD, LOGINGOOD or
 * READY_TO_ENTER_DATA, or leaves it at WAIT_FOR_MORE_DATA. ownsCurrentScreen decides whether this
 * parser applies to a screen at all, and getNextScreen does nothing.
 */
using System;
using VelnoLix.Classes;
using VelnoLix.HelperClasses;
using VelnoLix.TN3270_Terminal;

namespace VelnoLix.StateQueries {
	/// <summary>
	/// Implements IParse for the login screen; logon is the only request type it accepts.
	/// </summary>
	class parse_CT_Login:IParse {
		#region IParse Members
		/// <summary>
		/// Set by resetClass and setRequestState; callers read it to know what to do next with the
		/// login screen.
		/// </summary>
		private Terminal_Constants.ParserState m_parserState;

		public Terminal_Constants.ParserState parserState {
			get { return m_parserState; }
			set { m_parserState = value;}
		}

		/// <summary>
		/// Created when the field is initialised, so initClass can add fields to it from the
		/// constructor.
		/// </summary>
		private QueryFieldList m_queryFieldList = new QueryFieldList();
		public QueryFieldList queryFieldList {
			get { return m_queryFieldList; }
			set { m_queryFieldList = value; }
		}

		//The login is the first screen that we'll see so the AID_KEY is Null
		public byte AID_KEY {
			get { return 0x00; }
		}

		public string ScreenName {
			get { return "Galdera COLLECT Login Screen"; }
		}

		public string ScreenKey {
			get { return "LGIN"; }
		}

		public string ScreenDataKey {
			get { return "LG01"; }
		}

		/// <summary>
		/// Returns the invalid-password text, so ownsCurrentScreen still claims a screen that
		/// rejected the login.
		/// </summary>
		public string MoreDataAvailable {
			get { return "PASSWORD IS INVALID, PLEASE RETRY"; }
		}

		public string EndofData {
			get { return "Your request has been accepted."; }
		}
		#endregion

		private string strLoginEntry1 = "S T A T E  of  C O N N E C T I C U T";
        /// <summary>
        /// setRequestState matches a field only when the field starts exactly at this address; the
        /// same text elsewhere on screen does not count.
        /// </summary>
        private int intLoginEntry1 = Terminal_Constants.findBufferAddressFromRowAndColumn(5, 40);

		private string strLoginEntry2 = "Name or Userid";
        private int intLoginEntry2 = Terminal_Constants.findBufferAddressFromRowAndColumn(10, 40);

		private string strBadPassWordAndUserID2 = "PASSWORD IS INVALID, PLEASE RETRY";
		private string strBadPassWordAndUserID3 = "BOTH USERID AND PASSWORD MUST BE SPECIFIED";
		private int intErrorMessage = Terminal_Constants.findBufferAddressFromRowAndColumn(1, 1);

		private string strGoodPassWordAndUserID = "Your request has been accepted.";
		private int intGoodPassword = Terminal_Constants.findBufferAddressFromRowAndColumn(3, 1);

		/// <summary>
		/// initClass must run first so that resetClass has registered fields whose data it can
		/// clear.
		/// </summary>
		public parse_CT_Login() {
			initClass();
			resetClass();
		}

		private void initClass() {
			// Registers five fields: the screen data key and the user name, password, group and
			// application entries. The numbers place each field on the screen.
			queryFieldList.addQueryField(ScreenDataKey, 1, 1, 4);
            queryFieldList.addQueryField("User_Name", 10, 59,20);
            queryFieldList.addQueryField("PassWord", 11, 59, 8);
            queryFieldList.addQueryField("Group", 13, 52, 15);
            queryFieldList.addQueryField("Appl", 14, 52, 8);
		}

		public void resetClass() {
			// Only field data is cleared; initClass is not called again, so no fields are added
			// twice.
			m_queryFieldList.clearQueryFieldsData();
			m_parserState = Terminal_Constants.ParserState.LOGIN;
		}

		~parse_CT_Login() {
			m_queryFieldList = null;
		}

		public Boolean willHandleRequest(enmRequestType requestType) {
			if (requestType == enmRequestType.Logon) {
				return true;
			}

			return false;
		}

		public string getMessageKey(enmRequestType requestType) {
			if (requestType == enmRequestType.Logon) {
				return "LOGON";
			}
			return "??";
		}

		/// <summary>
		/// Splits on '.'. For example, "JDOE.SECRET" stores User_Name=JDOE and PassWord=SECRET, and
		/// "X.JDOE.SECRET" drops the first part. One part, or four or more, stores nothing, and so
		/// does empty input.
		/// </summary>
		public void parseRequestFields(string requestData) {
            if (requestData.Length > 0) {
                // Split keeps empty pieces, so "JDOE." yields two parts and stores an empty
                // password.
                string[] Loginarray = requestData.Split(new char[] { '.' });
                switch (Loginarray.Length) {
                    case 2:
                        queryFieldList.addData("User_Name", Loginarray[0]);
                        queryFieldList.addData("PassWord", Loginarray[1]);
                        break;

                    case 3:
                        queryFieldList.addData("User_Name", Loginarray[1]);
                        queryFieldList.addData("PassWord", Loginarray[2]);
                        break;

                    default:
                        break;
                }
            }
           
		}

		public void setRequestState(RW3270FieldList Fields) {
			Boolean screenFound = false;
            bool blFoundLoginEntry1 = false;
            bool blFoundLoginEntry2 = false;
			// This is the result when no field below matches.
			m_parserState = Terminal_Constants.ParserState.WAIT_FOR_MORE_DATA;

			// The four addresses checked are all different, so each field can enter at most one
			// branch.
			foreach (RW3270Field field in Fields) {
                field.getBegin();
				//CICS Error Message
				if (field.getBegin() == intErrorMessage) {
					string fieldContent = new string(field.DisplayChars);
					fieldContent = fieldContent.Trim();
					//this seems more efficient than querying for the remaining strings
					if (fieldContent.EndsWith("NOT FOUND") || fieldContent.EndsWith("IS ALREADY LOGGED IN")) {
						m_parserState = Terminal_Constants.ParserState.LOGINBAD;
						screenFound = true;
					} else if (field.checkFieldForString(strBadPassWordAndUserID2) != -1) {
						m_parserState = Terminal_Constants.ParserState.LOGINBAD;
						screenFound = true;
					}
					// This check is a separate if, so this message can also set LOGINBAD even when
					// the checks above did not.
					if (field.checkFieldForString(strBadPassWordAndUserID3) != -1) {
						m_parserState = Terminal_Constants.ParserState.LOGINBAD;
						screenFound = true;
					}
				}   //end message
				else if (field.getBegin() == intGoodPassword) {
					if (field.checkFieldForString(strGoodPassWordAndUserID) != -1) {
						m_parserState = Terminal_Constants.ParserState.LOGINGOOD;
						screenFound = true;
					}
				} else if (field.getBegin() == intLoginEntry1) {
					if (field.checkFieldForString((strLoginEntry1)) != -1) {
                        blFoundLoginEntry1 = true;
					}
				} else if (field.getBegin() == intLoginEntry2) {
					if (field.checkFieldForString((strLoginEntry2)) != -1) {
                        blFoundLoginEntry2 = true;
					}
				}
			}//end foreach

			// An error or success message takes precedence. Without one, both the banner at row 5
			// and the "Name or Userid" label at row 10 must be found. If only the banner is found,
			// the state stays WAIT_FOR_MORE_DATA.
			if (!screenFound) {
                if (blFoundLoginEntry1)
                {
                    if (blFoundLoginEntry2)
                    {
                        screenFound = true;
                        //if we've made it this far, the login screen is the current
                        //screen.  Go on to whatever is in m_parserState.
                        m_parserState = Terminal_Constants.ParserState.READY_TO_ENTER_DATA;
                    }
                }
			}
		}

		/// <summary>
		/// Returns true at the first field that contains any of the four texts. The
		/// production-region text also has to start at row 4, column 1.
		/// </summary>
		public Boolean ownsCurrentScreen(RW3270FieldList Fields) {

			foreach (RW3270Field field in Fields) {
				if (field.fieldContainsString(MoreDataAvailable)) {

					return true;
				}

				if (field.fieldContainsString(EndofData)) {
					return true;
				}

				if (field.fieldContainsString(@"CICSP200 PRODUCTION REGION") && field.getBegin() == Terminal_Constants.findBufferAddressFromRowAndColumn(4, 1)) {
					return true;
				}

				if (field.fieldContainsString((strLoginEntry1))) {
					return true;
				}
			}

			return false;
		}

		public void getNextScreen(RW3270 rw3270Terminal) {
			//This only performs actions when the terminal has an input field
			//defined with user editable areas.
			return;
		}
	}
}
