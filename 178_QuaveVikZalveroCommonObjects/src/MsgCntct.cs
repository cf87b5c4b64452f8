/*
 * Converts a 15-field record between string properties and one flat 635-character line in which
 * every field has a fixed width. The tRecBuffer getter asks tFieldName, tGetFieldValue and
 * tFieldLength for each index and joins the padded values. Its setter slices a line back into the
 * properties with a 1-based cursor kept in _recordToSplit and _nextStartField. Each write, direct
 * or parsed, passes through a property setter that caps the value at its width and then trims or
 * pads it according to AutoTrimFields. tClone and AutoTrimFields both work by rendering and
 * re-parsing the line.
 */
using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
[Serializable]
public class MsgCntct : IDisposable, IZalveroCommonObject
{
    private bool _disposed;
    private bool _autoTrimFields;
    /// <summary>
    /// Parse state kept between PrepGetField and GetField: the line and a 1-based cursor into it,
    /// with -1 meaning nothing is left.
    /// </summary>
    private string _recordToSplit;
    private short _nextStartField;
    /// <summary>
    /// The line under construction, from PrepAddToRecord through AddToRecord to GetRecord.
    /// </summary>
    private string _recordToBuild;

    public bool AutoTrimFields
    {
        get { return _autoTrimFields; }
        set
        {
            _autoTrimFields = value;
            // Re-renders and re-parses the record so each stored field adopts the new flag. With
            // trimming on, a Troop stored as "A  " comes back as "A"; with it off, "A" comes back
            // as "A  ". The flag must be assigned before this line.
            tRecBuffer = tRecBuffer;
        }
    }

    public int tFieldCount
    {
        get { return _fieldCount; }
    }

    public short tFixedRecLen
    {
        get { return _fixedRecordLength; }
    }


    public string tRecBuffer
    {
        get
        {
            string tRecBuffer = string.Empty;

            PrepAddToRecord();

            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                // No field here is named VarPortion, so every field takes the padded branch. With
                // ContactID "C7" and everything else empty, the line is "C7" followed by 633
                // spaces.
                if (tFieldName(i) != "VarPortion")
                    AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)));
                else if (tFieldName(i) == "VarPortion")
                    AddToRecord(tGetFieldValue(i));
            }

            // Pads a build shorter than 635. When each field is within its width, as the setters
            // enforce, the build is already exactly 635.
            return GetRecord(tFixedRecLen);
        }

        set
        {
            // Fields are read in index order. A 101-character line fills ContactID through
            // CreatedTime and the cursor passes the end, so ModifiedID onward come back blank. A
            // 100-character line also loses CreatedTime, because its Substring runs past the end
            // and throws. Characters past column 634 are never read.
            PrepGetField(value);

            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                if (tFieldName(i) != "VarPortion")
                    tSetFieldValue(i, GetField(tFieldLength(i)));
                else if (tFieldName(i) == "VarPortion")
                    tSetFieldValue(i, GetField());
            }
        }

    }

    /// <summary>
    /// Sum of all 15 widths: 10 + 50 + 10 + 1 + 3 + 3 + 1 + 1 + 10 + 8 + 4 + 10 + 8 + 4 + 512 =
    /// 635.
    /// </summary>
    private short _fixedRecordLength = 635;
    /// <summary>
    /// Field loops run over indexes 0 to 14.
    /// </summary>
    private int _fieldCount = 15;
    private string _contactID = string.Empty;
    private string _displayName = string.Empty;
    private string _officerID = string.Empty;
    private string _porF = string.Empty;
    private string _troop = string.Empty;
    private string _barracks = string.Empty;
    private string _sendMode = string.Empty;
    private string _activeYN = string.Empty;
    private string _createdID = string.Empty;
    private string _createdDate = string.Empty;
    private string _createdTime = string.Empty;
    private string _modifiedID = string.Empty;
    private string _modifiedDate = string.Empty;
    private string _modifiedTime = string.Empty;
    private string _filler = string.Empty;

    public string ContactID
    {
        get { return _contactID; }
        set
        {
            // A value longer than 10 is cut to 10 and not trimmed, even under AutoTrimFields;
            // otherwise it is trimmed or padded to 10. A null value throws on Length. Every capped
            // property below follows this rule with its own width.
            if (value.Length > 10)
                _contactID = value.Substring(0, 10);
            else
                _contactID = GetAutoTrimmedField(value, 10);
        }
    }

    public string DisplayName
    {
        get { return _displayName; }
        set
        {
            // DisplayName is the widest field before Filler: a 60-character name keeps only its
            // first 50 characters.
            if (value.Length > 50)
                _displayName = value.Substring(0, 50);
            else
                _displayName = GetAutoTrimmedField(value, 50);
        }
    }

    public string OfficerID
    {
        get { return _officerID; }
        set
        {
            if (value.Length > 10)
                _officerID = value.Substring(0, 10);
            else
                _officerID = GetAutoTrimmedField(value, 10);
        }
    }

    public string PorF
    {
        get { return _porF; }
        set
        {
            if (value.Length > 1)
                _porF = value.Substring(0, 1);
            else
                _porF = GetAutoTrimmedField(value, 1);
        }
    }

    public string Troop
    {
        get { return _troop; }
        set
        {
            if (value.Length > 3)
                _troop = value.Substring(0, 3);
            else
                _troop = GetAutoTrimmedField(value, 3);
        }
    }


    public string Barracks
    {
        get { return _barracks; }
        set
        {
            if (value.Length > 3)
                _barracks = value.Substring(0, 3);
            else
                _barracks = GetAutoTrimmedField(value, 3);
        }
    }

    public string SendMode
    {
        get { return _sendMode; }
        set
        {
            if (value.Length > 1)
                _sendMode = value.Substring(0, 1);
            else
                _sendMode = GetAutoTrimmedField(value, 1);
        }
    }

    public string ActiveYN
    {
        get { return _activeYN; }
        set
        {
            if (value.Length > 1)
                _activeYN = value.Substring(0, 1);
            else
                _activeYN = GetAutoTrimmedField(value, 1);
        }
    }

    public string CreatedID
    {
        get { return _createdID; }
        set
        {
            if (value.Length > 10)
                _createdID = value.Substring(0, 10);
            else
                _createdID = GetAutoTrimmedField(value, 10);
        }
    }

    public string CreatedDate
    {
        get { return _createdDate; }
        set
        {
            if (value.Length > 8)
                _createdDate = value.Substring(0, 8);
            else
                _createdDate = GetAutoTrimmedField(value, 8);
        }
    }

    public string CreatedTime
    {
        get { return _createdTime; }
        set
        {
            if (value.Length > 4)
                _createdTime = value.Substring(0, 4);
            else
                _createdTime = GetAutoTrimmedField(value, 4);
        }
    }

    public string ModifiedID
    {
        get { return _modifiedID; }
        set
        {
            if (value.Length > 10)
                _modifiedID = value.Substring(0, 10);
            else
                _modifiedID = GetAutoTrimmedField(value, 10);
        }
    }

    public string ModifiedDate
    {
        get { return _modifiedDate; }
        set
        {
            if (value.Length > 8)
                _modifiedDate = value.Substring(0, 8);
            else
                _modifiedDate = GetAutoTrimmedField(value, 8);
        }
    }

    public string ModifiedTime
    {
        get { return _modifiedTime; }
        set
        {
            if (value.Length > 4)
                _modifiedTime = value.Substring(0, 4);
            else
                _modifiedTime = GetAutoTrimmedField(value, 4);
        }
    }

    public string Filler
    {
        get { return _filler; }
        set
        {
            // Filler takes 512 of the 635 columns. Unless AutoTrimFields is on, even an empty
            // Filler is stored as 512 spaces.
            if (value.Length > 512)
                _filler = value.Substring(0, 512);
            else
                _filler = GetAutoTrimmedField(value, 512);
        }
    }



    public MsgCntct()
    {
    }

    /// <summary>
    /// Only sets _disposed; nothing is freed, and later calls change nothing.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        if (!this._disposed)
        {
            this._disposed = true;
        }
    }
    /// <summary>
    /// tRecBuffer compares these names with "VarPortion" to decide padding and parsing, so a name
    /// change here can change the layout.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return "ContactID";
            case 1:
                return "DisplayName";
            case 2:
                return "OfficerID";
            case 3:
                return "PorF";
            case 4:
                return "Troop";
            case 5:
                return "Barracks";
            case 6:
                return "SendMode";
            case 7:
                return "ActiveYN";
            case 8:
                return "CreatedID";
            case 9:
                return "CreatedDate";
            case 10:
                return "CreatedTime";
            case 11:
                return "ModifiedID";
            case 12:
                return "ModifiedDate";
            case 13:
                return "ModifiedTime";
            case 14:
                return "Filler";
            default:
                return string.Empty;
        }
    }


    /// <summary>
    /// Inverse of tFieldName; an unknown name gives -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
        switch (fieldName)
        {
            case "ContactID":
                return 0;
            case "DisplayName":
                return 1;
            case "OfficerID":
                return 2;
            case "PorF":
                return 3;
            case "Troop":
                return 4;
            case "Barracks":
                return 5;
            case "SendMode":
                return 6;
            case "ActiveYN":
                return 7;
            case "CreatedID":
                return 8;
            case "CreatedDate":
                return 9;
            case "CreatedTime":
                return 10;
            case "ModifiedID":
                return 11;
            case "ModifiedDate":
                return 12;
            case "ModifiedTime":
                return 13;
            case "Filler":
                return 14;
            default:
                return -1;
        }
    }


    /// <summary>
    /// Zero-based columns, each the running total of the earlier widths; for example, Troop starts
    /// at 10 + 50 + 10 + 1 = 71. An unknown index gives 0, the same as ContactID.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return 0;
            case 1:
                return 10;
            case 2:
                return 60;
            case 3:
                return 70;
            case 4:
                return 71;
            case 5:
                return 74;
            case 6:
                return 77;
            case 7:
                return 78;
            case 8:
                return 79;
            case 9:
                return 89;
            case 10:
                return 97;
            case 11:
                return 101;
            case 12:
                return 111;
            case 13:
                return 119;
            case 14:
                return 123;
            default:
                return 0;
        }
    }


    /// <summary>
    /// These widths drive both building and parsing, so changing one field's width shifts every
    /// later column. They must also agree with the property caps and with tFieldStartPosition.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return 10;
            case 1:
                return 50;
            case 2:
                return 10;
            case 3:
                return 1;
            case 4:
                return 3;
            case 5:
                return 3;
            case 6:
                return 1;
            case 7:
                return 1;
            case 8:
                return 10;
            case 9:
                return 8;
            case 10:
                return 4;
            case 11:
                return 10;
            case 12:
                return 8;
            case 13:
                return 4;
            case 14:
                return 512;
            default:
                return 0;
        }
    }


    /// <summary>
    /// Returns the stored form, which is already padded unless AutoTrimFields is on; an unknown
    /// index gives an empty string.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return ContactID;
            case 1:
                return DisplayName;
            case 2:
                return OfficerID;
            case 3:
                return PorF;
            case 4:
                return Troop;
            case 5:
                return Barracks;
            case 6:
                return SendMode;
            case 7:
                return ActiveYN;
            case 8:
                return CreatedID;
            case 9:
                return CreatedDate;
            case 10:
                return CreatedTime;
            case 11:
                return ModifiedID;
            case 12:
                return ModifiedDate;
            case 13:
                return ModifiedTime;
            case 14:
                return Filler;
            default:
                return string.Empty;
        }
    }


    /// <summary>
    /// Goes through the property setters, so caps and trimming apply; indexes outside 0–14 are
    /// ignored.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        switch (fieldNumber)
        {
            case 0:
                ContactID = fieldValue;
                break;
            case 1:
                DisplayName = fieldValue;
                break;
            case 2:
                OfficerID = fieldValue;
                break;
            case 3:
                PorF = fieldValue;
                break;
            case 4:
                Troop = fieldValue;
                break;
            case 5:
                Barracks = fieldValue;
                break;
            case 6:
                SendMode = fieldValue;
                break;
            case 7:
                ActiveYN = fieldValue;
                break;
            case 8:
                CreatedID = fieldValue;
                break;
            case 9:
                CreatedDate = fieldValue;
                break;
            case 10:
                CreatedTime = fieldValue;
                break;
            case 11:
                ModifiedID = fieldValue;
                break;
            case 12:
                ModifiedDate = fieldValue;
                break;
            case 13:
                ModifiedTime = fieldValue;
                break;
            case 14:
                Filler = fieldValue;
                break;
        }
    }


    /// <summary>
    /// Clears indexes 0 to 14 through their setters, leaving full-width blanks unless
    /// AutoTrimFields is on.
    /// </summary>
    public void tClearRec()
    {
        for (short i = 0; i <= tFieldCount - 1; i++)
            tSetFieldValue(i, string.Empty);
    }


    /// <summary>
    /// Copies the source by reading its rendered tRecBuffer and parsing it here, so this object's
    /// own AutoTrimFields governs the stored form. Only simple type names are compared. A null
    /// source, a different name, or any exception (such as GetValue rejecting another class with
    /// the same name) parses an empty line instead, which clears every field.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
        try
        {
            if (sourceRecObj != null)
            {
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                    tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                else
                    tRecBuffer = string.Empty;
            }
            else
                tRecBuffer = string.Empty;
        }
        catch
        {
            tRecBuffer = string.Empty;
        }
    }


    /// <summary>
    /// Called only for values within the width: they are trimmed under AutoTrimFields and otherwise
    /// padded to full width.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
        if (_autoTrimFields == true)
            return fieldValue.Trim();
        else
            return fieldValue.PadRight(fieldLength);
    }


    private void PrepAddToRecord()
    {
        _recordToBuild = string.Empty;
    }


    /// <summary>
    /// Without a positive length, the text is appended unchanged; the getter calls it that way
    /// after padding each value itself.
    /// </summary>
    private void AddToRecord(string field, short fieldLength = -1)
    {
        if (fieldLength > 0)
            _recordToBuild += field.PadRight(fieldLength);
        else
            _recordToBuild += field;
    }


    /// <summary>
    /// Must run before the GetField calls; resetting the cursor to 1 is what lets the same object
    /// parse a second line.
    /// </summary>
    private void PrepGetField(string entireRecord)
    {
        _recordToSplit = entireRecord;
        _nextStartField = 1;
    }


    /// <summary>
    /// Takes fieldLength characters at the cursor, or everything left when no length is given. A
    /// field that runs past the end makes Substring throw, so it comes back empty and the cursor
    /// becomes -1, which empties all later fields too.
    /// </summary>
    private string GetField(short fieldLength = -1)
    {
        string fieldValue = string.Empty;

        try
        {
            if (_nextStartField > 0)
            {
                if (fieldLength > 0)
                {
                    fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                    _nextStartField += fieldLength;
                    // The cursor is 1-based, so after Filler on a 635-character line it stands at
                    // 636, past the end, and is set to -1.
                    if (_nextStartField > _recordToSplit.Length)
                        _nextStartField = -1;
                }
                else
                {
                    fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                    _nextStartField = -1;
                }
            }
        }
        catch
        {
            _nextStartField = -1;
            return string.Empty;
        }

        return fieldValue;
    }


    private string GetRecord(short smallestLength = 0)
    {
        string newField = string.Empty;

        if (_recordToBuild.Length < smallestLength)
        {
            // PadRight then Substring yields exactly smallestLength characters; a build that
            // already reaches that length is returned as is.
            if (smallestLength > 0)
                newField = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            else
                newField = _recordToBuild;
        }
        else
            newField = _recordToBuild;

        return newField;
    }

}
}
