namespace QuaveVik.Zalvero.Common.Objects
{
/// <summary>
/// Provides Zalvero8 compatibility for buffers and fields.
/// </summary>
public interface IZalveroCommonObject
{
/// <summary>
/// Allows fields to be automatically trimed when setting their values
/// </summary>
bool AutoTrimFields { get; set; }
#region Common Properties

/// <summary>
/// Gets the number of configured fields for this data object.
/// </summary>
int tFieldCount { get; }
/// <summary>
/// Gets the fixed record length for this data object.
/// </summary>
short tFixedRecLen { get; }

/// <summary>
/// Holds the whole record contents. tFixedRecLen gives its length, and the positions from
/// tFieldStartPosition and tFieldLength refer into it.
/// </summary>
string tRecBuffer { get; set; }

#endregion

#region Common Methods
/// <summary>
/// Gets the name of the field located at the specified field number (index).
/// </summary>
/// <param name="fieldNumber">1-indexed fieldNumber</param>
string tFieldName(short fieldNumber);

/// <summary>
/// Returns the field number (index) for the specified field name.
/// </summary>
/// <param name="fieldName">Name of the field</param>
short tFieldByName(string fieldName);

/// <summary>
/// Gets the start position of the specified field in the record buffer.
/// </summary>
/// <param name="fieldNumber">1-indexed fieldNumber</param>
short tFieldStartPosition(short fieldNumber);

/// <summary>
/// Gets the length of the specified field.
/// </summary>
/// <param name="fieldNumber">1-indexed fieldNumber</param>
short tFieldLength(short fieldNumber);

/// <summary>
/// Gets the string value of the field specified by fieldNumber.
/// </summary>
/// <param name="fieldNumber">1-indexed fieldNumber</param>
string tGetFieldValue(short fieldNumber);

/// <summary>
/// Sets the value of the field specified by fieldNumber.
/// </summary>
/// <param name="fieldNumber">1-indexed fieldNumber</param>
void tSetFieldValue(short fieldNumber, string fieldValue);

/// <summary>
/// Clears all fields in the record.
/// </summary>
void tClearRec();

/// <summary>
/// Clones the sourceRecObj to this instance.  sourceRecObj must implement IZalveroCommonObject.
/// </summary>
/// <param name="sourceRecObj"></param>
void tClone(object sourceRecObj);
#endregion
}
}
