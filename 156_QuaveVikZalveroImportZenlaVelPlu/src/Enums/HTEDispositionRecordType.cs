#region Imports



#endregion

namespace QuaveVik.Zalvero.Import.ZenlaVel.Plugin.Enums
{
    /// <summary>
    /// Disposition record class
    /// </summary>
    public enum HTEDispositionRecordType {
        /// <summary>
        /// HTE 6XXX-D1DMA
        /// </summary>
        CaseNumber,    
        /// <summary>
        /// HTE 6XXX-Z1DMA
        /// </summary>
        Incident,
        /// <summary>
        ///  HTE 6XXX-C1DMA
        /// </summary>
        FieldInterview,
        /// <summary>
        /// HTE 6XXX-08DMA
        /// </summary>
        Accident,
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown
    }
}
