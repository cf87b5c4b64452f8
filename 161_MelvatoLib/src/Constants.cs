/*
 * Shared string and Guid constants. SupportConnectionId builds its Guid anew on each read, while
 * WebAdminDeviceId is parsed once and then kept.
 */
using System;

namespace Melvato.Lib
{
    public static class Constants
    {
        public const string Name = "name";
        public const string FullNameClaimType = "fullname";
        public static Guid SupportConnectionId => new ("{64C1D183-58FF-4542-973F-12C8844A547D}");

        public static readonly Guid WebAdminDeviceId = Guid.Parse("f55fb5dd-3b3b-3b3b-3b3b-be7d894de71c");
        public static readonly string WebAdminDeviceName = "FieldOps:WebAdmin";
    }
}
