namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Interface for ICentral objects that would implement IDisposable,
    /// implement methods that provide access to fields by number (allowing
    /// access to fields by looping with an index), and methods for clearing
    /// and cloning objects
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
        int tFieldCount { get; }
        string tRecBuffer { get; set; }

        string tFieldName(short fieldNumber);
        short tFieldByName(string fieldName);
        short tFieldStartPosition(short fieldNumber);
        short tFieldLength(short fieldNumber);
        string tGetFieldValue(short fieldNumber);
        void tSetFieldValue(short fieldNumber, string fieldValue);
        void tClearRec();
        void tClone(object sourceRecObj);
    }
}
