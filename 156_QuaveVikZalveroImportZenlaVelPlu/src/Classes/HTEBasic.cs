namespace QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Classes
{
    using System;
    using QuaveVik.Zalvero.Common.Enumerations;
    using QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Enums;

    /// <summary>
    /// The class that handles the creation of the individual class based off the record type.
    /// </summary>
    internal class HTEBasic : HTE
    {
        #region Fields (26)

        /// <summary>
        /// The private class level variable to store the address apartment.
        /// </summary>
        private string _addressApt = string.Empty;

        /// <summary>
        /// The private class level variable to store the address city.
        /// </summary>
        private string _addressCity = string.Empty;

        /// <summary>
        /// The private class level variable to store the address direction.
        /// </summary>
        private string _addressDir = string.Empty;

        /// <summary>
        /// The private class level variable to store the address house number.
        /// </summary>
        private string _addressNumber = string.Empty;

        /// <summary>
        /// The private class level variable to store the state for the address.
        /// </summary>
        private string _addressState = string.Empty;

        /// <summary>
        /// The private class level variable to store the street name in the address.
        /// </summary>
        private string _addressStreetName = string.Empty;

        /// <summary>
        /// The private class level variable to store the street suffix in the address.
        /// </summary>
        private string _addressSuffix = string.Empty;

        /// <summary>
        /// The private class level variable to store the call class.
        /// </summary>
        private string _callClass = string.Empty;

        /// <summary>
        /// The private class level variable to store the call dispatch user.
        /// </summary>
        private string _callDispatchUser = string.Empty;

        /// <summary>
        /// The private class level variable to store the call priority.
        /// </summary>
        private string _callPriority = string.Empty;

        /// <summary>
        /// The private class level variable to store the call source.
        /// </summary>
        private string _callSource = string.Empty;

        /// <summary>
        /// The private class level variable to store the call start user.
        /// </summary>
        private string _callStartUser = string.Empty;

        /// <summary>
        /// The private class level variable to store the census tract.
        /// </summary>
        private string _censusTract = string.Empty;

        /// <summary>
        /// The private class level variable to store the day of the week.
        /// </summary>
        private string _dayOfWeek = string.Empty;

        /// <summary>
        /// The private class level variable to store the end date.
        /// </summary>
        private string _endDate = string.Empty;

        /// <summary>
        /// The private class level variable to store the end time.
        /// </summary>
        private string _endTime = string.Empty;

        /// <summary>
        /// The private class level variable to store the intersection direction.
        /// </summary>
        private string _intersectingStreetDir = string.Empty;

        /// <summary>
        /// The private class level variable to store the intersection street name.
        /// </summary>
        private string _intersectingStreetName = string.Empty;

        /// <summary>
        /// The private class level variable to store the intersection street suffix.
        /// </summary>
        private string _intersectingStreetSuffix = string.Empty;

        /// <summary>
        /// The private class level variable to store the location name.
        /// </summary>
        private string _locationName = string.Empty;

        /// <summary>
        /// The private class level variable to store the location type.
        /// </summary>
        private string _locationType = string.Empty;

        /// <summary>
        /// The private class level variable to store the reporting area.
        /// </summary>
        private string _reportingArea = string.Empty;

        /// <summary>
        /// The private class level variable to store whether the call is a self initiated call.
        /// </summary>
        private string _selfInitiatedCall = string.Empty;

        /// <summary>
        /// The private class level variable to store the start date.
        /// </summary>
        private string _startDate = string.Empty;

        /// <summary>
        /// The private class level variable to store the start time.
        /// </summary>
        private string _startTime = string.Empty;

        /// <summary>
        /// The private class level variable to store the type of call.
        /// </summary>
        private string _typeOfCall = string.Empty;

        #endregion Fields

        #region Properties (26)

        // Public Properties (26) 

        /// <summary>
        /// Gets the value of the address apartment.
        /// </summary>
        public string AddressApt
        {
            get
            {
                return _addressApt;
            }
        }

        /// <summary>
        /// Gets the value of the address city.
        /// </summary>
        public string AddressCity
        {
            get
            {
                return _addressCity;
            }
        }

        /// <summary>
        /// Gets the value of the address direction.
        /// </summary>
        public string AddressDir
        {
            get
            {
                return _addressDir;
            }
        }

        /// <summary>
        /// Gets the value of the address house number.
        /// </summary>
        public string AddressNumber
        {
            get
            {
                return _addressNumber;
            }
        }

        /// <summary>
        /// Gets the value of the address state.
        /// </summary>
        public string AddressState
        {
            get
            {
                return _addressState;
            }
        }

        /// <summary>
        /// Gets the value of the address street name.
        /// </summary>
        public string AddressStreetName
        {
            get
            {
                return _addressStreetName;
            }
        }

        /// <summary>
        /// Gets the value of the address street suffix.
        /// </summary>
        public string AddressSuffix
        {
            get
            {
                return _addressSuffix;
            }
        }

        /// <summary>
        /// Gets the value of the call class.
        /// </summary>
        public string CallClass
        {
            get
            {
                return _callClass;
            }
        }

        /// <summary>
        /// Gets the value of the dispatch user.
        /// </summary>
        public string CallDispatchUser
        {
            get
            {
                return _callDispatchUser;
            }
        }

        /// <summary>
        /// Gets the value of the priority.
        /// </summary>
        public string CallPriority
        {
            get
            {
                // A blank or non-numeric priority is returned as it stands. Values above 3 are
                // capped, so "7" reads as "3" while "2" passes through unchanged.
                int priority;
                if (int.TryParse(_callPriority, out priority) && priority > 3)
                {
                    return "3";
                }
                else
                {
                    return _callPriority;
                }
            }
        }

        /// <summary>
        /// Gets the value of the source.
        /// </summary>
        public string CallSource
        {
            get
            {
                return _callSource;
            }
        }

        /// <summary>
        /// Gets the value of the start user.
        /// </summary>
        public string CallStartUser
        {
            get
            {
                return _callStartUser;
            }
        }

        /// <summary>
        /// Gets the value of the census tract.
        /// </summary>
        public string CensusTract
        {
            get
            {
                return _censusTract;
            }
        }

        /// <summary>
        /// Gets the value of the day of the week.
        /// </summary>
        public string DayOfWeek
        {
            get
            {
                return _dayOfWeek;
            }
        }

        /// <summary>
        /// Gets the value of the end date.
        /// </summary>
        public string EndDate
        {
            get
            {
                return _endDate;
            }
        }

        /// <summary>
        /// Gets the value of the end time.
        /// </summary>
        public string EndTime
        {
            get
            {
                //// the time needs to not contain any more than 4 numbers
                if (_endTime.Length > 4)
                {
                    // The raw field is six characters wide; only the first four are kept, so
                    // "143015" becomes "1430". A shorter value is returned as it stands.
                    return _endTime.Substring(0, 4);
                }
                else
                {
                    return _endTime;
                }
            }
        }

        /// <summary>
        /// Gets the value of the intersection direction.
        /// </summary>
        public string IntersectingStreetDir
        {
            get
            {
                return _intersectingStreetDir;
            }
        }

        /// <summary>
        /// Gets the value of the intersection street name.
        /// </summary>
        public string IntersectingStreetName
        {
            get
            {
                return _intersectingStreetName;
            }
        }

        /// <summary>
        /// Gets the value of the intersection street suffix.
        /// </summary>
        public string IntersectingStreetSuffix
        {
            get
            {
                return _intersectingStreetSuffix;
            }
        }

        /// <summary>
        /// Gets the value of the location name.
        /// </summary>
        public string LocationName
        {
            get
            {
                return _locationName;
            }
        }

        /// <summary>
        /// Gets the value of the location type.
        /// </summary>
        public string LocationType
        {
            get
            {
                return _locationType;
            }
        }

        /// <summary>
        /// Gets the value of the reporting area.
        /// </summary>
        public string ReportingArea
        {
            get
            {
                return _reportingArea;
            }
        }

        /// <summary>
        /// Gets the value of the selfinitiatedcall.
        /// </summary>
        public string SelfInitiatedCall
        {
            get
            {
                return _selfInitiatedCall;
            }
        }

        /// <summary>
        /// Gets the value of the start date.
        /// </summary>
        public string StartDate
        {
            get
            {
                return _startDate;
            }
        }

        /// <summary>
        /// Gets the value of the start time.
        /// </summary>
        public string StartTime
        {
            get
            {
                //// the time needs to not contain any more than 4 numbers
                if (_startTime.Length > 4)
                {
                    // Same four-character cut as EndTime, e.g. "080512" becomes "0805".
                    return _startTime.Substring(0, 4);
                }
                else
                {
                    return _startTime;
                }
            }
        }

        /// <summary>
        /// Gets the value of the call type.
        /// </summary>
        public string TypeOfCall
        {
            get
            {
                return _typeOfCall;
            }
        }

        #endregion Properties

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the HTEBasic class with the specified input buffer.
        /// </summary>
        /// <param name="buffer">The string buffer to parse for the type of CAD information.</param>
        public HTEBasic(string buffer) : base(buffer)
        {
        }

        #endregion Constructors

        #region Methods (1)

        // Protected Internal Methods (1) 

        /// <summary>
        /// Fills the all of the properties of the object by parsing the string buffer.
        /// </summary>
        /// <param name="buffer">The string buffer to parse.</param>
        protected internal override void fillProperties(string buffer)
        {
            // The column layout is fixed and zero-based: start date 11-18, start time 19-24, end
            // date 25-32, end time 33-38, day of week 39, call type 40-47, priority 48, source
            // 49-52, class 53, start user 54-63, dispatch user 64-73, location type 74. Every
            // field is trimmed, so no value carries its padding.
            try
            {
                // At least 76 characters are needed before any field is read. A shorter record
                // raises HTEParseException tagged Basic rather than a Substring range error.
                if (buffer.Length > 75)
                {
                    // The base fields are filled before the Basic columns. A failure there passes
                    // through the same catch blocks below, so it also leaves as an
                    // HTEParseException.
                    base.fillProperties(buffer);
                    // Dates and times are kept as raw strings; nothing here checks that they hold
                    // a valid date or time.
                    _startDate = buffer.Substring(11, 8).Trim();
                    _startTime = buffer.Substring(19, 6).Trim();
                    _endDate = buffer.Substring(25, 8).Trim();
                    _endTime = buffer.Substring(33, 6).Trim();
                    _dayOfWeek = buffer.Substring(39, 1).Trim();
                    _typeOfCall = buffer.Substring(40, 8).Trim();
                    _callPriority = buffer.Substring(48, 1).Trim();
                    _callSource = buffer.Substring(49, 4).Trim();
                    _callClass = buffer.Substring(53, 1).Trim();
                    _callStartUser = buffer.Substring(54, 10).Trim();
                    _callDispatchUser = buffer.Substring(64, 10).Trim();
                    // The location type is the last column read unconditionally; every field after
                    // it may be cut off by a short line.
                    _locationType = buffer.Substring(74, 1).Trim();

                    // From here on the record may be cut short. Each field is read at full width
                    // only when the buffer runs past its last column; otherwise the rest of the
                    // line is taken, and every field after it stays string.Empty. Example: a
                    // 100-character record gives a street name from columns 83-99 and leaves
                    // suffix, city, state and all later fields empty.
                    if (buffer.Length > 81)
                    {
                        // Leading zeros are stripped before spaces, so "000123" becomes "123" and
                        // "000000" becomes empty. A field that starts with a space keeps its
                        // zeros, so " 00123" becomes "00123".
                        _addressNumber = buffer.Substring(75, 6).TrimStart(new char[] { '0' }).Trim();

                        if (buffer.Length > 83)
                        {
                            _addressDir = buffer.Substring(81, 2).Trim();

                            if (buffer.Length > 113)
                            {
                                _addressStreetName = buffer.Substring(83, 30).Trim();

                                if (buffer.Length > 117)
                                {
                                    _addressSuffix = buffer.Substring(113, 4).Trim();

                                    if (buffer.Length > 135)
                                    {
                                        _addressCity = buffer.Substring(117, 18).Trim();

                                        if (buffer.Length > 137)
                                        {
                                            _addressState = buffer.Substring(135, 2).Trim();

                                            if (buffer.Length > 147)
                                            {
                                                _addressApt = buffer.Substring(137, 10).Trim();

                                                if (buffer.Length > 177)
                                                {
                                                    _locationName = buffer.Substring(147, 30).Trim();

                                                    if (buffer.Length > 179)
                                                    {
                                                        _intersectingStreetDir = buffer.Substring(177, 2).Trim();

                                                        if (buffer.Length > 209)
                                                        {
                                                            _intersectingStreetName = buffer.Substring(179, 30).Trim();

                                                            if (buffer.Length > 213)
                                                            {
                                                                _intersectingStreetSuffix = buffer.Substring(209, 4).Trim();
                                                                if (buffer.Length > 218)
                                                                {
                                                                    _censusTract = buffer.Substring(213, 5).Trim();

                                                                    if (buffer.Length > 228)
                                                                    {
                                                                        _reportingArea = buffer.Substring(218, 10).Trim();
                                                                        // The self-initiated flag has no fixed width; it is
                                                                        // everything from column 228 to the end of the line.
                                                                        _selfInitiatedCall = buffer.Substring(228).Trim();
                                                                    }
                                                                    else
                                                                    {
                                                                        // A reporting area cut off by the end of the line
                                                                        // leaves the self-initiated flag empty.
                                                                        _reportingArea = buffer.Substring(218).Trim();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    _censusTract = buffer.Substring(213).Trim();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                _intersectingStreetSuffix = buffer.Substring(209).Trim();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            _intersectingStreetName = buffer.Substring(179).Trim();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _intersectingStreetDir = buffer.Substring(177).Trim();
                                                    }
                                                }
                                                else
                                                {
                                                    _locationName = buffer.Substring(147).Trim();
                                                }
                                            }
                                            else
                                            {
                                                _addressApt = buffer.Substring(137).Trim();
                                            }
                                        }
                                        else
                                        {
                                            _addressState = buffer.Substring(135).Trim();
                                        }
                                    }
                                    else
                                    {
                                        _addressCity = buffer.Substring(117).Trim();
                                    }
                                }
                                else
                                {
                                    _addressSuffix = buffer.Substring(113).Trim();
                                }
                            }
                            else
                            {
                                _addressStreetName = buffer.Substring(83).Trim();
                            }
                        }
                        else
                        {
                            _addressDir = buffer.Substring(81).Trim();
                        }
                    }
                    else
                    {
                        // Same zero stripping as the full-width read, applied to whatever is left
                        // after column 75.
                        _addressNumber = buffer.Substring(75).TrimStart(new char[] { '0' }).Trim();
                    }
                }
                else
                {
                    // The record type tag tells the caller which kind of record failed to parse.
                    throw new HTEParseException("input buffer length too small for record type")
                    {
                        RecordType = HTERecordType.Basic
                    };
                }
            }
            catch (HTEParseException ex)
            {
                // Errors already tagged with a record type pass through unchanged, so the
                // length-check failure keeps its own message and Basic tag.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a Substring range error, is wrapped with the Basic
                // tag. Every exception leaving this method is therefore an HTEParseException.
                throw new HTEParseException("Error parsing the record type", ex)
                {
                    RecordType = HTERecordType.Basic
                };
            }
        }

        #endregion Methods
    }
}
