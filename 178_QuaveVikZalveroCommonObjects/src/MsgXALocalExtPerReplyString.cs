/*
 * Maps a text record onto nine string properties: eight fixed-width fields covering the first 66
 * characters, followed by a VarPortion holding the rest. Reading tRecBuffer pads each fixed field
 * to its width from tFieldLength and appends VarPortion as it is. Assigning tRecBuffer walks the
 * string with a one-based cursor in _nextStartField, passes each fixed slice to its setter through
 * tSetFieldValue, and hands the remainder to VarPortion. Fixed-field setters cap values at their
 * width and then trim or pad them according to AutoTrimFields. The name, index, start and length
 * tables are walked by index and have to stay in step.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MsgXALocalExtPerReplyString : IDisposable, IZalveroCommonObject
    {
        #region Private Fields
        /// <summary>
        /// Only Dispose(bool) sets or reads this flag, so disposing the object changes nothing
        /// else.
        /// </summary>
        private bool _disposed = false ;
        /// <summary>
        /// False by default, which makes the setters pad shorter values to their width.
        /// </summary>
        private bool _autoTrimFields = false ;
        
        //DML2_VARIABLE_STRING
        private string _recordToBuild ;
        //DML2_VARIABLE_STRING
        private string _recordToSplit ;
        
        //DML2_VARIABLE_SHORT
        private short _nextStartField ;
        /// <summary>
        /// Covers the eight fixed fields only: 7+20+10+10+10+1+3+5 = 66.
        /// </summary>
        private short _fixedRecordLength = 66 ;
        //DML2_VARIABLE_INT
        private Int32 _fieldCount = 9 ;
        private string _repID = string.Empty ;
        private string _repRegion = string.Empty ;
        private string _repXARefID = string.Empty ;
        private string _repStateCorrrelationID = string.Empty ;
        private string _repCorrelationID = string.Empty ;
        private string _repPrintAllChargesYN = string.Empty ;
        private string _repNumReplySent = string.Empty ;
        private string _repNumAddReply = string.Empty ;
        /// <summary>
        /// This field has no width cap and is never trimmed or padded by its setter.
        /// </summary>
        private string _varPortion = string.Empty ;
        #endregion
        
        #region Public Constructor
        //DML2_PUBLIC_CONSTRUCTOR
        public MsgXALocalExtPerReplyString( )
        {
        }
        #endregion
        
        //DML2_IDISPOSABLE
        #region IDisposable Interface Implementation
        /// <summary>
        /// Dispose method for public access
        /// </summary>
        public void Dispose( )
        {
            // Call the 'real' Dispose( ) method.
            Dispose( true ) ;

            // Suppress the finalize for this object, since everything it
            // needs to clean up has already been done by now.
            GC.SuppressFinalize( this ) ;
        }

        /// <summary>
        /// Actual Dispose method handling the clean up of objects.
        /// </summary>
        /// <param name="disposing">True to clean up managed objects</param>
        private void Dispose( bool disposing )
        {
            if ( ! _disposed )
            {
                _disposed = true ;
            }
        }
        #endregion

        #region Record Property Setters and Getters
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields ;
            }
            set
            {
                _autoTrimFields   = value ;
                // Writing the freshly built buffer back re-applies the new trim-or-pad rule to
                // every fixed field; VarPortion comes back unchanged from position 67 onward.
                tRecBuffer = tRecBuffer ;
            }
        }

        //DML2_RECORD_FIELD_COUNT
        public Int32 tFieldCount
        {
            get
            {
                return _fieldCount ;
            }
        }

        //DML2_RECORD_FIXED_LENGTH
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength ;
            }
        }

        //DML2_RECORD_BUFFER_PROPERTY
        public string tRecBuffer
        {
            // Rebuilt on every read from the current properties: 66 fixed characters followed by
            // the VarPortion text.
            get
            {
                // ... Initialize the buffer string.
                PrepAddToRecord( ) ;
                
                // ... Build the record field by field.
                for ( short lcv = 0 ;
                      lcv <= tFieldCount - 1 ;
                      lcv ++ )
                {
                    if ( tFieldName( lcv ) != "VarPortion" )
                    {
                        // Each fixed field is padded to its width here, and -1 makes AddToRecord
                        // append it as given; repID "AB" becomes "AB" plus five spaces.
                        AddToRecord( tGetFieldValue( lcv ).PadRight( tFieldLength( lcv ) ) , -1 ) ;
                    }
                    else if ( tFieldName( lcv ) == "VarPortion" )
                    {
                        // The VarPortion text is added unpadded, and a null VarPortion adds
                        // nothing to the concatenation.
                        AddToRecord( tGetFieldValue( lcv ) , -1 ) ;
                    }
                }
                // The fixed part already has 66 characters, and GetRecord never truncates, so the
                // VarPortion tail is always kept.
                return GetRecord( tFixedRecLen );
            }
            set
            {
                // Each assignment starts splitting at the first character.
                PrepGetField( value ) ;
                
                for ( short lcv = 0 ;
                      lcv <= tFieldCount - 1 ;
                      lcv ++ )
                {
                    if ( tFieldName( lcv ) != "VarPortion" )
                    {
                        // A 30-character input fills repID (7) and repRegion (20); repXARefID then
                        // needs 10 characters from index 27, where only 3 remain, so it and every
                        // later field, VarPortion included, are set from empty strings.
                        tSetFieldValue( lcv , GetField( tFieldLength( lcv ) ) ) ;
                    }
                    else if ( tFieldName( lcv ) == "VarPortion" )
                    {
                        // For a 70-character input, the cursor is at 67 after repNumAddReply, so
                        // VarPortion gets the last 4 characters; for exactly 66 characters, it
                        // gets an empty string.
                        tSetFieldValue( lcv , GetField( -1 ) ) ;
                    }
                }
            }
        }
        //DML2_RECORD_PROPERTY_START
        public string repID
        {
            get
            {
                return _repID ;
            }
            set
            {
                // A value longer than 7 characters keeps its first 7 unchanged; a shorter one is
                // trimmed or padded by GetAutoTrimmedField. A null value throws at value.Length.
                if ( value.Length>7 )
                {
                    _repID = value.Substring( 0 , 7 ) ;
                }
                else
                {
                    _repID = GetAutoTrimmedField( value , 7 ) ;
                }
            }
        }

        public string repRegion
        {
            get
            {
                return _repRegion ;
            }
            set
            {
                if ( value.Length>20 )
                {
                    _repRegion = value.Substring( 0 , 20 ) ;
                }
                else
                {
                    _repRegion = GetAutoTrimmedField( value , 20 ) ;
                }
            }
        }

        public string repXARefID
        {
            get
            {
                return _repXARefID ;
            }
            set
            {
                if ( value.Length>10 )
                {
                    _repXARefID = value.Substring( 0 , 10 ) ;
                }
                else
                {
                    _repXARefID = GetAutoTrimmedField( value , 10 ) ;
                }
            }
        }

        public string repStateCorrrelationID
        {
            get
            {
                return _repStateCorrrelationID ;
            }
            set
            {
                if ( value.Length>10 )
                {
                    _repStateCorrrelationID = value.Substring( 0 , 10 ) ;
                }
                else
                {
                    _repStateCorrrelationID = GetAutoTrimmedField( value , 10 ) ;
                }
            }
        }

        public string repCorrelationID
        {
            get
            {
                return _repCorrelationID ;
            }
            set
            {
                if ( value.Length>10 )
                {
                    _repCorrelationID = value.Substring( 0 , 10 ) ;
                }
                else
                {
                    _repCorrelationID = GetAutoTrimmedField( value , 10 ) ;
                }
            }
        }

        public string repPrintAllChargesYN
        {
            get
            {
                return _repPrintAllChargesYN ;
            }
            set
            {
                // With a width of 1, only the first character of a longer value is kept.
                if ( value.Length>1 )
                {
                    _repPrintAllChargesYN = value.Substring( 0 , 1 ) ;
                }
                else
                {
                    _repPrintAllChargesYN = GetAutoTrimmedField( value , 1 ) ;
                }
            }
        }

        public string repNumReplySent
        {
            get
            {
                return _repNumReplySent ;
            }
            set
            {
                if ( value.Length>3 )
                {
                    _repNumReplySent = value.Substring( 0 , 3 ) ;
                }
                else
                {
                    _repNumReplySent = GetAutoTrimmedField( value , 3 ) ;
                }
            }
        }

        public string repNumAddReply
        {
            get
            {
                return _repNumAddReply ;
            }
            set
            {
                // A value longer than 5 characters is cut to its first 5; a shorter one is padded
                // to 5 unless AutoTrimFields is true.
                if ( value.Length>5 )
                {
                    _repNumAddReply = value.Substring( 0 , 5 ) ;
                }
                else
                {
                    _repNumAddReply = GetAutoTrimmedField( value , 5 ) ;
                }
            }
        }

        public string VarPortion
        {
            get
            {
                return _varPortion ;
            }
            set 
            {
                // Stored exactly as given, with no cap and no trim or pad, whatever AutoTrimFields
                // is set to.
                _varPortion = value ;
            }
        }
        //DML2_RECORD_PROPERTY_END
        #endregion

        #region Record Utility Methods

        //DML2_METHODS_RECORD_UTILITY
        public string tFieldName( short fieldNumber )
        {
            // The index order is the order in the record; VarPortion is last at index 8, and only
            // this name makes the tRecBuffer accessors take the remainder rather than a fixed
            // slice.
            switch ( fieldNumber )
            {
                case 0  : return "repID" ;
                case 1  : return "repRegion" ;
                case 2  : return "repXARefID" ;
                case 3  : return "repStateCorrrelationID" ;
                case 4  : return "repCorrelationID" ;
                case 5  : return "repPrintAllChargesYN" ;
                case 6  : return "repNumReplySent" ;
                case 7  : return "repNumAddReply" ;
                case 8  : return "VarPortion" ;
                default : return string.Empty ;
            }
        }

        /// <summary>
        /// The reverse of tFieldName; the string matching is case-sensitive, and an unknown name
        /// gives -1.
        /// </summary>
        public short tFieldByName( String fieldName )
        {
            switch ( fieldName )
            {
                case "repID"                    : return 0 ;
                case "repRegion"                : return 1 ;
                case "repXARefID"               : return 2 ;
                case "repStateCorrrelationID"   : return 3 ;
                case "repCorrelationID"         : return 4 ;
                case "repPrintAllChargesYN"     : return 5 ;
                case "repNumReplySent"          : return 6 ;
                case "repNumAddReply"           : return 7 ;
                case "VarPortion"               : return 8 ;
                default : return -1 ;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width
        /// (repStateCorrrelationID at 37 = 27 + 10); VarPortion starts at 66. The tRecBuffer
        /// accessors do not read these values.
        /// </summary>
        public short tFieldStartPosition( short fieldNumber )
        {
            switch ( fieldNumber )
            {
                case 0  : return 0 ;
                case 1  : return 7 ;
                case 2  : return 27 ;
                case 3  : return 37 ;
                case 4  : return 47 ;
                case 5  : return 57 ;
                case 6  : return 58 ;
                case 7  : return 61 ;
                case 8  : return 66 ;
                default : return 0 ;
            }
        }

        public short tFieldLength( short fieldNumber )
        {
            switch ( fieldNumber )
            {
                case 0  : return 7 ;
                case 1  : return 20 ;
                case 2  : return 10 ;
                case 3  : return 10 ;
                case 4  : return 10 ;
                case 5  : return 1 ;
                case 6  : return 3 ;
                case 7  : return 5 ;
                // Not used by either tRecBuffer accessor, which read and write VarPortion by name;
                // added to the 66 fixed characters it gives 16384.
                case 8  : return 16318 ;
                default : return 0 ;
            }
        }

        /// <summary>
        /// Fixed fields are returned as stored, which may be padded or trimmed; VarPortion is
        /// returned exactly as assigned.
        /// </summary>
        public String tGetFieldValue( short fieldNumber )
        {
            switch ( fieldNumber )
            {
                case 0  : return repID ;
                case 1  : return repRegion ;
                case 2  : return repXARefID ;
                case 3  : return repStateCorrrelationID ;
                case 4  : return repCorrelationID ;
                case 5  : return repPrintAllChargesYN ;
                case 6  : return repNumReplySent ;
                case 7  : return repNumAddReply ;
                case 8  : return VarPortion ;
                default : return string.Empty ;
            }
        }

        //DML2_METHODS_SET_FIELD
        public void tSetFieldValue( short fieldNumber , String fieldValue )
        {
            // Assigns through the property setters, so the width caps and trimming apply; indexes
            // outside 0 to 8 do nothing.
            switch ( fieldNumber )
            {
                case 0  : repID = fieldValue ;
                          break ;
                case 1  : repRegion = fieldValue ;
                          break ;
                case 2  : repXARefID = fieldValue ;
                          break ;
                case 3  : repStateCorrrelationID = fieldValue ;
                          break ;
                case 4  : repCorrelationID = fieldValue ;
                          break ;
                case 5  : repPrintAllChargesYN = fieldValue ;
                          break ;
                case 6  : repNumReplySent = fieldValue ;
                          break ;
                case 7  : repNumAddReply = fieldValue ;
                          break ;
                case 8  : VarPortion = fieldValue ;
                          break ;
            }
        }

        public void tClearRec( )
        {
            // The loop reaches index 9, one past VarPortion; tSetFieldValue has no case for it, so
            // that pass has no effect.
            for ( short lcv = 0 ;
                  lcv <= tFieldCount ;
                  lcv ++ )
            {
                // Fixed fields become full-width spaces, or empty strings when AutoTrimFields is
                // true; VarPortion becomes an empty string.
                tSetFieldValue( lcv , string.Empty ) ;
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer through reflection and parsing the
        /// string here. The check compares only short type names. A null source, a different type
        /// or a thrown exception empties every field instead.
        /// </summary>
        public void tClone( object sourceRecObj )
        {
            try
            {
                if ( sourceRecObj != null )
                {
                    // ... Verify that the object being copied is another DML record class.
                    if ( sourceRecObj.GetType( ).Name == GetType( ).Name )
                    {
                        // ... Copy the record buffer using the tRecBuffer property.
                        tRecBuffer = (string) (GetType( ).GetProperty( "tRecBuffer" ).GetValue( sourceRecObj , null )) ;
                    }
                    else
                    {
                        // ... Initialize the record buffer to blanks.
                        tRecBuffer = string.Empty ;
                    }
                }
                else
                {
                    // ... Initialize the record buffer to blanks.
                    tRecBuffer = string.Empty ;
                }
            }
            catch
            {
                // An empty buffer fails at the first field, so the whole record is set from empty
                // strings.
                tRecBuffer = string.Empty ;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Called only for values no longer than fieldLength, so the padded result is exactly
        /// fieldLength characters.
        /// </summary>
        private string GetAutoTrimmedField( string fieldValue , short fieldLength )
        {
            // ... By default, DML prefers trimmed fields, but if AutoTrimFields is false
            //     we pad the value to the fieldLength.
            if ( _autoTrimFields )
            {
                // Removes whitespace from both ends, so leading blanks are dropped as well.
                return fieldValue.Trim( ) ;
            }
            return fieldValue.PadRight( fieldLength ) ;
        }


        private void PrepAddToRecord( )
        {
            // Must run before AddToRecord appends the first field.
            _recordToBuild = string.Empty ;
        }
        
        private void AddToRecord( string field , short fieldLength )
        {
            // A positive length pads before appending; the getter passes -1 everywhere because it
            // has already padded the value.
            if ( fieldLength > 0 )
            {
                //DML2_ADD_TO_RECORD_FIXED_LENGTH
                _recordToBuild += field.PadRight( fieldLength ) ;
            }
            else
            {
                //DML2_ADD_TO_RECORD_VARIABLE_LENGTH
                _recordToBuild += field ;
            }
        }
        
        private void PrepGetField( string entireRecord )
        {
            _recordToSplit = entireRecord ;
            // One-based cursor: 1 is the first character, and -1 marks the end of reading.
            _nextStartField = 1 ;
        }
        
        /// <summary>
        /// Takes fieldLength characters from the cursor, or the whole remainder when fieldLength is
        /// 0 or less; returns empty once reading has ended.
        /// </summary>
        private string  GetField( short fieldLength )
        {
            //DML2_GET_FIELD
            string result = string.Empty ;
            try
            {
                if ( _nextStartField > 0 )
                {
                    if ( fieldLength > 0 )
                    {
                        // The whole width must be available, or Substring throws and the catch
                        // returns empty instead of a partial value.
                        result = _recordToSplit.Substring( _nextStartField - 1 , fieldLength ) ;
                        _nextStartField += fieldLength ;
                        // For a 66-character input, the cursor is 67 after repNumAddReply and is
                        // marked done here, which leaves VarPortion empty.
                        if ( _nextStartField > _recordToSplit.Length )
                        {
                            _nextStartField = -1 ;
                        }
                    }
                    else
                    {
                        result = _recordToSplit.Substring( _nextStartField - 1 ) ;
                        _nextStartField = -1 ;
                    }
                }
            }
            catch
            {
                // Marks reading as finished, so every field after a failed slice is set from an
                // empty string.
                _nextStartField = -1 ;
                return string.Empty ;
            }
            return result ;
        }
        
        /// <summary>
        /// Pads a record shorter than smallestLength to that length and returns a longer one whole;
        /// a zero or negative length returns the record unchanged.
        /// </summary>
        private string GetRecord( short smallestLength )
        {
            //DML2_RECORD_AT_LEAST_FIXED
            string result = string.Empty ;
            if ( _recordToBuild.Length < smallestLength ) 
            {
                if ( smallestLength > 0 )
                {
                    result = _recordToBuild.PadRight ( smallestLength ).Substring( 0 , smallestLength ) ;
                }
                else
                {
                    result = _recordToBuild ;
                }
            }
            else
            {
                result = _recordToBuild ;
            }
            return result ;
        }
        #endregion
    }
}
