/*
 * Holds one search: its criteria, a display name, a result list and two view flags. A new search
 * starts in criteria-editing mode with advanced options hidden and no results.
 */
using QuaveVik.Zalvero.Mail.MailBLClient.UIModel.Mail;
using System.Collections.Generic;

namespace QuaveVik.Zalvero.Mail.MailBLClient.FolderListItems
{
    public class Search
    {
        private string _name;
        private MailSearchCriteriaUIModel _criteria;
        private bool _modifyCriteriaMode;
        private List<MailMessageListItemUIModel> _results;
        private bool _showAdvanced;
        private bool _showFolders;

        public Search(MailSearchCriteriaUIModel criteria)
        {
            _criteria = criteria;
            _modifyCriteriaMode = true;
            _results = new List<MailMessageListItemUIModel>();
            _showAdvanced = false;
            // The folder list shows unless the criteria name exactly one folder: 0 or 2 ids give
            // true, 1 gives false. Criteria and its MailboxFolderIds must be non-null or this line
            // throws.
            _showFolders = criteria.MailboxFolderIds.Count != 1;
        }

        public string Name
        {
            get
            {
                // Until a name is set the search is called "Find"; setting null brings that
                // default back.
                if (_name != null)
                {
                    return _name;
                }
                else
                {
                    return getDefaultName();
                }
            }
            set
            {
                _name = value;
            }
        }

        public MailSearchCriteriaUIModel Criteria
        {
            get { return _criteria; }
        }

        public bool ModifyCriteriaMode
        {
            get { return _modifyCriteriaMode; }
            set { _modifyCriteriaMode = value; }
        }

        /// <summary>
        /// The same list instance is returned every time, so callers fill and clear results in
        /// place.
        /// </summary>
        public List<MailMessageListItemUIModel> Results
        {
            get { return _results; }
        }

        private string getDefaultName()
        {
            return "Find";
        }

        public bool ShowAdvanced
        {
            get { return _showAdvanced; }
            set { _showAdvanced = value; }
        }

        public bool ShowFolders
        {
            get { return _showFolders; }
            set { _showFolders = value; }
        }
    }
}
