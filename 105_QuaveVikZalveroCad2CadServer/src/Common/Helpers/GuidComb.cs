using System;

namespace QuaveVik.Zalvero.Cad2Cad.Server.Common.Helpers
{
    /// <summary>
    /// A submission id in its text form read back into the Guid that keys the API's closed call
    /// submissions.
    /// </summary>
    public class GuidComb
    {
        public Guid Guid { get; private set; }

        public void ConvertFromString(string value)
        {
            Guid = new Guid(value);
        }
    }
}
