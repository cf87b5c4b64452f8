namespace QuaveVik.Zalvero.Common.StructType
{
    /// <summary>
    /// How a DALC Get or GetList reads a record, passed where the DALC takes its key number: by its first key
    /// (key 0), the record equal to the key (Get), or from the key prefix on (GetList).
    /// </summary>
    public enum BtrGetCode : short
    {
        BtrGetEqual = 0,
        BtrGetEqualOrGreater = 0
    }
}
