/*
 * Attribute whose constructor stores the given text in the public, writable Text field.
 */
namespace QuaveVik.IQ.Api.Domain.Enums
{
    public class EnumLabel : System.Attribute
    {
        public string Text;

        public EnumLabel(string text)
        {
            Text = text;
        }
    }
}
