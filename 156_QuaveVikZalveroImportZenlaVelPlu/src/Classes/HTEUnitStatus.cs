/*
 * Parses a fixed-width unit status record into four trimmed text fields, which are exposed through
 * read-only properties. fillProperties checks that the buffer holds at least 35 characters. It
 * then runs the base class parse and slices indexes 11 through 34 into the unit, status, date and
 * time fields.
 */
#region Imports



#endregion

namespace QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Classes
{
    internal class HTEUnitStatus : HTE
    {
        #region Constructors

        public HTEUnitStatus(string buffer) : base(buffer)
        {
        }

        #endregion

        #region Fields

        private string _unitId = string.Empty;
        private string _unitStatus = string.Empty;
        private string _statusDate = string.Empty;
        private string _statusTime = string.Empty;

        #endregion

        #region Properties

        public string UnitId
        {
            get { return _unitId; }
        }

        public string UnitStatus
        {
            get { return _unitStatus; }
        }

        public string StatusDate
        {
            get { return _statusDate; }
        }

        public string StatusTime
        {
            get { return _statusTime; }
        }

        #endregion

        #region Protected methods

        protected internal override void fillProperties(string buffer)
        {
            try
            {
                // A buffer of 35 characters is the minimum, because the time field ends at index
                // 34. A shorter buffer fails here with a parse exception tagged UnitStatus and
                // never reaches Substring.
                if (buffer.Length > 34)
                {
                    base.fillProperties(buffer);

                    // The layout is unit at 11-16, status at 17-20, date at 21-28 and time at
                    // 29-34. The fields touch with no gaps between them.
                    _unitId = buffer.Substring(11, 6).Trim();
                    _unitStatus = buffer.Substring(17, 4).Trim();
                    _statusDate = buffer.Substring(21, 8).Trim();
                    _statusTime = buffer.Substring(29, 6).Trim();
                }
                else
                    throw new HTEParseException("input buffer length too small for record type") {RecordType = Enums.HTERecordType.UnitStatus};
            }
            catch (HTEParseException ex)
            {
                throw ex;
            }
            catch (System.Exception ex)
            {
                // Any other failure is wrapped with the original as its inner exception and the
                // record type set. So every error leaves this method as an HTEParseException.
                throw new HTEParseException("Error parsing the record type", ex) {RecordType = Enums.HTERecordType.UnitStatus};
            }
        }

        #endregion
    }
}
