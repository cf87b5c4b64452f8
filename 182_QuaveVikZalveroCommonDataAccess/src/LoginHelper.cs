using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.DataAccess
{
	/// <summary>
	/// This class relies on data access classes to contain the actual logic.
	/// It limits the exposure of setting up and using DataInterface.dll and the BtrieveData.dll.
	/// These calls could be replaced with SQL and other Data Storage methods without
	/// effecting the calling code.
	/// </summary>
	public class LoginHelper : IDisposable
	{
		#region Constants and Private Vars

		private bool _disposed;
		private bool _useStrongPasswords;
		private bool _expirationNear;
		private bool _forcePasswordChange;
		private bool _changePassword;
		private bool _passwordCaseSensitive;
		private bool _userAccountLocked;
		private bool _securityCanActivate;
		private bool _loggedIn;
		private bool _AdvancedEncryption;	//  Added    10/15/2003,  related to Public Safety issue 15568

		private QuasaLin _quasaLin;

		private string _userId = string.Empty;
		private string _storedPassword = string.Empty;
		private string _newPassword = string.Empty;
		private string _logonId = string.Empty;
		private string _officerId = string.Empty;
		private string _networkId = string.Empty;
		private string _workstationId = string.Empty;
		private string _expirationDate = string.Empty;

		private int _expirationPeriod = 90;
		private int _daysLeftToExpiration;

		private string _lastErrorMessage = string.Empty;
		private LogonError _lastError = LogonError.LogonSucceeded;

		private int _maxNumOfConsecutiveFailures = 5;	//  Number of Consecutive Failures  10/15/2003  related to Public Safety issue 15565
		private int _maxInactiveLogonActivity = 9999999;	//  Number of days before account becomes inactive - added 10/15/2003 - related to Public Safety issue

		private string _firstName = string.Empty;
		private string _lastName = string.Empty;

		private string _mobileLogonId = string.Empty;

		// fire/police
		private string _policeID = string.Empty;
		private string _fireID = string.Empty;

		// for Btrieve files
		const int MinimumPasswordLength = 8;
		const int MaximumPasswordExpirationDays = 90;

		LOGONDALC clsLogOnBtr = null;
		LOGON rLogOn = null;
		LogOnLogDALC clsLogOnLogBtr = null;
		LogOnLog rLogOnLog = null;
		LogOnExpDALC clsLogOnExpBtr = null;
		LogOnExp rLogOnExp = null;
		LogonAnsDALC clsLogOnAnsBtr = null;
		LogonAns rLogOnAns = null;
		LogonQstDALC clsLogOnQstBtr = null;
		LogonQst rLogOnQst = null;
		SecurityDALC clsSecurityBtr = null;
		Security rSecurity = null;
		FFCodesDALC clsFFCodesBtr = null;
		FFCodes rFFCodes = null;

		private bool _zalveroMobileClient = false;

		#endregion Constants and Private Vars

		/// <summary>
		/// Open Data files. Set up object.
		/// </summary>
		/// <param name="environment"></param>
		/// <param name="userId"></param>
		public LoginHelper ( QuasaLin environment, string userId )
		{
			try
			{
				_quasaLin = environment;
				_userId = userId;

				//  Those files always need:
				//      o  to cross ZALVERO systems
				//      o  must remain active to make sure a portable user can sign on
				//              if no operational user has logged in
				//  Set up Data object for SignOn.MDB::LOGON - LogOnId record defines the logon id.
				//  Must populate all fields in record with values.
				clsLogOnBtr = new LOGONDALC(_quasaLin.DataFilePath("LOGON"), " ");
				rLogOn = new LOGON();

				//  Set up Data object for SECONE::SECURITY - SecurityType record defines the security id.
				//  Some fields must have values, and the SecurityType must be a Station.
				SetUpUserSecurityFiles(_quasaLin.DataFilePath("SECURITY"), _quasaLin.DataFilePath("FFCODES"));

				//  Set up Data object for LOGONLOG.MDB::LOGONLOG - LogOnId, created date,
				//  time, sec record defines log-on attempts.  Must populate all fields in record
				//  with values.
				clsLogOnLogBtr = new LogOnLogDALC(_quasaLin.DataFilePath("LOGONLOG"), " ");
				rLogOnLog = new LogOnLog();
				rLogOnLog.AutoTrimFields = true;

				//  Set up Data object for LOGONLOG.MDB::LOGONEXP - LogOnId, LogonType,
				//  createdDate, createdTime, createdSec record defines past logon-ons
				//  <most recent> - saved for last ten records.  Must populate all fields in
				//  record with values.  LogonType is one byte value X'01' To Update The LOGON
				//  File (Desktop Sign-On), X'02' To Update The Security File (IA Personnel).
				clsLogOnExpBtr = new LogOnExpDALC(_quasaLin.DataFilePath("LOGONEXP"), " ");
				rLogOnExp = new LogOnExp();
				rLogOnExp.AutoTrimFields = true;

				//  Set up Data object for LOGONLOG.MDB::LOGONANS - LogOnId, Index
				//  record defines logon answers.  Must populate all fields in record with values.
				clsLogOnAnsBtr = new LogonAnsDALC(_quasaLin.DataFilePath("LOGONANS"), " ");
				rLogOnAns = new LogonAns();
				rLogOnAns.AutoTrimFields = true;

				//  Set up Data object for LOGONLOG.MDB::LOGONQST - Index and AnswerSpecified
				//  record defines all security questions.  Must populate all fields in record
				//  with values.  AnswerSpecified - 'A' - Answered, or 'N' - Not Answerered.
				clsLogOnQstBtr = new LogonQstDALC(_quasaLin.DataFilePath("LOGONQST"), " ");
				rLogOnQst = new LogonQst();
				rLogOnQst.AutoTrimFields = true;
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Set up Data objects for Security file access. This is not done in the constructor
		/// because the file paths changed after station activation on Desktops.
		/// </summary>
		/// <param name="securityPath">path to SECURITY file</param>
		/// <param name="ffcodesPath">path to FFCODES file</param>
		/// <returns></returns>
		private bool SetUpUserSecurityFiles( string securityPath, string ffcodesPath )
		{
			try
			{
				//  Set up Data object for SECONE::SECURITY - SecurityType record defines the security id.
				//  Some fields must have values, and the SecurityType must be a Station.
				clsSecurityBtr = new SecurityDALC(securityPath, " ");
				rSecurity = new Security();

				//  Set up Data object for SECONE::FFCODES - LogOnId defines the security id.
				//  LogOnId must have a value, as must the other fields, and at least some fields
				//  must contain blank.  Must populate all field in the record with values, except
				//  fields that are defined as must contain '' and could contain blanks.
				clsFFCodesBtr = new FFCodesDALC(ffcodesPath, " ");
				rFFCodes = new FFCodes();
				rFFCodes.AutoTrimFields = true;

				//  Can the security account be activated.
				_securityCanActivate = ShouldSecurityActivate();

				//  Get Name and Network Name of local computer.
				_networkId = NetworkHelper.GetWindowsLogonName();
				_workstationId = NetworkHelper.GetLocalHostName();

				//  Identify if on Desktop or Win2000, and if Advanced Encryption is selected, save to local
				//  variable.
				DBHelper zalveroDbhelp = new DBHelper(_quasaLin, _userId);
				string LogOnSetngString = zalveroDbhelp.GetSetting("LOGONSETNG");
				zalveroDbhelp.Dispose();

				_AdvancedEncryption = false;			//  New feature.  Added 10/15/2003
				_passwordCaseSensitive = false;

				if (LogOnSetngString!=string.Empty)
				{
					LogOnSettingsString rLogOnSetng = new LogOnSettingsString();
					rLogOnSetng.tRecBuffer = LogOnSetngString;

					//  Added    10/15/2003
					//  Related to Public Safety issue 15568
					if (rLogOnSetng.PasswordCaseSensitiveYN=="Y")
					{
						_passwordCaseSensitive = true;
					}
					if (rLogOnSetng.AdvancedEncryption=="Y")
					{
						_AdvancedEncryption = true;
					}
				}

				return true;
			}
			catch
			{
				throw;
			}
		}		// End SetUpUserSecurityFiles

		#region IDisposable implementation

		/// <summary>
		/// Implement the IDisposable interface.
		/// </summary>
		public void Dispose()
		{
			// Do not change this code.  Put cleanup code in the Dispose( Boolean ) method.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Cleanup objects in the private Dispose method. Boolean indicates whether the object
		/// has already been disposed or is being garbage collected.
		/// </summary>
		/// <param name="disposing">
		/// Set to true only if disposing, false if garbage collecting.
		/// </param>
		private void Dispose(bool disposing)
		{
			// WARNING:  This function may be called more than once if multiple
			//	Dispose() functions are called, BEING GARBAGE COLLECTED does not count.

			// If disposing is true, many objects that implement the IDisposable interface
			//  are being called.  If disposing is false, the call came from a destructor
			//  (garbage collection) and there are many other objects, like managed objects,
			//  that cannot be used as their destructor may have been the one calling this
			//  method.

			// You can check the private property "disposed" in any public function or property
			//  to see if the object has been disposed and perform an action, such as throw an
			//  exception so the calling code knows not to expect non-changing public vars.

			if (!this._disposed)
			{
				// This being true tells you the class hasn't already been disposed.

				//  Ok to dispose contained objects.
				if (disposing)
				{
					//  It really is being called for the IDisposable interface.

					if (_quasaLin != null)
					{
						_quasaLin = null;
					}

					//  Clean up the file handles.
					if (clsLogOnBtr!=null)
					{
						if (clsLogOnBtr.FileIsOpen)
						{
							clsLogOnBtr.CloseFile();
						}

						//  Clean up the DataAccess object.
						clsLogOnBtr.Dispose();
						clsLogOnBtr = null;
					}
					if (rLogOn!=null)
					{
						rLogOn.Dispose();
						rLogOn = null;
					}
					if (clsLogOnLogBtr!=null)
					{
						if (clsLogOnLogBtr.FileIsOpen)
						{
							clsLogOnLogBtr.CloseFile();
						}

						//  Clean up the DataAccess object.
						clsLogOnLogBtr.Dispose();
						clsLogOnLogBtr = null;
					}
					if (rLogOnLog!=null)
					{
						rLogOnLog.Dispose();
						rLogOnLog = null;
					}
					if (clsLogOnExpBtr!=null)
					{
						if (clsLogOnExpBtr.FileIsOpen)
						{
							clsLogOnExpBtr.CloseFile();
						}

						//  Clean up the DataAccess object.
						clsLogOnExpBtr.Dispose();
						clsLogOnExpBtr = null;
					}
					if (rLogOnExp!=null)
					{
						rLogOnExp.Dispose();
						rLogOnExp = null;
					}
					if (clsLogOnAnsBtr!=null)
					{
						if (clsLogOnAnsBtr.FileIsOpen)
						{
							clsLogOnAnsBtr.CloseFile();
						}

						//  Clean up the DataAccess object.
						clsLogOnAnsBtr.Dispose();
						clsLogOnAnsBtr = null;
					}
					if (rLogOnAns!=null)
					{
						rLogOnAns.Dispose();
						rLogOnAns = null;
					}
					if (clsLogOnQstBtr!=null)
					{
						if (clsLogOnQstBtr.FileIsOpen)
						{
							clsLogOnQstBtr.CloseFile();
						}

						//  Clean up the DataAccess object.
						clsLogOnQstBtr.Dispose();
						clsLogOnQstBtr = null;
					}
					if (rLogOnQst!=null)
					{
						rLogOnQst.Dispose();
						rLogOnQst = null;
					}
					if (clsSecurityBtr!=null)
					{
						if (clsSecurityBtr.FileIsOpen)
						{
							clsSecurityBtr.CloseFile();
						}

						//  Clean up the DataAccess object.
						clsSecurityBtr.Dispose();
						clsSecurityBtr = null;
					}
					if (rSecurity!=null)
					{
						rSecurity.Dispose();
						rSecurity = null;
					}
					if (clsFFCodesBtr!=null)
					{
						if (clsFFCodesBtr.FileIsOpen)
						{
							clsFFCodesBtr.CloseFile();
						}

						//  Clean up the DataAccess object.
						clsFFCodesBtr.Dispose();
						clsFFCodesBtr = null;
					}
					if (rFFCodes!=null)
					{
						rFFCodes.Dispose();
						rFFCodes = null;
					}
					this._disposed = true;
				}		// if disposing

			}		// if !this._disposed
		}		// Dispose(Boolean)

		#endregion IDisposable implementation

		#region API exposing whether security can activate
		/// <summary>
		/// Exposes whether or not the security system is capable of beginning the activation
		/// process.  Once this returns true, it should always return true.
		/// The desktop does not expose this method because the desktop's login had different
		/// activation requirements and the desktop does not re-check if it can activate its
		/// security.
		/// </summary>
		public bool CanSecurityActivate
		{
			get { return _securityCanActivate; }
		}
		#endregion

		#region API exposing logon user information
		public string FirstName
		{
			get { return _firstName; }
		}

		public string LastName
		{
			get { return _lastName; }
		}

		public string LastErrorMessage
		{
			get { return _lastErrorMessage; }
		}

		public LogonError LastLogonError
		{
			get { return _lastError; }
		}

		/// <summary>
		/// The logon id, including case, that was entered during the logon process.
		/// </summary>
		public string LogonID
		{
			get { return _logonId; }
		}

		/// <summary>
		/// The officer id associated with the logon id, including case.
		/// </summary>
		public string OfficerID
		{
			get { return _officerId; }
			set
			{
				_officerId = value;
			}
		}

		public string FireID
		{
			get { return _fireID; }
			set { _fireID = value;  }
		}

		public string PoliceID
		{
			get { return _policeID; }
			set { _policeID = value; }
		}
		#endregion

		public bool PasswordCaseSensitive
		{
			get { return _passwordCaseSensitive; }
		}

		//  Related to Public Safety issue 15568     10/15/2003
		public bool AdvancedEncryption
		{
			get { return _AdvancedEncryption; }
		}

		public bool ChangePassword
		{
			get { return _changePassword; }
		}

		public bool IsExpirationNear
		{
			get { return _expirationNear; }
		}

		public bool IsSecurityQuestionEnabled
		{
			get
			{
				bool answer = false;
				if (clsLogOnAnsBtr != null && clsLogOnQstBtr != null && rLogOn.UseQuestionsYN == "Y")
				{ answer = true; }
				return answer;
			}
		}
		#region API exposing core logon functionality

		/// <summary>
		/// Login method to validate both perational and fire logon.
		/// </summary>
		public bool ZalveroLogin( string loginID, string password, bool checkFireID )
		{
			bool ret = false;
			bool fireret = false;
			string msgOfficer = string.Empty;
			LogonError eOfficer = LogonError.LogonSucceeded;

			// user ID is set in ValidateID

			//  Try Police first.
			ret = ZalveroLogin(loginID, password);
			if (ret)
			{
				// What is the link to this operator id?
				_policeID = OfficerID;
			}
			msgOfficer = LastErrorMessage;
			eOfficer = LastLogonError;

			//  If enabled, try Fire.
			if(checkFireID && _quasaLin.FmsInstalled && _quasaLin.CurrentSystem != ZalveroSystem.Fms)
			{
				// Close the files, set new paths to the new live disk to find the FIRE version.
				if (rFFCodes != null)
				{
					rFFCodes.Dispose();
					rFFCodes = null;
				}
				if (clsFFCodesBtr != null && clsFFCodesBtr.FileIsOpen)
				{
					clsFFCodesBtr.CloseFile();

					//  Clean up the DataAccess object.
					clsFFCodesBtr.Dispose();
					clsFFCodesBtr = null;
				}
				if (rSecurity!=null)
				{
					rSecurity.Dispose();
					rSecurity = null;
				}
				if (clsSecurityBtr != null && clsSecurityBtr.FileIsOpen)
				{
					clsSecurityBtr.CloseFile();

					//  Clean up the DataAccess object.
					clsSecurityBtr.Dispose();
					clsSecurityBtr = null;
				}

				// Get the new file paths.
				string fireffcodes = string.Empty;
				string firesecurity = string.Empty;
				if(_quasaLin.CurrentSystem == ZalveroSystem.Mps)
				{
					// if the file exists on the new OnLine Disk use it
					if(File.Exists(_quasaLin.Disk(7) + "FFCODES.ZUR"))
					{
						fireffcodes = _quasaLin.Disk(7) + "FFCODES.ZUR";
					}
					else
					{
						// else go to the base disk because offline activation leaves files on the base disk
						fireffcodes = _quasaLin.Disk(1) + "FFCODES.ZUR";
					}

					// if the file exists on the new OnLine Disk use it
					if(File.Exists(_quasaLin.Disk(7) + "SECURITY.ZUR"))
					{
						firesecurity = _quasaLin.Disk(7) + "SECURITY.ZUR";
					}
					else
					{
						// else go to the base disk because offline activation leaves files on the base disk
						firesecurity = _quasaLin.Disk(1) + "SECURITY.ZUR";
					}

				}
				else if( _quasaLin.CurrentSystem == ZalveroSystem.Fms )
				{
					fireffcodes = _quasaLin.Disk(1) + "FFCODES.ZUR";	// this data file is always on the installed hard drive not a mounted CD
					firesecurity = _quasaLin.Disk(1) + "SECURITY.ZUR";// this data file is always on the installed hard drive not a mounted CD
				}
				else
				{
					fireffcodes = _quasaLin.Disk(7) + "FFCODES.ZUR";	// CAD2 all files on one computer.
					firesecurity = _quasaLin.Disk(7) + "SECURITY.ZUR";// CAD2 all files on one computer.
				}


				SetUpUserSecurityFiles(firesecurity, fireffcodes);

				fireret = ZalveroLogin(loginID, password);
				if (fireret)
				{
					// What is the link to this operator id?
					_fireID = OfficerID;
				}
				else if(ret)
				{
					// no fire person to update do not log it.
					// but do we leave the man loged on? for now leave him loged on but not link him to a FFCODE
					_lastErrorMessage = msgOfficer;
					_lastError = eOfficer;
				}
				else
				{
					// no fire person to update do not log it.
					_lastErrorMessage = "Fire Personnel Error-" + _lastErrorMessage + "Officer Error-" + msgOfficer;
				}
			}

			return ret || fireret;
		}

		/// <summary>
		/// Login method to validate the operator login id at this Op Chair.
		/// </summary>
		/// <param name="loginID"></param>
		/// <param name="password"></param>
		/// <returns></returns>
		public bool ZalveroLogin(string loginID, string password)
		{
			bool ret = false;

			// attempt to get a valid logon.
			loginID = loginID.Trim();

			if (!string.IsNullOrEmpty(loginID))
			{
				loginID = loginID.ToUpper();
			}

			//  Validate ID.
			//  OfficerId will be set in this method, needed for checking the SecurityFile and for
			//  audit log.
			if(ValidateID( loginID ))
			{
				if (CheckSecurityRecForID(_officerId))
				{
					//  Now check to see if they entered a valid password.
					if (ValidatePassword(password, false))
					{
						//  Set the LoginId for Audit tracking.
						_logonId = loginID;
						_loggedIn = true;
						ret = true;
					}
				}
			}

			return ret;
		}

		/// <summary>
		/// Login method to mark the operator no longer logged in.
		/// </summary>
		public void ZalveroLogoff()
		{
			if(_loggedIn)
			{
				_logonId = string.Empty;
				_storedPassword = string.Empty;
				_officerId = string.Empty;
				_firstName = string.Empty;
				_lastName = string.Empty;
				_loggedIn = false;
			}

		}		// End ZalveroLogoff

		/// <summary>
		/// returns true if the logged in security + logon carry a valid officer ID.
		/// used to determine if an operator is supposed to be tracked as an officer.
		/// </summary>
		/// <param name="userId">id to fill in the reocrd field 'SecurityId'</param>
		/// <returns></returns>
		public bool CheckSecurityRecForID(string userId)
		{
			bool ret = false;

			// attempt to get a valid logon.
			if (!string.IsNullOrEmpty(userId))
			{
				userId = userId.ToUpper();

				// Chk internal record in Security file
				rSecurity.ID = userId;
				rSecurity.SysType = "*";

				if (!clsSecurityBtr.Get(ref rSecurity, 0))
				{
					// This officer is not allowed to work as an officer in ZALVERO.
					_lastError = LogonError.LogonSecurityErrorUndefinedUser;
					_lastErrorMessage = ReturnLogonError(_lastError);
				}
				else
				{
					ret = true;
				}
			}
			return ret;
		}

		/// <summary>
		/// Login method to validate the operator login id at this Op Chair.
		/// This version is to be called directly by the apps in the first form they appear
		/// or as an aspect of this class in the ZalveroLogin() function
		/// </summary>
		/// <param name="logonID"></param>
		/// <returns></returns>
		public bool ValidateID( string logonID )
		{
			bool ret = false;

			_lastError = LogonError.LogonSucceeded;
			_lastErrorMessage = "";

			logonID = logonID.Trim();
			_expirationNear = false;
			_expirationDate = string.Empty;
			_officerId = "";
			_firstName = "";
			_lastName = "";
			_storedPassword = string.Empty;
			_changePassword = false;
			_logonId = string.Empty;

			if (!string.IsNullOrEmpty(logonID))
			{
				//  Convert logonID to all upper case for comparison - LOGON is convert to all upper
				//  case at installation.
				logonID = logonID.ToUpper();

				//  Chk databases in SignOn.mdb, dataInterface.btrieve.LogonDALC.
				rLogOn.LogOnID = logonID;
				if (clsLogOnBtr.Get(ref rLogOn, 0))
				{
					//  Update the user account lock status.
					_userAccountLocked = (rLogOn.AccountLockedYN == "Y");

					//  Database exists for LogonId in SignOn.mdb.
					if ((rLogOn.ActiveYN == "Y") && (rLogOn.EnabledYN == "Y"))
					{
						if (MeetsAccountLockedTest())
						{
							if (MeetsAccountInactiveTest())	//  10/15/2003
							{
								//  Databases exists for LogonId in strSecurityFile, dataInterface.btrieve.FfcodesDALC.
								rFFCodes.LogOnID = logonID;

								// convert Operator ID to current case
								if (clsFFCodesBtr.GetEqual(ref rFFCodes, 5) == 0)
								{	// found record
									_officerId = rFFCodes.ID.Trim();
									_expirationDate = rLogOn.ExpDate;	// Get LOGON.UseStrongPasswordYN expiration.
									_useStrongPasswords = (rLogOn.UseStrongPasswordYN == "Y");	// Identify if Password Complexity is active.

									if (rFFCodes.WorkStatus == "I")
									{
										//  User is marked as inactive in OffNam arrays.
										_lastError = LogonError.LogonInactiveLogonId;
										_lastErrorMessage = ReturnLogonError(_lastError);
									}
									else
									{
										_firstName = rFFCodes.FirstName.Trim();
										_lastName = rFFCodes.LastName.Trim();

										// Update public flags, based on Btrieve record LOGON.
										_forcePasswordChange = (rLogOn.ForcePasswordChangeYN == "Y");	// For Administrative ForceChange.
										if (_forcePasswordChange)
										{
											//  A force change occured, user must change password.
											_changePassword = true;
										}
										if (!MeetsPasswordExpirationTest())
										{
											//  Expiration test failed.
											_changePassword = true;
										}

										// Added     10/15/2003     Related to PS IS 15565
										SetupSecurityQuestion();

										//  This reversion is to allow the ID entered as a valid context to test the
										//  User Password "Smartly."
										//  ID is valid
										ret = true;
									}
								}
								else
								{
									// record does not exist in FFCodes
									_firstName = "Invalid";
									_lastName = "ID";
									_lastError = LogonError.LogonFFCodesFileBlankLogonid;
									_lastErrorMessage = ReturnLogonError(LogonError.LogonFFCodesFileBlankLogonid);

									// for 4.5 this test was important as a way to force the CAD to Reactivate

									// checking to see all of the FF CODES are setup
									// a CAD that has not completed 
									rFFCodes.tClearRec();
									if (clsFFCodesBtr.GetFirst(ref rFFCodes, 0) != 0)
									{
										// no FFCODEs records are setup on this CAD Disk.
										// Force the Security System Active Switch to False.
										_securityCanActivate = false;
										return ret;
									}
								}
							}
							else
							{
								//  Account is inactive.  Failed MeetsAccountInactiveTest() 10/15/2003
								_firstName = "Locked";
								_lastName = "ID";
								_lastError = LogonError.LogonAccountInactive;	//  Added    10/15/2003
								_lastErrorMessage = ReturnLogonError(_lastError);	//  Added    10/15/2003
							}
						}
						else
						{
							//  Account is locked.  Failed MeetsAccountLockedTest().
							_firstName = "Locked";
							_lastName = "ID";
							_lastError = LogonError.LogonAccountLocked;
							_lastErrorMessage = ReturnLogonError(_lastError) + " Please see system administrator to release the lock.";
						}
					}
					else
					{
						//  LOGON record exists, but entry inactive or disable.
						if (rLogOn.ActiveYN == "N")
						{
							_lastError = LogonError.LogonUsernameNotActive;
							_lastErrorMessage = ReturnLogonError(_lastError);
						}
						else
						{
							_lastError = LogonError.LogonUsernameDisabled;
							_lastErrorMessage = ReturnLogonError(_lastError);
						}
					}	// END if (rLogOn.ActiveYN == "Y" && rLogOn.EnabledYN == "Y")
				}
				else
				{
					//  Database does not exist for LogonId in LogOnSite specific SignOn.mdb.
					//  Btrieve SetUp secured access for this function.

					// checking to see all of the LOGON's are setup
					if (clsLogOnBtr.GetFirst(ref rLogOn, 0) != 0)
					{
						// no LOGON records are setup on this CAD Disk.
						// Force the Security System Active Switch to False.
						_securityCanActivate = false;
						return ret;
					}

					_firstName = "Invalid";
					_lastName = "ID";
					_lastError = LogonError.LogonLogonFileBlankLogonid;
					_lastErrorMessage = ReturnLogonError(LogonError.LogonLogonFileBlankLogonid);
				}

			}
			else
			{
				//  No ID entered.
				_firstName = "";
				_lastName = "";
				_lastError = LogonError.LogonLogonFileBlankLogonid;
				_lastErrorMessage = ReturnLogonError(_lastError);
			}

			// If error track it.
			if(_lastError != LogonError.LogonSucceeded)
			{
				TrackLogonAttempt(logonID, LogonStatus.LogonUnSuccessful, LogonType.LogonDesktop);
			}

			return ret;
		}		// End ValidateID

		/// <summary>
		/// returns true if the logged in security + logon carry a valid officer ID.
		/// used to determine if an operator is supposed to be tracked as an officer.
		/// </summary>
		/// <returns></returns>
		public bool CheckSecurityRecForID()
		{
			bool ret = false;

			// attempt to get a valid logon.
			if (!string.IsNullOrEmpty(_officerId))
			{
				// Chk internal record in Security file
				rSecurity.ID = _officerId;
				rSecurity.SysType = "*";

				if (clsSecurityBtr.GetEqual(ref rSecurity, 0) != 0)
				{
					// This officer is not allowed to work as an officer in ZALVERO.
					_lastError = LogonError.LogonSecurityErrorUndefinedUser;
					_lastErrorMessage = ReturnLogonError(_lastError);
				}
				else
				{
					ret = true;
				}

			}
			// NO ID no SecurityRec
			return ret;
		}

		/// <summary>
		/// returns true if the logged in security + logon carry a valid officer ID and
		/// do have an internal password check.
		/// </summary>
		/// <returns></returns>
		public bool CheckInternalSecurityRecForID()
		{
			bool ret = false;

			// attempt to get a valid logon.
			if (!string.IsNullOrEmpty(_officerId))
			{
				// Chk internal record in Security file
				rSecurity.ID = _officerId;
				rSecurity.SysType = "X";

				if (clsSecurityBtr.GetEqual(ref rSecurity, 0) != 0)
				{
					// The individual security system is not interested in this operator.
					// Since the officer has been added to security and has no internal
					// way to determine IA access
					_lastError = LogonError.LogonUndefinedInternal;
					_lastErrorMessage = ReturnLogonError(_lastError);
				}
				else
				{
					ret = true;
				}
			}

			// No ID no InternalSecurityRec
			return ret;
		}

		public bool ValidatePassword(string enteredPassword, bool inChangePassword)
		{
			bool correctPassword = false;
			enteredPassword = enteredPassword.Trim();

			if (!string.IsNullOrEmpty(enteredPassword))
			{
				//  Hash the Password.
				//  Identify if on Desktop or Win2000, and if Advanced Encryption is selected.
				bool hashPass = true;

				if (Advanced(_officerId))
				{
					//  First Checks to see if Password has changed, save to check later.
					if (PasswordChanged(_officerId, rLogOn.tRecBuffer, enteredPassword))
					{
						//  Validate Account is Locked.
						if (MeetsAccountLockedTest())
						{
							_lastError = LogonError.LogonInvalidPassword;
							_lastErrorMessage = ReturnLogonError(_lastError);

							if (!inChangePassword)
							{
								//  Account is locked.
								TrackLogonAttempt(_logonId, LogonStatus.LogonUnSuccessful, LogonType.LogonDesktop);

								if (_maxNumOfConsecutiveFailures != 9999999)
								{
									TrackFailures(_logonId);
								}
							}
						}
						else
						{
							//  Account is locked.  Failed MeetsAccountLockedTest().
							_firstName = "Locked";
							_lastName = "ID";
							_lastError = LogonError.LogonAccountLocked;
							_lastErrorMessage = ReturnLogonError(_lastError) + " Please see system administrator to release the lock.";
						}
						return correctPassword;

					}
					else
					{
						hashPass = true;
					}

				}
				else
				{
					//  Note:  Even in non Advanced Security, the Advanced file structure
					//  is used to simply protect the passwords, they are not Hashed.

					//  Check Password in Btrieve.
					if (!PasswordMatches(enteredPassword, rLogOn.Password))
					{
						//  Validate Account is Locked.
						if (MeetsAccountLockedTest())
						{
							_lastError = LogonError.LogonInvalidPassword;
							_lastErrorMessage = ReturnLogonError(_lastError);

							if (!inChangePassword)
							{
								//  Account is locked.
								TrackLogonAttempt(_logonId, LogonStatus.LogonUnSuccessful, LogonType.LogonDesktop);

								if (_maxNumOfConsecutiveFailures != 9999999)
								{
									TrackFailures(_logonId);
								}
							}
						}
						else
						{
							//  Account is locked.  Failed MeetsAccountLockedTest().
							_firstName = "Locked";
							_lastName = "ID";
							_lastError = LogonError.LogonAccountLocked;
							_lastErrorMessage = ReturnLogonError(_lastError) + " Please see system administrator to release the lock.";
						}

						return correctPassword; // stop processing
					}

				}


				if (hashPass)
				{
					//  Validate Account is Not Locked.
					if (MeetsAccountLockedTest())
					{
						//  Validate Primary Password.
						if (ValidateCurrentPassword(enteredPassword))
						{
							//  Validate Suplemental Password.
							//  This method checks moved to Desktop     10/15/2003
							//  related to Public Safety Issue 15572.

							//  Validate Account Not Expired.
							if (MeetsPasswordExpirationTest())
							{
								// Officer password is valid.
								// This if block prevents a warning that needs to be answered when the user id is used to answer the embeded security question.
								if (rLogOn.UseQuestionsYN != "Y")
								{
									OfficerID = rFFCodes.ID.Trim();
								}

								if (!inChangePassword)
								{
									//  Account is not locked and holds the Matching Password for LogonId.
									TrackLogonAttempt(_logonId, LogonStatus.LogonSuccessful, LogonType.LogonDesktop);
									TrackLastLogon(_logonId);
								}

							}
							else
							{
								_lastError = LogonError.LogonInvalidPassword;
								_changePassword = true;
								return correctPassword;
							}

						}
						else
						{
							_lastError = LogonError.LogonInvalidPassword;
							_lastErrorMessage += " Change password now.";
							_changePassword = true;
							return correctPassword;
						}

					}
					else
					{
						//  Account is locked.  Failed MeetsAccountLockedTest().
						_firstName = "Locked";
						_lastName = "ID";
						_lastError = LogonError.LogonAccountLocked;
						_lastErrorMessage = ReturnLogonError(_lastError) + " Please see system administrator to release the lock.";
						return correctPassword;
					}
				}

				//  Password is verified.
				correctPassword = true;

			}
			else
			{
				//  ValidatePassword called with blank password.
				_lastError = LogonError.LogonInvalidPassword;
				_lastErrorMessage = ReturnLogonError(_lastError);
				if (!inChangePassword)
				{
					//  Account is locked.
					TrackLogonAttempt(_logonId, LogonStatus.LogonUnSuccessful, LogonType.LogonDesktop);
				}
			}

			return correctPassword;

		}		// End ValidatePassword

		/// <summary>
		/// Validates the internal password of the current officer.
		/// </summary>
		public bool ValidateInternalPassword(string userPassword, bool bInChangePassword)
		{
			bool bCorrectPassword = false;

			bool bHashPass = false;

			_lastErrorMessage = string.Empty;
			_lastError = LogonError.LogonSucceeded;

			string sEnteredPassword = userPassword.Trim();

			if (!string.IsNullOrEmpty(sEnteredPassword))
			{
				//  Hash the Password.
				bHashPass = true;

				// Get the current Security Btrieve record
				rSecurity.ID = _officerId;
				rSecurity.SysType = "X";
				clsSecurityBtr.GetEqual(ref rSecurity, 0);

				if (Advanced(_officerId))
				{
					//  First Checks to see if Password has changed, save to check later.
					if (InternalPasswordChanged(_officerId, rSecurity.tRecBuffer, sEnteredPassword))
					{
						_lastError = LogonError.LogonInvalidSecondPassword;
						_lastErrorMessage = ReturnLogonError(_lastError);
						if (!bInChangePassword)
						{
							//  Account is locked.
							TrackLogonAttempt(_logonId, LogonStatus.LogonUnSuccessful, LogonType.LogonIAPersonnel);
						}
						return bCorrectPassword;
					}
					bHashPass = true;
				}

				else
				{
					//  Note:  Even in non Advanced Security, the Advanced file structure
					//  is used to simply protect the passwords, they are not Hashed.

					//  Check Password in Btrieve.
					if (!PasswordMatches(sEnteredPassword, rSecurity.PassWord))
					{
						_lastError = LogonError.LogonInvalidSecondPassword;
						_lastErrorMessage = ReturnLogonError(_lastError);

						if (!bInChangePassword)
						{
							//  Account is locked.
							TrackLogonAttempt(_logonId, LogonStatus.LogonUnSuccessful, LogonType.LogonIAPersonnel);
						}
						return bCorrectPassword;
					}
				}

				if (bHashPass)
				{
					//  Validate Primary Password.
					if (ValidateCurrentPassword(sEnteredPassword))
					{
						//  Validate Account Not Expired.
						//  NOT USED in this version of PasswordHelper, equivalent to Desktop only
						//  MeetsPasswordExpirationTest.
						//  Station Activation would have failed already.

						// Officer password is valid.
						_officerId = rFFCodes.ID.Trim();

						if (!bInChangePassword)
						{
							//  Account is not locked and holds the Matching Password for LogonId.
							TrackLogonAttempt(_logonId, LogonStatus.LogonSuccessful, LogonType.LogonIAPersonnel);
						}
					}
					else
					{
						_lastErrorMessage += " Change password now.";
						bInChangePassword = true;
						return bCorrectPassword;
					}
				}
				bCorrectPassword = true;
			}
			else
			{
				//  ValidatePassword called with blank password.
				_lastError = LogonError.LogonInvalidSecondPassword;
				_lastErrorMessage = ReturnLogonError(_lastError);

				if (!bInChangePassword)
				{
					//  Account is locked.
					TrackLogonAttempt(_logonId, LogonStatus.LogonUnSuccessful, LogonType.LogonIAPersonnel);
				}
			}
			return bCorrectPassword;
		}

		public bool ValidateRepeatPassword(string repeatPassword)
		{
			bool validPassword = false;		//  Modified initial value  10/15/2003

			if (_newPassword.Trim() == repeatPassword.Trim())
			{
				validPassword = true;
			}
			else
			{
				_lastErrorMessage = "Repeated password does not match the new password. Please try again.";
				validPassword = false;		//  Modified initial value 10/15/2003
			}

			return validPassword;
		}

		public bool SaveNewPassword( bool forcePasswordChange )
		{
			bool success = false;
			_lastError = LogonError.LogonSucceeded;

			// Update LOGON record.
			rLogOn.tClearRec();
			rLogOn.LogOnID = _logonId;

			if (clsLogOnBtr.GetEqual(ref rLogOn, 0) == 0)
			{
				// Save the current to the last ten.
				rLogOn = SetLogon(rLogOn, _newPassword);

				if (rLogOn.UseStrongPasswordYN == "Y")
				{
					//  Update the expiration date of LogOn Password.
					DateTime start = DateTime.Now;
					DateTime expire = start.AddDays(_expirationPeriod);
					rLogOn.ExpDate = DateTimeHelper.ConvertToZalveroDate(expire);
				}
				else
				{
					rLogOn.ExpDate = "99999999";
				}

				// Update public flags, based on the password expiration/forced reset rules.
				if (forcePasswordChange)
				{
					rLogOn.ForcePasswordChangeYN = "Y";
				}
				else
				{
					rLogOn.ForcePasswordChangeYN = "N";
				}

				if (_zalveroMobileClient)
				{
					rLogOn.UpdateServerYN = "Y";
				}

				//  Reset Number of Consecutive Failures  10/15/2003  related to
				//  Public Safety issue 15565
				rLogOn.NumberOfConsecutiveFailures = "0";

				clsLogOnBtr.Update(ref rLogOn);

				if (clsLogOnBtr.LastStatus == 0)
				{
					if (rLogOn.UseStrongPasswordYN == "Y")
					{
						// Update logonexp record
						AddLogOnExp(LogonType.LogonDesktop, _newPassword);
					}

					// Record the event
					TrackLogonAttempt(_logonId, LogonStatus.LogonChangePassword, LogonType.LogonDesktop);

					TrackLastLogon(_logonId);

					_mobileLogonId = _logonId;
					success = true;
				}
			}

			return success;
		}

		#endregion

		///<summary>
		///	Added method to be called by parent applications.
		///	Changing the Security File does not automaticly change the pointer to the open file
		///	so the applicaiton using the security file is stuck looking at and changing the wrong file.
		///	This method closes and reopens security on a new path.
		///</summary>
		public void ReOpenSecurity()
		{
			clsSecurityBtr.CloseFile();
			clsSecurityBtr.OpenFile(_quasaLin.FullDB("SECURITY"), BtrFileMode.Normal, -1, true, " ", " ");
		}

		#region Forgot Password/Security Question-related
		public bool ChangeSecurityQuestions()
		{
			return true;
		}

		private void SetupSecurityQuestion()
		{
		}
		#endregion Forgot Password/Security Question-related

		/// <summary>
		/// Indicates that the logon password that the user just entered does not match up with the expect encrypted
		/// or unencrypted value in the LogonID field of the LOGON table.
		/// </summary>
		/// <param name="ID"></param>
		/// <param name="logonBuffer"></param>
		/// <param name="passwordValue"></param>
		/// <returns></returns>
		public bool PasswordChanged(string ID, string logonBuffer, string passwordValue)
		{
			bool passwordChanged = false;

			using (LOGON dsLogon = new LOGON())
			{
				StringManipulationUtilities strUtils = new StringManipulationUtilities();

				string hashed = string.Empty;
				string test = string.Empty;

				try
				{
					//  Check in Replace(LOGON.Password)
					dsLogon.tRecBuffer = logonBuffer;

					if (Advanced(ID))
					{
						if (!string.IsNullOrEmpty(passwordValue))
						{
							hashed = GetHashedValue(dsLogon.LogOnID, passwordValue);	// encoded
							test = dsLogon.Password + dsLogon.LogonUID;

							passwordChanged = !strUtils.CompareString(hashed, test);


							// Added this section to fix issue 74041 and defect 70307
							if (_passwordCaseSensitive == false)
							{
								if (passwordChanged)
								{
									hashed = GetHashedValue(dsLogon.LogOnID, passwordValue.ToUpper());
									test = dsLogon.Password + dsLogon.LogonUID;

									passwordChanged = !strUtils.CompareString(hashed, test);
								}
							}
						}
					}
					else if (!string.IsNullOrEmpty(passwordValue))
					{
						passwordChanged = !PasswordMatches(dsLogon.Password.Trim(), passwordValue.Trim());
					}
				}
				catch
				{
				}
				finally
				{
					if (strUtils != null)
					{
						strUtils = null;
					}
				}
			}

			return passwordChanged;
		}

		public bool LogonExpMatches(string ID, string logonExpBuffer, string passwordValue)
		{
			bool passwordIsStored = false;

			using (LogOnExp dsLogOnExp = new LogOnExp())
			{
				StringManipulationUtilities strUtils = new StringManipulationUtilities();

				string hashed = string.Empty;
				string test = string.Empty;

				try
				{
					//  Check in Replace(LogonExp.Password)
					dsLogOnExp.tRecBuffer = logonExpBuffer;

					if (Advanced(ID))
					{
						if (!string.IsNullOrEmpty(passwordValue))
						{
							if (!string.IsNullOrEmpty(dsLogOnExp.LogonUID))
							{
								hashed = GetHashedValue(dsLogOnExp.LogOnId, passwordValue);	// encoded
								test = dsLogOnExp.Password + dsLogOnExp.LogonUID;

								passwordIsStored = strUtils.CompareString(hashed, test);
							}
							else
							{
								passwordIsStored = !strUtils.CompareString(dsLogOnExp.Password.Trim(), passwordValue.Trim());
							}


						}
					}
					else if (!string.IsNullOrEmpty(passwordValue))
					{
						passwordIsStored = !strUtils.CompareString(dsLogOnExp.Password.Trim(), passwordValue.Trim());
					}
				}
				catch
				{
				}
				finally
				{
					if (strUtils != null)
					{
						strUtils = null;
					}
				}

			}

			return passwordIsStored;
		}

		private void AddLogOnExp(LogonType logonType, string newPassword)
		{
			//  Identify number of records.
			int recCount = 0;

			rLogOnExp.tClearRec();
			rLogOnExp.LogOnId = _logonId;
			rLogOnExp.LogOnType = ((int)logonType).ToString();
			rLogOnExp.CreatedDate = "00000000";
			rLogOnExp.CreatedTime = "0000";
			rLogOnExp.CreatedSec = "00";

			clsLogOnExpBtr.GetGreaterOrEqual(ref rLogOnExp, 0);

			while ((clsLogOnExpBtr.LastStatus == 0) && (rLogOnExp.LogOnId.Trim() == _logonId.Trim()) &&
				(rLogOnExp.LogOnType == ((int)logonType).ToString()))
			{
				recCount++;
				clsLogOnExpBtr.GetNext(ref rLogOnExp, 0);
			}

			//  Test number of records. Ensures only 10 saved.
			if (recCount >= 10)
			{
				//  Must Delete old records.
				rLogOnExp.tClearRec();
				rLogOnExp.LogOnId = _logonId;
				rLogOnExp.LogOnType = ((int)logonType).ToString();
				rLogOnExp.CreatedDate = "00000000";
				rLogOnExp.CreatedTime = "0000";
				rLogOnExp.CreatedSec = "00";

				clsLogOnExpBtr.GetGreaterOrEqual(ref rLogOnExp, 0);

				while ((clsLogOnExpBtr.LastStatus == 0) && (rLogOnExp.LogOnId.Trim() == _logonId.Trim()) &&
					(rLogOnExp.LogOnType == ((int)logonType).ToString()) && (recCount >= 10))
				{
					// Delete from Database until in limits.
					if (clsLogOnExpBtr.DeleteLast() == 0)
					{
						//  tLogonExp record is deleted.
						recCount--;

						// get the next record
						clsLogOnExpBtr.GetNext(ref rLogOnExp, 0);
					}
					else
					{
						break;
					}
				}
			}

			//  Setup new logonexp.
			rLogOnExp.tClearRec();

			//  Check if new record is in conflict with an existing record datetime stamp.
			string transDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
			string transTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
			string transSecond = DateTimeHelper.ConvertToZalveroSeconds(DateTime.Now);

			rLogOnExp.LogOnId = _logonId;
			rLogOnExp.LogOnType = ((int)logonType).ToString();
			rLogOnExp.CreatedDate = transDate;
			rLogOnExp.CreatedTime = transTime;
			rLogOnExp.CreatedSec = transSecond;

			while (clsLogOnExpBtr.GetEqual(ref rLogOnExp, 0) == 0)
			{
				//  Reset data and try again.
				rLogOnExp.LogOnId = _logonId;
				rLogOnExp.LogOnType = ((int)logonType).ToString();
				rLogOnExp.CreatedDate = transDate;
				rLogOnExp.CreatedTime = transTime;

				//  Increment Second.
				transSecond = Convert.ToString(Convert.ToInt32(transSecond) + 1);
				rLogOnExp.CreatedSec = transSecond;

			}

			//  Setup new LogOnExp.
			rLogOnExp.LogOnId = _logonId;
			rLogOnExp.LogOnType = ((int)logonType).ToString();
			rLogOnExp.CreatedDate = transDate;
			rLogOnExp.CreatedTime = transTime;
			rLogOnExp.CreatedSec = transSecond;

			clsLogOnExpBtr.Insert(ref rLogOnExp);
		}		// End AddLogOnExp

		private bool ValidateCurrentPassword(string checkPassword)
		{
			bool validPassword = false;

			//  This method tests all the Complexity tests that may unsolicited flag a problem.
			//  This was relocated from Desktop and is to be exposed here 
			//  since there is no SetContext potion of these SPEC.

			//  Must pass validation.
			if (_useStrongPasswords)
			{
				if (!MeetsMinimumLengthTest(checkPassword))
				{
					return validPassword;
				}
				if (!MeetsDictionaryWordTest(checkPassword))
				{
					return validPassword;
				}
				if (!MeetsUserIDTest(checkPassword))
				{
					return validPassword;
				}
				if (!MeetsNumericAlphabeticTest(checkPassword))
				{
					return validPassword;
				}
			}

			//  Must pass.
			if (!MeetsForcePasswordTest())
			{
				return validPassword;
			}

			//  If pass to here, good.
			validPassword = true;
			return validPassword;
		}		// End ValidateCurrentPassword

		private bool InternalPasswordChanged(string ID, string securityBuffer, string passwordValue)
		{
			bool passwordChanged = false;

			using (Security dsSecurity = new Security())
			{
				StringManipulationUtilities strUtils = new StringManipulationUtilities();

				string hashed = string.Empty;
				string test = string.Empty;

				try
				{
					//  Check in Replace(Security.Password)
					dsSecurity.tRecBuffer = securityBuffer;

					if (Advanced(ID))
					{
						if (!string.IsNullOrEmpty(passwordValue))
						{
							//  Since the internal system does not call SetContext_LogonAdvanced
							//  _logonId must be searched for to work properly.
							if (string.IsNullOrEmpty(_logonId))
							{
								if (!string.IsNullOrEmpty(ID))
								{
									rFFCodes.tClearRec();
									rFFCodes.ID = ID;
									if (clsFFCodesBtr.GetEqual(ref rFFCodes, 0) == 0)
									{
										_logonId = rFFCodes.LogOnID.Trim();
									}
								}
							}

							hashed = GetHashedValue(_logonId, passwordValue);	// encoded
							test = dsSecurity.PassWord + dsSecurity.SecurityUID;

							passwordChanged = !strUtils.CompareString(hashed, test);

							// Added this section to fix issue 74041 and defect 70307
							if (_passwordCaseSensitive == false)
							{
								if (passwordChanged)
								{
									hashed = GetHashedValue(_logonId, passwordValue.ToUpper());
									test = dsSecurity.PassWord + dsSecurity.SecurityUID;

									passwordChanged = !strUtils.CompareString(hashed, test);
								}
							}
						}
					}
					else if (!string.IsNullOrEmpty(passwordValue))
					{
						passwordChanged = !PasswordMatches(dsSecurity.PassWord.Trim(), passwordValue.Trim());
					}
				}
				catch
				{
				}
				finally
				{
					if (strUtils != null)
					{
						strUtils = null;
					}
				}
			}

			return passwordChanged;
		}		// InternalPasswordChanged

		#region Passworld Manipulation

		/// <summary>
		/// The ID not required if the _logonId variable has been set just prior.
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public bool Advanced(string ID)
		{
			bool advanced = false;

			try
			{
				//  Must update logonid on ID call since the LogOnId is not passed in desktop login.
				if (string.IsNullOrEmpty(_logonId) && !string.IsNullOrEmpty(ID))
				{
					rFFCodes.tClearRec();
					rFFCodes.ID = ID;
					if (clsFFCodesBtr.GetEqual(ref rFFCodes, 0) == 0)
					{
						_logonId = rFFCodes.LogOnID.Trim();
					}
				}

				//  Test Logon for advanced.
				rLogOn.tClearRec();
				rLogOn.LogOnID = _logonId;
				if (clsLogOnBtr.GetEqual(ref rLogOn, 0) == 0)
				{
					//  Found a logon file.
					if (!string.IsNullOrEmpty(rLogOn.LogonUUID.Trim()))
					{
						advanced = true;
					}
				}
			}
			catch
			{
				//  Not Worried, Works.  Shortcut.
			}
			return advanced;
		}

		# region Encryption

		public bool UseAdvanced()
		{
			// Test if station has been set or is using passwords for supplemental.
			//  Setting up access to the Windows Domain has changed, however this stub
			//  will be used elswhere in the object for compatibility.
			return AdvancedEncryption;
		}

		public LOGON SetLogon(LOGON recLogOn, string passwordValue)
		{
			string strHashed = string.Empty;

			if (UseAdvanced())
			{
				if (!Advanced(""))
				{
					recLogOn.LogonUUID = SetAdvanced("");
				}

				strHashed = GetHashedValue(recLogOn.LogOnID, passwordValue);
				if (!string.IsNullOrEmpty(strHashed))
				{
					recLogOn.Password = strHashed.Substring(0, recLogOn.Password.Length);
					recLogOn.LogonUID = strHashed.Substring(recLogOn.Password.Length);
				}

			}
			else
			{
				recLogOn.LogonUUID = string.Empty;
				recLogOn.Password = passwordValue;
			}

			LOGON logOn = new LOGON();
			logOn.tClone(recLogOn);
			recLogOn.Dispose();
			recLogOn = null;

			return logOn;
		}

		public LogOnExp SetLogonExp(LogOnExp recLogOnExp, string passwordValue)
		{
			string strHashed = string.Empty;

			if (UseAdvanced())
			{
				strHashed = GetHashedValue(recLogOnExp.LogOnId, passwordValue);
				if (!string.IsNullOrEmpty(strHashed))
				{
					recLogOnExp.Password = strHashed.Substring(0, recLogOnExp.Password.Length);
					recLogOnExp.LogonUID = strHashed.Substring(recLogOnExp.Password.Length);
				}
			}
			else
			{
				recLogOnExp.Password = passwordValue;
			}

			LogOnExp logOnExp = new LogOnExp();
			logOnExp.tClone(recLogOnExp);
			recLogOnExp.Dispose();
			recLogOnExp = null;

			return logOnExp;
		}

		public bool SetSecurity(ref Security recSecurity, string ID, string passwordValue)
		{
			string strHashed = string.Empty;
			bool bNewAdvanced = false;

			//  IA password
			if (UseAdvanced())
			{
				//  Since the station security modules do not call SetContext_LogonAdvanced
				//  _logonId must be searched for to work properly.
				if (string.IsNullOrEmpty(_logonId))
				{
					if (!string.IsNullOrEmpty(ID))
					{
						rFFCodes.ID = ID;
						if (clsFFCodesBtr.GetEqual(ref rFFCodes, 0) == 0)
						{
							_logonId = rFFCodes.LogOnID.Trim();
						}
					}
				}

				if (!Advanced(ID))
				{
					//  Set UID.
					recSecurity.SecurityID = SetAdvanced(ID);

					//  Hash and save password.
					strHashed = GetHashedValue(_logonId, passwordValue.Trim().ToUpper());
					recSecurity.PassWord = strHashed.Substring(0, recSecurity.PassWord.Length);
					recSecurity.SecurityUID = strHashed.Substring(recSecurity.PassWord.Length);
					bNewAdvanced = true;

				}
				else
				{
					//  Must save LogonUID in external SignOn.mdb if blank.
					if (string.IsNullOrEmpty(recSecurity.SecurityID.Trim()))
					{
						//  Set UID.
						recSecurity.SecurityID = GetAdvanced(ID);

						//  Hash and save password.
						strHashed = GetHashedValue(_logonId, passwordValue.Trim().ToUpper());
						recSecurity.PassWord = strHashed.Substring(0, recSecurity.PassWord.Length);
						recSecurity.SecurityUID = strHashed.Substring(recSecurity.PassWord.Length);
						bNewAdvanced = true;
					}
				}
			}
			else
			{
				//  Password only.
				if (!string.IsNullOrEmpty(passwordValue))
				{
					recSecurity.PassWord = passwordValue.Trim().ToUpper();
				}
			}
			return bNewAdvanced;
		}		// SetSecurity

		public void SetInternalSecurity(ref Security recSecurity, string ID, string passwordValue)
		{
			string strHashed = string.Empty; // hashed value

			//  IA password
			if (UseAdvanced())
			{
				//  Check if operator has allready been setup, don't reset if true.
				if (Advanced(ID))
				{
					//  Since the station security modules do not call SetContext_LogonAdvanced
					//  _logonId must be searched for to work properly.
					if (string.IsNullOrEmpty(_logonId))
					{
						if (!string.IsNullOrEmpty(ID))
						{
							rFFCodes.ID = ID;
							if (clsFFCodesBtr.GetEqual(ref rFFCodes, 0) == 0)
							{
								_logonId = rFFCodes.LogOnID.Trim();
							}
						}
					}


					//  Hash and save password.
					if (!string.IsNullOrEmpty(passwordValue.Trim()))
					{
						//  Set UID.
						recSecurity.SecurityID = GetAdvanced(ID);

						strHashed = GetHashedValue(_logonId, passwordValue.Trim().ToUpper());
						recSecurity.PassWord = strHashed.Substring(0, recSecurity.PassWord.Length);
						recSecurity.SecurityUID = strHashed.Substring(recSecurity.PassWord.Length);
						return;
					}
				}

				//  Hash and save password.
				if (!string.IsNullOrEmpty(passwordValue.Trim()))
				{
					//  Set UID.
					recSecurity.SecurityID = SetAdvanced(ID);

					//  Hash and save password.
					strHashed = GetHashedValue(_logonId, passwordValue.Trim().ToUpper());
					recSecurity.PassWord = strHashed.Substring(0, recSecurity.PassWord.Length);
					recSecurity.SecurityUID = strHashed.Substring(recSecurity.PassWord.Length);
				}
			}
			else
			{
				//  Hash and save password.
				if (!string.IsNullOrEmpty(passwordValue))
				{
					recSecurity.PassWord = passwordValue.Trim().ToUpper();
				}
			}
		}		// SetInternalSecurity

		private string SetAdvanced(string ID)
		{
			string strAdvancedUID = string.Empty;

			//  Advanced systems have an Hashing ID.  This is the first set of
			//  a pair, the second is the encrypted password.
			//  If setting new ones up, must place ID in the LogOn file Entry.
			//  If it already has one, must just read it in.

			//  Note:  Documentation is the same, but, not imparitive on initial
			//  Activation, but really important on upgrades.  This method will get very
			//  slow for Large upgrades.

			//  Hash ID.
			if (string.IsNullOrEmpty(_logonId.Trim()) && !string.IsNullOrEmpty(ID))
			{
				rFFCodes.tClearRec();
				rFFCodes.ID = ID;
				if (clsFFCodesBtr.GetEqual(ref rFFCodes, 0) == 0)
				{
					_logonId = rFFCodes.LogOnID.Trim();
				}
			}

			rLogOn.tClearRec();
			rLogOn.LogOnID = _logonId;
			if (clsLogOnBtr.GetEqual(ref rLogOn, 0) == 0)
			{
				StringManipulationUtilities strUtilities = new StringManipulationUtilities();
				rLogOn.LogonUUID = strUtilities.GetByteArray(ID);	// Set the int Id
				strUtilities = null;

				if (clsLogOnBtr.Update(ref rLogOn) == 0)
				{
					strAdvancedUID = rLogOn.LogonUUID;
				}

			}
			return strAdvancedUID;
		}		// SetAdvanced

		private string GetAdvanced(string ID)
		{
			//  Advanced systems have an Hashing ID.  This is the first set of
			//  a pair, the second is the encrypted password.
			//  In this case, the Hashing ID is known and stored in the SignOn.mdb.
			string strAdvancedUID = string.Empty;

			//  Get Hashed ID.
			if (string.IsNullOrEmpty(_logonId.Trim()) && !string.IsNullOrEmpty(ID))
			{
				rFFCodes.tClearRec();
				rFFCodes.ID = ID;
				if (clsFFCodesBtr.GetEqual(ref rFFCodes, 0) == 0)
				{
					_logonId = rFFCodes.LogOnID.Trim();
				}
			}

			rLogOn.tClearRec();
			rLogOn.LogOnID = _logonId;

			if (clsLogOnBtr.GetEqual(ref rLogOn, 0) == 0)
			{
				strAdvancedUID = rLogOn.LogonUUID;
			}

			return strAdvancedUID;
		}		// GetAdvanced

		//  Action:  Uses SetContext_AdvancedSecurity_LogOn() to search the Operational file for the
		//  Systematic ID and Hash ID.  Optionaly uses back up Security File structure,
		//  removed for security reasons.  Hashes passed Value utilizing the ID and Hash ID
		//  as imputes to that Hash.
		//  Result:  Hashedvalue
		//    This means the attempt failed.  The Hashedvalue is returned with either
		//  null string "" if no results were found, or the value of the Replace(Operational_Password)
		//  from the Opperational "~." file.
	    // This function uses the LogOnID to create a hashed value for comparison to the LogonUUID from the LOGON file.
		public string GetHashedValue(string ID, string value1)
		{
			StringManipulationUtilities strUtilities = new StringManipulationUtilities(); // for hash encoding
			string hashID = string.Empty;				// Encrypted LogOnId value in LOGON
			string fileType = string.Empty;				// STring to identify if search is for SignOn.mdb

			// Testing if Desktop.
			try
			{
				rLogOn.LogOnID = _logonId;
				if (clsLogOnBtr.Get(ref rLogOn, 0))
				{
					hashID = rLogOn.LogonUUID;
				}

				// Hash Some stuff
				if (!string.IsNullOrEmpty(value1) && !string.IsNullOrEmpty(hashID))
				{
					return strUtilities.InString(value1, hashID);
				}

				return string.Empty;
			}
			catch
			{
				return string.Empty;
			}
			finally
			{
				if (strUtilities != null)
				{
					strUtilities = null;
				}
			}
		}		// End GetHashedValue

		#endregion Encryption
		#endregion
		#region Subroutines

		public string ReturnLogonError(LogonError logonError)
		{
			switch (logonError)
			{
				case LogonError.LogonSucceeded:
					return "Logon Succeeded";

				case LogonError.LogonInactiveLogonId:
					return "ID is inactive";

				case LogonError.LogonLogonFileBlankLogonid:
					return "Invalid ID";

				case LogonError.LogonFFCodesFileBlankLogonid:
					return "Logon ID not entered in Personnel File";

				case LogonError.LogonUsernameNotActive:
					return "Logon ID is inactive";

				case LogonError.LogonUsernameDisabled:
					return "Logon ID is disabled";

				case LogonError.LogonInvalidPassword:
					string passwordErrorString = "Invalid password, try again.";
					if (_passwordCaseSensitive)
						passwordErrorString += "  NOTE:  Passwords are case sensitive.";
					return passwordErrorString;

				case LogonError.LogonInvalidSecondPassword:
					string internalPasswordErrorString = "Invalid internal password, try again.";
					if (_passwordCaseSensitive)
						internalPasswordErrorString += "  NOTE:  Passwords are case sensitive.";
					return internalPasswordErrorString;

				case LogonError.LogonSecurityErrorUndefinedUser:
					return "Logon ID not in Security File";

				case LogonError.LogonUndefinedInternal:
					return "Logon ID has no internal affairs password";

				case LogonError.LogonAccountLocked:
					// Added new logon errors 10/15/2003
					// Public Safety issue 15578 and 15565
					return "Logon ID is locked";

				case LogonError.LogonAccountInactive:
					return "Logon ID is locked due to inactivity";

				case LogonError.LogonAccountUnlocked:
					return "Logon ID was unlocked";
				default:
					return "";

			}
		}

		#endregion Subroutines

		#region Validation

		private bool MeetsMinimumLengthTest(string checkPassWord)
		{
			bool answer = false;

			if (checkPassWord.Length < MinimumPasswordLength)
			{
				_lastErrorMessage = ("Passwords must be at least " + MinimumPasswordLength.ToString()
					+ " characters in length.");
			}
			else
			{
				answer = true;
			}

			return answer;
		}		// MeetsMinimumLengthTest

		private bool MeetsForcePasswordTest()
		{
			bool answer = false;

			if (_forcePasswordChange)
			{
				_lastErrorMessage = ("Password is set for a forced reset.");
			}
			else
			{
				answer = true;
			}

			return answer;
		}		// MeetsForcePasswordTest

		private bool MeetsDictionaryWordTest(string newPassword)
		{
			bool answer = false;

			// Alpha and number only - no specials.
			Regex alphaNumericOnly = new Regex(@"^[a-zA-Z0-9]*$");
			if (!alphaNumericOnly.IsMatch(newPassword))
			{
				answer = true;
			}
			else
			{
				// If only had specials as the password.
				answer = true;
			}

			return answer;
		}		// MeetsDictionaryWordTest

		private bool MeetsUserIDTest(string newPassword)
		{
			//  Insure password does not contain logonId.
			bool answer = false;

			if (newPassword.ToUpper() != _logonId.ToUpper())
			{
				answer = true;
			}
			else
			{
				_lastErrorMessage = ("Passwords and the logon id shall not be the same.");
			}

			return answer;
		}		// MeetsUserIDTest

		private bool MeetsAllNumericTest(string checkPassword)
		{
			//  This check makes sure password is not all numeral.
			bool answer = false;

			if (!checkPassword.All(c => char.IsNumber(c)))
			{
				answer = true;
			}
			else
			{
				_lastErrorMessage = ("Password cannot be a numeric value.\r\n"
					+ " Passwords can contain letters, numbers, and special characters, but not all of one type.");
			}

			return answer;
		}		// MeetsAllNumericTest

		private bool MeetsNumericAlphabeticTest(string checkPassword)
		{
			//  This check makes sure password has at least one numeral and one letter.
			bool answer = false;

			if (!ContainsNumeral(checkPassword, 0, checkPassword.Length))
			{
				//  Does not contain numeral.
				_lastErrorMessage = ("Password must contain numerals and letters.");
				return answer;
			}
			if (!ContainsAlpha(checkPassword, 0, checkPassword.Length))
			{
				//  Does not contain letters.
				_lastErrorMessage = ("Password must contain numerals and letters.");
				return answer;
			}

			answer = true;
			return answer;
		}		// MeetsNumericAlphabeticTest

		private bool MeetsAllAlphabeticTest(string checkPassword)
		{
			//  This check makess sure password is not all letters.
			bool answer = true;

			if (!ContainsNumeral(checkPassword, 0, checkPassword.Length) && !ContainsSpecialCharacter(checkPassword, 0, checkPassword.Length))
			{
				//  Does not contain numeral.
				_lastErrorMessage = ("Password cannot be all letters. /r/n "
					+ "Passwords can contain letters, numbers, and special characters, but not all of one type.");
				answer = false;
			}

			return answer;
		}		// MeetsAllAlphabeticTest

		private bool MeetsAllSpecialCharacterTest(string checkPassword)
		{
			//  This check makess sure password is not all special characters.
			bool answer = true;

			if (!ContainsNumeral(checkPassword, 0, checkPassword.Length) && !ContainsAlpha(checkPassword, 0, checkPassword.Length))
			{
				//  Does not contain numeral.
				_lastErrorMessage = ("Password cannot be all special characters. /r/n "
					+ "Passwords can contain letters, numbers, and special characters, but not all of one type.");
				answer = false;
			}

			return answer;
		}		// MeetsAllSpecialCharacterTest

		private bool MeetsRobustPasswordTest(string checkPassword)
		{
			//  Ensures the password has all three - numerals, letters, and specials.
			bool answer = false;

			if (!ContainsAlpha(checkPassword, 0, checkPassword.Length))
			{
				return answer;
			}
			if (!ContainsNumeral(checkPassword, 0, checkPassword.Length))
			{
				return answer;
			}
			if (!ContainsSpecialCharacter(checkPassword, 0, checkPassword.Length))
			{
				return answer;
			}

			return answer;
		}		// MeetsRobustPasswordTest

		/// <summary>
		/// ContainsNumeral
		/// Returns True if this string contains numeral characters between startPos and endPos.
		/// </summary>
		/// <param name="valueToTest"></param>
		/// <param name="startPos"></param>
		/// <param name="endPos"></param>
		/// <returns></returns>
		private bool ContainsNumeral(string valueToTest, Int32 startPos, Int32 endPos)
		{
			//  Returns True if this string contains numeral characters
			//  between startPos and endPos.
			bool result = false;

			try
			{
				if (valueToTest.Substring(startPos, endPos - startPos).Any(c => char.IsNumber(c)))
				{
					result = true;
				}
			}
			catch (Exception)
			{

			}

			return result;
		}		// End ContainsNumeral

		/// <summary>
		/// ContainsAlpha
		/// Returns True if this string contains alphabetic characters between startPos and endPos.
		/// </summary>
		/// <param name="valueToTest"></param>
		/// <param name="startPos"></param>
		/// <param name="endPos"></param>
		/// <returns></returns>
		private bool ContainsAlpha(string valueToTest, Int32 startPos, Int32 endPos)
		{
			//  Returns True if this string contains alphabetic characters
			//  between startPos and endPos.
			bool result = false;

			try
			{
				if (valueToTest.Substring(startPos, endPos - startPos).Any(c => char.IsLetter(c)))
				{
					result = true;
				}
			}
			catch (Exception)
			{

			}

			return result;
		}		// End ContainsAlpha

		/// <summary>
		/// ContainsSpecialCharacter
		/// Returns True if this string contains special characters between startPos and endPos.
		/// </summary>
		/// <param name="valueToTest"></param>
		/// <param name="startPos"></param>
		/// <param name="endPos"></param>
		/// <returns></returns>
		private bool ContainsSpecialCharacter(string valueToTest, Int32 startPos, Int32 endPos)
		{
			//  Returns True if this string contains special characters
			//  between startPos and endPos.
			bool result = false;

			try
			{
				if (valueToTest.Substring(startPos, endPos - startPos).Any(c => !char.IsLetterOrDigit(c)))
				{
					result = true;
				}
			}
			catch (Exception)
			{

			}

			return result;
		}		// End ContainsSpecialCharacter

		private bool ContainsFourDifferentCharacters(string valueToTest, Int32 startPos, Int32 endPos)
		{
			//  Returns True if this string contains more than four different characters.
			//  This subroutine examines all of the characters in the string.
			//  Quits checking the string once it sees a fifth different character.

			bool result = false;

			char fourDifferentCharacters1 = '\0';
			char fourDifferentCharacters2 = '\0';
			char fourDifferentCharacters3 = '\0';
			char fourDifferentCharacters4 = '\0';
			char tChar;

			//  Examines each character in the string.
			//  Number of examples of different symbols in containsFourDifferentCharacters1-4.

			string valueString = valueToTest;
			for (int charCount = 0; charCount < valueString.Length; charCount++)
			{
				//  Set current character.
				tChar = valueString[charCount];

				if ((fourDifferentCharacters1 == '\0') || (fourDifferentCharacters1 == tChar))
				{
					//  This is the first different character or a repeated occurance of same.
					fourDifferentCharacters1 = tChar;
				}
				else if ((fourDifferentCharacters2 == '\0') || (fourDifferentCharacters2 == tChar))
				{
					//  This is the second different character or a repeated occurance of same.
					fourDifferentCharacters2 = tChar;
				}
				else if ((fourDifferentCharacters3 == '\0') || (fourDifferentCharacters3 == tChar))
				{
					//  This is the third different character or a repeated occurance of same.
					fourDifferentCharacters3 = tChar;
				}
				else if ((fourDifferentCharacters4 == '\0') || (fourDifferentCharacters4 == tChar))
				{
					//  This is the fourth different character or a repeated occurance of same.
					fourDifferentCharacters4 = tChar;
				}
				else
				{
					//  This in a fifth different character.  We are done.
					result = true;
					break;
				}
			}

			return result;
		}		// ContainsFourDifferentCharacters

		/// <summary>
		/// ContainsOneNationalCharacter
		/// Returns true if the string contains one '#' or '$' character.
		/// </summary>
		/// <param name="valueToTest"></param>
		/// <param name="startPos"></param>
		/// <param name="endPos"></param>
		/// <returns></returns>
		private bool ContainsOneNationalCharacter(string valueToTest, Int32 startPos, Int32 endPos)
		{
			//  This subroutine returns true if the string contains one '#'
			//  or '$' character.

			bool result = false;

			try
			{
				string test = valueToTest.Substring(startPos, endPos - startPos);
				if ( test.Any ( c => c.Equals('#')) || test.Any (c => c.Equals('$')))
				{
					result = true;
				}
			}
			catch (Exception)
			{

			}

			return result;
		}		// ContainsOneNationalCharacter

		#endregion Validation
		#region Expiration
		private bool MeetsPasswordExpirationTest()
		{
			bool passwordExpiringNear = false;

			if (_expirationDate != "99999999")
			{
				//  Identify date difference.
				DateTime today = System.DateTime.Now;
				DateTime expire = DateTimeHelper.ConvertZalveroDate(_expirationDate);

				//  Identify if expired.
				if (today.CompareTo(expire) >= 0)
				{
					_lastErrorMessage = ("Password has expired.");
					_daysLeftToExpiration = 0;
					_expirationNear = true;
					return passwordExpiringNear;
				}

				// This part is for after expiration, below is a test for approaching expiration.
				TimeSpan interval = expire.Subtract(today);
				_daysLeftToExpiration = interval.Days;

				if ((_daysLeftToExpiration <= 10) && (_expirationPeriod >= 20))
				{
					_lastErrorMessage = "Password is about to expire in " + _daysLeftToExpiration.ToString() + " days.";
					_expirationNear = true;
				}
				else if (_daysLeftToExpiration > _expirationPeriod + 1)
				{
					// Update the remaining days.

					rLogOn.tClearRec();
					rLogOn.LogOnID = _logonId;

					if ((clsLogOnBtr.GetEqual(ref rLogOn, 0) == 0) && (rLogOn.UseStrongPasswordYN == "Y"))
					{
						// Update the Strong exp date.
						DateTime newExpire = today.Add(new TimeSpan(_expirationPeriod, 0, 0, 0));
						rLogOn.ExpDate = DateTimeHelper.ConvertToZalveroDate(newExpire);

						if (_zalveroMobileClient)
						{
							rLogOn.UpdateServerYN = "Y";
						}

						clsLogOnBtr.Update(ref rLogOn);
					}
				}
			}
			passwordExpiringNear = true;			// Added    10/15/2003

			return passwordExpiringNear;
		}

		private bool MeetsAccountInactiveTest()
		{
			// Function removed     related to Public Safety issue 15565
			// Changes to logon inactivity days    10/15/2003

			return true;
		}

		private bool MeetsAccountLockedTest()
		{
			//  Whe account locks occur i.e. moe than x failures then
			//  account is suspended.

			//  Number of Consecutive Failures  10/15/2003  related to Public Safety
			//  issue 15565
			bool accountLocked = false;

			if (rLogOn.AccountLockedYN != "Y")
			{
				accountLocked = true;
			}

			return accountLocked;
		}

		private bool MeetsLastTenTest(string checkPassword, LogonType logonType)
		{
            //  This subroutine tests to see if the password is among the last 10 used.
            bool answer = true;
			rLogOnExp.tClearRec();

			rLogOnExp.LogOnId = _logonId;
            int tempLT = (int)Enum.Parse(typeof(LogonType), logonType.ToString());
            string strLogonType = tempLT.ToString();
			rLogOnExp.LogOnType = strLogonType;
			rLogOnExp.CreatedDate = "00000000";
			rLogOnExp.CreatedTime = "0000";
			rLogOnExp.CreatedSec = "00";

			clsLogOnExpBtr.GetGreaterOrEqual(ref rLogOnExp, 0);

			while ((clsLogOnExpBtr.LastStatus == 0) && (rLogOnExp.LogOnId.Trim() == _logonId.Trim())
                && ((int)Enum.Parse(typeof(LogonType), rLogOnExp.LogOnType) == (int)logonType) && (answer != false))
			{
				//  Compare password.  PasswordsMatch is true if the passwords match.
				if (Advanced(_officerId))
				{
					if (LogonExpMatches(_officerId, rLogOnExp.tRecBuffer, checkPassword))
					{
						answer = false;
					}
				}
				else if (PasswordMatches(checkPassword, rLogOnExp.Password))
				{
					answer = false;
				}
			}

			if (!answer)
			{
				_lastErrorMessage = ("Pawword cannot be one of the last ten passwords used.");
			}

			return answer;
		}
		#endregion Expiration

		private bool PasswordMatches(string enteredValue, string storedValue)
		{
			StringComparison compare;

			if (_passwordCaseSensitive)
			{
				compare = StringComparison.Ordinal;
			}
			else
			{
				compare = StringComparison.OrdinalIgnoreCase;
			}

			return string.Compare(enteredValue.Trim(), storedValue.Trim(), compare) == 0;
		}

		private bool ShouldSecurityActivate()
		{
			// check to see if this object has been created for the first time and can set up the default security logon\officer\station.
			// if anything has enyrty in Logon and Security with no fields blank-security may be activated automatically
			// search for correct LOGON then check for FFCODES.
			bool answer = true;

			// is there logon information to create security with programmatically
			if (clsLogOnBtr.GetFirst(ref rLogOn, 0) != 0)
			{
				// no logon information to create a security file
				answer = false;
			}

			// is there officer information to create security with programmatically
			if (answer)
			{
				// only check if we can open the file, if there is an officer.
				using (FFCodesDALC ffcodesBtr = new FFCodesDALC(_quasaLin.DataFilePath("FFCODES"), " "))
				{
                    //  opentype ~  BtrFileMode.Normal
                    //  buffersize ~  -1
                    //  autoOpen  ~  true
                    //  dateMask  ~  " "
                    //  timeMask  ~  " "

					FFCodes tFFcode = new FFCodes();

					// no officer to create security with
					if (ffcodesBtr.GetFirst(ref tFFcode, 0) != 0)
					{
						// no officer information to find a security file
						answer = false;

					}

				}

			}


			return answer;
		}

		private void TrackFailures(string Id)
		{
			// added method to track consecutive failures
			// Added check to make sure max number of failures is not 9999999
			// Added     10/15/2003     Related to Public Safety issue 15565
			if (_maxNumOfConsecutiveFailures == 9999999)
			{
				return;
			}

			rLogOn.tClearRec();
			rLogOn.LogOnID = _logonId;

			if (clsLogOnBtr.GetEqual(ref rLogOn, 0) == 0)
			{

				rLogOn.NumberOfConsecutiveFailures = Convert.ToString(Convert.ToInt32(rLogOn.NumberOfConsecutiveFailures) + 1);

				// If we are using the private CAD security visibal questions, we must update the index of the last question displayed to the Logon.
				if (rLogOnQst != null)
				{
					rLogOn.LastQuestionIndex = rLogOnQst.Index;
				}

				// access test for number of failures.
				if (Convert.ToInt32(rLogOn.NumberOfConsecutiveFailures) >= _maxNumOfConsecutiveFailures)
				{
					// if they have failed enough consequetive attempts the account needs to be marked as locked
					rLogOn.AccountLockedYN = "Y";
				}

				if (_zalveroMobileClient)
				{
					rLogOn.UpdateServerYN = "Y";
				}

				clsLogOnBtr.Update(ref rLogOn);
			}
		}

		private void TrackLastLogon(string userId)
		{
			userId = userId.ToUpper();

			// Last logon tracking.
			rLogOn.LogOnID = userId;
			if (clsLogOnBtr.Get(ref rLogOn, 0))
			{
				rLogOn.LastLogonDate = DateTime.Now.ToString("yyyyMMdd");
				rLogOn.NumberOfConsecutiveFailures = "0";
				clsLogOnBtr.InsertOrUpdate(rLogOn);
			}
		}

		/// <summary>
		/// Writes a logon attempt to the logon log.
		/// </summary>
		/// <param name="logonId"></param>
		/// <param name="logonStatus"></param>
		/// <param name="logonType"></param>
		private void TrackLogonAttempt(string logonId, LogonStatus logonStatus, LogonType logonType)
		{
			DateTime now = DateTime.Now;
			string transDate = now.ToString("yyyyMMdd");
            string transTime = now.ToString("HHmm");
            string transSecond = now.ToString("ss");
            int tempLT = (int)Enum.Parse(typeof(LogonType), logonType.ToString());
            string strLogonType = tempLT.ToString();
            int tempLS = (int)Enum.Parse(typeof(LogonStatus), logonStatus.ToString());
            string strLogonStatus = tempLS.ToString();
            int tempLE = (int)Enum.Parse(typeof(LogonError), _lastError.ToString());
            string strLogonError = tempLE.ToString();

			logonId = logonId.ToUpper();

			// Set it up.
			rLogOnLog.LogOnId = logonId;
			rLogOnLog.LogonType = strLogonType;
			rLogOnLog.NetworkId = _networkId;
			rLogOnLog.CreatedDate = transDate;
			rLogOnLog.CreatedTime = transTime;
			rLogOnLog.CreatedSec = transSecond;

			while (clsLogOnLogBtr.GetEqual(ref rLogOnLog, 0) == 0)
			{
				// reset it up.
				rLogOnLog.LogOnId = logonId;
				rLogOnLog.LogonType = strLogonType;
				rLogOnLog.NetworkId = _networkId;
				rLogOnLog.CreatedDate = transDate;
				rLogOnLog.CreatedTime = transTime;

				transSecond = Convert.ToString(Convert.ToInt32(transSecond) + 1);
				rLogOnLog.CreatedSec = transSecond;
			}

			// Make the entry.
			rLogOnLog.LogOnId = logonId;
			rLogOnLog.LogonType = strLogonType;
			rLogOnLog.NetworkId = _networkId;
			rLogOnLog.CreatedDate = transDate;
			rLogOnLog.CreatedTime = transTime;
			rLogOnLog.CreatedSec = transSecond;

			rLogOnLog.WorkstationId = _workstationId;
			rLogOnLog.LogOnStatus = strLogonStatus;
			rLogOnLog.LogonError = strLogonError;

			// Test for username.
			if (logonStatus == LogonStatus.LogonDesktopInactiveChange || logonStatus == LogonStatus.LogonDesktopAdminChange)
			{
				if (!string.IsNullOrEmpty(_officerId))
				{
					rLogOnLog.ActionPerformedBy = _officerId;
				}
			}

			//  Log it.
			clsLogOnLogBtr.Insert(ref rLogOnLog);
		}
	}
}
