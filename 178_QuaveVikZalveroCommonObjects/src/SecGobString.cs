using System;

namespace QuaveVik.Zalvero.Common.Objects
{
   /// <summary>
   /// Holds one user's flags as a fixed 299-character record: 31 one-character flags followed by a
   /// 268-character FILLER. tRecBuffer converts between the record text and the properties.
   /// </summary>
   [Serializable]
   public class SecGobString : IDisposable, IZalveroCommonObject
   {
      private Boolean _disposed;
      /// <summary>
      /// Off by default, so values are padded to their field length.
      /// </summary>
      private Boolean _autoTrimFields;
   
      /// <summary>
      /// Scratch state for one parse (_recordToSplit, _nextStartField) and one build
      /// (_recordToBuild). The tRecBuffer setter and getter reset these before each use.
      /// </summary>
      private String _recordToSplit;
      private Int16 _nextStartField;
      private String _recordToBuild;

     

/// <summary>
/// Changing this re-applies trimming or padding to the values already stored.
/// </summary>
public Boolean AutoTrimFields
{
   get
   {
      return _autoTrimFields;
   }
   set
   {
      _autoTrimFields = value;
      // Round-trips the record through the getter and setter, so every stored value is re-trimmed
      // or re-padded under the new setting. Switching on turns a blank flag " " into "". Switching
      // off turns "" back into " " and an empty FILLER into 268 spaces.
      tRecBuffer = tRecBuffer;
   }
}    
       
public Int32 tFieldCount
{
   get 
   {
      return  _fieldCount;
   }
}

public Int16 tFixedRecLen
{
   get 
   {
      return _fixedRecordLength;
   }
}

public String tRecBuffer
{
   get 
   {
      PrepAddToRecord();
      // Every field is padded to its table length and appended in field-number order. The build is
      // 31 one-character flags followed by 268 filler characters.
      for (Int16 I = 0; I <= tFieldCount - 1; I++)
      {
         if (tFieldName(I) == "VarPortion"){
            AddToRecord(tGetFieldValue(I), -1);}
         else { 
			if (tFieldName(I) != "VarPortion") {
				AddToRecord(tGetFieldValue(I).PadRight(tFieldLength(I)), -1);}
		 }
      }
      // Setters never store more than a field's length, so the build is already 299 characters.
      // GetRecord would pad a shorter one and never cuts a longer one.
      return GetRecord(tFixedRecLen);
   }
   set
   {
      PrepGetField(value);
      // Fields are cut one after another by tFieldLength alone, and tFieldStartPosition plays no
      // part. The field order in the switches below is therefore the record layout.
      for (Int16 I = 0; I <= tFieldCount - 1; I++)
      {
         if (tFieldName(I) == "VarPortion"){
            tSetFieldValue(I, GetField(-1));}
          else  { 
			if (tFieldName(I) != "VarPortion"){
				tSetFieldValue(I, GetField(tFieldLength(I)));}
		  }
      }
   }
}

       /// <summary>
       /// Must equal the sum of tFieldLength over all fields: 31 × 1 + 268 = 299. Widening a flag
       /// means shrinking FILLER by the same amount.
       /// </summary>
       private readonly Int16 _fixedRecordLength = 299;
       /// <summary>
       /// Loops run from 0 to _fieldCount - 1. This must match the cases in tFieldName,
       /// tFieldByName, tFieldLength, tGetFieldValue and tSetFieldValue.
       /// </summary>
       private Int32 _fieldCount = 32;

      #region Field Properties / Parameters

      /// <summary>
      /// Starts empty rather than as one space. The tRecBuffer getter pads it either way.
      /// </summary>
      private String _disableYN = String.Empty;
      /// <summary>
      /// Every one-character flag below follows the same setter rules as this one.
      /// </summary>
      public String DisableYN
      {
         get
         {
            return _disableYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               // Longer input keeps only its first character, without trimming, whatever
               // AutoTrimFields says. "YES" becomes "Y" and " N" becomes " ". A null value throws
               // on the length check, before either branch.
               _disableYN = value.Substring(0, 1);
            }
            else
            {
               // Input of zero or one character is trimmed to "" when AutoTrimFields is on, and is
               // otherwise padded to one character, so "" is stored as " ".
               _disableYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _purgeMailYN = String.Empty;
      public String PurgeMailYN
      {
         get
         {
            return _purgeMailYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _purgeMailYN = value.Substring(0, 1);
            }
            else
            {
               _purgeMailYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _viewPolicyYNM = String.Empty;
      public String ViewPolicyYNM
      {
         get
         {
            return _viewPolicyYNM;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _viewPolicyYNM = value.Substring(0, 1);
            }
            else
            {
               _viewPolicyYNM = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _sendAnnouncementYN = String.Empty;
      public String SendAnnouncementYN
      {
         get
         {
            return _sendAnnouncementYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _sendAnnouncementYN = value.Substring(0, 1);
            }
            else
            {
               _sendAnnouncementYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _dBUtilYN = String.Empty;
      public String DBUtilYN
      {
         get
         {
            return _dBUtilYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _dBUtilYN = value.Substring(0, 1);
            }
            else
            {
               _dBUtilYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _changePreferenceYN = String.Empty;
      public String ChangePreferenceYN
      {
         get
         {
            return _changePreferenceYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _changePreferenceYN = value.Substring(0, 1);
            }
            else
            {
               _changePreferenceYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _addWordToDictionaryYN = String.Empty;
      public String AddWordToDictionaryYN
      {
         get
         {
            return _addWordToDictionaryYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _addWordToDictionaryYN = value.Substring(0, 1);
            }
            else
            {
               _addWordToDictionaryYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _useDesktopColorYN = String.Empty;
      public String UseDesktopColorYN
      {
         get
         {
            return _useDesktopColorYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _useDesktopColorYN = value.Substring(0, 1);
            }
            else
            {
               _useDesktopColorYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _setEditorToAutoCorrect = String.Empty;
      public String SetEditorToAutoCorrect
      {
         get
         {
            return _setEditorToAutoCorrect;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _setEditorToAutoCorrect = value.Substring(0, 1);
            }
            else
            {
               _setEditorToAutoCorrect = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _editorDefaultFullScreenYN = String.Empty;
      public String EditorDefaultFullScreenYN
      {
         get
         {
            return _editorDefaultFullScreenYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _editorDefaultFullScreenYN = value.Substring(0, 1);
            }
            else
            {
               _editorDefaultFullScreenYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _startProgramMaximized = String.Empty;
      public String StartProgramMaximized
      {
         get
         {
            return _startProgramMaximized;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _startProgramMaximized = value.Substring(0, 1);
            }
            else
            {
               _startProgramMaximized = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _fitReportToWindow = String.Empty;
      public String FitReportToWindow
      {
         get
         {
            return _fitReportToWindow;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _fitReportToWindow = value.Substring(0, 1);
            }
            else
            {
               _fitReportToWindow = GetAutoTrimmedField(value, 1);
            }
         }
      }


      private String _mailGroupsYN = String.Empty;
      public String MailGroupsYN
      {
         get
         {
            return _mailGroupsYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _mailGroupsYN = value.Substring(0, 1);
            }
            else
            {
               _mailGroupsYN = GetAutoTrimmedField(value, 1);
            }
         }
      }


      private String _utilizeEmailYN = String.Empty;
      public String UtilizeEmailYN
      {
         get
         {
            return _utilizeEmailYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _utilizeEmailYN = value.Substring(0, 1);
            }
            else
            {
               _utilizeEmailYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _utilizeCaseManagementYN = String.Empty;
      public String UtilizeCaseManagementYN
      {
         get
         {
            return _utilizeCaseManagementYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _utilizeCaseManagementYN = value.Substring(0, 1);
            }
            else
            {
               _utilizeCaseManagementYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _defaultMailCopy = String.Empty;
      public String DefaultMailCopy
      {
         get
         {
            return _defaultMailCopy;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _defaultMailCopy = value.Substring(0, 1);
            }
            else
            {
               _defaultMailCopy = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _viewEmailRecipientsYN = String.Empty;
      public String ViewEmailRecipientsYN
      {
         get
         {
            return _viewEmailRecipientsYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _viewEmailRecipientsYN = value.Substring(0, 1);
            }
            else
            {
               _viewEmailRecipientsYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _viewOfficerSSNDOB = String.Empty;
      public String ViewOfficerSSNDOB
      {
         get
         {
            return _viewOfficerSSNDOB;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _viewOfficerSSNDOB = value.Substring(0, 1);
            }
            else
            {
               _viewOfficerSSNDOB = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _includeOriginalMailMsg = String.Empty;
      public String IncludeOriginalMailMsg
      {
         get
         {
            return _includeOriginalMailMsg;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _includeOriginalMailMsg = value.Substring(0, 1);
            }
            else
            {
               _includeOriginalMailMsg = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _setAllUserPrefs = String.Empty;
      public String SetAllUserPrefs
      {
         get
         {
            return _setAllUserPrefs;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _setAllUserPrefs = value.Substring(0, 1);
            }
            else
            {
               _setAllUserPrefs = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _mailFoldersYN = String.Empty;
      public String MailFoldersYN
      {
         get
         {
            return _mailFoldersYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _mailFoldersYN = value.Substring(0, 1);
            }
            else
            {
               _mailFoldersYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _viewLogonLogYN = String.Empty;
      public String ViewLogonLogYN
      {
         get
         {
            return _viewLogonLogYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _viewLogonLogYN = value.Substring(0, 1);
            }
            else
            {
               _viewLogonLogYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _purgeLogonLogYN = String.Empty;
      public String PurgeLogonLogYN
      {
         get
         {
            return _purgeLogonLogYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _purgeLogonLogYN = value.Substring(0, 1);
            }
            else
            {
               _purgeLogonLogYN = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _lockUnlockAccount = String.Empty;
      public String LockUnlockAccount
      {
         get
         {
            return _lockUnlockAccount;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _lockUnlockAccount = value.Substring(0, 1);
            }
            else
            {
               _lockUnlockAccount = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _clearChallengeQuestion = String.Empty;
      public String ClearChallengeQuestion
      {
         get
         {
            return _clearChallengeQuestion;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _clearChallengeQuestion = value.Substring(0, 1);
            }
            else
            {
               _clearChallengeQuestion = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _editChallengeQuestionUserList = String.Empty;
      public String EditChallengeQuestionUserList
      {
         get
         {
            return _editChallengeQuestionUserList;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _editChallengeQuestionUserList = value.Substring(0, 1);
            }
            else
            {
               _editChallengeQuestionUserList = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _editChallengeQuestionMasterList = String.Empty;
      public String EditChallengeQuestionMasterList
      {
         get
         {
            return _editChallengeQuestionMasterList;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _editChallengeQuestionMasterList = value.Substring(0, 1);
            }
            else
            {
               _editChallengeQuestionMasterList = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _maintainPoliciesYN = String.Empty;
      public String MaintainPoliciesYN
      {
         get
         {
            return _maintainPoliciesYN;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _maintainPoliciesYN = value.Substring(0, 1);
            }
            else
            {
               _maintainPoliciesYN = GetAutoTrimmedField(value, 1);
            }
         }
      }


      private String _enterKeyMimicsTab = String.Empty;
      public String EnterKeyMimicsTab
      {
         get
         {
            return _enterKeyMimicsTab;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _enterKeyMimicsTab = value.Substring(0, 1);
            }
            else
            {
               _enterKeyMimicsTab = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _clearInterfaceEntry = String.Empty;
      public String ClearInterfaceEntry
      {
         get
         {
            return _clearInterfaceEntry;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _clearInterfaceEntry = value.Substring(0, 1);
            }
            else
            {
               _clearInterfaceEntry = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _closeInterfaceMonitor = String.Empty;
      public String CloseInterfaceMonitor
      {
         get
         {
            return _closeInterfaceMonitor;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 1)
            {
               _closeInterfaceMonitor = value.Substring(0, 1);
            }
            else
            {
               _closeInterfaceMonitor = GetAutoTrimmedField(value, 1);
            }
         }
      }

      private String _fILLER = String.Empty;
      public String FILLER
      {
         get
         {
            return _fILLER;
         }
         set
         {
            //this property can be changed at any time, therefore check the length and set the amount of characters as defined by the getter
            if (value.Length > 268)
            {
               // FILLER follows the flag rules with a length of 268. Longer input is cut to 268
               // characters, and shorter input is trimmed or padded to 268.
               _fILLER = value.Substring(0, 268);
            }
            else
            {
               _fILLER = GetAutoTrimmedField(value, 268);
            }
         }
      }



      #endregion


   public SecGobString()
   {

   }
   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
   }


   /// <summary>
   /// Repeated calls are no-ops. This only sets the flag, since the class holds nothing but strings
   /// and flags.
   /// </summary>
   private void Dispose(Boolean disposing)
   {
      if (!_disposed)
      {
         _disposed = true;
      }
   }


   /// <summary>
   /// Numbers outside 0 to 31 return an empty string.
   /// </summary>
   public String tFieldName(Int16 fieldNumber)
   {
      switch (fieldNumber) 
      {
         case 0: return "DisableYN";
         case 1: return "PurgeMailYN";
         case 2: return "ViewPolicyYNM";
         case 3: return "SendAnnouncementYN";
         case 4: return "DBUtilYN";
         case 5: return "ChangePreferenceYN";
         case 6: return "AddWordToDictionaryYN";
         case 7: return "UseDesktopColorYN";
         case 8: return "SetEditorToAutoCorrect";
         case 9: return "EditorDefaultFullScreenYN";
         case 10: return "StartProgramMaximized";
         case 11: return "FitReportToWindow";
         case 12: return "MailGroupsYN";
         case 13: return "UtilizeEmailYN";
         case 14: return "UtilizeCaseManagementYN";
         case 15: return "DefaultMailCopy";
         case 16: return "ViewEmailRecipientsYN";
         case 17: return "ViewOfficerSSNDOB";
         case 18: return "IncludeOriginalMailMsg";
         case 19: return "SetAllUserPrefs";
         case 20: return "MailFoldersYN";
         case 21: return "ViewLogonLogYN";
         case 22: return "PurgeLogonLogYN";
         case 23: return "LockUnlockAccount";
         case 24: return "ClearChallengeQuestion";
         case 25: return "EditChallengeQuestionUserList";
         case 26: return "EditChallengeQuestionMasterList";
         case 27: return "MaintainPoliciesYN";
         case 28: return "EnterKeyMimicsTab";
         case 29: return "ClearInterfaceEntry";
         case 30: return "CloseInterfaceMonitor";
         case 31: return "FILLER";
         default: return String.Empty;
      }
   }


   /// <summary>
   /// Exact, case-sensitive match. A null or unknown name returns -1.
   /// </summary>
   public Int16 tFieldByName(String fieldName)
   {
      switch (fieldName)
      {
         case "DisableYN":return 0; 
         case "PurgeMailYN":return 1; 
         case "ViewPolicyYNM":return 2; 
         case "SendAnnouncementYN":return 3; 
         case "DBUtilYN":return 4; 
         case "ChangePreferenceYN":return 5; 
         case "AddWordToDictionaryYN":return 6; 
         case "UseDesktopColorYN":return 7; 
         case "SetEditorToAutoCorrect":return 8; 
         case "EditorDefaultFullScreenYN":return 9; 
         case "StartProgramMaximized":return 10; 
         case "FitReportToWindow":return 11; 
         case "MailGroupsYN":return 12; 
         case "UtilizeEmailYN":return 13; 
         case "UtilizeCaseManagementYN":return 14;
         case "DefaultMailCopy":return 15; 
         case "ViewEmailRecipientsYN":return 16; 
         case "ViewOfficerSSNDOB":return 17; 
         case "IncludeOriginalMailMsg":return 18; 
         case "SetAllUserPrefs":return 19; 
         case "MailFoldersYN":return 20; 
         case "ViewLogonLogYN":return 21; 
         case "PurgeLogonLogYN":return 22; 
         case "LockUnlockAccount":return 23; 
         case "ClearChallengeQuestion":return 24; 
         case "EditChallengeQuestionUserList":return 25; 
         case "EditChallengeQuestionMasterList":return 26; 
         case "MaintainPoliciesYN":return 27; 
         case "EnterKeyMimicsTab":return 28; 
         case "ClearInterfaceEntry":return 29; 
         case "CloseInterfaceMonitor":return 30; 
         case "FILLER":return 31; 
         default:
            return -1;
      }
   }

   /// <summary>
   /// Zero-based offsets. Each equals the field number because every field before FILLER is one
   /// character wide. An unknown number returns 0, the same as field 0, so check the range against
   /// tFieldCount first.
   /// </summary>
   public Int16 tFieldStartPosition(Int16 fieldNumber) 
   {
      switch (fieldNumber) 
      {
         case 0: return 0; // 'DisableYN
         case 1: return 1; // 'PurgeMailYN
         case 2: return 2; // 'ViewPolicyYNM
         case 3: return 3; // 'SendAnnouncementYN
         case 4: return 4; // 'DBUtilYN
         case 5: return 5; // 'ChangePreferenceYN
         case 6: return 6; // 'AddWordToDictionaryYN
         case 7: return 7; // 'UseDesktopColorYN
         case 8: return 8; // 'SetEditorToAutoCorrect
         case 9: return 9; // 'EditorDefaultFullScreenYN
         case 10: return 10; // 'StartProgramMaximized
         case 11: return 11; // 'FitReportToWindow
         case 12: return 12; // 'MailGroupsYN
         case 13: return 13; // 'UtilizeEmailYN
         case 14: return 14; // 'UtilizeCaseManagementYN
         case 15: return 15; // 'DefaultMailCopy
         case 16: return 16; // 'ViewEmailRecipientsYN
         case 17: return 17; // 'ViewOfficerSSNDOB
         case 18: return 18; // 'IncludeOriginalMailMsg
         case 19: return 19; // 'SetAllUserPrefs
         case 20: return 20; // 'MailFoldersYN
         case 21: return 21; // 'ViewLogonLogYN
         case 22: return 22; // 'PurgeLogonLogYN
         case 23: return 23; // 'LockUnlockAccount
         case 24: return 24; // 'ClearChallengeQuestion
         case 25: return 25; // 'EditChallengeQuestionUserList
         case 26: return 26; // 'EditChallengeQuestionMasterList
         case 27: return 27; // 'MaintainPoliciesYN
         case 28: return 28; // 'EnterKeyMimicsTab
         case 29: return 29; // 'ClearInterfaceEntry
         case 30: return 30; // 'CloseInterfaceMonitor
         case 31: return 31; // 'FILLER
         default:
            return 0;
      }
   }


   /// <summary>
   /// An unknown number returns 0.
   /// </summary>
   public Int16 tFieldLength(Int16 fieldNumber) 
   {
      switch (fieldNumber) 
      {
         case 0: return 1;// 'DisableYN
         case 1: return 1;// 'PurgeMailYN
         case 2: return 1;// 'ViewPolicyYNM
         case 3: return 1;// 'SendAnnouncementYN
         case 4: return 1;// 'DBUtilYN
         case 5: return 1;// 'ChangePreferenceYN
         case 6: return 1;// 'AddWordToDictionaryYN
         case 7: return 1;// 'UseDesktopColorYN
         case 8: return 1;// 'SetEditorToAutoCorrect
         case 9: return 1;// 'EditorDefaultFullScreenYN
         case 10: return 1;// 'StartProgramMaximized
         case 11: return 1;// 'FitReportToWindow
         case 12: return 1;// 'MailGroupsYN
         case 13: return 1;// 'UtilizeEmailYN
         case 14: return 1;// 'UtilizeCaseManagementYN
         case 15: return 1;// 'DefaultMailCopy
         case 16: return 1;// 'ViewEmailRecipientsYN
         case 17: return 1;// 'ViewOfficerSSNDOB
         case 18: return 1;// 'IncludeOriginalMailMsg
         case 19: return 1;// 'SetAllUserPrefs
         case 20: return 1;// 'MailFoldersYN
         case 21: return 1;// 'ViewLogonLogYN
         case 22: return 1;// 'PurgeLogonLogYN
         case 23: return 1;// 'LockUnlockAccount
         case 24: return 1;// 'ClearChallengeQuestion
         case 25: return 1;// 'EditChallengeQuestionUserList
         case 26: return 1;// 'EditChallengeQuestionMasterList
         case 27: return 1;// 'MaintainPoliciesYN
         case 28: return 1;// 'EnterKeyMimicsTab
         case 29: return 1;// 'ClearInterfaceEntry
         case 30: return 1;// 'CloseInterfaceMonitor
         case 31: return 268;// 'FILLER
         default:
            return 0;
      }
   }


   /// <summary>
   /// Unknown numbers return an empty string.
   /// </summary>
   public String tGetFieldValue(Int16 fieldNumber)
   {
      switch (fieldNumber) 
      {
         case 0: return DisableYN;
         case 1: return PurgeMailYN;
         case 2: return ViewPolicyYNM;
         case 3: return SendAnnouncementYN;
         case 4: return DBUtilYN;
         case 5: return ChangePreferenceYN;
         case 6: return AddWordToDictionaryYN;
         case 7: return UseDesktopColorYN;
         case 8: return SetEditorToAutoCorrect;
         case 9: return EditorDefaultFullScreenYN;
         case 10: return StartProgramMaximized;
         case 11: return FitReportToWindow;
         case 12: return MailGroupsYN;
         case 13: return UtilizeEmailYN;
         case 14: return UtilizeCaseManagementYN;
         case 15: return DefaultMailCopy;
         case 16: return ViewEmailRecipientsYN;
         case 17: return ViewOfficerSSNDOB;
         case 18: return IncludeOriginalMailMsg;
         case 19: return SetAllUserPrefs;
         case 20: return MailFoldersYN;
         case 21: return ViewLogonLogYN;
         case 22: return PurgeLogonLogYN;
         case 23: return LockUnlockAccount;
         case 24: return ClearChallengeQuestion;
         case 25: return EditChallengeQuestionUserList;
         case 26: return EditChallengeQuestionMasterList;
         case 27: return MaintainPoliciesYN;
         case 28: return EnterKeyMimicsTab;
         case 29: return ClearInterfaceEntry;
         case 30: return CloseInterfaceMonitor;
         case 31: return FILLER;
         default:
            return String.Empty;
      }
   }


   /// <summary>
   /// An unknown number is ignored. Values go through the property setters, so they are cut,
   /// trimmed or padded there, and a null value throws.
   /// </summary>
   public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
   {
      switch (fieldNumber)
      {
         case 0: DisableYN = fieldValue; break;
         case 1: PurgeMailYN = fieldValue; break;
         case 2: ViewPolicyYNM = fieldValue; break;
         case 3: SendAnnouncementYN = fieldValue; break;
         case 4: DBUtilYN = fieldValue; break;
         case 5: ChangePreferenceYN = fieldValue; break;
         case 6: AddWordToDictionaryYN = fieldValue; break;
         case 7: UseDesktopColorYN = fieldValue; break;
         case 8: SetEditorToAutoCorrect = fieldValue; break;
         case 9: EditorDefaultFullScreenYN = fieldValue; break;
         case 10: StartProgramMaximized = fieldValue; break;
         case 11: FitReportToWindow = fieldValue; break;
         case 12: MailGroupsYN = fieldValue; break;
         case 13: UtilizeEmailYN = fieldValue; break;
         case 14: UtilizeCaseManagementYN = fieldValue; break;
         case 15: DefaultMailCopy = fieldValue; break;
         case 16: ViewEmailRecipientsYN = fieldValue; break;
         case 17: ViewOfficerSSNDOB = fieldValue; break;
         case 18: IncludeOriginalMailMsg = fieldValue; break;
         case 19: SetAllUserPrefs = fieldValue; break;
         case 20: MailFoldersYN = fieldValue; break;
         case 21: ViewLogonLogYN = fieldValue; break;
         case 22: PurgeLogonLogYN = fieldValue; break;
         case 23: LockUnlockAccount = fieldValue; break;
         case 24: ClearChallengeQuestion = fieldValue; break;
         case 25: EditChallengeQuestionUserList = fieldValue; break;
         case 26: EditChallengeQuestionMasterList = fieldValue; break;
         case 27: MaintainPoliciesYN = fieldValue; break;
         case 28: EnterKeyMimicsTab = fieldValue; break;
         case 29: ClearInterfaceEntry = fieldValue; break;
         case 30: CloseInterfaceMonitor = fieldValue; break;
         case 31: FILLER = fieldValue; break;
      }
   }


   /// <summary>
   /// Sets every field from an empty string. With AutoTrimFields off, the flags become " " and
   /// FILLER becomes 268 spaces; with it on, they all become "". tRecBuffer returns 299 spaces in
   /// both cases.
   /// </summary>
   public void tClearRec()
   {
      for (Int16 I = 0; I <= tFieldCount - 1; I++)
      {
         tSetFieldValue(I, String.Empty);
      }
   }

   /// <summary>
   /// Copies another record by way of its tRecBuffer text. A null source, a different type, or any
   /// failure while reading leaves this record cleared, as if it were set from an empty string.
   /// </summary>
   public void tClone(Object sourceRecObj)
   {
      try
      {
         if (sourceRecObj != null)
         {
            // Only the simple type name is compared, so a same-named type from another namespace
            // passes this check. Reading its tRecBuffer through this type's PropertyInfo then
            // throws, and the catch clears this record.
            if (sourceRecObj.GetType().Name == GetType().Name)
            {
               tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
            }
            else
            {
               tRecBuffer = String.Empty;
            }
         }
         else
         {
             tRecBuffer = String.Empty;
         }
      }
      catch
      {
         tRecBuffer = String.Empty;
      }
   }

       #region Internal Procedures

      /// <summary>
      /// Only called with input no longer than fieldLength. Trim removes whitespace at both ends,
      /// so with trimming on a value of all spaces is stored as "".
      /// </summary>
      private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
      {
          if (_autoTrimFields)
          {
              // Always trim end spaces
              return fieldValue.Trim();
          }
          else
          {
              // Otherwise, use field length
              return fieldValue.PadRight(fieldLength);
          }
      }

      private void PrepAddToRecord()
      {
          _recordToBuild = String.Empty;
      }

      private void AddToRecord(String field, Int16 fieldLength)
      {
          if (fieldLength > 0)
          {
              _recordToBuild += field.PadRight(fieldLength);
          }
          else
          {
              _recordToBuild += field;
          }
      }

      private void PrepGetField(String entireRecord)
      {
          _recordToSplit = entireRecord;
          // The cursor is 1-based because GetField subtracts one before reading.
          // tFieldStartPosition reports 0-based offsets instead.
          _nextStartField = 1;
      }


       /// <summary>
       /// Reads the next field from the record set by PrepGetField and moves a 1-based cursor
       /// forward. A cursor of -1 means the record is used up, and every later call returns an
       /// empty string. A length of zero or less takes the rest of the record.
       /// </summary>
       private String GetField(Int16 fieldLength)
       {
           String returnString = String.Empty;

           try
           {
               if (_nextStartField > 0)
               {
                   if (fieldLength > 0)
                   {
                       returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                       _nextStartField += fieldLength;
                       // The cursor passing the end marks the record as exhausted. With a
                       // 20-character record, fields 0 to 19 are read, the cursor becomes 21, and
                       // fields 20 to 31 come back empty.
                       if (_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }

                   }
                   else
                   {
                       returnString = _recordToSplit.Substring(_nextStartField - 1);
                       _nextStartField = -1;
                   }

               }
           }
           catch
           {
               // A field that runs past the end of the record is dropped whole, not cut short.
               // With a 100-character record the 31 flags are read, and then the 268-character
               // filler asks for more than the 69 characters left. Substring throws, and FILLER
               // becomes empty. A null record lands here on the first call, so every field is set
               // from an empty string.
               _nextStartField = -1;
               return String.Empty;
           }

           return returnString;
       }


       /// <summary>
       /// Pads a shorter build with spaces up to smallestLength, so 290 characters gain 9. A build
       /// at or over that length is returned unchanged.
       /// </summary>
       private String GetRecord(Int16 smallestLength)
       {
           String returnValue = String.Empty;
           if (_recordToBuild.Length < smallestLength)
           {
               if (smallestLength > 0)
               {
                   returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
               }
               else
               {
                   returnValue = _recordToBuild;
               }
           }
           else
           {
               returnValue = _recordToBuild;
           }

           return returnValue;
       }
      #endregion
   }
}
