/*
 * Describes a change to a call as current and prior CallBase values plus a sequence of comment
 * updates. Both value sets start as empty CallBase objects. AddOrUpdateComment finds a comment
 * update by CadId or appends one, and writes the given non-null values into its CurrentValues
 * only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace FusionAdapterTools.Models
{
    public class CallUpdate
        : IHaveInitiatingInterface
    {
        private IEnumerable<CommentUpdate> m_comments;

        [JsonConstructor]
        public CallUpdate(string cadId = null, string fusionId = null)
        {
            CallId = new Id { CadId = cadId, FusionId = fusionId };
            CurrentValues = new CallBase();
            PriorValues = new CallBase();
            CommentUpdates = Enumerable.Empty<CommentUpdate>();
            m_comments = Enumerable.Empty<CommentUpdate>();
        }

        public Id CallId { get; set; }
        public CallBase CurrentValues { get; set; }
        public CallBase PriorValues { get; set; }

        /// <summary>
        /// Reads a null backing field as an empty sequence.
        /// </summary>
        public IEnumerable<CommentUpdate> CommentUpdates
        {
            get { return m_comments ?? Enumerable.Empty<CommentUpdate>(); }
            set { m_comments = value; }
        }

        public string TransactionInitiatingInterface { get; internal set; }

        /// <summary>
        /// Copies from comment rather than storing it; the lookup uses comment.Id.CadId, and the
        /// time goes through Conversion.ToUtcDateTime when present.
        /// </summary>
        public CommentUpdate AddOrUpdateComment(Comment comment)
        {
            DateTime? commentTime = comment.CommentTime.HasValue ? Conversion.ToUtcDateTime(comment.CommentTime) : null;

            return AddOrUpdateComment(
                comment.Id.CadId,
                comment.Agency,
                comment.Text,
                commentTime,
                comment.AuthorName,
                comment.AuthorId,
                comment.AuthorWorkstationId
            );
        }

        /// <summary>
        /// Matches on CommentId.CadId, and a null id always appends. A new CommentUpdate has
        /// CurrentValues set but PriorValues null, and this method never touches PriorValues.
        /// </summary>
        public CommentUpdate AddOrUpdateComment(string id, string agency, string text, DateTime? commentTime, string authorName, Id authorId, Id authorWorkstationId)
        {
            CommentUpdate comment = null;

            if (id != null)
            {
                comment = CommentUpdates.FirstOrDefault(x => x.CommentId != null && x.CommentId.CadId == id);
                // Concat builds a new lazy sequence over the old one and the new update; the
                // instance in the array is the one filled in and returned.
                if (comment == null)
                    m_comments = CommentUpdates.Concat(new[] { comment = new CommentUpdate(id) });
            }
            else
            {
                m_comments = CommentUpdates.Concat(new[] { comment = new CommentUpdate(id) });
            }

            if (text != null)
                comment.CurrentValues.Text = text;
            if (commentTime != null)
                comment.CurrentValues.CommentTime = commentTime;
            if (agency != null)
                comment.CurrentValues.Agency = agency;
            if (authorName != null)
                comment.CurrentValues.AuthorName = authorName;
            if (authorId != null)
                comment.CurrentValues.AuthorId = authorId;
            if (authorWorkstationId != null)
                comment.CurrentValues.AuthorWorkstationId = authorWorkstationId;


            return comment;
        }
    }
}
