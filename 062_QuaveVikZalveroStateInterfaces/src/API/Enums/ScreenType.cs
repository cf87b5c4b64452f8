/*
 * Names which configuration or tester screen to show.
 */
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.State.Interfaces.API.Enums
{
    [ComVisible(true)]
    public enum ScreenType
    {
        CPIFoxTalkConfigure = 0,
        /// <summary>
        /// Members without an explicit value follow on from 0, so this is 1 and the next is 2.
        /// </summary>
        CPIFoxTalkTester,         
        TTMBConfigure
    }

}
