using QuaveVik.Zalvero.Messaging.Common.WeakEvents;

namespace QuaveVik.Zalvero.Messaging.Common.Utils.COMMON
{
    /// <summary>
    /// The messaging hosts' helper: the state hosts' Utils (090) under the name these parts
    /// import, built the same way with this family's board and the Zalvero path.
    /// </summary>
    public class Utils : QuaveVik.Zalvero.State.Generic.CommonUtils.COMMON.Utils
    {
        public Utils(EventBoard eventBoard, string startingPath)
            : base(eventBoard, startingPath)
        {
        }
    }
}
