/*
 * DeliveryOption is an empty base type. Each subclass holds one string, an e-mail body or a
 * subject, so either can be passed where a DeliveryOption is expected.
 */
namespace QuaveVik.Zalvero.ImportExport.Objects.PackageDeliveryOptions
{
    public class DeliveryOption
    {
    }

    public class DeliveryOptionEmailBody : DeliveryOption
    {
        private string _body;
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }
    }

    public class DeliveryOptionEmailSubject : DeliveryOption
    {
        private string _subject;
        public string Subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
    }
}
