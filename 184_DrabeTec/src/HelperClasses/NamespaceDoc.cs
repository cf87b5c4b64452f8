namespace DrabeTec.HelperClasses
{
    /// <summary>
    /// IMClayoutForm Interface for DorriTor
    /// </summary>
    internal class NamespaceDoc
    {
        #region NOTES
        /*
         * DLL for export that handles the ZALVERO OBSANO Interface
         */
        #endregion
    }
}
