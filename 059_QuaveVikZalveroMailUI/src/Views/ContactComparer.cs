/*
 * Treats two contacts as equal when their DisplayName values match, so contacts with the same name
 * collapse in sets or Distinct; a null contact or name hashes to 0.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIAddressBook;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    public class ContactComparer : IEqualityComparer<Contact>
    {
        public bool Equals(Contact x, Contact y)
        {
            return x.DisplayName == y.DisplayName;
        }

        public int GetHashCode(Contact obj)
        {
            if (obj == null || obj.DisplayName == null)
            {
                return 0;
            }
            return obj.DisplayName.GetHashCode();
        }
    }
}
