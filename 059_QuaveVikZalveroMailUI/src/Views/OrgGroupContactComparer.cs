/*
 * Treats two organization group contact items as equal when their MailGroupID values are equal, so
 * sets or Distinct keep one item per group.
 */
using System.Collections.Generic;
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.AddressBook;

namespace QuaveVik.Zalvero.Mail.UI.Views
{
    public class OrgGroupContactComparer : IEqualityComparer<OrgGroupContactListItemUIModel>
    {
        public bool Equals(OrgGroupContactListItemUIModel x, OrgGroupContactListItemUIModel y)
        {
            return x.MailGroupID == y.MailGroupID;
        }

        public int GetHashCode(OrgGroupContactListItemUIModel obj)
        {
            // A null item hashes to 0, and so does a MailGroupID that boxes to null.
            if (obj == null)
            {
                return 0;
            }
            object id = obj.MailGroupID;
            return id == null ? 0 : id.GetHashCode();
        }
    }
}
