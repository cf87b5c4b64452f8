/*
 * Lists the ways data can be delivered, each with a readable Description.
 */
namespace Coplink_Interface.Enums
{
    public enum DeliveryMethodType
    {
        /// <summary>
        /// No values are given, so Refresh is 0, Migration 1 and Unknown 2, and reordering the
        /// members changes them.
        /// </summary>
        [System.ComponentModel.Description("Refresh/Synchronization")]
        Refresh,
        [System.ComponentModel.Description("Historical Data Dump")]
        Migration,
        [System.ComponentModel.Description("Unknown")]
        Unknown
    }
}
