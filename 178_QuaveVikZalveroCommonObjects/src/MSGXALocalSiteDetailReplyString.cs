/*
 * Maps a text record onto eleven string properties: ten fixed-width fields covering the first 150
 * characters, followed by a VarPortion that holds whatever comes after them. Reading tRecBuffer
 * pads each fixed field to its tFieldLength width and then appends VarPortion unpadded. Assigning
 * tRecBuffer splits the string with a one-based cursor in _nextStartField and gives VarPortion the
 * remainder. Fixed-field setters cap values at their width and then trim or pad them according to
 * AutoTrimFields, while VarPortion is stored as given. Both directions walk the fields by index,
 * so the name, index, start and length tables must stay in step.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGXALocalSiteDetailReplyString : IDisposable, IZalveroCommonObject
    {
        #region Private Fields
        /// <summary>
        /// Set by Dispose(bool), and nothing else in the class reads it, so the object keeps
        /// working after Dispose.
        /// </summary>
        private bool _disposed = false ;
        /// <summary>
        /// Defaults to false, so shorter values assigned to the fixed fields are stored padded to
        /// their width.
        /// </summary>
        private bool _autoTrimFields = false ;
        
        //DML2_VARIABLE_STRING
        private string _recordToBuild ;
        //DML2_VARIABLE_STRING
        private string _recordToSplit ;
        
        //DML2_VARIABLE_SHORT
        private short _nextStartField ;
        /// <summary>
        /// Covers only the fixed part (the widths of fields 0 to 9 add up to 150); VarPortion is
        /// not counted in it.
        /// </summary>
        private short _fixedRecordLength = 150 ;
        //DML2_VARIABLE_INT
        private Int32 _fieldCount = 11 ;
        private string _xARefID = string.Empty ;
        private string _xAAgencyFromID = string.Empty ;
        private string _xAAgencyToID = string.Empty ;
        private string _stateCorrelationID = string.Empty ;
        private string _officerID = string.Empty ;
        private string _jur = string.Empty ;
        private string _siteNumber = string.Empty ;
        private string _location = string.Empty ;
        private string _useNightModeYN = string.Empty ;
        private string _filler = string.Empty ;
        /// <summary>
        /// Unlike the fixed fields, this has no width cap and is never trimmed or padded.
        /// </summary>
        private string _varPortion = string.Empty ;
        #endregion
        
        #region Public Constructor
        //DML2_PUBLIC_CONSTRUCTOR
        public MSGXALocalSiteDetailReplyString( )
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
                // Round-trips the record so that every fixed field passes through its setter again
                // under the new flag; VarPortion comes back as the same text, because it is read
                // from position 151 to the end.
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
            // Built fresh from the properties on each read, so the result is 150 fixed characters
            // followed by the current VarPortion text.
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
                        // Padding is done here and -1 is passed, so AddToRecord appends the padded
                        // value as it is; each fixed field contributes exactly its width.
                        AddToRecord( tGetFieldValue( lcv ).PadRight( tFieldLength( lcv ) ) , -1 ) ;
                    }
                    else if ( tFieldName( lcv ) == "VarPortion" )
                    {
                        // VarPortion is appended without padding; when it is null, string
                        // concatenation adds nothing.
                        AddToRecord( tGetFieldValue( lcv ) , -1 ) ;
                    }
                }
                // The fixed part already comes to 150 characters and GetRecord never truncates, so
                // VarPortion text of any length is kept.
                return GetRecord( tFixedRecLen );
            }
            set
            {
                // Each assignment starts reading at the first character of the new string.
                PrepGetField( value ) ;
                
                for ( short lcv = 0 ;
                      lcv <= tFieldCount - 1 ;
                      lcv ++ )
                {
                    if ( tFieldName( lcv ) != "VarPortion" )
                    {
                        // An input shorter than 150 characters fails at the first field that does
                        // not fit whole; that field, all later fixed fields and VarPortion are
                        // then set from empty strings.
                        tSetFieldValue( lcv , GetField( tFieldLength( lcv ) ) ) ;
                    }
                    else if ( tFieldName( lcv ) == "VarPortion" )
                    {
                        // For a 160-character input, the fixed fields take 150, the cursor stands
                        // at 151, and VarPortion gets the last 10 characters. For exactly 150
                        // characters, the cursor passes the end after Filler, so VarPortion
                        // becomes empty.
                        tSetFieldValue( lcv , GetField( -1 ) ) ;
                    }
                }
            }
        }
        //DML2_RECORD_PROPERTY_START
        public string XARefID
        {
            get
            {
                return _xARefID ;
            }
            set
            {
                // A value longer than 10 characters keeps its first 10 as they are; a shorter one
                // goes through GetAutoTrimmedField. A null value throws at value.Length.
                if ( value.Length>10 )
                {
                    _xARefID = value.Substring( 0 , 10 ) ;
                }
                else
                {
                    _xARefID = GetAutoTrimmedField( value , 10 ) ;
                }
            }
        }

        public string XAAgencyFromID
        {
            get
            {
                return _xAAgencyFromID ;
            }
            set
            {
                if ( value.Length>20 )
                {
                    _xAAgencyFromID = value.Substring( 0 , 20 ) ;
                }
                else
                {
                    _xAAgencyFromID = GetAutoTrimmedField( value , 20 ) ;
                }
            }
        }

        public string XAAgencyToID
        {
            get
            {
                return _xAAgencyToID ;
            }
            set
            {
                if ( value.Length>20 )
                {
                    _xAAgencyToID = value.Substring( 0 , 20 ) ;
                }
                else
                {
                    _xAAgencyToID = GetAutoTrimmedField( value , 20 ) ;
                }
            }
        }

        public string StateCorrelationID
        {
            get
            {
                return _stateCorrelationID ;
            }
            set
            {
                if ( value.Length>10 )
                {
                    _stateCorrelationID = value.Substring( 0 , 10 ) ;
                }
                else
                {
                    _stateCorrelationID = GetAutoTrimmedField( value , 10 ) ;
                }
            }
        }

        public string OfficerID
        {
            get
            {
                return _officerID ;
            }
            set
            {
                if ( value.Length>7 )
                {
                    _officerID = value.Substring( 0 , 7 ) ;
                }
                else
                {
                    _officerID = GetAutoTrimmedField( value , 7 ) ;
                }
            }
        }

        public string Jur
        {
            get
            {
                return _jur ;
            }
            set
            {
                if ( value.Length>3 )
                {
                    _jur = value.Substring( 0 , 3 ) ;
                }
                else
                {
                    _jur = GetAutoTrimmedField( value , 3 ) ;
                }
            }
        }

        public string SiteNumber
        {
            get
            {
                return _siteNumber ;
            }
            set
            {
                if ( value.Length>10 )
                {
                    _siteNumber = value.Substring( 0 , 10 ) ;
                }
                else
                {
                    _siteNumber = GetAutoTrimmedField( value , 10 ) ;
                }
            }
        }

        public string Location
        {
            get
            {
                return _location ;
            }
            set
            {
                if ( value.Length>15 )
                {
                    _location = value.Substring( 0 , 15 ) ;
                }
                else
                {
                    _location = GetAutoTrimmedField( value , 15 ) ;
                }
            }
        }

        public string UseNightModeYN
        {
            get
            {
                return _useNightModeYN ;
            }
            set
            {
                // Only the first character of a longer value is kept; an empty value becomes one
                // space unless AutoTrimFields is true.
                if ( value.Length>1 )
                {
                    _useNightModeYN = value.Substring( 0 , 1 ) ;
                }
                else
                {
                    _useNightModeYN = GetAutoTrimmedField( value , 1 ) ;
                }
            }
        }

        public string Filler
        {
            get
            {
                return _filler ;
            }
            set
            {
                // Filler fills positions 96 to 149 and ends the fixed part just before VarPortion
                // starts.
                if ( value.Length>54 )
                {
                    _filler = value.Substring( 0 , 54 ) ;
                }
                else
                {
                    _filler = GetAutoTrimmedField( value , 54 ) ;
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
                // Stored exactly as given, with no cap and no trim or pad, so it does not follow
                // AutoTrimFields.
                _varPortion = value ;
            }
        }
        //DML2_RECORD_PROPERTY_END
        #endregion

        #region Record Utility Methods

        //DML2_METHODS_RECORD_UTILITY
        public string tFieldName( short fieldNumber )
        {
            // The order of the indexes sets the order in the record; VarPortion is last at index
            // 10, and only that name sends the tRecBuffer accessors down their variable-length
            // branch.
            switch ( fieldNumber )
            {
                case 0  : return "XARefID" ;
                case 1  : return "XAAgencyFromID" ;
                case 2  : return "XAAgencyToID" ;
                case 3  : return "StateCorrelationID" ;
                case 4  : return "OfficerID" ;
                case 5  : return "Jur" ;
                case 6  : return "SiteNumber" ;
                case 7  : return "Location" ;
                case 8  : return "UseNightModeYN" ;
                case 9  : return "Filler" ;
                case 10 : return "VarPortion" ;
                default : return string.Empty ;
            }
        }

        /// <summary>
        /// Reverse of tFieldName using case-sensitive string matching; an unknown name returns -1.
        /// </summary>
        public short tFieldByName( String fieldName )
        {
            switch ( fieldName )
            {
                case "XARefID"              : return 0 ;
                case "XAAgencyFromID"       : return 1 ;
                case "XAAgencyToID"         : return 2 ;
                case "StateCorrelationID"   : return 3 ;
                case "OfficerID"            : return 4 ;
                case "Jur"                  : return 5 ;
                case "SiteNumber"           : return 6 ;
                case "Location"             : return 7 ;
                case "UseNightModeYN"       : return 8 ;
                case "Filler"               : return 9 ;
                case "VarPortion"           : return 10 ;
                default : return -1 ;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width; VarPortion starts
        /// at 150, right after Filler. Neither tRecBuffer accessor reads these values.
        /// </summary>
        public short tFieldStartPosition( short fieldNumber )
        {
            switch ( fieldNumber )
            {
                case 0  : return 0 ;
                case 1  : return 10 ;
                case 2  : return 30 ;
                case 3  : return 50 ;
                case 4  : return 60 ;
                case 5  : return 67 ;
                case 6  : return 70 ;
                case 7  : return 80 ;
                case 8  : return 95 ;
                case 9  : return 96 ;
                case 10 : return 150 ;
                default : return 0 ;
            }
        }

        public short tFieldLength( short fieldNumber )
        {
            switch ( fieldNumber )
            {
                case 0  : return 10 ;
                case 1  : return 20 ;
                case 2  : return 20 ;
                case 3  : return 10 ;
                case 4  : return 7 ;
                case 5  : return 3 ;
                case 6  : return 10 ;
                case 7  : return 15 ;
                case 8  : return 1 ;
                case 9  : return 54 ;
                // Neither tRecBuffer accessor uses this width, because VarPortion is handled by
                // name rather than by length; together with the 150 fixed characters it comes to
                // 16384.
                case 10 : return 16234 ;
                default : return 0 ;
            }
        }

        /// <summary>
        /// Fixed fields come back as stored, trimmed or padded depending on AutoTrimFields at the
        /// time of assignment; VarPortion comes back exactly as assigned.
        /// </summary>
        public String tGetFieldValue( short fieldNumber )
        {
            switch ( fieldNumber )
            {
                case 0  : return XARefID ;
                case 1  : return XAAgencyFromID ;
                case 2  : return XAAgencyToID ;
                case 3  : return StateCorrelationID ;
                case 4  : return OfficerID ;
                case 5  : return Jur ;
                case 6  : return SiteNumber ;
                case 7  : return Location ;
                case 8  : return UseNightModeYN ;
                case 9  : return Filler ;
                case 10 : return VarPortion ;
                default : return string.Empty ;
            }
        }

        //DML2_METHODS_SET_FIELD
        public void tSetFieldValue( short fieldNumber , String fieldValue )
        {
            // Routes each value through its property setter so that caps and trimming apply; an
            // index with no case is ignored.
            switch ( fieldNumber )
            {
                case 0  : XARefID = fieldValue ;
                          break ;
                case 1  : XAAgencyFromID = fieldValue ;
                          break ;
                case 2  : XAAgencyToID = fieldValue ;
                          break ;
                case 3  : StateCorrelationID = fieldValue ;
                          break ;
                case 4  : OfficerID = fieldValue ;
                          break ;
                case 5  : Jur = fieldValue ;
                          break ;
                case 6  : SiteNumber = fieldValue ;
                          break ;
                case 7  : Location = fieldValue ;
                          break ;
                case 8  : UseNightModeYN = fieldValue ;
                          break ;
                case 9  : Filler = fieldValue ;
                          break ;
                case 10 : VarPortion = fieldValue ;
                          break ;
            }
        }

        public void tClearRec( )
        {
            // The loop runs from 0 through tFieldCount, that is to index 11; tSetFieldValue has no
            // case for 11, so that last pass changes nothing.
            for ( short lcv = 0 ;
                  lcv <= tFieldCount ;
                  lcv ++ )
            {
                // Fixed fields become full-width spaces, or empty when AutoTrimFields is true;
                // VarPortion becomes an empty string.
                tSetFieldValue( lcv , string.Empty ) ;
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer through reflection and parsing it
        /// here, VarPortion included. Only the short type names are compared. A null source, a
        /// mismatched type or any exception leaves every field emptied instead.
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
                // Parsing an empty string fails on the first field, so every field is set from an
                // empty string.
                tRecBuffer = string.Empty ;
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Called only for values that are no longer than fieldLength, so padding gives exactly
        /// fieldLength characters.
        /// </summary>
        private string GetAutoTrimmedField( string fieldValue , short fieldLength )
        {
            // ... By default, DML prefers trimmed fields, but if AutoTrimFields is false
            //     we pad the value to the fieldLength.
            if ( _autoTrimFields )
            {
                return fieldValue.Trim( ) ;
            }
            return fieldValue.PadRight( fieldLength ) ;
        }


        /// <summary>
        /// Clears the build string; the getter calls this before appending any field.
        /// </summary>
        private void PrepAddToRecord( )
        {
            _recordToBuild = string.Empty ;
        }
        
        /// <summary>
        /// The getter always passes -1 after padding the value itself, so this only appends.
        /// </summary>
        private void AddToRecord( string field , short fieldLength )
        {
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
        
        /// <summary>
        /// Cursor 1 means the first character; -1 means reading is finished.
        /// </summary>
        private void PrepGetField( string entireRecord )
        {
            _recordToSplit = entireRecord ;
            _nextStartField = 1 ;
        }
        
        /// <summary>
        /// A positive fieldLength takes exactly that many characters from the cursor; zero or less
        /// takes the rest of the string, which is how VarPortion is read.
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
                        result = _recordToSplit.Substring( _nextStartField - 1 , fieldLength ) ;
                        _nextStartField += fieldLength ;
                        // The cursor is marked done only after it passes the last character, so a
                        // string longer than 150 characters leaves it at 151 for VarPortion.
                        if ( _nextStartField > _recordToSplit.Length )
                        {
                            _nextStartField = -1 ;
                        }
                    }
                    else
                    {
                        result = _recordToSplit.Substring( _nextStartField - 1 ) ;
                        // Reading VarPortion ends the walk, since it takes everything that is
                        // left.
                        _nextStartField = -1 ;
                    }
                }
            }
            catch
            {
                // A too-short or null input lands here, and every later call then returns empty.
                _nextStartField = -1 ;
                return string.Empty ;
            }
            return result ;
        }
        
        /// <summary>
        /// Pads a record shorter than smallestLength to that length and returns longer records
        /// whole, so the VarPortion tail is never cut off.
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
