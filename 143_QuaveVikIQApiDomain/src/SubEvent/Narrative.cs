using System;

namespace QuaveVik.IQ.Api.Domain.SubEvent
{
    /// <summary>
    /// C# forbids a member named after its class, so the text property cannot be called Narrative.
    /// </summary>
    public class Narrative
    {
        public string EnteredBy { get; set; }

        public DateTimeOffset? DateEntered { get; set; }

        ///<summary>
        /// Original Field Name: Narrative
        /// The narrative the officer wishes to associate with the event
        ///</summary>
        public string NarrativeText { get; set; }

        /// <summary>
        /// Serves as the identifier of the narrative. The call takers entry of a 911 comment or an officer adding a narrative. 
        ///</summary>
        public string Title { get; set; }

        public string OfficerId { get; set; }
        public string OfficerName { get; set; }
        /// <summary>
        /// The approving officer is stored by name only.
        /// </summary>
        public string ApprovingOfficerName { get; set; }
    }
}
