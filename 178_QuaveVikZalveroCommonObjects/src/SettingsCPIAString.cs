/*
 * Converts a single 101-character fixed-width settings record to and from sixteen string
 * properties, one per column. The lookup methods keyed by field number 0 to 15 fix each column's
 * name, offset and width, and tGetFieldValue and tSetFieldValue route those numbers to the
 * properties. Reading tRecBuffer walks the fields in number order, pads each value to its width
 * and joins them. Writing tRecBuffer walks the same order with a 1-based cursor that cuts
 * successive slices from the input. Every property setter cuts over-long input to its width and
 * otherwise pads or trims it according to AutoTrimFields, so how a value is stored depends on that
 * flag when it was set.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
   [Serializable]
   public class SettingsCPIAString : IDisposable, IZalveroCommonObject
   {
      /// <summary>
      /// Set by the first Dispose call; disposal changes no other state.
      /// </summary>
      private bool _disposed;
      //Raw Data
      //1 : Start: 0     String: 10     NextCorrelationId                          
      private String _nextCorrelationId = String.Empty;
      //2 : Start: 10    String: 15     RemoteIp                                   
      private String _remoteIp = String.Empty;
      //3 : Start: 25    String: 5      RemotePort                                 
      private String _remotePort = String.Empty;
      //4 : Start: 30    String: 2      YearsQueryStored                           
      private String _yearsQueryStored = String.Empty;
      //5 : Start: 32    String: 5      LocalPort                                  
      private String _localPort = String.Empty;
      //6 : Start: 37    String: 14     DeviceId                                   
      private String _deviceId = String.Empty;
      //7 : Start: 51    String: 2      DelayTime                                  
      private String _delayTime = String.Empty;
      //8 : Start: 53    String: 1      RequestAck                                 
      private String _requestAck = String.Empty;
      //9 : Start: 54    String: 1      ActivateQueue                              
      private String _activateQueue = String.Empty;
      //10 : Start: 55    String: 1      ProtocolType                               
      private String _protocolType = String.Empty;
      //11 : Start: 56    String: 1      AutoDriverLookup                           
      private String _autoDriverLookup = String.Empty;
      //12 : Start: 57    String: 11     TDAC                                       
      private String _tDAC = String.Empty;
      //13 : Start: 68    String: 1      AutoImageLookup                            
      private String _autoImageLookup = String.Empty;
      //14 : Start: 69    String: 1      RelatedSearchHit                           
      private String _relatedSearchHit = String.Empty;
      //15 : Start: 70    String: 1      ExtendedDoBSearch                          
      private String _extendedDoBSearch = String.Empty;
      //16 : Start: 71    String: 30     Filler                                     
      private String _filler = String.Empty;
      /// <summary>
      /// Sum of the sixteen widths (10+15+5+2+5+14+2+1+1+1+1+11+1+1+1+30 = 101). GetRecord pads a
      /// shorter built record up to this length but never shortens a longer one.
      /// </summary>
      private short _fixedRecordLength = 101;
      /// <summary>
      /// The tRecBuffer loops use this to visit field numbers 0 to 15, so it must equal the number
      /// of cases in the lookup switches.
      /// </summary>
      private int _fieldCount = 16;
      /// <summary>
      /// When false, setters right-pad short values to their column width; when true, they trim
      /// them, so stored values can be shorter than the column.
      /// </summary>
      private bool _autoTrimFields;
      /// <summary>
      /// Input being parsed by the tRecBuffer setter; PrepGetField sets it and GetField reads it
      /// slice by slice.
      /// </summary>
      private String _recordToSplit;
      /// <summary>
      /// 1-based position of the next character GetField reads, or -1 once the input is used up or
      /// a slice failed; after that, GetField returns only empty strings.
      /// </summary>
      private short _nextStartField;
      /// <summary>
      /// Accumulator for the tRecBuffer getter; PrepAddToRecord resets it before each build.
      /// </summary>
      private String _recordToBuild;
      public bool AutoTrimFields
      {
         get { return _autoTrimFields;}
         // Assigning tRecBuffer to itself serialises the current values and parses them back, so
         // every field runs through its setter again under the new flag; e.g. turning the flag on
         // changes a stored RemotePort of "80   " into "80".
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
            // Must run first, because it clears whatever an earlier build left in the accumulator.
            PrepAddToRecord();
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
               if (tFieldName(i) != "VarPortion")
               {
                  // The value is padded to its column width here, so AddToRecord gets -1 and
                  // appends it as is; setters never store more than the width, so each field adds
                  // exactly its width.
                  AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)),-1);
               }
               else if (tFieldName(i) == "VarPortion")
               {
                  AddToRecord(tGetFieldValue(i),-1);
               }
            }
            // The padded fields already total 101 characters, so this normally returns the joined
            // string unchanged.
            return GetRecord(tFixedRecLen);
         }
         set
         {
            // Puts the cursor on the first character; fields are then read strictly in number
            // order, each one starting where the previous one ended.
            PrepGetField(value);
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
               if (tFieldName(i) != "VarPortion")
               {
                  // A short input empties the field it cuts off and every later field: with 50
                  // characters, fields 0 to 4 use offsets 0 to 36, DeviceId needs 37 to 50 and
                  // fails, and each setter from there on gets String.Empty, which it pads or
                  // leaves empty.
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
            // A value over 10 characters is cut to its first 10 with no trimming, whatever
            // AutoTrimFields says; shorter or equal values go through GetAutoTrimmedField. Length
            // is read first, so the value must not be null.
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
      public String RemoteIp
      {
         get
         {
            return _remoteIp;
         }
         set
         {
            // Same rule at width 15: a 15-character value is kept as is (or trimmed), and a
            // 16-character one loses its last character.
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
            // E.g. "80" becomes "80   " with AutoTrimFields off and "80" with it on, while " 8080
            // " (6 characters) is cut to " 8080" and keeps its leading space.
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
      public String YearsQueryStored
      {
         get
         {
            return _yearsQueryStored;
         }
         set
         {
            // Width 2: "5" is stored as "5 " or "5", and "123" is cut to "12".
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
      public String LocalPort
      {
         get
         {
            return _localPort;
         }
         set
         {
            if (value.Length > 5)
            {
               _localPort = value.Substring(0,5);
            }
            else 
            {
               _localPort = GetAutoTrimmedField(value,5);
            }
         }
      }
      public String DeviceId
      {
         get
         {
            return _deviceId;
         }
         set
         {
            // Width 14; the value is cut, never trimmed, when it is longer, so trailing spaces
            // beyond the column are dropped with the rest.
            if (value.Length > 14)
            {
               _deviceId = value.Substring(0,14);
            }
            else 
            {
               _deviceId = GetAutoTrimmedField(value,14);
            }
         }
      }
      public String DelayTime
      {
         get
         {
            return _delayTime;
         }
         set
         {
            if (value.Length > 2)
            {
               _delayTime = value.Substring(0,2);
            }
            else 
            {
               _delayTime = GetAutoTrimmedField(value,2);
            }
         }
      }
      public String RequestAck
      {
         get
         {
            return _requestAck;
         }
         set
         {
            // Single-character column: "YES" keeps only "Y", and an empty value becomes one space
            // unless AutoTrimFields is on.
            if (value.Length > 1)
            {
               _requestAck = value.Substring(0,1);
            }
            else 
            {
               _requestAck = GetAutoTrimmedField(value,1);
            }
         }
      }
      public String ActivateQueue
      {
         get
         {
            return _activateQueue;
         }
         set
         {
            if (value.Length > 1)
            {
               _activateQueue = value.Substring(0,1);
            }
            else 
            {
               _activateQueue = GetAutoTrimmedField(value,1);
            }
         }
      }
      public String ProtocolType
      {
         get
         {
            return _protocolType;
         }
         set
         {
            if (value.Length > 1)
            {
               _protocolType = value.Substring(0,1);
            }
            else 
            {
               _protocolType = GetAutoTrimmedField(value,1);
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
      public String TDAC
      {
         get
         {
            return _tDAC;
         }
         set
         {
            // Width 11, covering offsets 57 to 67 of the record.
            if (value.Length > 11)
            {
               _tDAC = value.Substring(0,11);
            }
            else 
            {
               _tDAC = GetAutoTrimmedField(value,11);
            }
         }
      }
      public String AutoImageLookup
      {
         get
         {
            return _autoImageLookup;
         }
         set
         {
            if (value.Length > 1)
            {
               _autoImageLookup = value.Substring(0,1);
            }
            else 
            {
               _autoImageLookup = GetAutoTrimmedField(value,1);
            }
         }
      }
      public String RelatedSearchHit
      {
         get
         {
            return _relatedSearchHit;
         }
         set
         {
            if (value.Length > 1)
            {
               _relatedSearchHit = value.Substring(0,1);
            }
            else 
            {
               _relatedSearchHit = GetAutoTrimmedField(value,1);
            }
         }
      }
      public String ExtendedDoBSearch
      {
         get
         {
            return _extendedDoBSearch;
         }
         set
         {
            if (value.Length > 1)
            {
               _extendedDoBSearch = value.Substring(0,1);
            }
            else 
            {
               _extendedDoBSearch = GetAutoTrimmedField(value,1);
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
            // Last and widest column, offsets 71 to 100; its width brings the record to exactly
            // 101.
            if (value.Length > 30)
            {
               _filler = value.Substring(0,30);
            }
            else 
            {
               _filler = GetAutoTrimmedField(value,30);
            }
         }
      }
      /// <summary>
      /// Fields start as String.Empty with AutoTrimFields false, so reading tRecBuffer right away
      /// gives 101 spaces.
      /// </summary>
      public SettingsCPIAString()
      {
      }
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
      /// <summary>
      /// Only records that disposal happened; nothing is released.
      /// </summary>
      private void Dispose(bool disposing)
      {
         if (!_disposed)
         {
            _disposed = true;
         }
      }
      /// <summary>
      /// Field number to property name, or String.Empty for unknown numbers. The order must match
      /// tGetFieldValue, tSetFieldValue and the width and offset tables.
      /// </summary>
      public String tFieldName(short fieldNumber)
      {
         switch (fieldNumber)
         {
         case 0: return "NextCorrelationId";
         case 1: return "RemoteIp";
         case 2: return "RemotePort";
         case 3: return "YearsQueryStored";
         case 4: return "LocalPort";
         case 5: return "DeviceId";
         case 6: return "DelayTime";
         case 7: return "RequestAck";
         case 8: return "ActivateQueue";
         case 9: return "ProtocolType";
         case 10: return "AutoDriverLookup";
         case 11: return "TDAC";
         case 12: return "AutoImageLookup";
         case 13: return "RelatedSearchHit";
         case 14: return "ExtendedDoBSearch";
         case 15: return "Filler";
         default: return String.Empty;
         }
      }
      /// <summary>
      /// Reverse of tFieldName; matching is case-sensitive and unknown names give -1.
      /// </summary>
      public short tFieldByName(String fieldName)
      {
         switch (fieldName)
         {
         case "NextCorrelationId": return 0;
         case "RemoteIp": return 1;
         case "RemotePort": return 2;
         case "YearsQueryStored": return 3;
         case "LocalPort": return 4;
         case "DeviceId": return 5;
         case "DelayTime": return 6;
         case "RequestAck": return 7;
         case "ActivateQueue": return 8;
         case "ProtocolType": return 9;
         case "AutoDriverLookup": return 10;
         case "TDAC": return 11;
         case "AutoImageLookup": return 12;
         case "RelatedSearchHit": return 13;
         case "ExtendedDoBSearch": return 14;
         case "Filler": return 15;
         default: return -1;
         }
      }
      /// <summary>
      /// 0-based column offsets. tRecBuffer advances by tFieldLength, so each start here must equal
      /// the sum of the earlier widths, e.g. RemotePort at 25 = 10 + 15.
      /// </summary>
      public short tFieldStartPosition(short fieldNumber)
      {
         switch (fieldNumber)
         {
         case 0: return 0;
         case 1: return 10;
         case 2: return 25;
         case 3: return 30;
         case 4: return 32;
         case 5: return 37;
         case 6: return 51;
         case 7: return 53;
         case 8: return 54;
         case 9: return 55;
         case 10: return 56;
         case 11: return 57;
         case 12: return 68;
         case 13: return 69;
         case 14: return 70;
         case 15: return 71;
         default: return 0;
         }
      }
      /// <summary>
      /// These widths set both the padding in the tRecBuffer getter and the slicing in its setter;
      /// changing one shifts every later column and must be matched in the property setter limits
      /// and _fixedRecordLength. Unknown numbers give 0.
      /// </summary>
      public short tFieldLength(short fieldNumber)
      {
         switch (fieldNumber)
         {
         case 0: return 10;
         case 1: return 15;
         case 2: return 5;
         case 3: return 2;
         case 4: return 5;
         case 5: return 14;
         case 6: return 2;
         case 7: return 1;
         case 8: return 1;
         case 9: return 1;
         case 10: return 1;
         case 11: return 11;
         case 12: return 1;
         case 13: return 1;
         case 14: return 1;
         case 15: return 30;
         default: return 0;
         }
      }
      /// <summary>
      /// Unknown field numbers give String.Empty.
      /// </summary>
      public String tGetFieldValue(short fieldNumber)
      {
         switch (fieldNumber)
         {
         case 0 : return NextCorrelationId;
         case 1 : return RemoteIp;
         case 2 : return RemotePort;
         case 3 : return YearsQueryStored;
         case 4 : return LocalPort;
         case 5 : return DeviceId;
         case 6 : return DelayTime;
         case 7 : return RequestAck;
         case 8 : return ActivateQueue;
         case 9 : return ProtocolType;
         case 10 : return AutoDriverLookup;
         case 11 : return TDAC;
         case 12 : return AutoImageLookup;
         case 13 : return RelatedSearchHit;
         case 14 : return ExtendedDoBSearch;
         case 15 : return Filler;
         default: return String.Empty;
         }
      }
      /// <summary>
      /// Assigns through the public setters so cutting, padding and trimming apply; unknown numbers
      /// are ignored.
      /// </summary>
      public void tSetFieldValue(short fieldNumber, String fieldValue)
      {
         switch (fieldNumber)
         {
         case 0: 
            NextCorrelationId = fieldValue; 
            break;
         case 1: 
            RemoteIp = fieldValue; 
            break;
         case 2: 
            RemotePort = fieldValue; 
            break;
         case 3: 
            YearsQueryStored = fieldValue; 
            break;
         case 4: 
            LocalPort = fieldValue; 
            break;
         case 5: 
            DeviceId = fieldValue; 
            break;
         case 6: 
            DelayTime = fieldValue; 
            break;
         case 7: 
            RequestAck = fieldValue; 
            break;
         case 8: 
            ActivateQueue = fieldValue; 
            break;
         case 9: 
            ProtocolType = fieldValue; 
            break;
         case 10: 
            AutoDriverLookup = fieldValue; 
            break;
         case 11: 
            TDAC = fieldValue; 
            break;
         case 12: 
            AutoImageLookup = fieldValue; 
            break;
         case 13: 
            RelatedSearchHit = fieldValue; 
            break;
         case 14: 
            ExtendedDoBSearch = fieldValue; 
            break;
         case 15: 
            Filler = fieldValue; 
            break;
         default: break;
         }
      }
      /// <summary>
      /// Each field ends up as spaces of its width, or as an empty string when AutoTrimFields is
      /// on.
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
               // Only the short type name is compared. A same-named class from another namespace
               // passes this check, but GetValue with this type's property then throws, and the
               // catch clears the record.
               if (sourceRecObj.GetType().Name == GetType().Name)
               {
                  // The copy goes through the serialised form, so the source's values are re-run
                  // through this instance's AutoTrimFields setting.
                  tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
               }
               else
               {
                  // An empty buffer makes the first GetField slice fail, so every field is set to
                  // empty, or padded spaces.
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
      /// Trim removes leading as well as trailing whitespace, so " 42" is stored as "42" with the
      /// flag on. PadRight never shortens, and callers have already cut longer values.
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
      /// A positive length pads but never cuts; zero or less appends the text unchanged, which is
      /// how the getter calls it.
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
      /// Must be called before the first GetField of a parse. The cursor starts at 1 because
      /// GetField subtracts one when slicing.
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
                  // Substring throws if the slice runs past the end; the catch then returns empty
                  // and sets the cursor to -1, so a partial slice is dropped rather than returned
                  // short.
                  theField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                  _nextStartField += fieldLength;
                  // Reaching exactly the end also stops reading: after a full 101-character record
                  // the cursor would be 102, so any further call returns empty.
                  if (_nextStartField > _recordToSplit.Length) 
                  {
                     _nextStartField = -1;
                  }
               }
               else
               {
                  // A length of zero or less takes everything left in the input.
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
         // A record already at or above smallestLength is returned as is, so this method pads but
         // never truncates.
         if (_recordToBuild.Length < smallestLength)
         {
            if (smallestLength > 0)
            {
               // E.g. a 90-character build with smallestLength 101 gains 11 spaces; the Substring
               // keeps exactly 101 characters.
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
