using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using QuaveVik.Zalvero.Common.Data;
using QuaveVik.Zalvero.Dto.Mail;
using QuaveVik.Zalvero.Dto.Mail.Enums;

namespace QuaveVik.Zalvero.Mail.Data.MailboxAccess
{

	/// <summary>
	/// Stages the search filters in database tables, runs the search, then clears the staged rows.
	/// </summary>
	public class MailMessageSearch : IDisposable
	{

		private QuaveVik.Zalvero.Common.Data.IRepository _mailRepository;
		private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

		public MailMessageSearch(string connectString)
		{
			DatabaseHelperFactory factory = new DatabaseHelperFactory();
			_mailRepository = factory.GetDataRepository(connectString, RepositoryType.Pervasive);
		}

		private void CreateSearchMessageLink(Guid? linkId, List<Guid> values, Guid modifiedUserId)
		{
			Dictionary<string, object> _params = new Dictionary<string, object>();
			// There is one insert per value, and all share the same SearchID so the select can
			// match any of them. An empty list makes no call.
			foreach (Guid v in values) {
				// The dictionary is reused for every value, so it must be emptied first. Otherwise
				// Add throws on the repeated keys.
				_params.Clear();
				// Search table is like Where X or Y or Z...
				// So, update the where by adding different X's
				_params.Add("SearchID", linkId);
				_params.Add("ValueID", v);
				_params.Add("ModifiedUserID", modifiedUserId);
				_mailRepository.ExecuteSuccessSP("USP_SearchMessage_INS", _params);
			}
		}
		private void DeleteSearchMessageLink(Guid? linkId)
		{
			Dictionary<string, object> _params = new Dictionary<string, object>();
			_params.Clear();
			_params.Add("SearchID", linkId);
			_mailRepository.ExecuteSuccessSP("USP_SearchMessage_DEL", _params);
		}
		private void CreateSearchAddressLink(Guid? linkId, List<string> values, Guid modifiedUserId)
		{
			Dictionary<string, object> _params = new Dictionary<string, object>();
			foreach (string v in values) {
				_params.Clear();
				// Search table is like Where X or Y or Z...
				// So, update the where by adding different X's
				_params.Add("SearchID", linkId);
				_params.Add("ValueID", v);
				_params.Add("ModifiedUserID", modifiedUserId);
				_mailRepository.ExecuteSuccessSP("USP_SearchAddress_INS", _params);
			}
		}
		private void DeleteSearchAddressLink(Guid? linkId)
		{
			Dictionary<string, object> _params = new Dictionary<string, object>();
			_params.Clear();
			_params.Add("SearchID", linkId);
			_mailRepository.ExecuteSuccessSP("USP_SearchAddress_DEL", _params);
		}

		private void CreateSearchMessageActionLink(Guid? linkId, List<SendActionType> values, Guid modifiedUserId)
		{
			Dictionary<string, object> _params = new Dictionary<string, object>();
			foreach (SendActionType v in values) {
				// The action is staged as its integer value, so renumbering SendActionType changes
				// which staged rows match.
				int sendId = (int)v;
				_params.Clear();
				// Search table is like Where X or Y or Z...
				// So, update the where by adding different X's
				_params.Add("SearchID", linkId);
				_params.Add("ValueID", sendId);
				_params.Add("ModifiedUserID", modifiedUserId);
				_mailRepository.ExecuteSuccessSP("USP_SearchMsgAction_INS", _params);
			}
		}

		private void DeleteSearchMessageActionLink(Guid? linkId)
		{
			Dictionary<string, object> _params = new Dictionary<string, object>();
			_params.Clear();
			_params.Add("SearchID", linkId);
			_mailRepository.ExecuteSuccessSP("USP_SearchAddress_DEL", _params);
		}

		public List<MailMessageListItem> SearchMessages(MailSearchCriteria search, Guid accessUserId)
		{
			// Insert the search terms into the search tables...
			// each table is linked back to the the FolderSearch table
			// using the FolderSearch's generated ID
			// when done searching, clear all the search lists.

			List<MailMessageListItem> messageList = new List<MailMessageListItem>();

			Guid? folderIdLink = null;
			Guid? senderIdLink = null;
			Guid? recipientIdLink = null;
			Guid? msgActionIdLink = null;
			// This link is always created, passed to the select and cleared at the end, even when
			// no filter list is staged.
			Guid messageSearchIdLink = Guid.NewGuid();

			// A filter list gets a fresh link id only when it has entries. An empty list leaves
			// its link null, and null is what the select receives. The lists themselves must not
			// be null, or Count throws.
			if (search.MailboxFolderIds.Count > 0) {
				// Insert all the folder Id's to be searched.
				folderIdLink = Guid.NewGuid();
				CreateSearchMessageLink(folderIdLink, search.MailboxFolderIds, accessUserId);
			}

			if (search.SenderUrls.Count > 0) {
				// Insert all the senders Id's to be searched.
				senderIdLink = Guid.NewGuid();
				CreateSearchAddressLink(senderIdLink, search.SenderUrls, accessUserId);
			}

			if (search.RecipientUrls.Count > 0) {
				// Insert all the Recipient Id's to be searched.
				recipientIdLink = Guid.NewGuid();
				CreateSearchAddressLink(recipientIdLink, search.RecipientUrls, accessUserId);
			}

			if (search.SendActionTypes.Count > 0) {
				// Insert Action types to be searched, 
				msgActionIdLink = Guid.NewGuid();
				CreateSearchMessageActionLink(msgActionIdLink, search.SendActionTypes, accessUserId);
			}

			Dictionary<string, object> _params = new Dictionary<string, object>();

			// Both date keys are always added, with null standing for an open end of the range.
			if (search.StartDate.HasValue)
				_params.Add("StartDate", search.StartDate);
			else
				_params.Add("StartDate", null);
			if (search.EndDate.HasValue)
				_params.Add("EndDate", search.EndDate);
			else
				_params.Add("EndDate", null);
			
			// Null text is treated like empty text. Other text is uppercased and
			// wrapped for a LIKE match, so "fire" becomes "%FIRE%". Empty text sends SearchBody 0
			// and a null SearchText.
			if (!string.IsNullOrEmpty(search.SearchText)) {
				switch (search.SearchIn) {
					case SearchIn.SubjectOnly:
						// SearchBody tells the procedure where to match the text: 0 is the subject
						// and 1 is the body.
						_params.Add("SearchBody", 0); // do search where = 0
						_params.Add("SearchText", "%" + search.SearchText.ToUpper() + "%");
						break;
					case SearchIn.SubjectAndBody:
						_params.Add("SearchBody", 1); // do search where = 1
						_params.Add("SearchText", "%" + search.SearchText.ToUpper() + "%");
						break;
				}
			} else{
				_params.Add("SearchBody", 0); // do search where = 0
				_params.Add("SearchText", null);
			}
			_params.Add("FolderIdLink", folderIdLink);
			_params.Add("SenderIdLink", senderIdLink);
			_params.Add("RecipientIdLink", recipientIdLink);
			_params.Add("MsgActionIdLink", msgActionIdLink);
			_params.Add("MessageSearchIdLink", messageSearchIdLink);
			_params.Add("ModifiedUserID", accessUserId);

			DataTable results = _mailRepository.FetchDataTableSP("USP_SearchMessage_SEL", _params);
			foreach (DataRow row in results.Rows) {
				MailMessageListItem item = new MailMessageListItem();

				// The Sender is created first so that Url and Description can be set on it.
				item.Sender = new Sender();

				// A column is copied only when it is not DBNull. Otherwise the item keeps its
				// default value.
				if (!DBNullHelper.IsDBNull(row["MbMessageID"]))
					item.MailboxMessageId = (Guid)row["MbMessageID"];
				if (!DBNullHelper.IsDBNull(row["AddressURL_Sender"]))
					item.Sender.Url = (string)row["AddressURL_Sender"];
				if (!DBNullHelper.IsDBNull(row["AddressDescription_Sender"]))
					item.Sender.Description  = (string)row["AddressDescription_Sender"];
				
				if(!DBNullHelper.IsDBNull(row["SubjectText"]))
					item.SubjectText = (string)row["SubjectText"];
				
				if(!DBNullHelper.IsDBNull(row["SendTimeUTC"]))
					item.SentTimeUTC = (DateTime)row["SendTimeUTC"];

				// These casts must match the column types the procedure returns. IsReplied and
				// IsForwarded are ints compared to 1, while ShowAsRead is a bool. A mismatch
				// throws InvalidCastException.
				if(!DBNullHelper.IsDBNull(row["IsReplied"]))
                    item.IsReplied = (int)row["IsReplied"] == 1;

				if(!DBNullHelper.IsDBNull(row["IsForwarded"]))
                    item.IsForwarded = (int)row["IsForwarded"] == 1;

				if(!DBNullHelper.IsDBNull(row["ShowAsRead"]))
					item.IsRead = (bool)row["ShowAsRead"];

				if (!DBNullHelper.IsDBNull(row["Folder_DisplayNameLong"]))
					item.Folder = (string)row["Folder_DisplayNameLong"];

				if (!DBNullHelper.IsDBNull(row["MessageStatus"]))
					item.MessageStatus = (MailboxMessageStatusType)row["MessageStatus"];

				if (!DBNullHelper.IsDBNull(row["MailboxID"]))
					item.MailboxId = (Guid)row["MailboxID"];

				messageList.Add(item);
			}

			// Delete all these so future searched are valid and new.
			if (search.MailboxFolderIds.Count > 0)
				clearSearchTable("USP_SearchMessage_DEL", folderIdLink);
			if (search.SenderUrls.Count > 0)
				clearSearchTable("USP_SearchAddress_DEL", senderIdLink);
			if (search.RecipientUrls.Count > 0) {
				clearSearchTable("USP_SearchAddress_DEL", recipientIdLink);
				clearSearchTable("USP_SearchMessage_DEL", recipientIdLink);
			}
			if (search.SendActionTypes.Count > 0) {
				clearSearchTable("USP_SearchMsgAction_DEL", msgActionIdLink);
				clearSearchTable("USP_SearchMessage_DEL", msgActionIdLink);
			}
			clearSearchTable("USP_SearchMessage_DEL", messageSearchIdLink);


			return messageList;
		}

		private void clearSearchTable(string spName, Guid? LinkID)
		{
			Dictionary<string, object> _params = new Dictionary<string, object>();
			_params.Add("SearchID", LinkID);
			_mailRepository.ExecuteSuccessSP(spName, _params);
		}
		#region IDisposable Members

		/// <summary>
		/// Closes the trace source and disposes the repository. Setting both to null makes a second
		/// call do nothing.
		/// </summary>
		public void Dispose()
		{
			if (TS != null) {
				TS.Close();
			}
			if (TS != null) {
				TS = null;
			}

			if (_mailRepository != null) {
				_mailRepository.Dispose();
			}
			if (_mailRepository != null) {
				_mailRepository = null;
			}
		}

		#endregion
	}


}
