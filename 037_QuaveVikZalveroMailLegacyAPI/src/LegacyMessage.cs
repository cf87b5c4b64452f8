/*
 * Holds one message read from the legacy store, with the sent date and time kept as separate
 * strings. The derived properties are computed on every read. The UTC string properties and
 * SentDateTimeUTC pass the raw date and time to ZalveroDateFunctions, and SendAction maps the
 * one-letter delivery type to a SendActionType.
 */
using System;
using QuaveVik.Zalvero.Mail.LegacyAPI.HelperClasses;
using QuaveVik.Zalvero.Dto.Mail.Enums;


namespace QuaveVik.Zalvero.Mail.LegacyAPI
{
    public class LegacyMessage
    {
        private string _senderId;
        private string _subject;
        private string _sentDate;
        private string _sentTime;
        private string _system;
        private string _body;
        private string _deliveryType;
        #region Message properties

        public string SenderId
        {
            get { return _senderId; }
            set { _senderId = value; }
        }
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        public string SentDate
        {
            get { return _sentDate; }
            set { _sentDate = value; }
        }
        public string SentDateUTC
        {
            get
            {
                // Only an exact empty string short-circuits to an empty result, so a null
                // _sentDate is still passed to the helper.
                if (_sentDate != string.Empty)
                {
                    return ZalveroDateFunctions.ZalveroDateToUTC(_sentDate, _sentTime);
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string SentTime
        {
            get { return _sentTime; }
            set { _sentTime = value; }
        }
        public string SentTimeUTC
        {
            get
            {
                // The guard checks the date, not the time, so an empty _sentTime with a set date
                // still reaches ZalveroTimeToUTC.
                if (_sentDate != string.Empty)
                {
                    return ZalveroDateFunctions.ZalveroTimeToUTC(_sentDate, _sentTime);
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public string System
        {
            get { return _system; }
            set { _system = value; }
        }
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }
        public string DeliveryType
        {
            get { return _deliveryType; }
            set { _deliveryType = value; }
        }
        public SendActionType SendAction
        {
            get
            {
                // The match is case-sensitive, so "f", "r", null or any other value yields
                // SendActionType.New.
                switch (this._deliveryType)
                {
                    case "F":
                        return SendActionType.Forward;
                    case "R":
                        return SendActionType.Reply;
                    default:
                        return SendActionType.New;
                }
            }
        }
        public DateTime SentDateTimeUTC
        {
            get
            {
                // Unlike the string variants, this has no empty-date guard. ToUniversalTime treats
                // a result whose Kind is Local or Unspecified as local time before shifting it.
                return ZalveroDateFunctions.ConvertZalveroDate(_sentDate, _sentTime).ToUniversalTime();
            }
        }
        #endregion
    }
}
