using System;
using JalvoLix;


namespace QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses
{
    public static class DOListHelper
    {
        /*  
         *  This function is a tad bit "overreactionary" when it comes to exceptions, since this is improperly configured Databases that 
         *  this is a response to. It's easier to spot.
         * 
         */
        public static string getDOItemSubItem(DOItem doItem, int SubItemIndex)
        {
            string rStr = String.Empty;
            try
            {                
                // Any failure, including a null item or a null subitem reaching Trim, is logged
                // and gives an empty string, so callers cannot tell an empty field from an error.
                rStr = doItem.get_SubItem(SubItemIndex).Trim();
            }
            catch(Exception e)
            {
                LogFileHelper.writeToErrorLog(e.ToString(), e.GetType().ToString(), e.Source + "." + e.TargetSite.DeclaringType.FullName, -1, "MessageProcessing.getDOItemSubItem - " + e.ToString());
                rStr = String.Empty;
            }

            return rStr;
        }
    }
}
