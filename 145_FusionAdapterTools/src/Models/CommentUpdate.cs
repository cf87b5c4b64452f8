/*
 * Pairs a comment Id with current and prior CommentBase values; only CurrentValues is created, so
 * PriorValues stays null until assigned.
 */
using Newtonsoft.Json;

namespace FusionAdapterTools.Models
{
    public class CommentUpdate
    {
        public Id CommentId { get; set; }
        public CommentBase CurrentValues;
        public CommentBase PriorValues;

        [JsonConstructor]
        public CommentUpdate(string cadId = null, string fusionId = null)
        {
            CommentId = new Id { CadId = cadId, FusionId = fusionId };
            CurrentValues = new CommentBase();
        }
    }
}
