namespace Melvato.Connector.DTO.Models
{
    /// <summary>
    /// Kinds of media item. Values are explicit, so members can be reordered, but existing numbers
    /// must not change or be reused.
    /// </summary>
    public enum MediaTypeV1
    {
        /// <summary>
        /// A still image
        /// </summary>
        Image = 0,
        /// <summary>
        /// A video recording
        /// </summary>
        Video = 1,
        /// <summary>
        /// An audio recording
        /// </summary>
        Audio = 2,
        /// <summary>
        /// A textual note written by an incident participants.
        /// This should not be needed for an incoming incident, which should just add as narrative instead.
        /// </summary>
        Note = 3,
        /// <summary>
        /// A narrative.
        /// Used to add narrative directly to a archived incident/call.
        /// </summary>
        Narrative = 4
    }
}
