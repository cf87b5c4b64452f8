namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-width record whose fields are addressed by zero-based index; tRecBuffer converts all
    /// fields to and from one text line.
    /// </summary>
    public interface IZalveroCommonObject
    {
        bool AutoTrimFields { get; set; }
        int tFieldCount { get; }
        short tFixedRecLen { get; }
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
