/*
 * Parses a fixed-width text record into a record type and a call number, reading both once in the
 * constructor and formatting the call number each time it is read; parse failures raise
 * HTEParseException tagged with the Unknown record type.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.ImportExport.Objects;
using QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Classes;
using QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Enums;

namespace QuaveVik.Zalvero.Import.ZenlaVel.Plugin
{
    public class HTE
    {
        #region Private local variables.
        private HTERecordType _recordType;
        private string _callNumber;
        #endregion

        #region Properties.
        public HTERecordType RecordType
        {
            get { return _recordType; }
        }

        public string CallNumber
        {
            get { return FormatCallNumber(); }
        }

        #endregion 
        //constructor
        #region HTE
        public HTE(string buffer)
        {
            fillProperties(buffer);
        }
        #endregion

        #region fillProperties
        protected internal virtual void fillProperties(string buffer)
        {
            if (buffer.Length > 8)
            {
                int value;
                // The first two characters, trimmed, are read as an integer and cast to
                // HTERecordType; the cast accepts any integer, including ones that name no enum
                // member.
                if (int.TryParse(buffer.Substring(0, 2).Trim(), out value))
                    _recordType = (HTERecordType)value;
                else
                {
                    throw new HTEParseException("could not parse record type")
                    {
                        RecordType = HTERecordType.Unknown
                    };
                }
                // The call number is the nine characters starting at index 2, trimmed of spaces.
                _callNumber = buffer.Substring(2, 9).Trim();
            }
            else
            {
                throw new HTEParseException("input buffer length too small")
                {
                    RecordType = HTERecordType.Unknown
                };
            }
        }
        #endregion

        #region FormatCallNumber
        private string FormatCallNumber()
        {
            try
            {
                // Inserts a dash after the first two characters, so "123456" becomes "12-3456";
                // values of two characters or fewer come back unchanged.
                if(_callNumber.Length > 2)
                    return _callNumber.Substring(0, 2) + '-' + _callNumber.Substring(2);
                return _callNumber;

                }
            catch (Exception ex)
            {
                // Any failure is wrapped with the original kept as the inner exception.
                throw new HTEParseException("Parsing error building call number", ex)
                {
                    RecordType = HTERecordType.Unknown
                };
            }
        }
        #endregion
    }
}
