/*
 * Non-generic view of a delta field's empty, posted and deleted flags, cloneable.
 */
using System;

namespace BELVANIX.REST.Models
{
    public interface IDeltaField : ICloneable
    {
        bool IsEmpty { get; }
        bool IsPosted { get; }
        bool IsDeleted { get; set; }
    }
}
