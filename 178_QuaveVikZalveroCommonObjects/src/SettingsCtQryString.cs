/*
 * Converts a single 559-character fixed-width settings record to and from fifteen string
 * properties, among them several 100-character columns. Field numbers 0 to 14 index parallel
 * switch tables for name, offset and width, and tGetFieldValue and tSetFieldValue link those
 * numbers to the properties. The tRecBuffer getter pads each value to its width and joins them in
 * number order. The setter cuts the input into consecutive slices with a 1-based cursor and passes
 * each slice to the matching property. Property setters cut long input to the column width and pad
 * or trim shorter input according to AutoTrimFields.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
   [Serializable]
   public class SettingsCtQryString : IDisposable, IZalveroCommonObject
   {
      /// <summary>
      /// Set by the first Dispose call; disposal changes nothing else.
      /// </summary>
      private bool _disposed;
      //Raw Data
      //1 : Start: 0     String: 10     NextCorrelationId                          
      private String _nextCorrelationId = String.Empty;
      //2 : Start: 10    String: 2      YearsQueryStored                           
      private String _yearsQueryStored = String.Empty;
      //3 : Start: 12    String: 9      InterfaceOri                               
      private String _interfaceOri = String.Empty;
      //4 : Start: 21    String: 1      AutoDriverLookup                           
      private String _autoDriverLookup = String.Empty;
      //5 : Start: 22    String: 15     RemoteIp                                   
      private String _remoteIp = String.Empty;
      //6 : Start: 37    String: 5      RemotePort                                 
      private String _remotePort = String.Empty;
      //7 : Start: 42    String: 1      ShowFollowupSeperately                     
      private String _showFollowupSeperately = String.Empty;
      //8 : Start: 43    String: 50     AppId                                      
      private String _appId = String.Empty;
      //9 : Start: 93    String: 1      TestModeYN                                 
      private String _testModeYN = String.Empty;
      //10 : Start: 94    String: 100    NletsWebSvrURL                             
      private String _nletsWebSvrURL = String.Empty;
      //11 : Start: 194   String: 100    NcicWebSvrURL                              
      private String _ncicWebSvrURL = String.Empty;
      //12 : Start: 294   String: 100    CertWebSvrURL                              
      private String _certWebSvrURL = String.Empty;
      //13 : Start: 394   String: 15     IbsIp                                      
      private String _ibsIp = String.Empty;
      //14 : Start: 409   String: 100    ZalveroWebSvrURL                               
      private String _zalveroWebSvrURL = String.Empty;
      //15 : Start: 509   String: 50     Filler                                     
      private String _filler = String.Empty;
      /// <summary>
      /// Sum of the widths: 10+2+9+1+15+5+1+50+1+100+100+100+15+100+50 = 559. GetRecord pads a
      /// shorter build to this length but leaves a longer one uncut.
      /// </summary>
      private short _fixedRecordLength = 559;
      /// <summary>
      /// Loop bound for tRecBuffer, which visits fields 0 to 14; must match the number of switch
      /// cases.
      /// </summary>
      private int _fieldCount = 15;
      /// <summary>
      /// Off: short values are right-padded to the column width. On: they are trimmed and may be
      /// shorter than the column.
      /// </summary>
      private bool _autoTrimFields;
      /// <summary>
      /// Input for the tRecBuffer setter, consumed by GetField.
      /// </summary>
      private String _recordToSplit;
      /// <summary>
      /// 1-based read position in _recordToSplit; -1 means later GetField calls return empty.
      /// </summary>
      private short _nextStartField;
      /// <summary>
      /// Built by the tRecBuffer getter and cleared by PrepAddToRecord.
      /// </summary>
      private String _recordToBuild;
      public bool AutoTrimFields
      {
         get { return _autoTrimFields;}
         // Round-tripping through tRecBuffer re-applies every setter under the new flag; e.g.
         // switching it on shortens an InterfaceOri stored as "AB       " to "AB".
         set {_autoTrimFields = value;tRecBuffer = tRecBuffer;}
      }
      public int tFieldCount
      {
         get
         {
            return _fieldCount;
         }
      }
      public short tFixedRecLen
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
            // Clears the accumulator first, or output from an earlier read would be prefixed.
            PrepAddToRecord();
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
               if (tFieldName(i) != "VarPortion")
               {
                  // Padding happens here, so AddToRecord is passed -1; setters cap each value at
                  // its width, so each field adds exactly that many characters.
                  AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)),-1);
               }
               else if (tFieldName(i) == "VarPortion")
               {
                  AddToRecord(tGetFieldValue(i),-1);
               }
            }
            // The joined fields already total 559 characters, so GetRecord normally adds nothing.
            return GetRecord(tFixedRecLen);
         }
         set
         {
            // Resets the cursor to the start; fields are then read back to back in number order.
            PrepGetField(value);
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
               if (tFieldName(i) != "VarPortion")
               {
                  // For a 200-character input, fields 0 to 8 fill offsets 0 to 93, NletsWebSvrURL
                  // takes 94 to 193, and NcicWebSvrURL needs 194 to 293, which fails; it and every
                  // later field get String.Empty.
                  tSetFieldValue(i, GetField(tFieldLength(i)));
               }
               else if (tFieldName(i) == "VarPortion")
               {
                  tSetFieldValue(i, GetField(-1));
               }
            }
         }
      }
      public String NextCorrelationId
      {
         get
         {
            return _nextCorrelationId;
         }
         set
         {
            // Values over the width are cut to the first 10 characters without trimming,
            // regardless of AutoTrimFields; others go through GetAutoTrimmedField. Length is read
            // first, so null must not be passed.
            if (value.Length > 10)
            {
               _nextCorrelationId = value.Substring(0,10);
            }
            else 
            {
               _nextCorrelationId = GetAutoTrimmedField(value,10);
            }
         }
      }
      public String YearsQueryStored
      {
         get
         {
            return _yearsQueryStored;
         }
         set
         {
            if (value.Length > 2)
            {
               _yearsQueryStored = value.Substring(0,2);
            }
            else 
            {
               _yearsQueryStored = GetAutoTrimmedField(value,2);
            }
         }
      }
      public String InterfaceOri
      {
         get
         {
            return _interfaceOri;
         }
         set
         {
            // Width 9: "ABCDEFGHIJ" is cut to "ABCDEFGHI", and "AB" becomes "AB" plus seven spaces
            // when the flag is off.
            if (value.Length > 9)
            {
               _interfaceOri = value.Substring(0,9);
            }
            else 
            {
               _interfaceOri = GetAutoTrimmedField(value,9);
            }
         }
      }
      public String AutoDriverLookup
      {
         get
         {
            return _autoDriverLookup;
         }
         set
         {
            if (value.Length > 1)
            {
               _autoDriverLookup = value.Substring(0,1);
            }
            else 
            {
               _autoDriverLookup = GetAutoTrimmedField(value,1);
            }
         }
      }
      public String RemoteIp
      {
         get
         {
            return _remoteIp;
         }
         set
         {
            if (value.Length > 15)
            {
               _remoteIp = value.Substring(0,15);
            }
            else 
            {
               _remoteIp = GetAutoTrimmedField(value,15);
            }
         }
      }
      public String RemotePort
      {
         get
         {
            return _remotePort;
         }
         set
         {
            if (value.Length > 5)
            {
               _remotePort = value.Substring(0,5);
            }
            else 
            {
               _remotePort = GetAutoTrimmedField(value,5);
            }
         }
      }
      public String ShowFollowupSeperately
      {
         get
         {
            return _showFollowupSeperately;
         }
         set
         {
            // Single-character column: only the first character of a longer value is kept.
            if (value.Length > 1)
            {
               _showFollowupSeperately = value.Substring(0,1);
            }
            else 
            {
               _showFollowupSeperately = GetAutoTrimmedField(value,1);
            }
         }
      }
      public String AppId
      {
         get
         {
            return _appId;
         }
         set
         {
            // Width 50; a short value is padded with up to 50 spaces, which it keeps unless
            // AutoTrimFields is on.
            if (value.Length > 50)
            {
               _appId = value.Substring(0,50);
            }
            else 
            {
               _appId = GetAutoTrimmedField(value,50);
            }
         }
      }
      public String TestModeYN
      {
         get
         {
            return _testModeYN;
         }
         set
         {
            if (value.Length > 1)
            {
               _testModeYN = value.Substring(0,1);
            }
            else 
            {
               _testModeYN = GetAutoTrimmedField(value,1);
            }
         }
      }
      public String NletsWebSvrURL
      {
         get
         {
            return _nletsWebSvrURL;
         }
         set
         {
            // A 120-character value keeps its first 100 characters; since this path cuts rather
            // than trims, any spaces within those 100 are kept.
            if (value.Length > 100)
            {
               _nletsWebSvrURL = value.Substring(0,100);
            }
            else 
            {
               _nletsWebSvrURL = GetAutoTrimmedField(value,100);
            }
         }
      }
      public String NcicWebSvrURL
      {
         get
         {
            return _ncicWebSvrURL;
         }
         set
         {
            if (value.Length > 100)
            {
               _ncicWebSvrURL = value.Substring(0,100);
            }
            else 
            {
               _ncicWebSvrURL = GetAutoTrimmedField(value,100);
            }
         }
      }
      public String CertWebSvrURL
      {
         get
         {
            return _certWebSvrURL;
         }
         set
         {
            if (value.Length > 100)
            {
               _certWebSvrURL = value.Substring(0,100);
            }
            else 
            {
               _certWebSvrURL = GetAutoTrimmedField(value,100);
            }
         }
      }
      public String IbsIp
      {
         get
         {
            return _ibsIp;
         }
         set
         {
            // Width 15, offsets 394 to 408.
            if (value.Length > 15)
            {
               _ibsIp = value.Substring(0,15);
            }
            else 
            {
               _ibsIp = GetAutoTrimmedField(value,15);
            }
         }
      }
      public String ZalveroWebSvrURL
      {
         get
         {
            return _zalveroWebSvrURL;
         }
         set
         {
            if (value.Length > 100)
            {
               _zalveroWebSvrURL = value.Substring(0,100);
            }
            else 
            {
               _zalveroWebSvrURL = GetAutoTrimmedField(value,100);
            }
         }
      }
      public String Filler
      {
         get
         {
            return _filler;
         }
         set
         {
            // Last column, offsets 509 to 558; its width brings the record to 559.
            if (value.Length > 50)
            {
               _filler = value.Substring(0,50);
            }
            else 
            {
               _filler = GetAutoTrimmedField(value,50);
            }
         }
      }
      /// <summary>
      /// Every field starts as String.Empty with trimming off, so an immediate read of tRecBuffer
      /// yields 559 spaces.
      /// </summary>
      public SettingsCtQryString()
      {
      }
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
      /// <summary>
      /// Only flips the flag; nothing is released.
      /// </summary>
      private void Dispose(bool disposing)
      {
         if (!_disposed)
         {
            _disposed = true;
         }
      }
      /// <summary>
      /// Number-to-name table; unknown numbers give String.Empty. Its order must stay aligned with
      /// the other tables and the property routing switches.
      /// </summary>
      public String tFieldName(short fieldNumber)
      {
         switch (fieldNumber)
         {
         case 0: return "NextCorrelationId";
         case 1: return "YearsQueryStored";
         case 2: return "InterfaceOri";
         case 3: return "AutoDriverLookup";
         case 4: return "RemoteIp";
         case 5: return "RemotePort";
         case 6: return "ShowFollowupSeperately";
         case 7: return "AppId";
         case 8: return "TestModeYN";
         case 9: return "NletsWebSvrURL";
         case 10: return "NcicWebSvrURL";
         case 11: return "CertWebSvrURL";
         case 12: return "IbsIp";
         case 13: return "ZalveroWebSvrURL";
         case 14: return "Filler";
         default: return String.Empty;
         }
      }
      /// <summary>
      /// Case-sensitive inverse of tFieldName; unknown names give -1.
      /// </summary>
      public short tFieldByName(String fieldName)
      {
         switch (fieldName)
         {
         case "NextCorrelationId": return 0;
         case "YearsQueryStored": return 1;
         case "InterfaceOri": return 2;
         case "AutoDriverLookup": return 3;
         case "RemoteIp": return 4;
         case "RemotePort": return 5;
         case "ShowFollowupSeperately": return 6;
         case "AppId": return 7;
         case "TestModeYN": return 8;
         case "NletsWebSvrURL": return 9;
         case "NcicWebSvrURL": return 10;
         case "CertWebSvrURL": return 11;
         case "IbsIp": return 12;
         case "ZalveroWebSvrURL": return 13;
         case "Filler": return 14;
         default: return -1;
         }
      }
      /// <summary>
      /// 0-based offsets. Because tRecBuffer reads fields back to back by width, each start must be
      /// the sum of the earlier widths, e.g. AppId at 43 = 10+2+9+1+15+5+1.
      /// </summary>
      public short tFieldStartPosition(short fieldNumber)
      {
         switch (fieldNumber)
         {
         case 0: return 0;
         case 1: return 10;
         case 2: return 12;
         case 3: return 21;
         case 4: return 22;
         case 5: return 37;
         case 6: return 42;
         case 7: return 43;
         case 8: return 93;
         case 9: return 94;
         case 10: return 194;
         case 11: return 294;
         case 12: return 394;
         case 13: return 409;
         case 14: return 509;
         default: return 0;
         }
      }
      /// <summary>
      /// Drives both the getter's padding and the setter's slicing; unknown numbers give 0.
      /// Changing a width moves every later column and must be matched in the property setter limit
      /// and _fixedRecordLength.
      /// </summary>
      public short tFieldLength(short fieldNumber)
      {
         switch (fieldNumber)
         {
         case 0: return 10;
         case 1: return 2;
         case 2: return 9;
         case 3: return 1;
         case 4: return 15;
         case 5: return 5;
         case 6: return 1;
         case 7: return 50;
         case 8: return 1;
         case 9: return 100;
         case 10: return 100;
         case 11: return 100;
         case 12: return 15;
         case 13: return 100;
         case 14: return 50;
         default: return 0;
         }
      }
      /// <summary>
      /// Unknown numbers give String.Empty.
      /// </summary>
      public String tGetFieldValue(short fieldNumber)
      {
         switch (fieldNumber)
         {
         case 0 : return NextCorrelationId;
         case 1 : return YearsQueryStored;
         case 2 : return InterfaceOri;
         case 3 : return AutoDriverLookup;
         case 4 : return RemoteIp;
         case 5 : return RemotePort;
         case 6 : return ShowFollowupSeperately;
         case 7 : return AppId;
         case 8 : return TestModeYN;
         case 9 : return NletsWebSvrURL;
         case 10 : return NcicWebSvrURL;
         case 11 : return CertWebSvrURL;
         case 12 : return IbsIp;
         case 13 : return ZalveroWebSvrURL;
         case 14 : return Filler;
         default: return String.Empty;
         }
      }
      /// <summary>
      /// Routes through the public setters, so width limits and AutoTrimFields apply; unknown
      /// numbers do nothing.
      /// </summary>
      public void tSetFieldValue(short fieldNumber, String fieldValue)
      {
         switch (fieldNumber)
         {
         case 0: 
            NextCorrelationId = fieldValue; 
            break;
         case 1: 
            YearsQueryStored = fieldValue; 
            break;
         case 2: 
            InterfaceOri = fieldValue; 
            break;
         case 3: 
            AutoDriverLookup = fieldValue; 
            break;
         case 4: 
            RemoteIp = fieldValue; 
            break;
         case 5: 
            RemotePort = fieldValue; 
            break;
         case 6: 
            ShowFollowupSeperately = fieldValue; 
            break;
         case 7: 
            AppId = fieldValue; 
            break;
         case 8: 
            TestModeYN = fieldValue; 
            break;
         case 9: 
            NletsWebSvrURL = fieldValue; 
            break;
         case 10: 
            NcicWebSvrURL = fieldValue; 
            break;
         case 11: 
            CertWebSvrURL = fieldValue; 
            break;
         case 12: 
            IbsIp = fieldValue; 
            break;
         case 13: 
            ZalveroWebSvrURL = fieldValue; 
            break;
         case 14: 
            Filler = fieldValue; 
            break;
         default: break;
         }
      }
      /// <summary>
      /// Leaves each field as spaces of its width, or empty when AutoTrimFields is on.
      /// </summary>
      public void tClearRec()
      {
         for (short i = 0; i <= (tFieldCount - 1); i++)
         {
            tSetFieldValue(i, String.Empty);
         }
      }
      public void tClone(Object sourceRecObj)
      {
         //Clone from an object that has an identical tRecBuffer property
         try
         {
            if (sourceRecObj != null)
            {
               // Compares the short type name only; for a same-named type in another namespace,
               // GetValue below throws and the catch clears this record.
               if (sourceRecObj.GetType().Name == GetType().Name)
               {
                  // Copies through the serialised record, so the values pass through this
                  // instance's setters and its AutoTrimFields setting.
                  tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
               }
               else
               {
                  // An empty buffer fails the first slice, so every field is reset.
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
      /// <summary>
      /// With the flag on, Trim strips both ends, e.g. "  ABC " becomes "ABC"; with it off,
      /// PadRight fills to the width but never shortens.
      /// </summary>
      private String GetAutoTrimmedField(String fieldValue, short fieldLength)
      {
         if (_autoTrimFields)
         {
            return fieldValue.Trim();
         }
         else
         {
            return fieldValue.PadRight(fieldLength);     
         }
      }
      private void PrepAddToRecord()
      {
         _recordToBuild = String.Empty;
      }
      /// <summary>
      /// Pads only for a positive length and never truncates; the getter passes -1, so text goes in
      /// as given.
      /// </summary>
      private void AddToRecord(String field, short fieldLength)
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
      /// <summary>
      /// Starts a new parse; the cursor is 1-based because GetField slices from _nextStartField -
      /// 1.
      /// </summary>
      private void PrepGetField(String entireRecord)
      {
         _recordToSplit = entireRecord;
         _nextStartField = 1;
      }
      private String GetField(short fieldLength)
      {
         String theField = String.Empty;
         try
         {
            if (_nextStartField > 0)
            {
               if (fieldLength > 0)
               {
                  // If the slice overruns the input, Substring throws and the catch returns empty
                  // with the cursor at -1, so no short slice is returned.
                  theField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                  _nextStartField += fieldLength;
                  // After a full 559-character record the cursor reaches 560 and is set to -1;
                  // further calls return empty.
                  if (_nextStartField > _recordToSplit.Length) 
                  {
                     _nextStartField = -1;
                  }
               }
               else
               {
                  // A length of zero or less takes the rest of the input.
                  theField = _recordToSplit.Substring(_nextStartField - 1);
                  _nextStartField = -1;
               }        
            }
         }
         catch
         {
            _nextStartField = -1;
            return String.Empty;
         }
         return theField;
      }
      private String GetRecord(short smallestLength)
      {
         //This method ensures that the total record is at least the size of the constant fixed record value.
         String wReturnRec = String.Empty;
         // A build at or beyond smallestLength comes back unchanged; this method only pads.
         if (_recordToBuild.Length < smallestLength)
         {
            if (smallestLength > 0)
            {
               // E.g. a 500-character build gains 59 spaces, and the Substring keeps exactly 559.
               wReturnRec = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
            }
            else
            {
               wReturnRec = _recordToBuild;
            }
         }
         else
         {
            wReturnRec = _recordToBuild;
         }
         return wReturnRec;
      }
   }
}
