/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON

{
    public class AdvancedServerDefinitions
    {
        public AdvancedServerDefinitions()
        {
        }
    }
}
