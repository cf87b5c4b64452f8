/*
 * Parses a fixed-width vehicle record into nine trimmed text fields, which are read through
 * read-only properties. fillProperties first requires at least 12 characters and runs the base
 * class parse. It then walks a chain of nested length checks, one per field in column order. Each
 * field takes its full fixed width when the buffer extends past it, otherwise it takes whatever
 * remains, and every later field keeps its empty initial value.
 */
#region Imports

using System;

#endregion

namespace QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Classes
{
    internal class HTEVehicle : HTE
    {
        #region Constructors

        public HTEVehicle(string buffer) : base(buffer)
        {
        }

        #endregion

        #region Fields

        /// <summary>
        /// Fields start as empty strings, and Trim on a Substring never yields null. So a field the
        /// buffer is too short to reach reads as empty rather than null.
        /// </summary>
        private string _sequence = string.Empty;
        private string _registration = string.Empty;
        private string _regState = string.Empty;
        private string _year = string.Empty;
        private string _make = string.Empty;
        private string _model = string.Empty;
        private string _color1 = string.Empty;
        private string _color2 = string.Empty;
        private string _vin = string.Empty;

        #endregion

        #region Properties

        public string Sequence
        {
            get { return _sequence; }
        }

        public string Registration
        {
            get { return _registration; }
        }

        public string RegState
        {
            get { return _regState; }
        }

        public string Year
        {
            get { return _year; }
        }

        public string Make
        {
            get { return _make; }
        }

        public string Model
        {
            get { return _model; }
        }

        public string Color1
        {
            get { return _color1; }
        }

        public string Color2
        {
            get { return _color2; }
        }

        public string Vin
        {
            get { return _vin; }
        }

        #endregion

        #region Protected methods

        protected internal override void fillProperties(string buffer)
        {
            try
            {
                // Twelve characters is the floor, since the first vehicle field starts at index
                // 11. Shorter input is rejected with a parse exception tagged Vehicle.
                if (buffer.Length > 11)
                {
                    // The base class parse runs only after the length check has passed, and before
                    // any vehicle field is read.
                    base.fillProperties(buffer);
                    //
                    // attempt to break up the text into its constituent fields
                    //
                    if (buffer.Length > 14)
                    {
                        // Sequence is indexes 11 to 13. The check is strictly greater, so a buffer
                        // of exactly 14 characters takes the else branch, whose Substring(11)
                        // yields the same three characters.
                        _sequence = buffer.Substring(11, 3).Trim();

                        if (buffer.Length > 24)
                        {
                            // Registration covers indexes 14 to 23.
                            _registration = buffer.Substring(14, 10).Trim();

                            if (buffer.Length > 26)
                            {
                                _regState = buffer.Substring(24, 2).Trim();

                                if (buffer.Length > 28)
                                {
                                    _year = buffer.Substring(26, 2).Trim();

                                    if (buffer.Length > 38)
                                    {
                                        // Example: a 30-character buffer fills sequence (11-13),
                                        // registration (14-23), state (24-25) and year (26-27). It
                                        // then fails this check, so make becomes the two
                                        // characters at 28-29, while model, both colors and the
                                        // VIN stay empty.
                                        _make = buffer.Substring(28, 10).Trim();

                                        if (buffer.Length > 48)
                                        {
                                            _model = buffer.Substring(38, 10).Trim();

                                            if (buffer.Length > 54)
                                            {
                                                // Color1 is indexes 48 to 53, and the next field
                                                // begins at 55. So the character at index 54 is not
                                                // copied into any field.
                                                _color1 = buffer.Substring(48, 6).Trim();

                                                if (buffer.Length > 61)
                                                {
                                                    _color2 = buffer.Substring(55, 6).Trim();
                                                    // The VIN has no fixed width and takes everything
                                                    // from index 61 to the end of the buffer.
                                                    _vin = buffer.Substring(61).Trim();
                                                }
                                                else
                                                {
                                                    // With a buffer of exactly 55 characters, this
                                                    // Substring starts at the end and returns an empty
                                                    // string instead of throwing.
                                                    _color2 = buffer.Substring(55).Trim();
                                                }
                                            }
                                            else
                                            {
                                                _color1 = buffer.Substring(48).Trim();
                                            }
                                        }
                                        else
                                        {
                                            _model = buffer.Substring(38).Trim();
                                        }
                                    }
                                    else
                                    {
                                        _make = buffer.Substring(28).Trim();
                                    }
                                }
                                else
                                {
                                    _year = buffer.Substring(26).Trim();
                                }
                            }
                            else
                            {
                                _regState = buffer.Substring(24).Trim();
                            }
                        }
                        else
                        {
                            _registration = buffer.Substring(14).Trim();
                        }
                    }
                    else
                    {
                        _sequence = buffer.Substring(11).Trim();
                    }
                }
                else
                    throw new HTEParseException("input buffer length too small for record type") {RecordType = Enums.HTERecordType.Vehicle};
            }
            catch (HTEParseException ex)
            {
                // Parse exceptions raised above, including the length rejection, are rethrown
                // without being wrapped.
                throw ex;
            }
            catch (System.Exception ex)
            {
                // Any other exception is wrapped with the original as its inner exception and the
                // Vehicle record type set. So every failure leaves this method as an
                // HTEParseException.
                throw new HTEParseException("Error parsing the record type", ex) {RecordType = Enums.HTERecordType.Vehicle};
            }
        }

        #endregion
    }
}
