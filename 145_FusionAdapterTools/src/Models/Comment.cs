/*
 * Holds comment data. CommentBase carries the author, agency, text and time, and Comment adds an
 * Id that is either built from a CadId and FusionId or copied from another comment.
 */
using System;
using Newtonsoft.Json;

namespace FusionAdapterTools.Models
{
    public class CommentBase
    {
        public CommentBase()
        {
        }

        /// <summary>
        /// A null other leaves every property null; the author Ids are rebuilt with the Id copy
        /// constructor.
        /// </summary>
        public CommentBase(CommentBase other)
        {
            if (other == null)
                return;

            AuthorName = other.AuthorName;
            AuthorId = new Id(other.AuthorId);
            AuthorWorkstationId = new Id(other.AuthorWorkstationId);
            Agency = other.Agency;
            Text = other.Text;
            CommentTime = other.CommentTime;
        }

        public string AuthorName { get; set; }
        public Id AuthorId { get; set; }
        public Id AuthorWorkstationId { get; set; }
        public string Agency { get; set; }
        public string Text { get; set; }
        public DateTimeOffset? CommentTime { get; set; }
    }

    public class Comment
        : CommentBase
    {
        /// <summary>
        /// Newtonsoft.Json uses this when deserializing; it passes a null base, so only the Id is
        /// set.
        /// </summary>
        [JsonConstructor]
        public Comment(string cadId = null, string fusionId = null)
            : this(null, cadId, fusionId)
        {
        }

        public Comment(CommentBase other, string cadId = null, string fusionId = null)
            : base(other)
        {
            Initialize(cadId, fusionId);
        }
        void Initialize(string cadId, string fusionId)
        {
            Id = new Id { CadId = cadId, FusionId = fusionId };
        }
        void Initialize(Id id)
        {
            Id = new Id(id);
        }
        /// <summary>
        /// Copies the base values and a new copy of other's Id; a null other leaves Id null.
        /// </summary>
        public Comment(Comment other)
            : base(other)
        {
            if (other == null)
                return;

            Initialize(other.Id);
        }

        public Id Id { get; private set; }
    }
}
