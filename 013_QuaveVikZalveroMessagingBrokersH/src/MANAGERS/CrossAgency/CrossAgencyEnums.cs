using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.CrossAgency
{
    /// <summary>
    /// Delivery flag of the switch messages the cross-agency processors build for a device: the
    /// switch's no-notify delivery.
    /// </summary>
    public enum MessageDestType
    {
        DeviceDest = ZalveroMsgDeliveryFlagType.NoNotify,
    }

    /// <summary>
    /// Priority of the switch messages the cross-agency processors build.
    /// </summary>
    public enum MessagePriority
    {
        Low = ZalveroMsgPriorityLevelType.Low,
    }
}
