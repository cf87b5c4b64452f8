/*
 * Maps one 144-character fixed-width text record onto six string fields and back again. Parallel
 * switch tables keyed by a 0-based field index give each field's name, offset and width, and
 * tGetFieldValue and tSetFieldValue turn that index into an access to E1–E6. The E1–E6 setters cut
 * input to the field width, then trim or right-pad it according to AutoTrimFields. Reading
 * tRecBuffer joins the padded fields in index order, and assigning it walks a 1-based cursor
 * across the string, handing each slice to its setter. AutoTrimFields and tClone both work by a
 * round trip through tRecBuffer.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class VOldLog : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Equals the sum of the six widths (8+4+2+60+60+10 = 144); the tRecBuffer getter pads any
        /// shorter output up to this length.
        /// </summary>
        private short _fixedRecordLength = 144;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec; indexes 0 to 5 must each have a case in every
        /// switch table below.
        /// </summary>
        private int _fieldCount = 6;
        private bool _autoTrimFields;

        /// <summary>
        /// Each backing string holds at most the width noted beside it, because the setters cut
        /// longer input; the noted ranges are 0-based and end-exclusive, matching
        /// tFieldStartPosition and tFieldLength.
        /// </summary>
        private string _e1 = string.Empty;  //EventId ZTEXT8 0 - 8
        private string _e2 = string.Empty;  //StopNum ZTEXT4 8 - 12
        private string _e3 = string.Empty;  //SeqNum ZTEXT2 12 - 14
        private string _e4 = string.Empty;  //Address ZTEXT60 14 - 74
        private string _e5 = string.Empty;  //City ZTEXT60 74 - 134
        private string _e6 = string.Empty;  //State ZTEXT10 134 - 144

        public VOldLog()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The flag is stored first because the round trip on the next line sends every field
            // back through its setter, which reads it: with trimming on, E2 holding '12  ' becomes
            // '12', and switching it off pads it back to '12  '.
            set
            {
                _autoTrimFields = value;
                tRecBuffer = tRecBuffer;
            }
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //E1
                    return "E1";
                case 1: //E2
                    return "E2";
                case 2: //E3
                    return "E3";
                case 3: //E4
                    return "E4";
                case 4: //E5
                    return "E5";
                case 5: //E6
                    return "E6";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Ordinal, case-sensitive match; 'e1', null or any other unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "E1":
                    return 0;
                case "E2":
                    return 1;
                case "E3":
                    return 2;
                case "E4":
                    return 3;
                case "E5":
                    return 4;
                case "E6":
                    return 5;
                default:
                    return -1;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Offsets are cumulative (14 = 12 + 2) and an unknown index returns 0, the same as field
        /// 0; tRecBuffer never reads them and relies on fields being contiguous in index order.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 8;

                case 2:
                    return 12;

                case 3:
                    return 14;

                case 4:
                    return 74;

                case 5:
                    return 134;

                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 8;

                case 1:
                    return 4;

                case 2:
                    return 2;

                case 3:
                    return 60;

                case 4:
                    return 60;

                case 5:
                    return 10;

                default:
                    return 0;
            }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return E1;

                case 1:
                    return E2;

                case 2:
                    return E3;

                case 3:
                    return E4;

                case 4:
                    return E5;

                case 5:
                    return E6;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setter, so cutting and padding apply as for a direct
        /// assignment; an index outside 0–5 is ignored, and a null value throws at the setter's
        /// Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    E1 = fieldValue;
                    break;

                case 1:
                    E2 = fieldValue;
                    break;

                case 2:
                    E3 = fieldValue;
                    break;

                case 3:
                    E4 = fieldValue;
                    break;

                case 4:
                    E5 = fieldValue;
                    break;

                case 5:
                    E6 = fieldValue;
                    break;
            }
        }

        public string tRecBuffer
        {
            // Because every stored value is within its width and is padded to it here, the pieces
            // total exactly 144 characters; an empty E4 still contributes 60 blanks.
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount-1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            // A value shorter than 144 fills only the fields that fit whole: for a 10-character
            // value E1 gets characters 0–7, the 4-character read for E2 overruns and yields empty,
            // and E3–E6 follow as empty. Null or empty input empties every field, and characters
            // past 144 are ignored.
            set
            {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount-1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Assigns empty through each setter, so fields become blanks of full width when
        /// AutoTrimFields is off and empty strings when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount-1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// The copy is reparsed under this object's AutoTrimFields, and only the short type name is
        /// compared; a null source, another name, or an exception while reading assigns an empty
        /// buffer, which empties every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        PropertyInfo sourceProperty = this.GetType().GetProperty("tRecBuffer");
                        tRecBuffer = (string)sourceProperty.GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Only sees values no longer than the width; Trim strips both ends, so ' 5' in E3 is
        /// stored as '5' and written back by tRecBuffer as '5 ', while without trimming 'A' becomes
        /// 'A '.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Parse state carried from PrepGetField through successive GetField calls; the cursor is
        /// 1-based and -1 means nothing more is read.
        /// </summary>
        private string _recordToSplit = null;
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// An overrun or a null record throws inside the try and is caught, giving an empty field
        /// and a stopped cursor, so every later field in the same parse is empty too; a
        /// non-positive length takes the rest of the record.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After E6 ends a 144-character record the cursor is 145, past the last
                        // character, so it is marked done.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        private string _recordToBuild = null;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// A record shorter than smallestLength is padded to exactly that length; a longer one is
        /// returned whole, never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }
            return record;
        }


        /// <summary>
        /// In all six setters, input longer than the width keeps its leading characters without
        /// trimming ('ABCDEFGHIJ' becomes 'ABCDEFGH'); shorter or equal input goes through
        /// GetAutoTrimmedField.
        /// </summary>
        public string E1
        {
            //EventId ZTEXT8 0 - 8
            get { return _e1; }
            set
            {
                if (value.Length > 8)
                {
                    _e1 = value.Substring(0, 8);
                }
                else
                {
                    _e1 = (GetAutoTrimmedField(value, 8));
                }
            }
        }

        public string E2
        {
            //StopNum ZTEXT4 8 - 12
            get { return _e2; }
            set
            {
                if (value.Length > 4)
                {
                    _e2 = value.Substring(0, 4);
                }
                else
                {
                    _e2 = (GetAutoTrimmedField(value, 4));
                }
            }
        }

        public string E3
        {
            //SeqNum ZTEXT2 12 - 14
            get { return _e3; }
            set
            {
                if (value.Length > 2)
                {
                    _e3 = value.Substring(0, 2);
                }
                else
                {
                    _e3 = (GetAutoTrimmedField(value, 2));
                }
            }
        }

        public string E4
        {
            //Address ZTEXT60 14 - 74
            get { return _e4; }
            set
            {
                if (value.Length > 60)
                {
                    _e4 = value.Substring(0, 60);
                }
                else
                {
                    _e4 = (GetAutoTrimmedField(value, 60));
                }
            }
        }

        public string E5
        {
            //City ZTEXT60 74 - 134
            get { return _e5; }
            set
            {
                if (value.Length > 60)
                {
                    _e5 = value.Substring(0, 60);
                }
                else
                {
                    _e5 = (GetAutoTrimmedField(value, 60));
                }
            }
        }

        public string E6
        {
            //State ZTEXT10 134 - 144
            get { return _e6; }
            set
            {
                if (value.Length > 10)
                {
                    _e6 = value.Substring(0, 10);
                }
                else
                {
                    _e6 = (GetAutoTrimmedField(value, 10));
                }
            }
        }
    }
}
