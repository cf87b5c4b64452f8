namespace QuaveVik.Zalvero.Fox.Host.Common
{
    /// <summary>
    /// Enumerates possible J1 XML types.
    /// </summary>
    public enum J1XmlType
    {
        /// <summary>
        /// The J1 XML is of type J1Message.
        /// </summary>
        J1MESSAGE,

        /// <summary>
        /// The J1 XML is of type UCT.
        /// </summary>
        UCT,
        
        /// <summary>
        /// The J1 XML is of type NIBRS-UCT.
        /// </summary>
        NIBRSUCT,

        /// <summary>
        /// The J1 XML is of unknown type.
        /// </summary>
        NONE
    }
}
