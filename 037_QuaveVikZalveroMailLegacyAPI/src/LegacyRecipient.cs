/*
 * Holds one recipient's copy of a legacy message: read and reply timestamps as separate date and
 * time strings, plus status, folder, delivery type and a body split across two strings. Derived
 * properties are computed on each read. The UTC pairs call ZalveroDateFunctions only when the
 * matching date is not an empty string, RecipientType comes from the delivery type, and Body joins
 * the two portions. RecipientInfo links the recipient to a MailUserInfo assigned by the caller.
 */
using System;
using QuaveVik.Zalvero.Mail.LegacyAPI.HelperClasses;
using QuaveVik.Zalvero.Dto.Mail.Enums;


namespace QuaveVik.Zalvero.Mail.LegacyAPI
{
    public class LegacyRecipient
    {
        private string _recipientId;
        private string _subject;
        private string _readDate;
        private string _readTime;
        private string _repliedDate;
        private string _repliedTime;
        private string _replyYN;
        private string _status;
        private string _folder;
        private string _deliveryType;
        private string _varPortion1;
        private string _varPortion2;
        private bool _isValid;
        private MailUserInfo _recipientInfo;

        #region Recipient properties

        public string RecipientId
        {
            get { return _recipientId; }
            set { _recipientId = value; }
        }
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        public string ReadDate
        {
            get { return _readDate; }
            set { _readDate = value; }
        }
        public string ReadDateUTC
        {
            get 
            {
                // Only an exact empty string returns empty here, so a null _readDate is still
                // handed to the helper along with _readTime.
                if (_readDate != string.Empty)
                {
                    return ZalveroDateFunctions.ZalveroDateToUTC(_readDate, _readTime);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string ReadTime
        {
            get { return _readTime; }
            set { _readTime = value; }
        }
        public string ReadTimeUTC
        {
            get
            {
                // Keyed on the read date, like ReadDateUTC, so both properties are empty together
                // or both go to the helper.
                if (_readDate != string.Empty)
                {
                    return ZalveroDateFunctions.ZalveroTimeToUTC(_readDate, _readTime);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string RepliedDate
        {
            get { return _repliedDate; }
            set { _repliedDate = value; }
        }
        public string ReplyDateUTC
        {
            get 
            {
                // The guard uses _repliedDate only, so an empty _repliedTime with a set date is
                // still passed to ZalveroDateToUTC.
                if (_repliedDate != string.Empty)
                {
                    return ZalveroDateFunctions.ZalveroDateToUTC(_repliedDate, _repliedTime);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string RepliedTime
        {
            get { return _repliedTime; }
            set { _repliedTime = value; }
        }
        public string ReplyTimeUTC
        {
            get
            {
                // Mirrors ReplyDateUTC: the replied date, not the time, decides whether the helper
                // is called.
                if (_repliedDate != string.Empty)
                {
                    return ZalveroDateFunctions.ZalveroTimeToUTC(_repliedDate, _repliedTime);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string ReplyYN
        {
            get { return _replyYN; }
            set { _replyYN = value; }
        }
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public string Folder
        {
            get { return _folder; }
            set { _folder = value; }
        }
        public string DeliveryType
        {
            get { return _deliveryType; }
            set { _deliveryType = value; }
        }
        public string VarPortion1
        {
            get { return _varPortion1; }
            set { _varPortion1 = value; }
        }
        public string VarPortion2
        {
            get { return _varPortion2; }
            set { _varPortion2 = value; }
        }
        public bool IsValid
        {
            get { return _isValid; }
            set { _isValid = value; }
        }
        /// <summary>
        /// Set by the caller; nothing in this class fills or reads it.
        /// </summary>
        public MailUserInfo RecipientInfo
        {
            get { return _recipientInfo; }
            set { _recipientInfo = value; }
        }
        public RecipientType RecipientType
        {
            get 
            {
                // Only an exact uppercase "C" gives Cc. Null, "c" or any other value falls to To.
                if (_deliveryType == "C")
                {
                    return RecipientType.Cc;
                }
                else
                {
                    return RecipientType.To;
                }
            }
        }
        public string Body
        {
            get
            {
                // The two portions are concatenated before trimming, so only the outer ends are
                // trimmed. For example, "Meet at " + "noon  " gives "Meet at noon". C#
                // concatenation treats a null portion as empty, so two null portions give "".
                return (_varPortion1 + _varPortion2).Trim();
            }
        }
        #endregion

    }
}
