/*
 * An empty internal class with only a parameterless constructor and no other members.
 */
namespace QuaveVik.Zalvero.State.Interfaces.Common.Helpers
{
    internal class BuildARMessages
    {
        public BuildARMessages()
        {

        }
    }
}
