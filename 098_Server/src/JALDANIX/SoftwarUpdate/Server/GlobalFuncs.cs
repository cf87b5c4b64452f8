/*
 * Holds one process-wide stop flag in a static field, which any caller can read or set through
 * StopProcessing.
 */
namespace JALDANIX.SoftwarUpdate.Server
{
    public class GlobalFuncs
    {
         private static bool m_StopProcessing = false;
         public static bool StopProcessing
         {
             get { return m_StopProcessing; }
             set { m_StopProcessing = value; }
         }

    }
}
