/*
 * Lists three ways data can be formatted (ASCII, hex or raw bytes), with fixed values 0 to 2.
 */
using System;
using System.ComponentModel;

namespace QuaveVik.TorriRex.Enums
{
    public enum DataFormatType
    {
        [Description("Data Format Types - ASCII")]
        ASCII = 0,
        [Description("Data Format Types - Hex")]
        HEX = 1,
        [Description("Data Format Types - Byte")]
        BYTE = 2
    }
}
