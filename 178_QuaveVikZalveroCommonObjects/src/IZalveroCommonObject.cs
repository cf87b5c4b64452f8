namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Interface for ICentral objects that would implement IDisposable,
    /// implement methods that provide access to fields by number (allowing
    /// access to fields by looping with an index), and methods for clearing
    /// and cloning objects
    /// Provides Zalvero8 compatibility for buffers and fields.
    /// Fixed-width record whose fields are addressed by zero-based index; tRecBuffer converts all
    /// fields to and from one text line.
    /// </summary>
    /// <remarks>
    /// tRecBuffer is the most important member of IZalveroCommonObject and all implementers
    /// due to the fact that most IZalveroCommonObjects are MSGStructures. MSGStructures (commands, responses,
    /// and events) are sent as byte arrays. tRecBuffer makes it possible to construct and fill the MSGStructure
    /// with a single line of code, and get the contents (all combined into a single string, with proper spacing)
    /// from tRecBuffer, which is then converted to a byte array. Also, there are "IndexFieldCount, member functions
    /// in MSGStructures. These are different from tFieldCount, in that they return the count of non-spacer,
    /// non-"VarPortion", non-unused, fields in a message.
    /// </remarks>
    public interface IZalveroCommonObject : System.IDisposable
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
        /// <param name="fieldNumber">0-indexed fieldNumber</param>
        string tFieldName(short fieldNumber);

        /// <summary>
        /// Returns the field number (index) for the specified field name.
        /// </summary>
        /// <param name="fieldName">Name of the field</param>
        short tFieldByName(string fieldName);

        /// <summary>
        /// Gets the start position of the specified field in the record buffer.
        /// </summary>
        /// <param name="fieldNumber">0-indexed fieldNumber</param>
        short tFieldStartPosition(short fieldNumber);

        /// <summary>
        /// Gets the length of the specified field.
        /// </summary>
        /// <param name="fieldNumber">0-indexed fieldNumber</param>
        short tFieldLength(short fieldNumber);

        /// <summary>
        /// Gets the string value of the field specified by fieldNumber.
        /// </summary>
        /// <param name="fieldNumber">0-indexed fieldNumber</param>
        string tGetFieldValue(short fieldNumber);

        /// <summary>
        /// Sets the value of the field specified by fieldNumber.
        /// </summary>
        /// <param name="fieldNumber">0-indexed fieldNumber</param>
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
