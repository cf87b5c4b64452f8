/*
 * Pairs an enum restriction name with a text value; stored in the Tags and EventTags collections.
 */
using QuaveVik.IQ.Api.Domain.Enums;

namespace QuaveVik.IQ.Api.Domain.Common
{
    public class TagRestriction
    {
        public EnumTagRestrictionName Name { get; set; }

        public string Value { get; set; }
    }
}
